// Replacement for the BinaryFile library that src/ calls: reads and writes bytes of a stream.
using System.IO;

namespace BinaryFile
{
	public class BinaryFile
	{
		private Stream stream;

		/// <summary>The flag chooses the library's text encoding, which byte reads and writes do not use.</summary>
		public BinaryFile(Stream stream, bool flag)
		{
			this.stream = stream;
		}

		/// <summary>The count of bytes read, 0 at the end.</summary>
		public int ReadBytes(byte[] buffer, int count)
		{
			return stream.Read(buffer, 0, count);
		}

		public void WriteBytes(byte[] buffer, int start, int count)
		{
			stream.Write(buffer, start, count);
		}
	}
}
