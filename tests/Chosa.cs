// Starts the real program the way Main does, in its own program-folder state, and runs a test's steps
// inside its message loop through the program's own (private) handlers and controls.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Dbasic;

namespace ChosaTests
{
	public class Chosa
	{
		public static readonly string Folder = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
		public readonly b4p Program = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
		private static SkyView.Server skyView;

		/// <summary>The SkyView stand-in on a free loopback port, as the program's proxy.</summary>
		public static SkyView.Server SkyView
		{
			get
			{
				if (skyView != null) return skyView;
				skyView = new SkyView.Server(0, Folder);
				skyView.Start();
				WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", skyView.Port);
				return skyView;
			}
		}

		/// <summary>Runs the program from a clean folder (or with the given chosa.ini lines) and the steps in its loop.</summary>
		public static void Run(Action<Chosa> steps, string[] ini = null)
		{
			foreach (string file in new[] { "chosa.ini", "lastview.ini" }) File.Delete(Path.Combine(Folder, file));
			if (Directory.Exists(Path.Combine(Folder, "dss"))) Directory.Delete(Path.Combine(Folder, "dss"), true);
			if (ini != null) File.WriteAllLines(Path.Combine(Folder, "chosa.ini"), ini);
			Exception failure = null;
			Chosa chosa = new Chosa();
			Thread thread = new Thread(() =>
			{
				EventHandler idle = null;
				idle = delegate
				{
					Application.Idle -= idle;
					try { steps(chosa); }
					catch (Exception e) { failure = e; }
					CloseAll();
					chosa.Program.CloseProgram();
				};
				Application.Idle += idle;
				typeof(b4p).GetConstructor(new[] { typeof(string[]) }).Invoke(chosa.Program, new object[] { new string[0] });
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (failure != null) throw new Exception(failure.Message, failure);
		}

		public object Call(string sub, params string[] args)
		{
			return typeof(b4p).GetMethod("__main_" + sub, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program, args);
		}

		public T Get<T>(string name)
		{
			return (T)typeof(b4p).GetField("__main_" + name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program);
		}

		public string Var(string name)
		{
			return (string)typeof(b4p).GetField("var__main_" + name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program);
		}

		public void SetVar(string name, string value)
		{
			typeof(b4p).GetField("var__main_" + name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Program, value);
		}

		/// <summary>Runs a step that raises modal boxes; each box is answered in turn. Returns what the boxes said.</summary>
		public static string[] Answer(Action step, params DialogResult[] answers)
		{
			var said = new System.Collections.Generic.List<string>();
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
				if (box == null) return;
				FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				said.Add(text != null ? (string)text.GetValue(box) : box.Text);
				box.DialogResult = said.Count <= answers.Length ? answers[said.Count - 1] : DialogResult.Cancel;
			};
			timer.Start();
			try { step(); }
			finally { timer.Dispose(); }
			return said.ToArray();
		}

		private static void CloseAll()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) form.DialogResult = DialogResult.Cancel;
		}
	}
}
