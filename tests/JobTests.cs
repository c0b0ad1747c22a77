// One test for each job of shared/JOBS.md, through the program's own handlers and controls.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace ChosaTests
{
	public class JobTests
	{
		/// <summary>
		/// The archive folder beside the program. Chosa.Run deletes it before each run, so every
		/// test starts with no downloads on disk.
		/// </summary>
		private static readonly string Dss = Path.Combine(Chosa.Folder, "dss");

		[Fact]
		public void StartShowsControlPanelWithTelescopeFieldSettingsOnTopAndReminder()
		{
			Chosa.Run(c =>
			{
				CEnhancedForm main = c.Get<CEnhancedForm>("frmmain");
				// The form read from the program's private field is the same object the program
				// exposes as its main form.
				Assert.Same(main, c.Program.mainForm);
				Assert.True(main.Visible);
				Assert.Equal("Chosa Control Panel", c.Get<CEnhancedImageButton>("imgbuttmainhead").Text);
				Assert.Equal(new[] { "&Program", "&Data" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				// 44 with minutes chosen is the starting field; the query turns it into a size of
				// 44 / 60 = 0.7333 degrees, the value in every archive file name below.
				Assert.Equal(44m, c.Get<CEnhancedNumUpDown>("numfov").Value);
				Assert.True(c.Get<CEnhancedRadioBtn>("radmin").Checked);
				Assert.Equal("Apparent FOV [°]", c.Get<CEnhancedLabel>("labfov").Text);
				Assert.NotNull(c.Get<CEnhancedImage>("imgcol").MyBitmap);
				Assert.Equal("Named Stars", c.Get<CEnhancedCombo>("cmbobjgroup").Text);
				Assert.Equal(6, c.Get<CEnhancedTable>("tblobj").dataTable.Rows.Count);
				// Run deleted chosa.ini, so the settings form opens at start; the settings test's
				// second run, given saved lines, shows it stays hidden.
				Assert.True(c.Get<CEnhancedForm>("frmsetting").Visible);
				// The registration reminder fires every 60000 ms, one minute.
				Assert.Equal(60000, c.Get<CEnhancedTimer>("timerreg").Interval);
				Assert.True(c.Get<CEnhancedTimer>("timerreg").Enabled);
			});
		}

		[Fact]
		public void VgaLayoutDoublesEveryControlAndTheImageArea()
		{
			Chosa.Run(c =>
			{
				Control download = c.Get<Control>("imgbuttview");
				CEnhancedNumUpDown raSeconds = c.Get<CEnhancedNumUpDown>("numrasec");
				c.Call("changetovga");
				Assert.Equal(new Rectangle(180, 400, 120, 120), download.Bounds);
				Assert.Equal(new Point(330, 80), raSeconds.Location);
				// Var reads the program's string fields, so the layout values are compared as
				// text.
				Assert.Equal(new[] { "0", "30", "480", "510", "2" }, new[] { "x1", "y1", "x2", "y2", "fg" }.Select(c.Var));
			});
		}

		[Fact]
		public void SettingsSelectCityKeepsThePlaceToTheNextStart()
		{
			string[] ini = null;
			Chosa.Run(c =>
			{
				CEnhancedTable cities = c.Get<CEnhancedTable>("tblcity");
				// The first row's first two columns hold city and country; the third column has
				// width 0, so it is hidden.
				Assert.Equal(new object[] { "Athens", "Greece" }, new[] { 0, 1 }.Select(i => cities.GetCell(cities.TableStyles[0].GridColumnStyles[i].MappingName, 0, true)));
				Assert.Equal(0, cities.TableStyles[0].GridColumnStyles[2].Width);
				// Selecting row 13 before the button makes the button copy that row's longitude,
				// latitude and zone into the three boxes.
				cities.CurrentCell = new DataGridCell(13, 0);
				Chosa.Click(c.Get<Control>("imgbuttselectcity"));
				Assert.Equal(new[] { "139.6917", "35.6895", "9" }, new[] { "txtlong", "txtlat", "txtzt" }.Select(n => c.Get<Control>(n).Text));
				Chosa.Click(c.Get<Control>("buttgetzt"));
				// The "zzz" format gives the machine's current offset, such as "+09:00"; the
				// program writes it with a dot instead, "+09.00".
				Assert.Equal(DateTime.Now.ToString("zzz").Replace(":", "."), c.Get<Control>("txtzt").Text);
				// Put 9 back so the saved file does not depend on the offset of the machine
				// running the test.
				c.Get<Control>("txtzt").Text = "9";
				// Closing the settings form only hides it; the program keeps running.
				c.Get<CEnhancedForm>("frmsetting").close();
				Assert.False(c.Get<CEnhancedForm>("frmsetting").Visible);
				// Closing the main form asks two questions: Yes closes, No declines saving the
				// recent list, as the exit test's box texts show.
				Chosa.Answer(() => c.Get<CEnhancedForm>("frmmain").close(), DialogResult.Yes, DialogResult.No);
				// Copied inside the steps because the next Run call writes chosa.ini again from
				// the lines it is given.
				ini = File.ReadAllLines(Path.Combine(Chosa.Folder, "chosa.ini"));
			});
			// The city's three values lead the file; the chosen row, 13, is the fifth line.
			Assert.Equal(new[] { "139.6917", "35.6895", "9", "0", "13", "50" }, ini.Take(6));
			// The second run starts from the saved lines, as the next start of the program would.
			Chosa.Run(c =>
			{
				Assert.False(c.Get<CEnhancedForm>("frmsetting").Visible);
				Assert.Equal(new[] { "139.6917", "35.6895", "9" }, new[] { "txtlong", "txtlat", "txtzt" }.Select(n => c.Get<Control>(n).Text));
				c.Get<CEnhancedMenu>("mnusetting").PerformClick();
				// Opening the settings again selects the saved row.
				Assert.Equal(13, c.Get<CEnhancedTable>("tblcity").CurrentCell.RowNumber);
			}, ini);
		}

		[Fact]
		public void TelescopePanelPutsTheTrueFieldIntoTheFieldBox()
		{
			Chosa.Run(c =>
			{
				Chosa.Click(c.Get<Control>("imgbuttscope"));
				Assert.True(c.Get<Control>("panscope").Visible);
				// The true field is 50 × 25 / 1000 = 1.25°; the field box is expected to show 1
				// with degrees chosen.
				c.Get<Control>("txtfocalln").Text = "1000";
				c.Get<Control>("txtfocalep").Text = "25";
				c.Get<Control>("txtafov").Text = "50";
				Chosa.Click(c.Get<Control>("imgbuttscopeok"));
				Assert.False(c.Get<Control>("panscope").Visible);
				Assert.Equal(1m, c.Get<CEnhancedNumUpDown>("numfov").Value);
				Assert.True(c.Get<CEnhancedRadioBtn>("raddeg").Checked);
				Chosa.Click(c.Get<Control>("imgbuttscope"));
				// Cancel closes the panel; the test checks only that it is hidden.
				Chosa.Click(c.Get<Control>("imgbuttscopecancel"));
				Assert.False(c.Get<Control>("panscope").Visible);
			});
		}

		[Fact]
		public void CoordinatesPanelWritesDecimalDegreesIntoThePositionBox()
		{
			Chosa.Run(c =>
			{
				Chosa.Click(c.Get<Control>("imgbuttrd"));
				Assert.True(c.Get<Control>("panradec").Visible);
				// RA 5h35m17s is (5 + 35/60 + 17/3600) × 15 = 83.820833°; Dec −5°23'28" is −(5 +
				// 23/60 + 28/3600) = −5.391111°.
				SetRaDec(c, 5, 35, 17, -5, 23, 28);
				Chosa.Click(c.Get<Control>("imgbuttrdok"));
				Assert.Equal("83.820833,-5.391111", c.Get<Control>("txtposition").Text);
				Assert.False(c.Get<Control>("panradec").Visible);
				Chosa.Click(c.Get<Control>("imgbuttrd"));
				Chosa.Click(c.Get<Control>("imgbutteqtcancel"));
				Assert.False(c.Get<Control>("panradec").Visible);
			});
		}

		/// <summary>
		/// Writes RA hours, minutes, seconds and Dec degrees, minutes, seconds into the six boxes
		/// in that order; RuleTests uses it too.
		/// </summary>
		internal static void SetRaDec(Chosa c, int h, int m, int s, int d, int dm, int ds)
		{
			int[] values = { h, m, s, d, dm, ds };
			string[] names = { "numradeg", "numramin", "numrasec", "numdecdeg", "numdecmin", "numdecsec" };
			for (int i = 0; i < 6; i++) c.Get<CEnhancedNumUpDown>(names[i]).Value = values[i];
		}

		[Fact]
		public void ResetPutsTheQueryBackToItsDefaults()
		{
			Chosa.Run(c =>
			{
				// Every query control is moved off its default first, so the reset has to change
				// each one.
				c.Get<CEnhancedNumUpDown>("numrotation").Value = 90;
				c.Get<CEnhancedNumUpDown>("numfov").Value = 10;
				c.Get<CEnhancedRadioBtn>("radsec").Checked = true;
				c.Get<CEnhancedCombo>("cmblut").SelectedIndex = 5;
				c.Get<CEnhancedCombo>("cmbscaling").SelectedIndex = 2;
				c.Get<CEnhancedCheckBox>("chkinvert").Checked = true;
				c.Get<CEnhancedCheckBox>("chkgrid").Checked = true;
				Chosa.Click(c.Get<Control>("imgbuttdefault"));
				// Reset leaves a field of 1 in degrees, not the 44 minutes the program starts
				// with.
				Assert.Equal(new[] { 1m, 0m }, new[] { "numfov", "numrotation" }.Select(n => c.Get<CEnhancedNumUpDown>(n).Value));
				Assert.True(c.Get<CEnhancedRadioBtn>("raddeg").Checked);
				Assert.Equal(new[] { "Grays", "Linear" }, new[] { "cmblut", "cmbscaling" }.Select(n => c.Get<CEnhancedCombo>(n).Text));
				Assert.False(c.Get<CEnhancedCheckBox>("chkinvert").Checked || c.Get<CEnhancedCheckBox>("chkgrid").Checked);
			});
		}

		[Fact]
		public void PaletteStripIsDrawnAndFlippedWhenInverse()
		{
			// The palette file is swapped for a 4 × 1 strip: pixel 0 white, the others left at a
			// new bitmap's transparent black, so the left end is bright and the right end dark.
			string steps = Path.Combine(Chosa.Folder, "pal", "Steps.gif");
			// The real bytes are written back in the finally, even when the test fails, because
			// later runs load the same file.
			byte[] placeholder = File.ReadAllBytes(steps);
			using (Bitmap strip = new Bitmap(4, 1))
			{
				strip.SetPixel(0, 0, Color.White);
				strip.Save(steps, System.Drawing.Imaging.ImageFormat.Gif);
			}
			try
			{
				Chosa.Run(c =>
				{
					// The assertions hold only if palette entry 19 draws its strip from Steps.gif.
					c.Get<CEnhancedCombo>("cmblut").SelectedIndex = 19;
					Bitmap strip = c.Get<CEnhancedImage>("imgcol").MyBitmap;
					Assert.True(strip.GetPixel(0, 0).GetBrightness() > 0.9 && strip.GetPixel(3, 0).GetBrightness() < 0.1);
					// Inverse reverses the strip end for end, so the white pixel moves from 0 to
					// 3.
					Chosa.Click(c.Get<Control>("chkinvert"));
					strip = c.Get<CEnhancedImage>("imgcol").MyBitmap;
					Assert.True(strip.GetPixel(0, 0).GetBrightness() < 0.1 && strip.GetPixel(3, 0).GetBrightness() > 0.9);
				});
			}
			finally { File.WriteAllBytes(steps, placeholder); }
		}

		[Fact]
		public void DownloadShowsAndKeepsTheImageOrSaysWhatWentWrong()
		{
			// Sets the process-wide default proxy to the local image server, which all downloading
			// tests share.
			Chosa.UseSkyView();
			Chosa.Run(c =>
			{
				// An empty position gives a message box and no download.
				Assert.Equal(new[] { "No object specified." }, c.Download(""));
				string image = Path.Combine(Dss, "M 42-0.7333-Linear-Grays-0-0.jpg");
				// A 1 MiB file of zeros already sits under the name the download will use; the
				// next assertion shows the download replaces it.
				File.WriteAllBytes(image, new byte[1 << 20]);
				Assert.Empty(c.Download("M 42"));
				// dss_img holds the image's address; it is fetched again through the proxy and
				// compared byte for byte with the saved file.
				Assert.Equal(new WebClient().DownloadData(c.Var("dss_img")), File.ReadAllBytes(image));
				// The .idx beside the image holds one comma-separated line; fields 1 and 4 to 7
				// repeat the query's position, size, scaling, palette and rotation.
				string[] index = File.ReadAllLines(Path.ChangeExtension(image, ".idx"))[0].Split(',');
				Assert.Equal(new[] { "M 42", "0.7333", "Linear", "Grays", "0", "false" }, new[] { 1, 4, 5, 6, 7, 8 }.Select(i => index[i]));
				Assert.True(c.Get<CEnhancedForm>("frmimage").Visible);
				// The 480-pixel image opens at 50% zoom.
				Assert.Equal("M 42 (50%)", c.Get<CEnhancedImageButton>("imgbutthead").Text);
				Assert.Contains("M 42", c.Get<CEnhancedCombo>("cmblast").Items.Cast<string>());
				c.Get<Control>("txtposition").Text = "M 31";
				// The menu entry downloads as the button does; only the new index file is checked.
				c.Get<CEnhancedMenu>("mnudss").PerformClick();
				Assert.True(File.Exists(Path.Combine(Dss, "M 31-0.7333-Linear-Grays-0-0.idx")));
				// Starting and then stopping a listener gives a loopback port with nothing
				// listening, so the download cannot connect.
				TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
				closed.Start();
				closed.Stop();
				WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)closed.LocalEndpoint).Port);
				// Dec 0°30'0" is entered before the failing download; num_de afterwards holds it
				// in degrees, 30 / 60 = 0.5.
				SetRaDec(c, 0, 0, 0, 0, 30, 0);
				Assert.Equal(new[] { "Connection error or device is offline. No image downloaded." }, c.Download("M 13"));
				Assert.Equal("0.5", c.Var("num_de"));
				// A proxy that sends this fixed page back for any request.
				TcpListener text = Chosa.AnswerAllWith("x['_crval1']='1';x['_crval2']='2';x['_output_ql']='../x.jpg';");
				Assert.Equal(new[] { "No image available. Please confirm object name or coordinates." }, c.Download("M 57"));
				// Stopping the listener ends its accept loop through the SocketException that loop
				// catches.
				text.Stop();
				// After the failed lookup no image is kept under the query's name.
				Assert.False(File.Exists(Path.Combine(Dss, "M 57-0.7333-Linear-Grays-0-0.jpg")));
			});
			// Points the shared proxy back at the image server, since this test redirected it.
			Chosa.UseSkyView();
		}

		[Fact]
		public void RecentPositionGoesBackIntoThePositionBox()
		{
			Chosa.Run(c =>
			{
				CEnhancedCombo recent = c.Get<CEnhancedCombo>("cmblast");
				// The items follow the order of lastview.ini's lines.
				Assert.Equal(new[] { "M 31", "10.684708,41.268750" }, recent.Items.Cast<string>());
				recent.SelectedIndex = 1;
				Assert.Equal("10.684708,41.268750", c.Get<Control>("txtposition").Text);
			}, null, new[] { "M 31", "10.684708,41.268750" });
		}

		[Fact]
		public void ImageToolsRedrawThePictureAsNamed()
		{
			Chosa.UseSkyView();
			Chosa.Run(c =>
			{
				c.Download("M 42");
				CEnhancedForm form = c.Get<CEnhancedForm>("frmimage");
				CEnhancedImage original = c.Get<CEnhancedImage>("imgorig");
				// A copy of the untouched picture, the reference for the flip, rotation and
				// negative checks.
				Bitmap before = new Bitmap(original.MyBitmap);
				// Before the field button, the form pixel at (5, 60) has the colour (0, 0, 64);
				// after the click something is drawn there.
				Assert.Equal(Color.FromArgb(0, 0, 64), Chosa.Pixel(form, 5, 60));
				Chosa.Click(c.Get<Control>("imgbuttfov"));
				Assert.NotEqual(Color.FromArgb(0, 0, 64), Chosa.Pixel(form, 5, 60));
				Chosa.Click(c.Get<Control>("imgbuttzoomup"));
				Assert.Equal("M 42 (100%)", c.Get<Control>("imgbutthead").Text);
				Chosa.Click(c.Get<Control>("imgbuttzoomdn"));
				Assert.Equal("M 42 (50%)", c.Get<Control>("imgbutthead").Text);
				Chosa.Click(c.Get<Control>("imgbuttzoomup"));
				// At 100% the loupe asks to reset; Yes returns the zoom to 50% and opens the loupe
				// panel.
				Assert.Equal(new[] { "The loupe works with 50% zoom factor only. Reset?" }, Chosa.Answer(() => Chosa.Click(c.Get<Control>("imgbuttlupe")), DialogResult.Yes));
				Assert.Equal("M 42 (50%)", c.Get<Control>("imgbutthead").Text);
				Assert.True(c.Get<Control>("panmag").Visible);
				c.Get<CEnhancedMenu>("mnulupe4").PerformClick();
				// The three loupe entries act as one choice: picking 4 unchecks the others.
				Assert.Equal(new[] { false, true, false }, new[] { "mnulupe2", "mnulupe4", "mnulupe8" }.Select(n => c.Get<CEnhancedMenu>(n).Checked));
				Assert.Equal(60, c.Get<CEnhancedImage>("imgmag").MyBitmap.Width);
				// Call takes only strings, so the mouse position is passed as text; near the top
				// the panel moves to 135, lower down to 20.
				c.Call("frmimage_mousemove", "30", "40");
				Assert.Equal(135, c.Get<Control>("panmag").Top);
				c.Call("frmimage_mousemove", "200", "200");
				Assert.Equal(20, c.Get<Control>("panmag").Top);
				// Clicking the magnified image hides the loupe.
				Chosa.Click(c.Get<Control>("imgmag"));
				Assert.False(c.Get<Control>("panmag").Visible);
				Chosa.Click(c.Get<Control>("imgbuttfliph"));
				// A horizontal flip swaps rows: picture (x, y) shows the original's (x, 479 − y),
				// so (0, 0) comes from (0, 479).
				AssertMapped(before, original.MyBitmap, (x, y) => new Point(x, 479 - y));
				Chosa.Click(c.Get<Control>("imgbuttflipv"));
				// Flips add up: after both, (x, y) comes from (479 − x, 479 − y).
				AssertMapped(before, original.MyBitmap, (x, y) => new Point(479 - x, 479 - y));
				Chosa.Click(c.Get<Control>("imgbuttrot"));
				Assert.Equal("90°", c.Get<Control>("imgbuttrot").Text);
				// The rotation builds on both flips and is checked against the untouched copy: (x,
				// y) comes from (479 − y, x).
				AssertMapped(before, original.MyBitmap, (x, y) => new Point(479 - y, x));
				Chosa.Click(c.Get<Control>("imgbuttreset"));
				Assert.Equal("0°", c.Get<Control>("imgbuttrot").Text);
				// Reset removes flips and rotation together.
				AssertMapped(before, original.MyBitmap, (x, y) => new Point(x, y));
				Chosa.Click(c.Get<Control>("imgbuttneg"));
				// Negative makes each channel 255 minus the original's.
				Assert.Equal(Color.FromArgb(255 - before.GetPixel(0, 0).R, 255 - before.GetPixel(0, 0).G, 255 - before.GetPixel(0, 0).B), original.MyBitmap.GetPixel(0, 0));
				Chosa.Click(c.Get<Control>("imgbuttinfo"));
				Assert.True(c.Get<Control>("labban").Visible && c.Get<CEnhancedTimer>("timerbanner").Enabled);
				// The banner ticks are called directly instead of waited for; after two, the text
				// begins with the file size.
				c.Call("timerbanner_tick");
				c.Call("timerbanner_tick");
				Assert.StartsWith("** File Size: ", c.Get<Control>("labban").Text);
				Assert.EndsWith("  *", c.Get<Control>("labban").Text);
				c.Get<CEnhancedMenu>("mnushowpalette").PerformClick();
				Assert.True(c.Get<Control>("imgpal").Visible);
				// Showing the palette hides the banner and stops its timer.
				Assert.False(c.Get<Control>("labban").Visible || c.Get<CEnhancedTimer>("timerbanner").Enabled);
				Chosa.Click(c.Get<Control>("imginfopic"));
				Assert.Equal("cCenterImage", c.Get<CEnhancedImage>("imginfopic").MyImageMode);
				c.Get<CEnhancedNumUpDown>("numfov").Value = 45;
				c.Download("M 42");
				// After a new download at another field, the pixel at (5, 60) is still not (0, 0,
				// 64).
				Assert.NotEqual(Color.FromArgb(0, 0, 64), Chosa.Pixel(form, 5, 60));
			});
		}

		/// <summary>Each sampled pixel of the picture is the one of the original that the map names.</summary>
		private static void AssertMapped(Bitmap original, Bitmap picture, Func<int, int, Point> map)
		{
			// Samples every seventh pixel each way, 0 to 476: 69 × 69 = 4761 comparisons on the
			// 480 × 480 picture.
			for (int x = 0; x < 480; x += 7)
				for (int y = 0; y < 480; y += 7)
				{
					Point from = map(x, y);
					Assert.Equal(original.GetPixel(from.X, from.Y), picture.GetPixel(x, y));
				}
		}

		[Fact]
		public void SourceImageDataShowsWhereTheObjectStandsAndClosesFirst()
		{
			Chosa.UseSkyView();
			Chosa.Run(c =>
			{
				c.Download("M 42");
				// Clicking the image's heading opens the data panel.
				Chosa.Click(c.Get<Control>("imgbutthead"));
				Assert.True(c.Get<Control>("paninfo").Visible);
				// The position text ends either with rise, transit and set times or with "no
				// rise/set".
				Assert.Matches(@"^Azimuth: [\d.]+°\r\nAltitude: -?[\d.]+°\r\nPA: -?[\d.]+°\r\nHA: \d\d:\d\d\r\n\r\n(Rise: \d\d:\d\d\r\nTransit: \d\d:\d\d\r\nSet: \d\d:\d\d\r\n|no rise/set)$", c.Get<Control>("labpos").Text);
				Assert.Contains("M 42\r\nRA: 05h35m17s\r\nDec: -05°23'28\"", c.Get<Control>("labinfo").Text);
				// The same galactic values that RuleTests reaches by hand, 209.0 and −19.4 to one
				// decimal.
				Assert.Contains("Galactic:\r\n  Long: 209.01°\r\n  Lat: -19.38°", c.Get<Control>("labinfo").Text);
				// The first close hides only the panel; the image form stays open.
				c.Get<CEnhancedForm>("frmimage").close();
				Assert.False(c.Get<Control>("paninfo").Visible);
				Assert.True(c.Get<CEnhancedForm>("frmimage").Visible);
				// The menu entry opens the panel again.
				c.Get<CEnhancedMenu>("mnusourcedata").PerformClick();
				Assert.True(c.Get<Control>("paninfo").Visible);
			});
		}

		[Fact]
		public void ArchiveListsOpensShowsAndDeletesDownloads()
		{
			Chosa.UseSkyView();
			Chosa.Run(c =>
			{
				c.Download("M 42");
				c.Download("M 31");
				// The image form is closed before the archive is opened.
				c.Get<CEnhancedForm>("frmimage").close();
				c.Get<CEnhancedMenu>("mnuoffline").PerformClick();
				CEnhancedListBox files = c.Get<CEnhancedListBox>("lstfiles");
				Assert.True(c.Get<CEnhancedForm>("frmoffline").Visible);
				// Only .jpg files are listed, M 31 before M 42, and the first is selected.
				Assert.Equal(new[] { "M 31-0.7333-Linear-Grays-0-0.jpg", "M 42-0.7333-Linear-Grays-0-0.jpg" }, files.Items.Cast<string>());
				Assert.Equal(0, files.SelectedIndex);
				// The pixel at (120, 50) differs from the form's background, so a picture is drawn
				// there.
				Assert.NotEqual(c.Get<CEnhancedForm>("frmoffline").BackColor.ToArgb(), Chosa.Pixel(c.Get<CEnhancedForm>("frmoffline"), 120, 50).ToArgb());
				System.Windows.Forms.ContextMenu menu = files.ContextMenu;
				Assert.Equal(new[] { "&Delete", "&Open", "&Properties" }, menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				// Properties shows a box, answered OK; its text comes back as said[0].
				string[] said = Chosa.Answer(() => menu.MenuItems[2].PerformClick(), DialogResult.OK);
				Assert.StartsWith("File Size: ", said[0]);
				Assert.Contains("\r\nM 31\r\nRA: 00h42m44s\r\n", said[0]);
				files.SelectedIndex = 1;
				Chosa.Click(c.Get<Control>("imgbuttofflineview"));
				Assert.True(c.Get<CEnhancedForm>("frmimage").Visible);
				Assert.Equal("M 42 (50%)", c.Get<Control>("imgbutthead").Text);
				c.Get<CEnhancedForm>("frmimage").close();
				// Delete asks first; Yes removes both the .jpg and the .idx of M 42, leaving M
				// 31's pair.
				Assert.Equal(new[] { "Sure to delete this image?" }, Chosa.Answer(() => menu.MenuItems[0].PerformClick(), DialogResult.Yes));
				Assert.Equal(new[] { "M 31-0.7333-Linear-Grays-0-0.idx", "M 31-0.7333-Linear-Grays-0-0.jpg" }, Directory.GetFiles(Dss).Select(Path.GetFileName).OrderBy(n => n));
				Assert.Single(files.Items);
				// Open raises no expected box; any box would be recorded in the unchecked result
				// and cancelled.
				Chosa.Answer(() => menu.MenuItems[1].PerformClick());
				Assert.Equal("M 31 (50%)", c.Get<Control>("imgbutthead").Text);
				File.Delete(Path.Combine(Dss, "M 31-0.7333-Linear-Grays-0-0.idx"));
				// Without its .idx, Properties reports the missing index; a second OK is queued in
				// case another box follows, and only the first text is checked.
				Assert.Equal("Index file corrupt or not found.", Chosa.Answer(() => menu.MenuItems[2].PerformClick(), DialogResult.OK, DialogResult.OK)[0]);
			});
		}

		[Fact]
		public void DatabaseShowsDetailsAndEntersAnObjectToDownload()
		{
			Chosa.UseSkyView();
			Chosa.Run(c =>
			{
				c.Get<CEnhancedMenu>("mnuobjects").PerformClick();
				CEnhancedForm form = c.Get<CEnhancedForm>("frmobjects");
				CEnhancedCombo groups = c.Get<CEnhancedCombo>("cmbobjgroup");
				Assert.True(form.Visible);
				// The group list holds eight entries.
				Assert.Equal(8, groups.Items.Count);
				groups.SelectedIndex = 2;
				// Row 1, column 2 of group 2 picks the object whose details follow.
				c.Get<CEnhancedTable>("tblobj").CurrentCell = new DataGridCell(1, 2);
				Chosa.Click(c.Get<Control>("buttobjinfo"));
				Assert.True(c.Get<Control>("txtobjinfo").Visible);
				// The details are one text in a fixed line order, each line ending in CR LF.
				Assert.Equal("Sirius AB\r\nSirius A and the white dwarf Sirius B\r\nRA [2000]: 06h45m08.92s\r\nDec [2000]: -16°42'58.0\"\r\nMagnitude: -1.46mv\r\nDistance: 8.6 ly\r\n"
					+ "Spectral class: A1V+DA2\r\nPeriod: 50.09 yrs\r\nPosition angle: 68°\r\nAngular distance: 10.3\"\r\nHIP 32349\r\nSAO 151881\r\n", c.Get<Control>("txtobjinfo").Text);
				// The first close hides the details only; the database form stays open.
				form.close();
				Assert.False(c.Get<Control>("txtobjinfo").Visible);
				Assert.True(form.Visible);
				groups.SelectedIndex = 5;
				// Entering group 5's current row writes M 42 into the position box and its
				// coordinates into the six panel boxes.
				Chosa.Click(c.Get<Control>("buttobjenter"));
				Assert.False(form.Visible);
				Assert.Equal("M 42", c.Get<Control>("txtposition").Text);
				Assert.Equal(new[] { 5m, 35m, 17m, -5m, 23m, 28m }, new[] { "numradeg", "numramin", "numrasec", "numdecdeg", "numdecmin", "numdecsec" }.Select(n => c.Get<CEnhancedNumUpDown>(n).Value));
				// Answer with no answers: any box would be added to the result, so an empty result
				// means none appeared.
				Assert.Empty(Chosa.Answer(() => Chosa.Click(c.Get<Control>("imgbuttview"))));
				Assert.True(File.Exists(Path.Combine(Dss, "M 42-0.7333-Linear-Grays-0-0.jpg")));
			});
		}

		[Fact]
		public void AboutShowsTheProgramsText()
		{
			Chosa.Run(c =>
			{
				c.Get<CEnhancedMenu>("mnuabout").PerformClick();
				Assert.True(c.Get<CEnhancedForm>("frmabout").Visible);
				Assert.StartsWith("Chosa for Windows\r\nVer 0.91 (provided as-is)\r\n", c.Get<Control>("lababout").Text);
				// The text carries the running .NET version.
				Assert.Contains(".NET Ver " + Environment.Version + "\r\n", c.Get<Control>("lababout").Text);
			});
		}

		[Fact]
		public void RegistrationRefusesAWrongKeyAndTheReminderGoesOn()
		{
			Chosa.Run(c =>
			{
				CEnhancedMenu register = c.Get<CEnhancedMenu>("mnuregister");
				// "12345" is typed into the input box titled Registration and accepted, then the
				// error box is answered OK.
				Assert.Equal(new[] { "Registration", "Wrong registration key!" }, Chosa.Answer(register.PerformClick, "12345", DialogResult.OK));
				// Empty text raises only the input box, with no error after it.
				Assert.Equal(new[] { "Registration" }, Chosa.Answer(register.PerformClick, ""));
				// A failed key leaves the menu enabled and the reminder running.
				Assert.True(register.Enabled && c.Get<CEnhancedTimer>("timerreg").Enabled);
				// The tick is called directly; it shows the reminder and leaves the timer on.
				Assert.Equal(new[] { "Please register Chosa.\r\nhttp://www.astro-pocket.example/pocket/chosa.html" }, Chosa.Answer(() => c.Call("timerreg_tick"), DialogResult.OK));
				Assert.True(c.Get<CEnhancedTimer>("timerreg").Enabled);
			});
		}

		[Fact]
		public void ExitAsksThenKeepsSettingsRecentListAndPath()
		{
			string recent = Path.Combine(Chosa.Folder, "lastview.ini");
			// Removes the stored path first, so the later check reads a value written during this
			// run; a missing key is skipped.
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\ZalroVia\\Chosa", true))
				if (key != null) key.DeleteValue("Path", false);
			Chosa.Run(c =>
			{
				// No keeps the program running with its main form shown.
				Assert.Equal(new[] { "Sure to close Chosa?" }, Chosa.Answer(c.Get<CEnhancedMenu>("mnuexit").PerformClick, DialogResult.No));
				Assert.True(c.Get<CEnhancedForm>("frmmain").Visible);
				// Yes closes; the second Yes saves the recent list.
				Assert.Equal(new[] { "Sure to close Chosa?", "Save list of last downloaded object images?" }, Chosa.Answer(c.Get<CEnhancedMenu>("mnuexit").PerformClick, DialogResult.Yes, DialogResult.Yes));
				Assert.False(c.Get<CEnhancedForm>("frmmain").Visible);
				// The saved list holds the one line lastview.ini started with.
				Assert.Equal(new[] { "M 31" }, File.ReadAllLines(recent));
				Assert.Equal(30, File.ReadAllLines(Path.Combine(Chosa.Folder, "chosa.ini")).Length);
				using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\ZalroVia\\Chosa"))
					Assert.Equal(c.Program.b4pdir + "\\chosa.exe", key.GetValue("Path"));
			}, null, new[] { "M 31" });
			// No to the save question removes lastview.ini on the way out.
			Chosa.Run(c => Chosa.Answer(() => c.Get<CEnhancedForm>("frmmain").close(), DialogResult.Yes, DialogResult.No), null, new[] { "M 31" });
			Assert.False(File.Exists(recent));
		}

		[Fact]
		public void HandheldFunctionsRunOnTheDeviceStandInsAndAreDisabledOnTheDesktop()
		{
			Chosa.Run(c =>
			{
				// These menus are disabled on the desktop; their handlers still run when called
				// directly.
				Assert.False(new[] { "mnubacklight", "mnuminimize", "mnuhelp" }.Any(n => c.Get<CEnhancedMenu>(n).Enabled));
				c.Call("txtposition_gotfocus");
				// The hard field's SIPEnabled follows the position box gaining and losing focus.
				Assert.True(c.Get<System.Hardware>("hard").SIPEnabled);
				c.Call("txtposition_lostfocus");
				Assert.False(c.Get<System.Hardware>("hard").SIPEnabled);
				c.Call("mnubacklight_click");
				Assert.True(c.Get<CEnhancedMenu>("mnubacklight").Checked);
				// Hiding the main form, then the notify click brings it back.
				c.Get<CEnhancedForm>("frmmain").Hide();
				c.Call("ni_click");
				Assert.True(c.Get<CEnhancedForm>("frmmain").Visible);
			});
		}
	}
}
