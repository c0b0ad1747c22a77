/*
 * Handles several form events (the loupe, the palette and backlight menus, city selection, object
 * info and zoom) and holds the coordinate math that turns equatorial positions into ecliptic and
 * galactic ones and computes a parallactic angle. Numbers travel as strings formatted and parsed
 * with the culture in cul, and nearly every read treats an empty string as 0. The conversions hand
 * results back through fields rather than return values: __main_equator2ecliptic fills
 * var__main_e_lon and var__main_e_lat, and __main_galactic fills var__main_g_lon and
 * var__main_g_lat. Both rely on __main_atnq to place an arctangent by the signs of its parts. Each
 * method wraps its body in a try block that reports any exception through ShowError with its own
 * name and returns an empty string. That empty string is also the result on success for all
 * methods except __main_parallacticangle and __main_atnq.
 */
namespace Dbasic
{
   using System;
   using System.Windows.Forms;
   using Dbasic.EnhancedControls;
   
   public partial class b4p
   {
      /// <summary>
      /// Toggles the loupe panel __main_panmag, but only at the zoom held in var__main_minzoom.
      /// When var__main_zoom differs, the user is asked. On Yes the zoom is reset and the picture
      /// is redrawn through __main_zoompicture("0") before the toggle. On No both the zoom and the
      /// panel stay as they were.
      /// </summary>
      private string __main_imgbuttlupe_click()

      {

try{
           if (!CompareEqual(var__main_zoom, var__main_minzoom)) {
              // Only an explicit No cancels.
              if ((MessageBox.Show("The loupe works with " + var__main_minzoom + "% zoom factor only. Reset?", " Chosa", 
              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)) {
                 return "";
              }
              var__main_zoom = var__main_minzoom;
              __main_zoompicture("0");
           }
           __main_panmag.Visible = !__main_panmag.Visible;
           // Calls the mouse-move handler directly with the stored var__main_xc and var__main_yc
           // after the toggle, so it runs with the panel's new visibility without any real mouse
           // event.
           __main_frmimage_mousemove(var__main_xc, var__main_yc);
return "";
}

catch (Exception e) {
// Steps that ran before the failure, such as a zoom reset, are not undone.
ShowError(e, "__main_imgbuttlupe_click");
return "";
}
}

/// <summary>
/// Returns atan(sin H / (tan gb·cos de − sin de·cos H)) with H = var__main_sl − ra, reading
/// var__main_sl and var__main_gb from fields, so they must be set before the call. Plain Math.Atan
/// is used with no quadrant correction, so the result lies in −π/2..π/2. A zero denominator does
/// not throw: double division gives ±Infinity and the result is ±π/2, while 0/0 gives NaN, returned
/// as the culture's NaN text. Example: sl equal to ra makes H = 0 and the numerator 0, so the
/// result is 0 whenever tan gb·cos de − sin de is nonzero.
/// </summary>
private string __main_parallacticangle(string var__main_ra, string var__main_de)

      {

try{
           return Math.Atan(Math.Sin((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_ra == "" ? 0 : double.Parse(var__main_ra, cul))) / (Math.Tan(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul)) * Math.Cos((var__main_de == "" ? 0 : double.Parse(var__main_de, cul))) - Math.Sin((var__main_de == "" ? 0 : double.Parse(var__main_de, cul))) * Math.Cos((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_ra == "" ? 0 : double.Parse(var__main_ra, cul))))).ToString(cul);

}

catch (Exception e) {
ShowError(e, "__main_parallacticangle");
return "";
}
}

/// <summary>
/// Sets __main_hard.SIPEnabled to false each time this handler runs; nothing in this method turns
/// it back on.
/// </summary>
private string __main_txtposition_lostfocus()

      {

try{

           //on mobile devices, we might want to hide the SIP
           __main_hard.SIPEnabled = false;

           return "";
}

catch (Exception e) {
ShowError(e, "__main_txtposition_lostfocus");
return "";
}
}

/// <summary>
/// Toggles the palette image. If the banner label is showing, it also hides the label and disables
/// __main_timerbanner.
/// </summary>
private string __main_mnushowpalette_click()

      {

try{
           __main_imgpal.Visible = !__main_imgpal.Visible;
           // An already hidden banner needs no change, so the method ends after the toggle.
           if (!__main_labban.Visible) {
              return "";
           }
           __main_labban.Visible = false;
           __main_timerbanner.Enabled = false;
return "";
}

catch (Exception e) {
ShowError(e, "__main_mnushowpalette_click");
return "";
}
}

/// <summary>
/// Returns atan(x/y) adjusted by the signs of its inputs. y &lt; 0 adds var__main_pi, y &gt; 0 with
/// x &lt; 0 adds var__main_pi2, and every other case is left as is. Example: x = 1, y = −1 gives
/// atan(−1) = −0.7854, to which var__main_pi is added. With y = 0 the division yields ±Infinity
/// (NaN when x is also 0), so Atan gives ±π/2 or NaN and neither branch applies.
/// </summary>
private string __main_atnq(string var__main_x, string var__main_y)

      {

 string var__main_j2 = "";

try{

           // j2 is stored as culture text and parsed back before any adjustment, so later
           // additions work on the formatted value.
           var__main_j2 = Math.Atan((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) / (var__main_y == "" ? 0 : double.Parse(var__main_y, cul))).ToString(cul);

           if ((var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) < 0) {

              var__main_j2 = ((var__main_j2 == "" ? 0 : double.Parse(var__main_j2, cul)) + (var__main_pi == "" ? 0 : double.Parse(var__main_pi, cul))).ToString(cul);

           }

           // The x < 0 test sits inside y > 0, so a negative x with a negative y gets only the
           // var__main_pi from the branch above.
           if ((var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) > 0) {

              if ((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) < 0) {

                 var__main_j2 = ((var__main_j2 == "" ? 0 : double.Parse(var__main_j2, cul)) + (var__main_pi2 == "" ? 0 : double.Parse(var__main_pi2, cul))).ToString(cul);

              }

           }

 return var__main_j2;
}

catch (Exception e) {
ShowError(e, "__main_atnq");
return "";
}
}

/// <summary>
/// Flips var__main_backlight between the strings "true" and "false". Any stored text other than
/// "true" in any letter case counts as off, so "False", "" or "yes" all become "true". The new
/// value then drives both the hardware call and the menu check mark, keeping the two in step.
/// </summary>
private string __main_mnubacklight_click()

      {

try{

           var__main_backlight = (!(var__main_backlight.ToLower(cul) == "true")).ToString(cul).ToLower(cul);

           if ((var__main_backlight.ToLower(cul) == "true")) {
              __main_hard.BackLightOn();
           }

           else {

              __main_hard.BackLightNormal();

           }

           // bool.Parse only ever sees "true" or "false" here, because the flip above writes one
           // of those two strings.
           __main_mnubacklight.Checked = bool.Parse(var__main_backlight.ToLower(cul));

           return "";
}

catch (Exception e) {
ShowError(e, "__main_mnubacklight_click");
return "";
}
}

/// <summary>
/// Copies columns 2, 3 and 4 of the selected row of __main_tblcity into __main_txtlong,
/// __main_txtlat and __main_txtzt. Column names come from the first table style. The boxes are
/// filled in order, so if a later cell read or string cast throws, the boxes already written keep
/// their new text and ShowError reports the failure.
/// </summary>
private string __main_imgbuttselectcity_click()

      {

try{

           __main_txtlong.Text = (string)__main_tblcity.GetCell(__main_tblcity.TableStyles[0].GridColumnStyles[2].MappingName, (int)(__main_tblcity.CurrentCell.RowNumber), true);

           __main_txtlat.Text = (string)__main_tblcity.GetCell(__main_tblcity.TableStyles[0].GridColumnStyles[3].MappingName, (int)(__main_tblcity.CurrentCell.RowNumber), true);

           __main_txtzt.Text = (string)__main_tblcity.GetCell(__main_tblcity.TableStyles[0].GridColumnStyles[4].MappingName, (int)(__main_tblcity.CurrentCell.RowNumber), true);

           return "";
}

catch (Exception e) {
ShowError(e, "__main_imgbuttselectcity_click");
return "";
}
}

// equatorial <-> ecliptical
// in: ra,dec - un-precessed equatorial, de, L,B - sun
/// <summary>
/// Writes var__main_e_lon and var__main_e_lat from r and d in radians. var__main_ep must be set
/// first. The return value is always "", so only the two fields carry results.
/// </summary>
private string __main_equator2ecliptic(string var__main_r, string var__main_d)

      {

 string var__main_o2 = "";

 string var__main_p2 = "";

 string var__main_q2 = "";

try{

           // o2, q2 and p2 are the unit vector of (r, d) turned about its first axis by ep: o2 =
           // cos d·cos r, q2 = cos ep·cos d·sin r + sin ep·sin d, p2 = cos ep·sin d − sin ep·cos
           // d·sin r. The turn keeps length, so o2² + q2² + p2² = 1.
           var__main_o2 = (Math.Cos((var__main_d == "" ? 0 : double.Parse(var__main_d, cul))) * Math.Cos((var__main_r == "" ? 0 : double.Parse(var__main_r, cul)))).ToString(cul);

           var__main_q2 = (Math.Cos((var__main_ep == "" ? 0 : double.Parse(var__main_ep, cul))) * Math.Cos((var__main_d == "" ? 0 : double.Parse(var__main_d, cul))) * Math.Sin((var__main_r == "" ? 0 : double.Parse(var__main_r, cul))) + Math.Sin((var__main_ep == "" ? 0 : double.Parse(var__main_ep, cul))) * Math.Sin((var__main_d == "" ? 0 : double.Parse(var__main_d, cul)))).ToString(cul);

           var__main_p2 = (Math.Cos((var__main_ep == "" ? 0 : double.Parse(var__main_ep, cul))) * Math.Sin((var__main_d == "" ? 0 : double.Parse(var__main_d, cul))) - Math.Sin((var__main_ep == "" ? 0 : double.Parse(var__main_ep, cul))) * Math.Cos((var__main_d == "" ? 0 : double.Parse(var__main_d, cul))) * Math.Sin((var__main_r == "" ? 0 : double.Parse(var__main_r, cul)))).ToString(cul);

 // __main_atnq divides q2 by o2, so the longitude takes its quadrant from their signs. The
 // latitude below uses atan(p2 / √(o2² + q2²)) and stays in −π/2..π/2. Example: r = 0 and d = 0
 // give o2 = 1, q2 = 0 and p2 = 0, so both e_lon and e_lat come out 0.
 var__main_e_lon = __main_atnq(var__main_q2, var__main_o2);

           var__main_e_lat = Math.Atan((var__main_p2 == "" ? 0 : double.Parse(var__main_p2, cul)) / Math.Sqrt((var__main_o2 == "" ? 0 : double.Parse(var__main_o2, cul)) * (var__main_o2 == "" ? 0 : double.Parse(var__main_o2, cul)) + (var__main_q2 == "" ? 0 : double.Parse(var__main_q2, cul)) * (var__main_q2 == "" ? 0 : double.Parse(var__main_q2, cul)))).ToString(cul);

           return "";
}

catch (Exception e) {
ShowError(e, "__main_equator2ecliptic");
return "";
}
}

/// <summary>
/// Builds a multi-line description of the current row of __main_tblobj and shows it in
/// __main_txtobjinfo. The first line is always column 2. Which lines follow, their labels and their
/// source columns depend on __main_cmbobjgroup.SelectedIndex.
/// </summary>
private string __main_buttobjinfo_click()

      {

 string var__main_display = "";

 string var__main_row = "";

 bool var__main_fallthruyn = new bool();



try{

        

           // The row number is kept as a string and parsed back, with empty read as 0, for every
           // cell read below.
           var__main_row = __main_tblobj.CurrentCell.RowNumber.ToString(cul);

           var__main_display = (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[2].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

           var__main_fallthruyn = false;

           

           // The endless loop with its if chain acts as a switch over the index text, and
           // var__main_fallthruyn marks a matched case. Any non-empty index text also ends the
           // loop, so the body runs exactly once. For an index outside 0 to 7, such as −1 when
           // nothing is selected, no branch adds lines and only the column 2 heading is shown.
           string switch1__s1 = __main_cmbobjgroup.SelectedIndex.ToString(cul);

           for (; ; ) {

             // Groups 0 and 1 share one layout: column 3, then column 10, then labelled columns 4
             // to 9, 11 and 12. Only this layout labels RA and Dec with 1991.25.
             if (switch1__s1 == "0" || switch1__s1 == "1")

             {

                var__main_display = var__main_display + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[3].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[10].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "RA [1991.25]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[4].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Dec [1991.25]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[5].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Magnitude: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[6].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "mv\r\n";

                var__main_display = var__main_display + "Distance: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[7].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + " ly\r\n";

                var__main_display = var__main_display + "BV-Color: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[8].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Spectral class: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[9].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "HIP " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[11].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "SAO " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[12].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_fallthruyn = true;
             }


             else if (switch1__s1 == "2") {

                // Group 2 reads columns 3 to 9, then jumps to columns 16 to 19 for position angle,
                // angular distance, HIP and SAO, so columns 10 to 15 are not shown.
                var__main_display = var__main_display + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[3].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "RA [2000]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[4].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Dec [2000]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[5].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Magnitude: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[6].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "mv\r\n";

                var__main_display = var__main_display + "Distance: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[7].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + " ly\r\n";

                var__main_display = var__main_display + "Spectral class: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[8].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Period: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[9].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + " yrs\r\n";

                var__main_display = var__main_display + "Position angle: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[16].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + '°'.ToString(cul) + "\r\n";

                var__main_display = var__main_display + "Angular distance: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[17].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + '"'.ToString(cul) + "\r\n";

                var__main_display = var__main_display + "HIP " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[18].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "SAO " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[19].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_fallthruyn = true;
             }

             else if (switch1__s1 == "3") {

                // Group 3 reads columns 3 to 11 in order, with two magnitudes from columns 6 and
                // 7, and it has no SAO line.
                var__main_display = var__main_display + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[3].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "RA [2000]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[4].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Dec [2000]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[5].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "H-Magnitude: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[6].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "mv\r\n";

                var__main_display = var__main_display + "L-Magnitude: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[7].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "mv\r\n";

                var__main_display = var__main_display + "Period: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[8].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "yrs\r\n";

                var__main_display = var__main_display + "Distance: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[9].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "ly\r\n";

                var__main_display = var__main_display + "Spectrum: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[10].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "HIP " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[11].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_fallthruyn = true;

             }

             else if (switch1__s1 == "4") {

                // Group 4 breaks column order: magnitude comes from column 7 and distance from
                // column 6, spectral class from column 13, then columns 8 to 12.
                var__main_display = var__main_display + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[3].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "RA [2000]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[4].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Dec [2000]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[5].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Magnitude: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[7].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "mv\r\n";

                var__main_display = var__main_display + "Distance: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[6].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + " ly\r\n";

                var__main_display = var__main_display + "Spectral class: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[13].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Star mass: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[8].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "xSun\r\n";

                var__main_display = var__main_display + "Planet mass: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[9].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "xJup\r\n";

                var__main_display = var__main_display + "Period: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[10].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + " days\r\n";

                var__main_display = var__main_display + "Semi-major axis: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[11].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "AU\r\n";

                var__main_display = var__main_display + "Eccentricity: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[12].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_fallthruyn = true;

             }

             else if (switch1__s1 == "5" || switch1__s1 == "6" || switch1__s1 == "7") {

                // Groups 5 to 7 add three lines only when their cell has content: Popular when
                // column 6 is not empty, Position Angle when column 10 is not the text "0", and
                // column 11 when it is not "NGC N/A". These are exact text comparisons, so a cell
                // holding "0.0" or a space is still shown.
                var__main_display = var__main_display + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[3].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "RA [2000]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[4].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Dec [2000]: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[5].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                if (((string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[6].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) != "")) {

                   var__main_display = var__main_display + "Popular: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[6].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                }

                var__main_display = var__main_display + "Type: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[7].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                var__main_display = var__main_display + "Magnitude: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[8].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "mpho\r\n";

                var__main_display = var__main_display + "Size: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[9].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "'\r\n";

                if (((string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[10].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) != "0")) {

                   var__main_display = var__main_display + "Position Angle: " + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[10].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + '°'.ToString(cul) + "\r\n";

                }

                if (((string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[11].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) != "NGC N/A")) {

                   var__main_display = var__main_display + (string)__main_tblobj.GetCell(__main_tblobj.TableStyles[0].GridColumnStyles[11].MappingName, (int)(var__main_row == "" ? 0 : double.Parse(var__main_row, cul)), true) + "\r\n";

                }

                var__main_fallthruyn = true;

             }

             if (var__main_fallthruyn || switch1__s1 != "") {

                break;

             }

             switch1__s1 = "0";

           }

           // The box is filled and shown only after the whole text is built. A failing cell read
           // skips both steps, so the box keeps its previous text and visibility.
           __main_txtobjinfo.Text = var__main_display;

           __main_txtobjinfo.Visible = true;

           return "";
}

catch (Exception e) {
ShowError(e, "__main_buttobjinfo_click");
return "";
}
}

/// <summary>
/// Converts rb and db at day value jh into galactic coordinates and leaves them in var__main_g_lon
/// and var__main_g_lat. The three rotation angles b2, c2 and h3 change linearly with o4 = (jh −
/// 2433282) / 365.25 and are divided by var__main_rad. Example: jh = 2436934.5 gives o4 = 10, so b2
/// = 62.65438, c2 = 282.37187 and h3 = 32.98656, each over var__main_rad.
/// </summary>
private string __main_galactic(string var__main_rb, string var__main_db, string var__main_jh)

      {

 string var__main_a2 = "";

 string var__main_b2 = "";

 string var__main_c2 = "";

 string var__main_d2 = "";

 string var__main_o4 = "";

 string var__main_f3 = "";

 string var__main_h3 = "";

try{

        

           var__main_o4 = (((var__main_jh == "" ? 0 : double.Parse(var__main_jh, cul)) - 2433282) / 365.25).ToString(cul);

           var__main_b2 = ((62.6 + 0.005438 * (var__main_o4 == "" ? 0 : double.Parse(var__main_o4, cul))) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);

           var__main_c2 = ((282.25 + 0.012187 * (var__main_o4 == "" ? 0 : double.Parse(var__main_o4, cul))) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);

           var__main_h3 = ((33 - 0.001344 * (var__main_o4 == "" ? 0 : double.Parse(var__main_o4, cul))) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);

           // a2, f3 and d2 are the unit vector of (rb − c2, db) turned by b2: a2 = cos db·cos(rb −
           // c2), f3 = cos db·sin(rb − c2)·cos b2 + sin db·sin b2, d2 = sin db·cos b2 − cos
           // db·sin(rb − c2)·sin b2. Example: rb = c2 and db = 0 give a2 = 1 and f3 = d2 = 0, so
           // g_lat is 0 and g_lon is __main_pai(__main_pai(0) + h3).
           var__main_a2 = (Math.Cos((var__main_db == "" ? 0 : double.Parse(var__main_db, cul))) * Math.Cos(((var__main_rb == "" ? 0 : double.Parse(var__main_rb, cul)) - (var__main_c2 == "" ? 0 : double.Parse(var__main_c2, cul))))).ToString(cul);

           var__main_f3 = (Math.Cos((var__main_db == "" ? 0 : double.Parse(var__main_db, cul))) * Math.Sin(((var__main_rb == "" ? 0 : double.Parse(var__main_rb, cul)) - (var__main_c2 == "" ? 0 : double.Parse(var__main_c2, cul)))) * Math.Cos((var__main_b2 == "" ? 0 : double.Parse(var__main_b2, cul))) + Math.Sin((var__main_db == "" ? 0 : double.Parse(var__main_db, cul))) * Math.Sin((var__main_b2 == "" ? 0 : double.Parse(var__main_b2, cul)))).ToString(cul);

           var__main_d2 = (Math.Sin((var__main_db == "" ? 0 : double.Parse(var__main_db, cul))) * Math.Cos((var__main_b2 == "" ? 0 : double.Parse(var__main_b2, cul))) - Math.Cos((var__main_db == "" ? 0 : double.Parse(var__main_db, cul))) * Math.Sin(((var__main_rb == "" ? 0 : double.Parse(var__main_rb, cul)) - (var__main_c2 == "" ? 0 : double.Parse(var__main_c2, cul)))) * Math.Sin((var__main_b2 == "" ? 0 : double.Parse(var__main_b2, cul)))).ToString(cul);

           // Unlike the other reads, this parse has no empty-string guard. An empty result from
           // __main_pai raises FormatException, and g_lon and g_lat keep their old values. h3 is
           // added after __main_pai, so the sum is passed through it again.
           var__main_g_lon = __main_pai(((double.Parse(__main_pai(__main_atnq(var__main_f3, var__main_a2)), cul)) + (var__main_h3 == "" ? 0 : double.Parse(var__main_h3, cul))).ToString(cul));

           // The latitude is atan(d2 / √(a2² + f3²)) and stays in −π/2..π/2, with no quadrant
           // step, unlike the longitude.
           var__main_g_lat = Math.Atan((var__main_d2 == "" ? 0 : double.Parse(var__main_d2, cul)) / Math.Sqrt((var__main_a2 == "" ? 0 : double.Parse(var__main_a2, cul)) * (var__main_a2 == "" ? 0 : double.Parse(var__main_a2, cul)) + (var__main_f3 == "" ? 0 : double.Parse(var__main_f3, cul)) * (var__main_f3 == "" ? 0 : double.Parse(var__main_f3, cul)))).ToString(cul);

           return "";
}

catch (Exception e) {
ShowError(e, "__main_galactic");
return "";
}
}

/// <summary>
/// Calls __main_zoompicture with "50", where the loupe handler passes "0" after it resets the zoom.
/// </summary>
private string __main_imgbuttzoomup_click()

      {

try{

           __main_zoompicture("50");
           return "";
}

catch (Exception e) {
ShowError(e, "__main_imgbuttzoomup_click");
return "";
}
}
   }
}
