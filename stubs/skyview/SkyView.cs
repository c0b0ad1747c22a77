// Stand-in for the SkyView survey server (skyview.gsfc.nasa.gov), which no machine of this project
// reaches. It is not the survey: it answers the two requests the program makes, on 127.0.0.1, reached
// through http_proxy, so that the program's own download code runs.
//   GET .../cgi-bin/runquery.pl?...&size=S,S&pixels=N&position=P[&Grid=...][&Invert=1]
//       a page with x['_crval1'], x['_crval2'] (the field's centre in degrees) and x['_output_ql']
//       (the picture's path); P is "RA,Dec" in degrees or a name from the program's objects/*.csv.
//       A name it cannot resolve gets a page without those values.
//   GET .../tempspace/fits/skv_RA_DEC_SIZE_N_INVERT_GRID.jpg
//       an N x N JPEG star field computed from the centre and the field size, its negative when
//       Invert=1 was asked for, with grid lines when Grid was.
//   Anything else: 404.
// Start: mono skyview.exe PORT PROGRAM_FOLDER
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SkyView
{
	public class Server
	{
		private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
		private readonly TcpListener listener;
		private readonly string programFolder;

		public Server(int port, string programFolder)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			this.programFolder = programFolder;
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public static void Main(string[] args)
		{
			Server server = new Server(int.Parse(args[0]), args[1]);
			server.Start();
			Console.WriteLine("SkyView stand-in on 127.0.0.1:" + server.Port);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		private void Serve()
		{
			while (true)
			{
				TcpClient client;
				try { client = listener.AcceptTcpClient(); }
				catch (SocketException) { return; }
				catch (ObjectDisposedException) { return; }
				using (client)
				using (NetworkStream stream = client.GetStream())
				{
					try { Answer(stream); }
					catch (IOException) { }
				}
			}
		}

		private void Answer(NetworkStream stream)
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] requestLine = (reader.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			// Through a proxy the target is the full URL; otherwise it is the path.
			string target = requestLine.Length > 1 ? Regex.Replace(requestLine[1], "^[a-z]+://[^/]*", "") : "";
			string path = target.Split('?')[0];
			string query = target.Contains("?") ? target.Substring(target.IndexOf('?') + 1) : "";
			Match picture = Regex.Match(path, @"^/tempspace/fits/skv_([-\d.]+)_([-\d.]+)_([\d.]+)_(\d+)_([01])_([01])\.jpg$");
			if (path == "/cgi-bin/runquery.pl")
				Send(stream, "text/html", Encoding.ASCII.GetBytes(Page(query)));
			else if (picture.Success)
				Send(stream, "image/jpeg", Picture(picture.Groups.Cast<Group>().Skip(1).Select(g => double.Parse(g.Value, Invariant)).ToArray()));
			else
				Send(stream, null, Encoding.ASCII.GetBytes("Not found"));
		}

		private static void Send(Stream stream, string type, byte[] body)
		{
			string head = (type == null ? "HTTP/1.1 404 Not Found\r\nContent-Type: text/plain" : "HTTP/1.1 200 OK\r\nContent-Type: " + type)
				+ "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n";
			byte[] headBytes = Encoding.ASCII.GetBytes(head);
			stream.Write(headBytes, 0, headBytes.Length);
			stream.Write(body, 0, body.Length);
		}

		private string Page(string query)
		{
			Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string pair in query.Split('&').Where(pair => pair != ""))
			{
				int equals = pair.IndexOf('=');
				values[Uri.UnescapeDataString(equals < 0 ? pair : pair.Substring(0, equals))] = equals < 0 ? "" : Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' '));
			}
			string position, size, pixels;
			values.TryGetValue("position", out position);
			values.TryGetValue("size", out size);
			values.TryGetValue("pixels", out pixels);
			double[] centre = Resolve(position ?? "");
			if (centre == null || size == null || pixels == null)
				return "<html><body>No object or position found for '" + WebUtility.HtmlEncode(position) + "'.</body></html>";
			string name = string.Format(Invariant, "skv_{0:0.######}_{1:0.######}_{2}_{3}_{4}_{5}.jpg", centre[0], centre[1],
				double.Parse(size.Split(',')[0], Invariant), int.Parse(pixels, Invariant), values.ContainsKey("Invert") && values["Invert"] == "1" ? 1 : 0, values.ContainsKey("Grid") ? 1 : 0);
			return "<html><head><script>\nvar x = {};\n" + string.Format(Invariant, "x['_crval1']='{0:0.######}';\nx['_crval2']='{1:0.######}';\n", centre[0], centre[1])
				+ "x['_output_ql']='../tempspace/fits/" + name + "';\n</script></head><body>SkyView query results</body></html>";
		}

		/// <summary>"RA,Dec" in degrees, or a name from objects/*.csv (column 2 up to "|"; columns 0 and 1 in radians).</summary>
		private double[] Resolve(string position)
		{
			Match numbers = Regex.Match(position, @"^\s*([-+]?\d+(\.\d*)?)\s*,\s*([-+]?\d+(\.\d*)?)\s*$");
			if (numbers.Success)
				return new[] { double.Parse(numbers.Groups[1].Value, Invariant), double.Parse(numbers.Groups[3].Value, Invariant) };
			string wanted = Regex.Replace(position, @"\s", "").ToLowerInvariant();
			foreach (string file in Directory.GetFiles(Path.Combine(programFolder, "objects"), "*.csv"))
				foreach (string[] fields in File.ReadAllLines(file).Skip(1).Select(line => line.Split(',')).Where(fields => fields.Length > 2))
					if (Regex.Replace(fields[2].Split('|')[0], @"\s", "").ToLowerInvariant() == wanted)
						return new[] { double.Parse(fields[0], Invariant) * 180 / Math.PI, double.Parse(fields[1], Invariant) * 180 / Math.PI };
			return null;
		}

		/// <summary>From RA, Dec, field size, pixels, invert and grid: the same query gives the same stars.</summary>
		private static byte[] Picture(double[] query)
		{
			int pixels = (int)query[3];
			Random random = new Random((int)(query[0] * 3600) ^ (int)(query[1] * 3600) * 7919 ^ (int)(query[2] * 36000) * 104729);
			using (Bitmap bitmap = new Bitmap(pixels, pixels))
			using (Graphics g = Graphics.FromImage(bitmap))
			using (MemoryStream jpeg = new MemoryStream())
			{
				g.Clear(Color.Black);
				for (int i = 0; i < 250; i++)
				{
					double brightness = Math.Pow(random.NextDouble(), 3);
					float radius = (float)(0.5 + 4 * brightness) * pixels / 480;
					int level = (int)(90 + 165 * brightness);
					g.FillEllipse(new SolidBrush(Color.FromArgb(level, level, level)), (float)random.NextDouble() * pixels - radius, (float)random.NextDouble() * pixels - radius, 2 * radius, 2 * radius);
				}
				if (query[5] == 1)
					for (int line = pixels / 4; line < pixels; line += pixels / 4)
					{
						g.DrawLine(Pens.Gray, line, 0, line, pixels);
						g.DrawLine(Pens.Gray, 0, line, pixels, line);
					}
				if (query[4] == 1)
				{
					ImageAttributes negative = new ImageAttributes();
					negative.SetColorMatrix(new ColorMatrix(new[] { new float[] { -1, 0, 0, 0, 0 }, new float[] { 0, -1, 0, 0, 0 }, new float[] { 0, 0, -1, 0, 0 }, new float[] { 0, 0, 0, 1, 0 }, new float[] { 1, 1, 1, 0, 1 } }));
					using (Bitmap copy = new Bitmap(bitmap))
						g.DrawImage(copy, new Rectangle(0, 0, pixels, pixels), 0, 0, pixels, pixels, GraphicsUnit.Pixel, negative);
				}
				bitmap.Save(jpeg, ImageFormat.Jpeg);
				return jpeg.ToArray();
			}
		}
	}
}
