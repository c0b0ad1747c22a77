/*
 * Handlers and helpers for a form that shows sky images and object positions: computing horizon,
 * ecliptic and galactic coordinates, downloading an image plus its index file, and managing saved
 * images, settings and registration. Values pass between methods as strings kept in shared fields,
 * and any empty string is read as 0 before arithmetic. Helpers such as __main_azimuth,
 * __main_riseset, __main_equator2ecliptic and __main_galactic leave their results in fields that
 * the caller reads right after. Every handler catches its own exceptions, reports them through
 * ShowError and returns an empty string.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dbasic.EnhancedControls;

namespace Dbasic
{
public partial class b4p
{
	/// <summary>
	/// Builds the position panel text. It converts the stored RA and Dec, runs the coordinate
	/// helpers in turn, and reads back the fields each one sets. Horizon data goes to
	/// __main_labpos, while the ecliptic and galactic block is appended to the image data in
	/// __main_labinfo.
	/// </summary>
	private string __main_imgbutthead_click()
	{
		string _ret;
		string res = "";
		try
		{
			// RA and Dec are divided by var__main_rad here and later results are multiplied by it
			// before the degree sign is added, so the helpers work in the divided units. An empty
			// var__main_rad becomes 0, and double division by 0 yields Infinity or NaN instead of
			// throwing.
			var__main_raz = (( var__main_num_ra=="" ? 0 : Double.Parse(var__main_num_ra, cul)) / ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul);
			var__main_dez = (( var__main_num_de=="" ? 0 : Double.Parse(var__main_num_de, cul)) / ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul);
			__main_labinfo.Text = var__main_img_data;
			__main_imginfopic.MyBitmap = Other.GetBitmapFromString(var__main_dssfile);
			__main_juliandate(System.DateTime.Now.Ticks.ToString(cul));
			__main_azimuth(var__main_raz, var__main_dez);
			// Azimuth and altitude are shown in degrees with one decimal.
			string azimuth = ((( var__main_az=="" ? 0 : Double.Parse(var__main_az, cul))) * ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul))).ToString("n1", cul);
			res += "Azimuth: " + azimuth + ("°") + ("\r\n");
			string altitude = ((( var__main_ho=="" ? 0 : Double.Parse(var__main_ho, cul))) * ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul))).ToString("n1", cul);
			res += "Altitude: " + altitude + ("°") + ("\r\n");
			res += "PA: " + (Math.Round((Double.Parse(__main_parallacticangle(var__main_raz, var__main_dez), cul)) * ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul)), 1)).ToString(cul) + ("°") + ("\r\n");
			// Hour angle is local sidereal time minus RA, passed through __main_pai. After
			// conversion back by var__main_rad, dividing by 15 turns degrees into hours (360° = 24
			// h), so 45° becomes 3 hours before __main_hours2hhmm formats it.
			res += "HA: " + (__main_hours2hhmm((Double.Parse(__main_pai((( var__main_sl=="" ? 0 : Double.Parse(var__main_sl, cul)) - ( var__main_raz=="" ? 0 : Double.Parse(var__main_raz, cul))).ToString(cul)), cul) / 15 * ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul))) + ("\r\n") + ("\r\n");
			__main_riseset(var__main_raz, var__main_dez, ("0"), var__main_geo_alt);
			// __main_riseset leaves var__main_lrt as "0" when it finds no rise or set. In that
			// case only the one message is shown and transit is omitted as well.
			if (LCompareEqual(var__main_lrt, "0"))
			{
				res += "no rise/set";
			}
			else
			{
				res += "Rise: " + (__main_hours2hhmm(var__main_lrt)) + ("\r\n");
				res += "Transit: " + (__main_hours2hhmm(var__main_ltt)) + ("\r\n");
				res += "Set: " + (__main_hours2hhmm(var__main_lst)) + ("\r\n");
			}
			__main_labpos.Text = res;
			// res is reset here, so this second block is built separately from the horizon text
			// already placed in __main_labpos.
			__main_equator2ecliptic(var__main_raz, var__main_dez);
			res = "Ecliptical:" + ("\r\n");
			res += "  Long: " + (Math.Round(( var__main_e_lon=="" ? 0 : Double.Parse(var__main_e_lon, cul)) * ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul)), 2)).ToString(cul) + ("°") + ("\r\n");
			res += "  Lat: " + (Math.Round(( var__main_e_lat=="" ? 0 : Double.Parse(var__main_e_lat, cul)) * ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul)), 2)).ToString(cul) + ("°") + ("\r\n");
			__main_galactic(var__main_raz, var__main_dez, ("2451545"));
			res += "Galactic:" + ("\r\n");
			res += "  Long: " + (Math.Round(( var__main_g_lon=="" ? 0 : Double.Parse(var__main_g_lon, cul)) * ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul)), 2)).ToString(cul) + ("°") + ("\r\n");
			res += "  Lat: " + (Math.Round(( var__main_g_lat=="" ? 0 : Double.Parse(var__main_g_lat, cul)) * ( var__main_rad=="" ? 0 : Double.Parse(var__main_rad, cul)), 2)).ToString(cul) + ("°") + ("\r\n");
			__main_labinfo.Text = (__main_labinfo.Text + res);
			__main_paninfo.Visible = true;
			_ret = ("");
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_imgbutthead_click");
			_ret = ("");
		}
		return _ret;
	}
	
	/// <summary>
	/// Fetches a page from var__main_url and pulls RA, Dec and an image path out of it. It then
	/// streams that image into var__main_localfile and writes a matching .idx file describing it.
	/// If an exception is thrown after setup, it saves its locals, sets err__main_downloadfile and
	/// calls itself. The re-entered call restores those locals, clears the flag and takes the error
	/// branch, setting var__main_geterr to "true".
	/// </summary>
	private string __main_downloadfile(string var__main_localfile, string var__main_url)
	{
		string _ret;
		string cor = "";
		string mc = "";
		string tmp = "";
		int _trystack = 0;
		bool onError = false;
		try
		{
			// Re-entry path: localVars holds cor, mc and tmp in that order, the same order the
			// catch block stored them.
			if (err__main_downloadfile > 0)
			{
				tmp = (localVars[2]);
				mc = (localVars[1]);
				cor = (localVars[0]);
				if (err__main_downloadfile == 1)
				{
					err__main_downloadfile = 0;
					onError = true;
				}
			}
			if (!onError)
			{
				Cursor.Current = Cursors.WaitCursor;
				// From here on a failure is routed through the retry-as-error path in the catch
				// instead of ShowError.
				_trystack = 1;
				htControls.Remove("__main_response");
				htControls.Add("__main_response", __main_response = new HTTP.WebResponse());
				if (!(CEnhancedObject.htShemotAzamim.Contains(__main_response)))
				{
					CEnhancedObject.htShemotAzamim.Add(__main_response, "__main_response");
				}
				htControls.Remove("__main_request");
				htControls.Add("__main_request", __main_request = new HTTP.WebRequest(var__main_url));
				if (!(CEnhancedObject.htShemotAzamim.Contains(__main_request)))
				{
					CEnhancedObject.htShemotAzamim.Add(__main_request, "__main_request");
				}
				__main_request.TimeOut = 240000;
				__main_response.Value = __main_request.GetResponse();
				mc = (__main_response.GetString());
				__main_response.Close();
				// Each value is cut out of the page text between the given start marker and the
				// closing quote.
				var__main_num_ra = __main_extractdata(mc, ("x['_crval1']='"), ("'"));
				var__main_num_de = __main_extractdata(mc, ("x['_crval2']='"), ("'"));
				var__main_dss_img = ("http://skyview.gsfc.nasa.gov") + (__main_extractdata(mc, ("x['_output_ql']='.."), ("'")));
				htControls.Remove("__main_response");
				// A fresh response/request pair replaces the first one under the same keys before
				// the image request is made.
				htControls.Add("__main_response", __main_response = new HTTP.WebResponse());
				if (!(CEnhancedObject.htShemotAzamim.Contains(__main_response)))
				{
					CEnhancedObject.htShemotAzamim.Add(__main_response, "__main_response");
				}
				htControls.Remove("__main_request");
				htControls.Add("__main_request", __main_request = new HTTP.WebRequest(var__main_dss_img));
				if (!(CEnhancedObject.htShemotAzamim.Contains(__main_request)))
				{
					CEnhancedObject.htShemotAzamim.Add(__main_request, "__main_request");
				}
				__main_request.TimeOut = 240000;
				__main_response.Value = __main_request.GetResponse();
				htControls.Remove("__main_reader");
				htControls.Add("__main_reader", __main_reader = new BinaryFile.BinaryFile(__main_response.GetStream(), true));
				if (!(CEnhancedObject.htShemotAzamim.Contains(__main_reader)))
				{
					CEnhancedObject.htShemotAzamim.Add(__main_reader, "__main_reader");
				}
				htStreams.Add("_main_c1", new CStreamRandom(Path.Combine(b4pdir, var__main_localfile), FileMode.Create, FileAccess.ReadWrite));
				htControls.Remove("__main_writer");
				htControls.Add("__main_writer", __main_writer = new BinaryFile.BinaryFile((Stream)htStreams["_main_c1"], false));
				if (!(CEnhancedObject.htShemotAzamim.Contains(__main_writer)))
				{
					CEnhancedObject.htShemotAzamim.Add(__main_writer, "__main_writer");
				}
				var__main_buffer = new byte[4096];
				// ReadBytes returns the count read; it is kept as a string and parsed back each
				// pass. The loop writes exactly that many bytes and stops when a read returns 0.
				tmp = (__main_reader.ReadBytes(((byte[])var__main_buffer), 4096).ToString(cul));
				while (((( tmp=="" ? 0 : Double.Parse(tmp, cul)) > 0)))
				{
					__main_writer.WriteBytes(((byte[])var__main_buffer), 0, (int)(( tmp=="" ? 0 : Double.Parse(tmp, cul))));
					tmp = (__main_reader.ReadBytes(((byte[])var__main_buffer), 4096).ToString(cul));
				}
				if (htStreams.Contains("_main_c1"))
				{
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					GC.Collect();
				}
				__main_response.Close();
				// "N2" lowercased is "n2", whose first character is not 'd', so the else branch
				// runs. A 123456-byte file gives 123.456, formatted as "123.46".
				if ((cor = "N2".ToLower(cul))[0] == 'd')
				{
					mc = ((int)(new FileInfo(Path.Combine(b4pdir, var__main_localfile)).Length / 1000d)).ToString(cor, cul);
				}
				else
				{
					mc = (new FileInfo(Path.Combine(b4pdir, var__main_localfile)).Length / 1000d).ToString(cor, cul);
				}
				// The index file shares the image name with .jpg swapped for .idx.
				// __main_offline_click relies on this pairing for delete and info.
				var__main_localfile = var__main_localfile.Replace((".jpg"), (".idx"));
				// Commas in the position become " | " so that they do not split the
				// comma-separated line below. var__main_position is itself changed.
				var__main_position = var__main_position.Replace((","), (" | "));
				htStreams.Add("_main_c1", new CStreamWriter(Path.Combine(b4pdir, var__main_localfile), false, System.Text.Encoding.UTF8));
				((StreamWriter)htStreams["_main_c1"]).WriteLine(mc + "," + var__main_position + "," + var__main_num_ra + "," + var__main_num_de + "," + var__main_size + "," + var__main_scaling + "," + __main_cmblut.Items[__main_cmblut.SelectedIndex].ToString() + "," + var__main_rot + "," + (__main_chkinvert.Checked.ToString(cul)).ToLower(cul));
				((StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_dssurl);
				if (htStreams.Contains("_main_c1"))
				{
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					GC.Collect();
				}
				Cursor.Current = Cursors.Default;
				var__main_geterr = ("false");
			}
			else
			{
				Cursor.Current = Cursors.Default;
				var__main_geterr = ("true");
				MessageBox.Show("Connection error or device is offline. No image downloaded.", (" Chosa DSS Access"), (MessageBoxButtons.OK), (MessageBoxIcon.Hand), (MessageBoxDefaultButton.Button1));
			}
			_ret = ("");
		}
		catch (Exception _ex)
		{
			// When _trystack is 0 the failure happened before the download started and is only
			// reported.
			if (_trystack > 0)
			{
				lastError = _ex;
				err__main_downloadfile = _trystack;
				if (htStreams.Contains("_main_c1"))
				{
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
				}
				localVars = new string[]{cor,mc,tmp};
				_ret = __main_downloadfile(var__main_localfile, var__main_url);
			}
			else
			{
				ShowError(_ex, "__main_downloadfile");
				_ret = ("");
			}
		}
		return _ret;
	}
	
	/// <summary>
	/// Rotates the banner text left by one character per tick, so "ABC" becomes "BCA" and then
	/// "CAB".
	/// </summary>
	private string __main_timerbanner_tick()
	{
		try
		{
			var__main_banner = (Other.SubString(var__main_banner, 1, (int)(( (var__main_banner.Length)-1) )))+(Other.SubString(var__main_banner, 0, 1));
			__main_labban.Text = var__main_banner;
			return "";
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_timerbanner_tick");
			return "";
		}
	}
	
	/// <summary>
	/// Inverts the original image, redraws it into the rectangle stored in
	/// var__main_x1..var__main_y2, then inverts the palette strip. It finishes with a simulated
	/// mouse move at x 120, y 120 + var__main_y1 so the display built on mouse position is
	/// refreshed.
	/// </summary>
	private string __main_imgbuttneg_click()
	{
		string _ret;
		try
		{
			dzImage.ImageClass.InvertImage(__main_imgorig.MyBitmap);
			__main_frmimage.drawImage(__main_frmimage.graphics, this.Other.GetBitmapFromString(new Bitmap(__main_imgorig.MyBitmap)), (int)(( var__main_x1=="" ? 0 : Double.Parse(var__main_x1, cul))), (int)(( var__main_y1=="" ? 0 : Double.Parse(var__main_y1, cul))), (int)(( var__main_x2=="" ? 0 : Double.Parse(var__main_x2, cul))), (int)(( var__main_y2=="" ? 0 : Double.Parse(var__main_y2, cul))));
			__main_imgpal.MyBitmap = this.Other.GetBitmapFromString(dzImage.ImageClass.InvertImage(__main_imgpal.MyBitmap));
			__main_frmimage_mousemove("120", ((120) + ( var__main_y1=="" ? 0 : Double.Parse(var__main_y1, cul))).ToString(cul));
			_ret = ("");
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_imgbuttneg_click");
			_ret = ("");
		}
		return _ret;
	}
	
	private string __main_mnuminimize_click()
	{
		try
		{
			__main_hard.ShowTodayScreen();
			return "";
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_mnuminimize_click");
			return "";
		}
	}
	
	/// <summary>
	/// Rebuilds __main_lstfiles from the .jpg files in the dss folder after sorting them, then
	/// selects the first entry if any.
	/// </summary>
	private string __main_listimages()
	{
		string index = "";
		double last;
		double counter;
		try
		{
			__main_alfiles.Clear();
			__main_lstfiles.Items.Clear();
			Other.FileSearch("__main_alfiles", this.b4pdir + ("\\dss"), ("*.jpg"));
			__main_alfiles.Sort(Other.GetComparar(1));
			index = "0";
			// With no files last is -1, the loop does not run and nothing is selected.
			last = __main_alfiles.Count - 1d;
			counter = Double.Parse(index, cul);
			while (counter <= last)
			{
				// index is kept as a string and parsed back on each pass to address
				// __main_alfiles; counter drives the loop bound.
				__main_lstfiles.Items.Add(Path.GetFileName(__main_alfiles[(int)(( index=="" ? 0 : Double.Parse(index, cul)))].ToString()));
				counter = counter + 1;
				index = counter.ToString(cul);
			}
			if (__main_lstfiles.Items.Count > 0)
			{
				__main_lstfiles.SelectedIndex = 0;
			}
			return "";
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_listimages");
			return "";
		}
	}
	
	/// <summary>
	/// Creates var__main_regkey under the chosen root key and stores the program's executable path
	/// in its "Path" value.
	/// </summary>
	private string __main_registerpath()
	{
		try
		{
			__main_reg.RootKey((uint)Convert.ToUInt32("0x80000001", 16));
			__main_reg.CreateSubKey(("").ToString(),  var__main_regkey);
			__main_reg.SetStringValue(var__main_regkey,("Path"), (b4pdir+("\\chosa.exe")));
			return "";
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_registerpath");
			return "";
		}
	}
	
	/// <summary>
	/// Fills the object group combo so that item i matches var__main_objfile[i], for i 0 through 7.
	/// var__main_objfile therefore needs at least eight slots, and the two lists must be changed
	/// together.
	/// </summary>
	private string __main_fillobjgroupcombo()
	{
		try
		{
			__main_cmbobjgroup.Items.Clear();
			__main_cmbobjgroup.Items.Add("Named Stars");
			((String[])var__main_objfile)[0] = ("objects/namedstars.csv");
			__main_cmbobjgroup.Items.Add("Unnamed Stars");
			((String[])var__main_objfile)[1] = ("objects/unnamedstars.csv");
			__main_cmbobjgroup.Items.Add("Binary Stars");
			((String[])var__main_objfile)[2] = ("objects/binaries.csv");
			__main_cmbobjgroup.Items.Add("Variable Stars");
			((String[])var__main_objfile)[3] = ("objects/variables.csv");
			__main_cmbobjgroup.Items.Add("Exoplanets");
			((String[])var__main_objfile)[4] = ("objects/exoplanets.csv");
			__main_cmbobjgroup.Items.Add("Messier Objects");
			((String[])var__main_objfile)[5] = ("objects/messier.csv");
			__main_cmbobjgroup.Items.Add("NGC Objects");
			((String[])var__main_objfile)[6] = ("objects/ngc.csv");
			__main_cmbobjgroup.Items.Add("IC Objects");
			((String[])var__main_objfile)[7] = ("objects/ic.csv");
			return "";
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_fillobjgroupcombo");
			return "";
		}
	}
	
	/// <summary>
	/// The registration timer is stopped while the prompt is open. A matching key stores "Owner",
	/// disables the menu and returns with the timer still off. A wrong key shows an error, an empty
	/// entry is silent, and both of these restart the timer.
	/// </summary>
	private string __main_mnuregister_click()
	{
		string _ret;
		string receivedKey = "";
		try
		{
			__main_timerreg.Enabled = false;
			receivedKey = ((String)__main_input.Show(((String)"Please enter your registration key"+("\r\n")+"and press the [OK] button."), ("Registration"), (""), (-1), (-1)));
			if (receivedKey == var__main_honyaku)
			{
				__main_reg.RootKey((uint)Convert.ToUInt32("0x80000001", 16));
				__main_reg.SetStringValue(((String)var__main_regkey),("Owner"), ((String)var__main_honyaku));
				MessageBox.Show(((String)"The software is now registered. Thank you!"), (" Confirmation"), (MessageBoxButtons.OK), (MessageBoxIcon.Asterisk), (MessageBoxDefaultButton.Button1));
				__main_mnuregister.Enabled = false;
				return "";
			}
			if (receivedKey != "")
			{
				MessageBox.Show(((String)"Wrong registration key!"), (" Error"), (MessageBoxButtons.OK), (MessageBoxIcon.Hand), (MessageBoxDefaultButton.Button1));
			}
			__main_timerreg.Enabled = true;
			_ret = ("");
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_mnuregister_click");
			_ret = ("");
		}
		return _ret;
	}
	
	private string __main_offline_click()
	{
		string _ret;
		try
		{
			// Dispatches on the chosen action index: 0 deletes the selected image and its .idx
			// file, 1 opens the offline view, and 2 shows the data read from the .idx file.
			switch (__main_offline.SelectedIndex.ToString(cul))
			{
				case ("0"):
				{
					// Nothing is deleted when no list entry is selected or the user answers No.
					if (__main_lstfiles.SelectedIndex < 0)
					{
						return "";
					}
					if (MessageBox.Show("Sure to delete this image?", (" Confirmation"), (MessageBoxButtons.YesNo), (MessageBoxIcon.Question), (MessageBoxDefaultButton.Button1)) == DialogResult.No)
					{
						return "";
					}
					System.IO.File.Delete(Path.Combine(b4pdir,  b4pdir + ("\\dss\\") + __main_lstfiles.Items[__main_lstfiles.SelectedIndex].ToString()));
					System.IO.File.Delete(Path.Combine(b4pdir,  (b4pdir + ("\\dss\\") + __main_lstfiles.Items[__main_lstfiles.SelectedIndex].ToString()).Replace((".jpg"), (".idx"))));
					// Reloading the list drops the deleted name and moves the selection back to
					// the first entry.
					__main_listimages();
					break;
				}
				case ("1"):
				{
					__main_imgbuttofflineview_click();
					break;
				}
				case ("2"):
				{
					__main_getimagedata((b4pdir + ("\\dss\\") + __main_lstfiles.Items[__main_lstfiles.SelectedIndex].ToString()).Replace((".jpg"), (".idx")));
					MessageBox.Show(var__main_img_data, (" DSS Image"), (MessageBoxButtons.OK), (MessageBoxIcon.Asterisk), (MessageBoxDefaultButton.Button1));
					break;
				}
			}
			_ret = ("");
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_offline_click");
			_ret = ("");
		}
		return _ret;
	}
	
	private string __main_numfov_valuechanged()
	{
		try
		{
			// Only raises the var__main_scope flag; the field of view itself is read elsewhere.
			var__main_scope = ("true");
			return "";
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_numfov_valuechanged");
			return "";
		}
	}
	
	private string __main_txtposition_gotfocus()
	{
		try
		{
			__main_hard.SIPEnabled = true;
			return "";
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_txtposition_gotfocus");
			return "";
		}
	}
	
	/// <summary>
	/// Copies the settings fields into the shared location and time-zone fields when the settings
	/// form closes. It also records the current city table row as var__main_lastcity.
	/// </summary>
	private string __main_frmsetting_close()
	{
		string _ret;
		try
		{
			var__main_geo_lon = __main_txtlong.Text;
			var__main_geo_lat = __main_txtlat.Text;
			var__main_geo_alt = __main_txtalt.Text;
			var__main_zt = __main_txtzt.Text;
			var__main_lastcity = (__main_tblcity.CurrentCell.RowNumber).ToString(cul);
			_ret = ("");
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_frmsetting_close");
			_ret = ("");
		}
		return _ret;
	}
	
	private string __main_mnuexit_click()
	{
		try
		{
			__main_frmmain.close();
			return "";
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_mnuexit_click");
			return "";
		}
	}
	
	private string __main_imgbuttrot_click()
	{
		string _ret;
		try
		{
			// Steps the rotation by 90° and wraps at 360, so 270 becomes 0.
			var__main_rotdeg = (((var__main_rotdeg=="" ? 0 : Double.Parse(var__main_rotdeg, cul))+90)%360).ToString(cul);
			__main_imgbuttrot.Text = var__main_rotdeg+("°")+((""));
			// The stored original is replaced with its rotated copy, so later inversion or
			// rotation starts from the rotated image.
			__main_imgorig.MyBitmap = Other.GetBitmapFromString( __main_dr.RotateImage(__main_imgorig.MyBitmap, 90));
			__main_frmimage.drawImage(__main_frmimage.graphics, this.Other.GetBitmapFromString(new Bitmap(__main_imgorig.MyBitmap)), (int)(( var__main_x1=="" ? 0 : Double.Parse(var__main_x1, cul))), (int)(( var__main_y1=="" ? 0 : Double.Parse(var__main_y1, cul))), (int)(( var__main_x2=="" ? 0 : Double.Parse(var__main_x2, cul))), (int)(( var__main_y2=="" ? 0 : Double.Parse(var__main_y2, cul))));
			// Zoom is reset to the minimum and the header shows it. A null var__main_filedata[1]
			// is shown as an empty name.
			var__main_zoom = var__main_minzoom;
			__main_imgbutthead.Text = (((String[])var__main_filedata)[1] ?? "").ToUpper(cul) + " (" + var__main_zoom + "%)";
			_ret = ("");
		}
		catch (Exception __ex)
		{
			ShowError(__ex, "__main_imgbuttrot_click");
			_ret = ("");
		}
		return _ret;
	}
}
}
