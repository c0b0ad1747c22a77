// Replacement for the core of the Dbasic runtime that the generated code in src/ runs on: the sub
// delegates, the stream classes, the object registry (CEnhancedObject) and the helper class Other.
// Written from its callers in src/; only what they call is here.
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Dbasic
{
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a, string b);
	public delegate string del3(string a, string b, string c);

	public interface IStream
	{
		void Close();
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(Other.FindFile(path), encoding) { }
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(Other.MapPath(path), append, encoding) { }
	}

	public class CStreamRandom : FileStream, IStream
	{
		public CStreamRandom(string path, FileMode mode, FileAccess access) : base(Other.MapPath(path), mode, access) { }
	}

	public class CCompareNumbers : IComparer
	{
		public int Compare(object x, object y)
		{
			return double.Parse(x.ToString(), CultureInfo.InvariantCulture).CompareTo(double.Parse(y.ToString(), CultureInfo.InvariantCulture));
		}
	}

	/// <summary>The program's objects by name (htShemotAzamim: object → name) and the events of library objects.</summary>
	public class CEnhancedObject
	{
		private b4p program;
		public Hashtable htShemotAzamim = new Hashtable();

		public CEnhancedObject(b4p program)
		{
			this.program = program;
		}

		/// <summary>Runs the _click sub of the sender's registered name.</summary>
		public void MetapelEruim(object sender, EventArgs e)
		{
			Other.Run(program, htShemotAzamim[sender] + "_click");
		}

		public object GetControlStringOrRef(string module, string name)
		{
			return program.htControls[("__" + module + "_" + name).ToLower(CultureInfo.InvariantCulture)];
		}

		public void AddRunTimeEvent(object obj, string name, string eventName, string subName)
		{
			EventInfo info = obj.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			info.AddEventHandler(obj, new EventHandler(delegate { Other.Run(program, subName); }));
		}
	}

	public class Other
	{
		private static b4p program;

		public Other(b4p program)
		{
			Other.program = program;
		}

		/// <summary>Runs the sub of that name, where the program has one.</summary>
		internal static void Run(b4p program, string sub, params string[] args)
		{
			Delegate handler = program.htSubs[sub.ToLower(CultureInfo.InvariantCulture)] as Delegate;
			if (handler != null) handler.DynamicInvoke(args);
		}

		/// <summary>A path of the program: backslashes as this system's separator, relative to the program's folder.</summary>
		internal static string MapPath(string path)
		{
			path = path.Replace('\\', Path.DirectorySeparatorChar);
			return Path.IsPathRooted(path) ? path : Path.Combine(program.b4pdir, path);
		}

		/// <summary>MapPath, then the existing file whose path differs only in case, as on the handheld.</summary>
		internal static string FindFile(string path)
		{
			path = MapPath(path);
			if (File.Exists(path)) return path;
			string found = Path.GetPathRoot(path);
			foreach (string part in path.Substring(found.Length).Split(Path.DirectorySeparatorChar))
			{
				string next = Path.Combine(found, part);
				if (part != "" && !File.Exists(next) && !Directory.Exists(next) && Directory.Exists(found))
					next = Directory.GetFileSystemEntries(found).FirstOrDefault(entry => string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase)) ?? next;
				found = next;
			}
			return found;
		}

		internal static Bitmap Load(Stream stream)
		{
			using (stream)
			using (Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}

		public Bitmap GetBitmapFromString(string path)
		{
			return path == "" ? null : Load(File.OpenRead(FindFile(path)));
		}

		public Bitmap GetBitmapFromString(Image image)
		{
			return image as Bitmap ?? new Bitmap(image);
		}

		public Bitmap GetBitmapFromResource(string name)
		{
			return Load(Assembly.GetExecutingAssembly().GetManifestResourceStream(name));
		}

		/// <summary>The names of the module's controls, as FixRuntimeControlName takes them.</summary>
		public string[] GetControls(string module, string form)
		{
			string prefix = "__" + module + "_";
			return program.htControls.Keys.Cast<string>().Where(key => key.StartsWith(prefix)).Select(key => key.Substring(prefix.Length)).ToArray();
		}

		public string ControlType(string module, string name)
		{
			object control = program.htControls["__" + module + "_" + name];
			string type = control == null ? "" : control.GetType().Name.Replace("CEnhanced", "");
			return type == "Combo" ? "ComboBox" : type;
		}

		public static string FixRuntimeControlName(string name, string module)
		{
			return "_" + module + "_" + name;
		}

		public void FileSearch(string listName, string folder, string pattern)
		{
			((ArrayList)program.htControls[listName]).AddRange(Directory.GetFiles(MapPath(folder), pattern));
		}

		public IComparer GetComparar(int kind)
		{
			return kind == 0 ? program.caseCompare : kind == 1 ? (IComparer)program.caseNotCompare : program.numbersCompare;
		}

		public string GetStringFromObject(object value)
		{
			return value == null ? "" : value.ToString();
		}

		public string SubString(string text, int start, int count)
		{
			return text.Substring(start, count);
		}

		public long DateTimeParse(string text, string format)
		{
			return DateTime.ParseExact(text, format, CultureInfo.InvariantCulture).Ticks;
		}

		public void Shell(string file, string arguments)
		{
			Process.Start(file, arguments);
		}
	}
}
