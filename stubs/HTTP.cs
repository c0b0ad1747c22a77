// Replacement for the HTTP library that src/ calls (HTTP.WebRequest, HTTP.WebResponse): real HTTP
// through System.Net, which honours http_proxy. A failure throws, as downloadfile expects.
using System.IO;

namespace HTTP
{
	public class WebRequest
	{
		private System.Net.WebRequest request;

		public WebRequest(string url)
		{
			request = System.Net.WebRequest.Create(url);
		}

		/// <summary>Milliseconds.</summary>
		public int TimeOut
		{
			get { return request.Timeout; }
			set { request.Timeout = value; }
		}

		public System.Net.WebResponse GetResponse()
		{
			return request.GetResponse();
		}
	}

	public class WebResponse
	{
		public System.Net.WebResponse Value;

		public string GetString()
		{
			using (StreamReader reader = new StreamReader(Value.GetResponseStream()))
				return reader.ReadToEnd();
		}

		public Stream GetStream()
		{
			return Value.GetResponseStream();
		}

		public void Close()
		{
			Value.Close();
		}
	}
}
