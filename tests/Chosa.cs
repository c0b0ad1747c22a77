// Starts the real program the way Main does, in its own program-folder state, and runs a test's steps
// inside its message loop through the program's own (private) handlers and controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;

namespace ChosaTests
{
	public class Chosa
	{
		public static readonly string Folder = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
		public readonly b4p Program = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
		private static SkyView.Server skyView;

		/// <summary>The SkyView stand-in on a free loopback port, as the program's proxy.</summary>
		public static void UseSkyView()
		{
			if (skyView == null)
			{
				skyView = new SkyView.Server(0, Folder);
				skyView.Start();
			}
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", skyView.Port);
		}

		/// <summary>
		/// Runs the program from a clean folder, with the given chosa.ini and lastview.ini lines, and the
		/// steps in its loop. A box that no Answer expects is cancelled and fails the test.
		/// </summary>
		public static void Run(Action<Chosa> steps, string[] ini = null, string[] lastView = null)
		{
			if (Directory.Exists(Path.Combine(Folder, "dss"))) Directory.Delete(Path.Combine(Folder, "dss"), true);
			WriteOrDelete("chosa.ini", ini);
			WriteOrDelete("lastview.ini", lastView);
			Exception failure = null;
			List<string> unexpected = new List<string>();
			Chosa chosa = new Chosa();
			Thread thread = new Thread(() =>
			{
				var timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += delegate { AnswerBox(unexpected); };
				timer.Start();
				EventHandler idle = null;
				idle = delegate
				{
					Application.Idle -= idle;
					try { steps(chosa); }
					catch (Exception e) { failure = e; }
					chosa.Program.CloseProgram();
				};
				Application.Idle += idle;
				typeof(b4p).GetConstructor(new[] { typeof(string[]) }).Invoke(chosa.Program, new object[] { new string[0] });
				chosa.Program.CloseProgram(); // where the program never reached its loop
				timer.Dispose();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			if (!thread.Join(60000)) throw new TimeoutException("The program did not end within a minute.");
			if (failure != null) throw new Exception(failure.Message, failure);
			Assert.Empty(unexpected);
		}

		private static void WriteOrDelete(string file, string[] lines)
		{
			if (lines == null) File.Delete(Path.Combine(Folder, file));
			else File.WriteAllLines(Path.Combine(Folder, file), lines);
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

		private static List<string> said;
		private static Queue<object> answers;

		/// <summary>
		/// Runs a step that raises modal boxes and answers each in turn: a DialogResult, or a text typed
		/// into the box, then OK. Returns what the boxes said (an input box: its title).
		/// </summary>
		public static string[] Answer(Action step, params object[] answers)
		{
			said = new List<string>();
			Chosa.answers = new Queue<object>(answers);
			try
			{
				step();
				return said.ToArray();
			}
			finally { said = null; }
		}

		private static void AnswerBox(List<string> unexpected)
		{
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
			if (box == null) return;
			FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			(said ?? unexpected).Add(text != null ? (string)text.GetValue(box) : box.Text);
			object answer = said != null && answers.Count > 0 ? answers.Dequeue() : DialogResult.Cancel;
			if (answer is string) box.Controls.OfType<TextBox>().First().Text = (string)answer;
			box.DialogResult = answer is DialogResult ? (DialogResult)answer : DialogResult.OK;
		}

		/// <summary>Enters the position and presses Download; returns what the boxes said.</summary>
		public string[] Download(string position)
		{
			Get<Control>("txtposition").Text = position;
			return Answer(() => Call("imgbuttview_click"), DialogResult.OK);
		}

		/// <summary>A user's click on a button, image or check box.</summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		public static Color Pixel(Control control, int x, int y)
		{
			using (Bitmap shot = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(shot, new Rectangle(Point.Empty, control.Size));
				return shot.GetPixel(x, y);
			}
		}

		/// <summary>A server on a free loopback port that answers every request with this text, as the program's proxy.</summary>
		public static TcpListener AnswerAllWith(string text)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			new Thread(() =>
			{
				try
				{
					while (true)
						using (TcpClient client = listener.AcceptTcpClient())
						{
							StreamReader reader = new StreamReader(client.GetStream());
							while (!string.IsNullOrEmpty(reader.ReadLine())) { }
							byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + text.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n" + text);
							client.GetStream().Write(reply, 0, reply.Length);
						}
				}
				catch (SocketException) { }
			}) { IsBackground = true }.Start();
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			return listener;
		}
	}
}
