// The rules the jobs rest on: conversions, the query, the telescope field, zoom, angle reductions and
// the positions in the sky, against values worked out by hand.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace ChosaTests
{
	public class RuleTests
	{
		/// <summary>
		/// Degrees per radian, 180 / π; the program's angles are in radians.
		/// </summary>
		private const double Rad = 57.2957795130824;

		/// <summary>
		/// The program's variables are strings; parsing with the invariant culture keeps the dot as
		/// decimal point on any machine.
		/// </summary>
		private static double Number(object text)
		{
			return double.Parse((string)text, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// "R" keeps every digit, so the value given to the program is the same double.
		/// </summary>
		private static string Text(double number)
		{
			return number.ToString("R", CultureInfo.InvariantCulture);
		}

		[Fact]
		public void SexagesimalConversionsTruncateAndKeepTheSign()
		{
			Chosa.Run(c =>
			{
				// 180° / 15 = 12h; 37.5° / 15 = 2.5h shows as 02h29m59s, so the text truncates
				// instead of rounding.
				Assert.Equal(new object[] { "12h00m00s", "02h29m59s" }, new[] { "180", "37.5" }.Select(x => c.Call("degreera", x)));
				// The sign is always written, and empty input gives zero.
				Assert.Equal(new object[] { "+12°29'59\"", "-00°29'59\"", "+00°00'00\"" }, new[] { "12.5", "-0.5", "" }.Select(x => c.Call("degreede", x)));
				c.Call("decra2numval", "112.5");
				c.Call("decde2numval", "-12.5083");
				// 112.5° / 15 = 7.5h gives 7h30m0s; −12.5083° gives 0.5083 × 60 = 30.498', then
				// 0.498 × 60 = 29.88" kept as 29, with the sign on the degrees.
				Assert.Equal(new[] { 7m, 30m, 0m, -12m, 30m, 29m }, new[] { "numradeg", "numramin", "numrasec", "numdecdeg", "numdecmin", "numdecsec" }.Select(n => c.Get<CEnhancedNumUpDown>(n).Value));
				JobTests.SetRaDec(c, 5, 35, 17, 12, 30, 0);
				c.Call("imgbuttrdok_click");
				// 12°30'0" is 12.5°, written with six decimals.
				Assert.Equal("83.820833,12.500000", c.Get<Control>("txtposition").Text);
				JobTests.SetRaDec(c, 0, 0, 0, 0, 30, 0);
				c.Call("imgbuttrdok_click");
				Assert.Equal("0.000000,0.500000", c.Get<Control>("txtposition").Text);
				c.Call("decde2numval", "-0.5");
				// Above −1° the degrees are 0, so the minutes box carries the sign as −30.
				Assert.Equal(new[] { 0m, -30m, 0m }, new[] { "numdecdeg", "numdecmin", "numdecsec" }.Select(n => c.Get<CEnhancedNumUpDown>(n).Value));
				c.Call("imgbuttrdok_click");
				// The minus sign in the minutes box survives the way back to decimal degrees.
				Assert.Equal("0.000000,-0.500000", c.Get<Control>("txtposition").Text);
			});
		}

		[Fact]
		public void QueryCarriesFieldInDegreesPaletteInverseAndGrid()
		{
			Chosa.Run(c =>
			{
				c.Get<Control>("txtposition").Text = "M 42";
				c.Call("buildurl");
				// Default query: 44' / 60 = 0.7333° square, 480 pixels, rotation 0.
				Assert.Equal("http://skyview.gsfc.nasa.gov/cgi-bin/runquery.pl?survey=DSS2IR&coordinates=J2000.0&Resolver=SIMBAD-NED&projection=Tan&Scaling=Linear"
					+ "&sampler=NN&lut=Grays&size=0.7333,0.7333&pixels=480&Rotation=0&position=M 42", c.Var("dssurl"));
				// The file name holds position, size, scaling, palette, rotation and inverse flag.
				Assert.Equal(c.Program.b4pdir + "\\dss\\M 42-0.7333-Linear-Grays-0-0.jpg", c.Var("dssfile"));
				c.Get<CEnhancedRadioBtn>("radsec").Checked = true;
				c.Get<CEnhancedNumUpDown>("numfov").Value = 30;
				c.Get<CEnhancedNumUpDown>("numrotation").Value = 90;
				c.Get<CEnhancedCombo>("cmblut").SelectedIndex = 12;
				c.Get<CEnhancedCombo>("cmbscaling").SelectedIndex = 3;
				c.Get<CEnhancedCheckBox>("chkinvert").Checked = true;
				c.Get<CEnhancedCheckBox>("chkgrid").Checked = true;
				c.Call("buildurl");
				// 30" / 3600 = 0.0083°; grid and invert are appended after the position.
				Assert.EndsWith("Scaling=HistEq&sampler=NN&lut=colortables/prism.bin&size=0.0083,0.0083&pixels=480&Rotation=90&position=M 42&Grid=&Gridlabels=1&Invert=1", c.Var("dssurl"));
				// A set grid adds "-grid" to the file name.
				Assert.EndsWith("\\dss\\M 42-0.0083-HistEq-Prism-90-1-grid.jpg", c.Var("dssfile"));
				c.Get<CEnhancedRadioBtn>("raddeg").Checked = true;
				c.Get<CEnhancedNumUpDown>("numfov").Value = 2;
				c.Get<CEnhancedCombo>("cmblut").SelectedIndex = 9;
				c.Call("buildurl");
				// A field in degrees is used as it stands: 2 gives size 2,2.
				Assert.Contains("&lut=3-3-2 RGB&size=2,2&", c.Var("dssurl"));
			});
		}

		[Fact]
		public void ExtractDataCutsBetweenMarkersOrReportsAMissingEnd()
		{
			Chosa.Run(c =>
			{
				// Returns the text between the start marker and the next end marker.
				Assert.Equal("83.82", c.Call("extractdata", "x['_crval1']='83.82';x['_crval2']='-5.39';", "x['_crval1']='", "'"));
				// Without the start marker the result is empty, with no box.
				Assert.Equal("", c.Call("extractdata", "no values", "x['_crval1']='", "'"));
				object result = null;
				// A start marker with no end raises an error box, answered Yes, and the result is
				// empty.
				string[] said = Chosa.Answer(() => result = c.Call("extractdata", "x['_crval1']='83.82", "x['_crval1']='", "'"), DialogResult.Yes);
				Assert.Equal("", result);
				Assert.StartsWith("An error occurred on sub __main_extractdata.", said.Single());
			});
		}

		[Fact]
		public void TelescopeFieldTakesDegreesMinutesOrSeconds()
		{
			Chosa.Run(c =>
			{
				// Each row: focal length, eyepiece, apparent field, expected box value, unit
				// button; 65 × 14 / 1250 = 0.728° = 43.68' shows 44 minutes, 1 × 2 / 2000 = 0.001°
				// = 3.6" shows 4 seconds.
				foreach (var optics in new[] { new[] { "1000", "25", "50", "1", "raddeg" }, new[] { "1250", "14", "65", "44", "radmin" }, new[] { "2000", "2", "1", "4", "radsec" } })
				{
					c.Get<Control>("txtfocalln").Text = optics[0];
					c.Get<Control>("txtfocalep").Text = optics[1];
					c.Get<Control>("txtafov").Text = optics[2];
					c.Call("imgbuttscopeok_click");
					Assert.Equal(decimal.Parse(optics[3]), c.Get<CEnhancedNumUpDown>("numfov").Value);
					Assert.True(c.Get<CEnhancedRadioBtn>(optics[4]).Checked);
				}
			});
		}

		[Fact]
		public void ZoomStaysBetweenItsMinimumAndFiveHundred()
		{
			Chosa.Run(c =>
			{
				// zoompicture needs a picture to scale, so a blank 480 × 480 bitmap is set.
				c.Get<CEnhancedImage>("imgorig").MyBitmap = new Bitmap(480, 480);
				c.Call("zoompicture", "-50");
				// −50 is raised to the minimum, 50.
				Assert.Equal("50", c.Var("zoom"));
				c.Call("zoompicture", "1000");
				Assert.Equal("500", c.Var("zoom"));
				// The position box is empty, so the heading is only the zoom.
				Assert.Equal(" (500%)", c.Get<Control>("imgbutthead").Text);
			});
		}

		[Fact]
		public void AnglesAndHoursAreReducedIntoTheirRanges()
		{
			Chosa.Run(c =>
			{
				// ang reduces to 0–360: −30 gives 330, 725 gives 5.
				Assert.Equal(new object[] { "330", "5" }, new[] { "-30", "725" }.Select(x => c.Call("ang", x)));
				// hrs reduces to 0–24: −2 gives 22, 26 gives 2.
				Assert.Equal(new object[] { "22", "2" }, new[] { "-2", "26" }.Select(x => c.Call("hrs", x)));
				// pai reduces radians into 0 to 2π: −1 gives 2π − 1.
				Assert.Equal(2 * Math.PI - 1, Number(c.Call("pai", "-1")), 10);
				Assert.Equal(0.5, Number(c.Call("pai", "0.5")), 10);
				// Signs of the two arguments pick the quadrant: (1, −1) gives 135° and (−1, 1)
				// gives 315°.
				double[] quadrants = new[] { new[] { "1", "1" }, new[] { "1", "-1" }, new[] { "-1", "-1" }, new[] { "-1", "1" } }.Select(q => Number(c.Call("atnq", q[0], q[1]))).ToArray();
				Assert.Equal(new[] { 45.0, 135.0, 225.0, 315.0 }, quadrants.Select(q => Math.Round(q * Rad, 6)));
			});
		}

		[Fact]
		public void SkyPositionsAtAFixedTimeAndPlace()
		{
			Chosa.Run(c =>
			{
				// Zeroing zt, sv and gl makes the results those for Greenwich at UT.
				c.SetVar("zt", "0");
				c.SetVar("sv", "0");
				c.SetVar("gl", "0");
				// Ticks are passed as text; noon on 1 January 2000 is the J2000.0 epoch, JD
				// 2451545.0.
				c.Call("juliandate", Text(new DateTime(2000, 1, 1, 12, 0, 0).Ticks));
				Assert.Equal(2451545.0, Number(c.Var("jd")), 6);
				// sl at that instant is 280.46061837° in degrees.
				Assert.Equal(280.46061837, Number(c.Var("sl")) * Rad, 3);
				// ep is the obliquity of the ecliptic, 23.4392911°.
				Assert.Equal(23.4392911, Number(c.Var("ep")) * Rad, 6);
				// The equator point at RA 90°, Dec 0 lies at ecliptic longitude 90° and latitude
				// −ep.
				c.Call("equator2ecliptic", Text(Math.PI / 2), "0");
				Assert.Equal(new[] { 90.0, -23.43929 }, new[] { "e_lon", "e_lat" }.Select(v => Math.Round(Number(c.Var(v)) * Rad, 5)));
				c.SetVar("gb", Text(50 / Rad));
				// Dec 10° at latitude 50°, passing sl so the hour angle is 0: on the meridian,
				// altitude 90 − 50 + 10 = 50°, azimuth 180°, due south.
				c.Call("azimuth", c.Var("sl"), Text(10 / Rad));
				Assert.Equal(new[] { 180.0, 50.0 }, new[] { "az", "ho" }.Select(v => Math.Round(Number(c.Var(v)) * Rad, 6)));
				// The north galactic pole, RA 192.25° and Dec 27.4° in B1950, at a date near that
				// epoch must give latitude 90°.
				c.Call("galactic", Text(192.25 / Rad), Text(27.4 / Rad), "2433282");
				Assert.Equal(90.0, Number(c.Var("g_lat")) * Rad, 6);
				// M 42's J2000 position gives longitude 209.0° and latitude −19.4°.
				c.Call("galactic", Text(83.8221 / Rad), Text(-5.3911 / Rad), "2451545");
				Assert.Equal(new[] { 209.0, -19.4 }, new[] { "g_lon", "g_lat" }.Select(v => Math.Round(Number(c.Var(v)) * Rad, 1)));
				// Greenwich, 1 January 2000: an object at RA 0h, Dec 0 transits when sidereal time is 0h,
				// at 24h less 6h39m52s sidereal time at 0h UT, in solar time: 17.288 h.
				c.SetVar("gb", Text(51.4769 / Rad));
				// Midnight UT, the start of the day whose rise, transit and set are sought.
				c.Call("juliandate", Text(new DateTime(2000, 1, 1).Ticks));
				c.Call("riseset", "0", "0", "0", "0");
				Assert.Equal(17.288, Number(c.Var("ltt")), 1);
				// Rise to set: twice the hour angle, acos(-sin 0.5856° / cos 51.4769°) = 6.063 h, in solar
				// hours, plus the 0.066 h by which the sidereal day that the rise is computed on falls short of 24 h: 12.158 h.
				Assert.Equal(12.158, Number(c.Var("lst")) - Number(c.Var("lrt")), 2);
				// Dec 89° at latitude 51.4769° never sets, since 89 > 90 − 51.4769 = 38.52, so all
				// three times come back as "0".
				c.Call("riseset", "0", Text(89 / Rad), "0", "0");
				Assert.Equal(new[] { "0", "0", "0" }, new[] { "lrt", "lst", "ltt" }.Select(c.Var));
			});
		}
	}
}
