/*
 * Settings and object-catalog handlers for the main form share string-valued fields that are
 * parsed with `cul` whenever used as numbers, with an empty string counting as 0. `__main_loadini`
 * fills position and telescope text boxes from chosa.ini or from defaults, then calls
 * `__main_imgbuttscopeok_click` so the field of view is derived from those boxes.
 * `__main_buttobjenter_click` then uses that `var__main_size` together with a distance read from
 * the object table, which `__main_cmbobjgroup_selectionchanged` fills from a CSV file.
 * `__main_changetovga` doubles the geometry of every listed control and several drawing fields.
 * Every handler catches its own exceptions, passes them to `ShowError` with its name, and returns
 * "".
 */
using System;
using System.IO;
using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p
	{
		private string __main_changetovga()
		{
			string var__main_index = "";
			string var__main_name = "";
			double var__main_last;
			double var__main_counter;
			bool var__main_matched;
			string var__main_type;
			string var__main_next;
			string var__main_value;
			try {
				var__main_controls = Other.GetControls("main", "");
				var__main_index = "0";
				// An empty control array gives a last index of -1, so the loop body never runs.
				var__main_last = ((Array)var__main_controls).GetLength(0) - 1;
				// The loop counts with a double, but each control is fetched through the string
				// index, which is kept equal to the counter.
				var__main_counter = double.Parse(var__main_index, cul);
				while (var__main_counter <= var__main_last) {
					var__main_matched = false;
					var__main_name = ((string[])var__main_controls)[(int)(var__main_index == "" ? 0 : double.Parse(var__main_index, cul))];
					var__main_type = Other.ControlType("main", var__main_name == null ? "" : var__main_name);
					// A non-empty type leaves after one pass. Only an empty type is replaced by
					// "0" for a second pass, which then breaks, so the body runs at most twice.
					while (true) {
						// Listed control types, looked up in `htControls` by "_" plus the fixed
						// lowercased name, have Left, Top, Height and Width doubled; for example
						// Left 10 and Width 50 become 20 and 100. Controls of other types keep
						// their size.
						if (var__main_type == "ListBox" || var__main_type == "NumUpDown" || var__main_type == "Button" || var__main_type == "TextBox" || var__main_type == "Label" || var__main_type == "ComboBox" || var__main_type == "Panel" || var__main_type == "RadioBtn" || var__main_type == "Table" || var__main_type == "ImageButton" || var__main_type == "CheckBox" || var__main_type == "Image") {
							((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_name == null ? "" : var__main_name, "main").ToLower(cul)]).Left = 2 * ((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_name == null ? "" : var__main_name, "main").ToLower(cul)]).Left;

							((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_name == null ? "" : var__main_name, "main").ToLower(cul)]).Top = 2 * ((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_name == null ? "" : var__main_name, "main").ToLower(cul)]).Top;

							((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_name == null ? "" : var__main_name, "main").ToLower(cul)]).Height = 2 * ((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_name == null ? "" : var__main_name, "main").ToLower(cul)]).Height;

							((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_name == null ? "" : var__main_name, "main").ToLower(cul)]).Width = 2 * ((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_name == null ? "" : var__main_name, "main").ToLower(cul)]).Width;
							var__main_matched = true;
						}

						if (var__main_matched || var__main_type != "") break;
						var__main_type = "0";
					}

					// The counter is incremented before conversion, so index "0" becomes "1" for
					// the next control.
					var__main_next = (++var__main_counter).ToString(cul);
					var__main_index = var__main_next;
				}

				var__main_fg = "2";
				// Each field is parsed, doubled and written back as a string, for example "12.5"
				// becomes "25" and "" becomes "0". Running the method twice therefore quadruples
				// these values.
				var__main_value = ((var__main_x1 == "" ? 0 : double.Parse(var__main_x1, cul)) * 2).ToString(cul);
				var__main_x1 = var__main_value;

				var__main_value = ((var__main_y1 == "" ? 0 : double.Parse(var__main_y1, cul)) * 2).ToString(cul);
				var__main_y1 = var__main_value;

				var__main_value = ((var__main_xc == "" ? 0 : double.Parse(var__main_xc, cul)) * 2).ToString(cul);
				var__main_xc = var__main_value;

				var__main_value = ((var__main_yc == "" ? 0 : double.Parse(var__main_yc, cul)) * 2).ToString(cul);
				var__main_yc = var__main_value;

				var__main_value = ((var__main_x2 == "" ? 0 : double.Parse(var__main_x2, cul)) * 2).ToString(cul);
				var__main_x2 = var__main_value;

				var__main_value = ((var__main_y2 == "" ? 0 : double.Parse(var__main_y2, cul)) * 2).ToString(cul);
				var__main_y2 = var__main_value;

				var__main_value = ((var__main_pantop == "" ? 0 : double.Parse(var__main_pantop, cul)) * 2).ToString(cul);
				var__main_pantop = var__main_value;

				var__main_value = ((var__main_pandown == "" ? 0 : double.Parse(var__main_pandown, cul)) * 2).ToString(cul);
				var__main_pandown = var__main_value;

				var__main_value = ((var__main_zoom == "" ? 0 : double.Parse(var__main_zoom, cul)) * 2).ToString(cul);
				var__main_zoom = var__main_value;

				var__main_value = ((var__main_minzoom == "" ? 0 : double.Parse(var__main_minzoom, cul)) * 2).ToString(cul);
				var__main_minzoom = var__main_value;

				return "";
			}
			catch (Exception ex) {
				// An exception stops the doubling part-way, and controls or fields already doubled
				// keep their new values.
				ShowError(ex, "__main_changetovga");
				return "";
			}
		}

		private string __main_cmbobjgroup_selectionchanged(string var__main_index, string var__main_value)
		{
			string var__main_file = "";
			string var__main_col = "";
			double var__main_last;
			double var__main_counter;
			string var__main_next;
			try {
				// Clearing and accepting changes empties the table so the CSV rows replace the
				// previous group's rows instead of adding to them.
				__main_tblobj.dataTable.Clear();
				__main_tblobj.dataTable.AcceptChanges();
				// The selected index picks a path from `var__main_objfile`; an empty index selects
				// entry 0.
				var__main_file = ((string[])var__main_objfile)[(var__main_index == "" ? 0 : int.Parse(var__main_index))];
				__main_tblobj.LoadCSV(var__main_file == null ? "" : var__main_file, ',', true, true);
				// Columns 0, 1 and 2 are reached unconditionally, so a CSV with fewer than three
				// columns throws and is reported through `ShowError`.
				__main_tblobj.TableStyles[0].GridColumnStyles[__main_tblobj.TableStyles[0].GridColumnStyles[0].MappingName].Width = -2;
				__main_tblobj.TableStyles[0].GridColumnStyles[__main_tblobj.TableStyles[0].GridColumnStyles[1].MappingName].Width = -2;
				// Column 2 takes the table width minus 20; a table 220 wide gives 200.
				__main_tblobj.TableStyles[0].GridColumnStyles[__main_tblobj.TableStyles[0].GridColumnStyles[2].MappingName].Width = (__main_tblobj.Width - 20);
				var__main_col = "3";
				// Width -2 is applied from column 3 to the last one; with three or fewer columns
				// the loop is skipped.
				var__main_last = __main_tblobj.dataTable.Columns.Count - 1;
				var__main_counter = double.Parse(var__main_col, cul);
				while (var__main_counter <= var__main_last) {
					__main_tblobj.TableStyles[0].GridColumnStyles[__main_tblobj.TableStyles[0].GridColumnStyles[(var__main_col == "" ? 0 : int.Parse(var__main_col))].MappingName].Width = -2;
					var__main_next = (++var__main_counter).ToString(cul);
					var__main_col = var__main_next;
				}
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_cmbobjgroup_selectionchanged");
				return "";
			}
		}

		private string __main_mnulupe4_click()
		{
			try {
				// Checking item 4 and clearing items 8 and 2 keeps one loupe item checked,
				// matching the "4" passed to `__main_setloupe`.
				__main_mnulupe4.Checked = true;
				__main_mnulupe8.Checked = false;
				__main_mnulupe2.Checked = false;
				__main_setloupe("4");
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_mnulupe4_click");
				return "";
			}
		}

		private string __main_loadini()
		{
			string var__main_line = "";
			string var__main_entry = "";
			try {
				if (File.Exists(Path.Combine(b4pdir, "chosa.ini"))) {
                    // chosa.ini is read in a fixed line order: longitude, latitude, zone, the
                    // `numdst` number, last city, altitude, then the three telescope values. A
                    // missing text line becomes "@eof@".
                    htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir, "chosa.ini"), System.Text.Encoding.UTF8));
                    var__main_line = ((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine();
                    var__main_geo_lon = var__main_line == null ? "@eof@" : var__main_line;
                    __main_txtlong.Text = var__main_geo_lon;
					var__main_line = ((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine();
					var__main_geo_lat = var__main_line == null ? "@eof@" : var__main_line;
					__main_txtlat.Text = var__main_geo_lat;
					var__main_line = ((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine();
					var__main_zt = var__main_line == null ? "@eof@" : var__main_line;
					__main_txtzt.Text = var__main_zt;
					// The fourth line is parsed as a double and truncated to int. If that line is
					// missing, the parse throws and the catch block closes the stream.
					__main_numdst.Value = (int)double.Parse(((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine(), cul);
					var__main_sv = __main_numdst.Value.ToString(cul);
					var__main_line = ((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine();
					var__main_lastcity = var__main_line == null ? "@eof@" : var__main_line;
					var__main_line = ((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine();
					var__main_geo_alt = var__main_line == null ? "@eof@" : var__main_line;
					__main_txtalt.Text = var__main_geo_alt;
					var__main_line = ((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine();
					__main_txtfocalln.Text = var__main_line == null ? "@eof@" : var__main_line;
					var__main_line = ((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine();
					__main_txtfocalep.Text = var__main_line == null ? "@eof@" : var__main_line;
					var__main_line = ((System.IO.StreamReader )htStreams["_main_c1"]).ReadLine();
					__main_txtafov.Text = var__main_line == null ? "@eof@" : var__main_line;
					// The stream is closed and removed from `htStreams` so the "_main_c1" key is
					// free for the next read.
					if (htStreams.Contains("_main_c1")) { ((Dbasic.IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				System.GC.Collect(); }
				}
				else {
					// Without chosa.ini, fixed defaults are used and only the zone and telescope
					// text boxes are written; the longitude, latitude and altitude boxes keep
					// their current text.
					var__main_geo_lon = "0";
					var__main_geo_lat = "50";
					var__main_geo_alt = "50";
					var__main_zt = __main_gettimezone();
					__main_txtzt.Text = var__main_zt;
					var__main_lastcity = "0";
					__main_txtfocalln.Text = "1250";
					__main_txtfocalep.Text = "14";
					__main_txtafov.Text = "65";
				}
				// gl and gb, the place in radians, follow from either branch.
				var__main_gl = ((var__main_geo_lon == "" ? 0 : double.Parse(var__main_geo_lon, cul)) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				var__main_gb = ((var__main_geo_lat == "" ? 0 : double.Parse(var__main_geo_lat, cul)) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				// This call must follow both branches because it reads the focal and field text
				// boxes just filled.
				__main_imgbuttscopeok_click();
				if (File.Exists(Path.Combine(b4pdir, "lastview.ini"))) {
                    // Each line of lastview.ini is appended to `cmblast` until end of file. The
                    // list is not cleared first, so calling again adds the entries twice.
                    htStreams.Add("_main_p1",new CStreamReader(Path.Combine(b4pdir, "lastview.ini"), System.Text.Encoding.UTF8));
                    do {
						var__main_line = ((System.IO.StreamReader )htStreams["_main_p1"]).ReadLine();
						var__main_entry = var__main_line == null ? "@eof@" : var__main_line;
						if (LCompareEqual(var__main_entry, "@eof@")) break;
						__main_cmblast.Items.Add(var__main_entry);
					} while (! LCompareEqual(var__main_entry, "@eof@"));
					if (htStreams.Contains("_main_p1")) { ((Dbasic.IStream)htStreams["_main_p1"]).Close();
				htStreams.Remove("_main_p1");
				System.GC.Collect(); }
				}
				return "";
			}
			catch (Exception ex) {
				// On error, the chosa.ini stream is closed and removed if still registered, before
				// the error is shown.
				if (htStreams.Contains("_main_c1")) { ((Dbasic.IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1"); }
				ShowError(ex, "__main_loadini");
				return "";
			}
		}

		private string __main_buttobjenter_click()
		{
			string var__main_pos = "";
			bool var__main_matched;
			string var__main_group;
			try {
				var__main_rw = __main_tblobj.CurrentCell.RowNumber.ToString(cul);
				// The text in column 2 of the current row becomes the position text. If it
				// contains "|", only the part before it is kept, for example "abc|def" gives
				// "abc".
				__main_txtposition.Text = (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[2].MappingName, (var__main_rw == "" ? 0 : int.Parse(var__main_rw)), true);
				var__main_pos = __main_txtposition.Text.IndexOf("|", 0).ToString(cul);
				// `IndexOf` returns -1 when no "|" exists, so the text is then kept whole.
				if ((var__main_pos == "" ? 0 : double.Parse(var__main_pos, cul)) > -1) {
					__main_txtposition.Text = Other.SubString(__main_txtposition.Text, 0, (var__main_pos == "" ? 0 : int.Parse(var__main_pos)));
				}

				// Columns 0 and 1 must hold doubles. Each is multiplied by `rad` and passed on as
				// a string, and a cell of another type throws before the form closes.
				__main_decra2numval((((double)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[0].MappingName, (var__main_rw == "" ? 0 : int.Parse(var__main_rw)), false)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul));
				__main_decde2numval((((double)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[1].MappingName, (var__main_rw == "" ? 0 : int.Parse(var__main_rw)), false)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul));
				var__main_matched = false;
				// The selected group chooses the distance column: groups 0 to 2 use column 7,
				// group 3 uses column 9, group 4 uses column 6, and groups 5 to 8 use "0". Any
				// other index, such as -1, leaves `dist` unchanged.
				var__main_group = ((System.Windows.Forms.ListControl)__main_cmbobjgroup).SelectedIndex.ToString(cul);
				while (true) {
					if (var__main_group == "0" || var__main_group == "1") {
						var__main_dist = (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[7].MappingName, (var__main_rw == "" ? 0 : int.Parse(var__main_rw)), true);
						var__main_matched = true;
					}

					if (var__main_group == "2") {
						var__main_dist = (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[7].MappingName, (var__main_rw == "" ? 0 : int.Parse(var__main_rw)), true);
						var__main_matched = true;
					}

					if (var__main_group == "3") {
						var__main_dist = (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[9].MappingName, (var__main_rw == "" ? 0 : int.Parse(var__main_rw)), true);
						var__main_matched = true;
					}

					if (var__main_group == "4") {
						var__main_dist = (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[6].MappingName, (var__main_rw == "" ? 0 : int.Parse(var__main_rw)), true);
						var__main_matched = true;
					}

					if (var__main_group == "5" || var__main_group == "6" || var__main_group == "7" || var__main_group == "8") {
						var__main_dist = "0";
						var__main_matched = true;
					}

					// The group string comes from an int, so it is never empty and the loop runs
					// once.
					if (var__main_matched || var__main_group != "") break;
					var__main_group = "0";
				}

				// `lin_fov` is size × distance ÷ `rad`; size 2, distance 10 and `rad` 4 give "5",
				// and groups 5 to 8 give "0".
				var__main_lin_fov = ((var__main_size == "" ? 0 : double.Parse(var__main_size, cul)) * (var__main_dist == "" ? 0 : double.Parse(var__main_dist, cul)) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				// The flag is set and the objects form closed only when every earlier step
				// succeeded.
				var__main_database = "true";

				__main_frmobjects.close();
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_buttobjenter_click");
				return "";
			}
		}

		private string __main_imgbuttdefault_click()
		{
			try {
				__main_numrotation.Value = 0;
				__main_numfov.Value = 1;
				__main_raddeg.Checked = true;
				((System.Windows.Forms.ListControl)__main_cmblut).SelectedIndex = 0;
				__main_chkinvert.Checked = false;
				((System.Windows.Forms.ListControl)__main_cmbscaling).SelectedIndex = 0;
				__main_chkgrid.Checked = false;
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_imgbuttdefault_click");
				return "";
			}
		}

		private string __main_mnudss_click()
		{
			try {
				// Errors raised inside the view handler are reported there, and this menu item
				// always returns "".
				__main_imgbuttview_click();
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_mnudss_click");
				return "";
			}
		}

		private string __main_hours2hhmmss(string var__main_x)
		{

			try {
				// The Replace calls leave "HH:mm:ss" unchanged. The result is stored in the shared
				// `timeFormat` field.
				timeFormat = "HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t");
				// Hours are turned into `DateTime` ticks at 3.6E+10 per hour: 1.5 hours gives
				// 5.4E+10 ticks.
				var__main_x = ((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) * 3.6E+10).ToString(cul);
				(Other.DateTimeParse(var__main_x, timeFormat) % 8.64E+11).ToString(cul);
				// Only the time of day is formatted, so 1.5 gives "01:30:00" and 25.5 also gives
				// "01:30:00"; negative hours make the constructor throw, which returns "".
				return new DateTime((long)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))).ToString(timeFormat, cul);
			}
			catch(Exception ex) {
				ShowError(ex, "__main_hours2hhmmss");
				return "";
			}
		}

		private string __main_mnuobjects_click()
		{
			try {
				// The button handler does the work and reports its own errors.
				__main_imgbuttobject_click();
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_mnuobjects_click");
				return "";
			}
		}

		private string __main_imgbuttscopeok_click()
		{
			try {
				var__main_focal_ln = __main_txtfocalln.Text;
				var__main_focal_ep = __main_txtfocalep.Text;
				var__main_ep_afov = __main_txtafov.Text;
				// True field is apparent field ÷ (focal length ÷ eyepiece focal length). With 65,
				// 1250 and 14 the magnification is about 89.29 and the true field about 0.728.
				var__main_ep_tfov = ((var__main_ep_afov == "" ? 0 : double.Parse(var__main_ep_afov, cul)) / ((var__main_focal_ln == "" ? 0 : double.Parse(var__main_focal_ln, cul)) / (var__main_focal_ep == "" ? 0 : double.Parse(var__main_focal_ep, cul)))).ToString(cul);
				// `size` and `scope_fov` keep this degree value even though `ep_tfov` may be
				// converted to minutes or seconds below.
				var__main_size = var__main_ep_tfov;
				var__main_scope_fov = var__main_size;

				if ((var__main_ep_tfov == "" ? 0 : double.Parse(var__main_ep_tfov, cul)) >= 1) {
					__main_raddeg.Checked = true;
				}

				if ((var__main_ep_tfov == "" ? 0 : double.Parse(var__main_ep_tfov, cul)) < 1) {

					// Between 1/60 and 1 degree, the value is shown in minutes: 0.728 becomes
					// 43.68, and `numfov` becomes 44 with the minute button checked.
					if ((var__main_ep_tfov == "" ? 0 : double.Parse(var__main_ep_tfov, cul)) > 0.016666666666666666) {
						var__main_ep_tfov = ((var__main_ep_tfov == "" ? 0 : double.Parse(var__main_ep_tfov, cul)) * 60).ToString(cul);
						__main_radmin.Checked = true;
					}
				}

				// Below 1/60 degree, the value is shown in seconds. A value exactly equal to 1/60
				// matches neither branch, stays in degrees, rounds to 0 and changes no radio
				// button.
				if ((var__main_ep_tfov == "" ? 0 : double.Parse(var__main_ep_tfov, cul)) < 0.016666666666666666) {
					var__main_ep_tfov = ((var__main_ep_tfov == "" ? 0 : double.Parse(var__main_ep_tfov, cul)) * 3600).ToString(cul);
					__main_radsec.Checked = true;
				}

				// `Math.Round` with zero digits rounds halves to the nearest even integer, so 2.5
				// gives 2.
				__main_numfov.Value = (int)System.Math.Round(var__main_ep_tfov == "" ? 0 : double.Parse(var__main_ep_tfov, cul), 0);
				// The scope panel is hidden and the flag cleared only after the field was
				// computed. A non-numeric box throws first and leaves the panel visible.
				__main_panscope.Visible = false;
				var__main_scope = "false";
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_imgbuttscopeok_click");
				return "";
			}
		}

		private string __main_imgbutteqtcancel_click()
		{
			try {
				// Only the panel is hidden; no entered values are read or kept.
				__main_panradec.Visible = false;
				return "";
			}
			catch(Exception ex) {
				ShowError(ex, "__main_imgbutteqtcancel_click");
				return "";
			}
		}
	}
}
