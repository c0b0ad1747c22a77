/*
 * Formats angles and times for display, computes Julian-date and sidereal-angle state from a tick
 * count, and handles image-window events such as zoom, flip and loading per-image index data.
 * Every number is held as a string, parsed and re-formatted with cul, and an empty string counts
 * as zero. Each method catches any exception, reports it through ShowError (getimagedata shows its
 * own message once reading starts) and returns an empty string. Shared fields carry state between
 * methods: filedata, filled by getimagedata, is read by the zoom and flip handlers, and x1..y2 and
 * zoom describe the drawn rectangle.
 */
using System;
using Dbasic.EnhancedControls;
using System.Windows.Forms;
namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Converts signed decimal degrees to text with a sign, degrees, arcminutes and arcseconds.
		/// Each part is truncated, and the factor 59.9999 keeps exact halves just below the next
		/// unit. For example, "12.5" gives m=12, i=29.99995 and o≈59.9969, so the result is
		/// "+12°29'59\"".
		/// </summary>
		string __main_degreede(string var__main_x)
		{
			try {
				string i = "";
				string m = "";
				string o = "";
				// m is the floor of the absolute value, so the sign is applied only when the text
				// is built, and minutes and seconds come from the leftover fraction.
				m = Math.Floor(Math.Abs((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)))).ToString(cul);
				i = ((Math.Abs((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul))) - (m == "" ? 0 : Double.Parse(m, cul))) * 59.9999).ToString(cul);
				o = (((i == "" ? 0 : Double.Parse(i, cul)) - Math.Floor((i == "" ? 0 : Double.Parse(i, cul)))) * 59.9999).ToString(cul);
				// Zero takes the positive branch and prints "+".
				if ((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)) >= 0)
					return ("+" + ((int)(m == "" ? 0 : Double.Parse(m, cul))).ToString("d2", cul) + "\x00b0" + ((int)(i == "" ? 0 : Double.Parse(i, cul))).ToString("d2", cul) + "'" + ((int)(o == "" ? 0 : Double.Parse(o, cul))).ToString("d2", cul) + "\"");
				m = Math.Abs((m == "" ? 0 : Double.Parse(m, cul))).ToString(cul);
				// A negative input prints its magnitude with "-", so "-5.25" gives "-05°14'59\"".
				return ("-" + ((int)(m == "" ? 0 : Double.Parse(m, cul))).ToString("d2", cul) + "\x00b0" + ((int)(i == "" ? 0 : Double.Parse(i, cul))).ToString("d2", cul) + "'" + ((int)(o == "" ? 0 : Double.Parse(o, cul))).ToString("d2", cul) + "\"");
			}
			catch(Exception ex) {
				ShowError(ex, "__main_degreede");
				return "";
			}
		}
		/// <summary>
		/// Reads x as DateTime ticks and leaves its results in the fields jd, t, ep and sl. The
		/// return value is always empty.
		/// </summary>
		string __main_juliandate(string var__main_x)
		{
			try {
				string a = "";
				string b = "";
				string c = "";
				// The local clock time, shifted by zt+sv hours, is turned into an angle at 15
				// degrees per hour and passed through __main_ang.
				a = __main_ang((((new DateTime((long)(var__main_x == "" ? 0 : Double.Parse(var__main_x, cul))).Hour - ((var__main_zt == "" ? 0 : Double.Parse(var__main_zt, cul)) + (var__main_sv == "" ? 0 : Double.Parse(var__main_sv, cul)))) + new DateTime((long)(var__main_x == "" ? 0 : Double.Parse(var__main_x, cul))).Minute / 60d + new DateTime((long)(var__main_x == "" ? 0 : Double.Parse(var__main_x, cul))).Second / 3600d) * 15).ToString(cul));
				// 864000000000 ticks make one day, and 1721425.5 is the Julian date of the tick
				// epoch's midnight, so this gives the Julian date with zt+sv hours removed as a
				// fraction of a day.
				var__main_jd = ((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)) / 864000000000d + 1721425.5d - ((var__main_zt == "" ? 0 : Double.Parse(var__main_zt, cul)) + (var__main_sv == "" ? 0 : Double.Parse(var__main_sv, cul))) / 24d).ToString(cul);
				// t is the number of Julian centuries of 36525 days since JD 2451545, including a
				// small fixed offset.
				var__main_t = (((var__main_jd == "" ? 0 : Double.Parse(var__main_jd, cul)) - 2451545 + 0.00074074) / 36525).ToString(cul);
				// Rounds jd down to the previous midnight, which falls on a .5 value. For example,
				// 2451545.3 becomes 2451544.5.
				c = (Math.Floor(((var__main_jd == "" ? 0 : Double.Parse(var__main_jd, cul)) - 0.5)) + 0.5).ToString(cul);
				b = (((c == "" ? 0 : Double.Parse(c, cul)) - 2451545) / 36525).ToString(cul);
				// A cubic in t divided by rad. Because this is double division, a zero rad yields
				// infinity instead of throwing.
				var__main_ep = ((23.4392911d - 0.0130041d * (var__main_t == "" ? 0 : Double.Parse(var__main_t, cul)) - 0.000000163888d * (var__main_t == "" ? 0 : Double.Parse(var__main_t, cul)) * (var__main_t == "" ? 0 : Double.Parse(var__main_t, cul)) + 0.000000503611d * (var__main_t == "" ? 0 : Double.Parse(var__main_t, cul)) * (var__main_t == "" ? 0 : Double.Parse(var__main_t, cul)) * (var__main_t == "" ? 0 : Double.Parse(var__main_t, cul))) / (var__main_rad == "" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul);
				// A polynomial in b, the century count at that midnight, gives the base angle in
				// degrees.
				var__main_sl = (100.46061837d + 36000.770053608d * (b == "" ? 0 : Double.Parse(b, cul)) + 0.000387933d * (b == "" ? 0 : Double.Parse(b, cul)) * (b == "" ? 0 : Double.Parse(b, cul)) - (b == "" ? 0 : Double.Parse(b, cul)) * (b == "" ? 0 : Double.Parse(b, cul)) * (b == "" ? 0 : Double.Parse(b, cul)) / 38710000).ToString(cul);
				// Adds the time-of-day angle, scaled by 1.00273790935 because a sidereal day is
				// shorter than a solar one.
				var__main_sl = __main_ang(((var__main_sl == "" ? 0 : Double.Parse(var__main_sl, cul)) + (a == "" ? 0 : Double.Parse(a, cul)) * 1.00273790935d).ToString(cul));
				// Converts the angle with rad, adds gl, then wraps the result into one turn with
				// __main_pai.
				var__main_sl = __main_pai(((var__main_sl == "" ? 0 : Double.Parse(var__main_sl, cul)) / (var__main_rad == "" ? 0 : Double.Parse(var__main_rad, cul)) + (var__main_gl == "" ? 0 : Double.Parse(var__main_gl, cul))).ToString(cul));
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_juliandate");
				return "";
			}
		}
		/// <summary>
		/// The menu item runs the same handler as the offline image button.
		/// </summary>
		string __main_mnuoffline_click()
		{
			try {
				__main_imgbuttoffline_click();
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_mnuoffline_click");
				return "";
			}
		}
		/// <summary>
		/// If the registry value "Owner" under regkey equals honyaku, the register menu item is
		/// disabled. Otherwise timerreg is started, and its tick shows the reminder.
		/// </summary>
		string __main_registration()
		{
			try {
				if (RCompareEqual(Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "Owner")), var__main_honyaku)) {
					__main_mnuregister.Enabled = false;
					return "";
				}
				__main_timerreg.Enabled = true;
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_registration");
				return "";
			}
		}
		/// <summary>
		/// Converts degrees of right ascension to hours (divide by 15) and formats them as hh, mm
		/// and ss with no sign. For example, "187.5" gives c=12.5, b=12 and d=29.99995, so the
		/// result is "12h29m59s".
		/// </summary>
		string __main_degreera(string var__main_x)
		{
			try {
				string b = "";
				string c = "";
				string d = "";
				string g = "";
				c = ((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)) / 15).ToString(cul);
				b = Math.Floor((c == "" ? 0 : Double.Parse(c, cul))).ToString(cul);
				d = (((c == "" ? 0 : Double.Parse(c, cul)) - (b == "" ? 0 : Double.Parse(b, cul))) * 59.9999).ToString(cul);
				g = (((d == "" ? 0 : Double.Parse(d, cul)) - Math.Floor((d == "" ? 0 : Double.Parse(d, cul)))) * 59.9999).ToString(cul);
				return (((int)(b == "" ? 0 : Double.Parse(b, cul))).ToString("d2", cul) + "h" + ((int)(d == "" ? 0 : Double.Parse(d, cul))).ToString("d2", cul) + "m" + ((int)(g == "" ? 0 : Double.Parse(g, cul))).ToString("d2", cul) + "s");
			}
			catch(Exception ex) {
				ShowError(ex, "__main_degreera");
				return "";
			}
		}
		/// <summary>
		/// z is a change added to the current zoom percentage, and the result is clamped between
		/// minzoom and 500.
		/// </summary>
		string __main_zoompicture(string var__main_z)
		{
			try {
				string a = "";
				// Hides the panmag panel before the image is redrawn.
				__main_panmag.Visible = false;
				var__main_zoom = ((var__main_zoom == "" ? 0 : Double.Parse(var__main_zoom, cul)) + (var__main_z == "" ? 0 : Double.Parse(var__main_z, cul))).ToString(cul);
				if ((var__main_zoom == "" ? 0 : Double.Parse(var__main_zoom, cul)) < (var__main_minzoom == "" ? 0 : Double.Parse(var__main_minzoom, cul)))
					var__main_zoom = var__main_minzoom;
				if ((var__main_zoom == "" ? 0 : Double.Parse(var__main_zoom, cul)) > 500)
					var__main_zoom = "500";
				// a is the margin in pixels added on every side of the rectangle. For example,
				// fg=2 with zoom 100 above minzoom gives 120/2*100/50=120.
				a = (120 / (var__main_fg == "" ? 0 : Double.Parse(var__main_fg, cul)) * ((var__main_zoom == "" ? 0 : Double.Parse(var__main_zoom, cul)) - (var__main_minzoom == "" ? 0 : Double.Parse(var__main_minzoom, cul))) / 50).ToString(cul);
				// Draws a fresh copy of the original bitmap into the enlarged rectangle, so the
				// stored original is never scaled.
				__main_frmimage.drawImage(__main_frmimage.graphics, Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imgorig.MyBitmap)), (int)((var__main_x1 == "" ? 0 : Double.Parse(var__main_x1, cul)) - (a == "" ? 0 : Double.Parse(a, cul))), (int)((var__main_y1 == "" ? 0 : Double.Parse(var__main_y1, cul)) - (a == "" ? 0 : Double.Parse(a, cul))), (int)((var__main_x2 == "" ? 0 : Double.Parse(var__main_x2, cul)) + (a == "" ? 0 : Double.Parse(a, cul))), (int)((var__main_y2 == "" ? 0 : Double.Parse(var__main_y2, cul)) + (a == "" ? 0 : Double.Parse(a, cul))));
				__main_imgbutthead.Text = (((string[]) var__main_filedata)[1] ?? "").ToUpper(cul) + " (" + var__main_zoom + "%)";
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_zoompicture");
				return "";
			}
		}
		/// <summary>
		/// Wraps x into [0, pi2) using x - floor(x/pi2)*pi2, which also works for negative values.
		/// For example, x=-1 with pi2≈6.283 gives floor(-0.159)=-1, so the result is ≈5.283.
		/// </summary>
		string __main_pai(string var__main_x)
		{
			try {
				return ((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)) - Math.Floor((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)) / (var__main_pi2 == "" ? 0 : Double.Parse(var__main_pi2, cul))) * (var__main_pi2 == "" ? 0 : Double.Parse(var__main_pi2, cul))).ToString(cul);
			}
			catch(Exception ex) {
				ShowError(ex, "__main_pai");
				return "";
			}
		}
		/// <summary>
		/// Closing the main form exits the program.
		/// </summary>
		string __main_frmmain_close()
		{
			try {
				__main_exitprogram();
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_frmmain_close");
				return "";
			}
		}
		/// <summary>
		/// Loads the comma-separated first line of the .idx file that matches the image. Its fields
		/// are 0 size in KB, 1 name, 2 RA, 3 Dec, 4 FOV in degrees, 5 scaling, 6 palette, 7
		/// rotation and 8 inverted flag.
		/// </summary>
		string __main_getimagedata(string var__main_x)
		{
			int _lc = 0;
			try {
				string a = "";
				string z = "";
				a = var__main_x.ToLower(cul);
				a = a.Replace(".jpg", ".idx");
				// From here on, any failure is reported as a corrupt or missing index instead of
				// through ShowError.
				_lc = 1;
				htStreams.Add("_main_c1", new CStreamReader(System.IO.Path.Combine(b4pdir, a), System.Text.Encoding.UTF8));
				// An empty file yields "@eof@", a single field, so the later indexing throws and
				// is reported as a corrupt index.
				var__main_filedata = (((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine() ?? "@eof@").Split((",").ToCharArray());
				// Only one line is needed, so the stream is closed and its key removed straight
				// away.
				if (htStreams.Contains("_main_c1")) {
					((IStream) htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					System.GC.Collect();
				}
				var__main_num_ra = (((string[]) var__main_filedata)[2] ?? "");
				var__main_num_de = (((string[]) var__main_filedata)[3] ?? "");
				__main_decra2numval(var__main_num_ra);
				__main_decde2numval(var__main_num_de);
				var__main_size = (((string[]) var__main_filedata)[4] ?? "");
				// The palette is loaded from a relative path of the form "pal\<name>.gif".
				var__main_palette = ("pal\u005c" + (((string[]) var__main_filedata)[6] ?? "") + ".gif");
				__main_imgpalorig.MyBitmap = Other.GetBitmapFromString(var__main_palette);
				// The flag matches "true" case-insensitively, and the same flip is applied to the
				// info palette below.
				if ((((string[]) var__main_filedata)[8] ?? "").ToLower(cul) == "true")
					__main_imgpalorig.MyBitmap = Other.GetBitmapFromString(__main_drp.FlipVertical(__main_imgpalorig.MyBitmap));
				// imgpal gets its own bitmap copy, so changes to it leave imgpalorig intact.
				__main_imgpal.MyBitmap = Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imgpalorig.MyBitmap));
				__main_imgpalinfo.MyBitmap = Other.GetBitmapFromString("pal\u005c" + (((string[]) var__main_filedata)[6] ?? "") + ".gif");
				if ((((string[]) var__main_filedata)[8] ?? "").ToLower(cul) == "true")
					__main_imgpalinfo.MyBitmap = Other.GetBitmapFromString(__main_drp.FlipVertical(__main_imgpalinfo.MyBitmap));
				var__main_img_data = ("File Size: " + ((((string[]) var__main_filedata)[0] ?? "") + " KB\r\n"));
				var__main_img_data = (var__main_img_data + ((((string[]) var__main_filedata)[1] ?? "").ToUpper(cul) + "\r\n"));
				var__main_img_data = (var__main_img_data + ("RA: " + (__main_degreera((((string[]) var__main_filedata)[2] ?? "")) + "\r\n")));
				var__main_img_data = (var__main_img_data + ("Dec: " + (__main_degreede((((string[]) var__main_filedata)[3] ?? "")) + "\r\n")));
				var__main_img_data = (var__main_img_data + ("FOV: " + ((((string[]) var__main_filedata)[4] ?? "") + "\x00b0") + "\r\n"));
				// Resolution equals FOV / 480 pixels * 3600 arcseconds. For example, FOV 2 gives
				// 15.0"/pixel, and a null or empty field gives 0.
				var__main_img_data = (var__main_img_data + ("Res: " + (((((z = ((string[]) var__main_filedata)[4]) == null) ? 0 : Double.Parse(z == "" ? "0" : z, cul)) / 480 * 3600).ToString("n1", cul) + "\"") + "/pixel\r\n"));
				var__main_img_data = (var__main_img_data + ("Scaling: " + ((((string[]) var__main_filedata)[5] ?? "") + "\r\n")));
				var__main_img_data = (var__main_img_data + ("Rotation: " + ((((string[]) var__main_filedata)[7] ?? "") + "\x00b0") + "\r\n"));
				var__main_img_data = (var__main_img_data + ("Inverted: " + ((((string[]) var__main_filedata)[8] ?? "") + "\r\n\r\n")));
				return "";
			}
			catch(Exception ex) {
				if (_lc > 0) {
					lastError = ex;
					System.Windows.Forms.MessageBox.Show("Index file corrupt or not found.", " DSS Image", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					return "";
				}
				else {
				ShowError(ex, "__main_getimagedata");
				return "";}
			}
		}
		string __main_timerreg_tick()
		{
			try {
				// The timer is stopped while the modal box is open so ticks cannot pile up, then
				// restarted so the reminder repeats.
				__main_timerreg.Enabled = false;
				((int) System.Windows.Forms.MessageBox.Show("Please register Chosa.\r\nhttp://www.astro-pocket.example/pocket/chosa.html", " Unregistered Software", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
				__main_timerreg.Enabled = true;
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_timerreg_tick");
				return "";
			}
		}
		/// <summary>
		/// Formats decimal hours as hh:mm. The fraction is rounded to two places, multiplied by
		/// 59.99 and truncated, so 7.5 gives "07:29".
		/// </summary>
		string __main_hours2hhmm(string var__main_x)
		{
			try {
				string b = "";
				string d = "";
				b = Math.Floor((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul))).ToString(cul);
				d = (Math.Round(((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)) - (b == "" ? 0 : Double.Parse(b, cul))), 2) * 59.99).ToString(cul);
				return (((int)(b == "" ? 0 : Double.Parse(b, cul))).ToString("d2", cul) + ":" + ((int)(d == "" ? 0 : Double.Parse(d, cul))).ToString("d2", cul));
			}
			catch(Exception ex) {
				ShowError(ex, "__main_hours2hhmm");
				return "";
			}
		}
		/// <summary>
		/// A click on ni shows the main form.
		/// </summary>
		string __main_ni_click()
		{
			try {
				__main_frmmain.show();
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_ni_click");
				return "";
			}
		}
		/// <summary>
		/// Flips the stored original itself, redraws it in the unzoomed rectangle and resets zoom
		/// to minzoom.
		/// </summary>
		string __main_imgbuttflipv_click()
		{
			try {
				__main_imgorig.MyBitmap = Other.GetBitmapFromString(__main_dr.FlipVertical(__main_imgorig.MyBitmap));
				__main_frmimage.drawImage(__main_frmimage.graphics, Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imgorig.MyBitmap)), (int)(var__main_x1 == "" ? 0 : Double.Parse(var__main_x1, cul)), (int)(var__main_y1 == "" ? 0 : Double.Parse(var__main_y1, cul)), (int)(var__main_x2 == "" ? 0 : Double.Parse(var__main_x2, cul)), (int)(var__main_y2 == "" ? 0 : Double.Parse(var__main_y2, cul)));
				var__main_zoom = var__main_minzoom;
				__main_imgbutthead.Text = (((string[]) var__main_filedata)[1] ?? "").ToUpper(cul) + " (" + var__main_zoom + "%)";
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_imgbuttflipv_click");
				return "";
			}
		}
		string __main_mnuhelp_click()
		{
			try {
				// Opens the help page in b4pdir with the configured browser.
				Other.Shell(var__main_browser, b4pdir + "\u005cchosa.htm");
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_mnuhelp_click");
				return "";
			}
		}
		/// <summary>
		/// Re-applies the current lookup-table choice by calling the selection handler with the
		/// current index and item text.
		/// </summary>
		string __main_chkinvert_click()
		{
			try {
				__main_cmblut_selectionchanged(__main_cmblut.SelectedIndex.ToString(cul), __main_cmblut.Items[__main_cmblut.SelectedIndex].ToString());
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_chkinvert_click");
				return "";
			}
		}
		string __main_frmimage_close()
		{
			try {
				// The first close while the info panel is visible only hides the panel and cancels
				// the close, and a later close goes through.
				if (__main_paninfo.Visible) {
					__main_paninfo.Visible = false;
					__main_frmimage.cancelClose = true;
				}
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_frmimage_close");
				return "";
			}
		}
	}
}
