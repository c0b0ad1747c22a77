/*
 * Handles the sky image viewer and its setup screens. It converts right ascension and declination
 * between hour/degree, minute and second fields and decimal degrees, and builds a cache file path
 * and a survey query URL from the form settings. It draws a cached image onto the image form with
 * a field-of-view overlay and a magnifier panel, and answers menu and button clicks. State passes
 * between methods through string fields (var__main_*), parsed with cul, where an empty string
 * reads as 0. __main_buildurl sets var__main_dssfile and var__main_size before drawing and the
 * overlay use them, and __main_setloupe sets the magnifier sizes that __main_frmimage_mousemove
 * reads.
 */
using Dbasic.EnhancedControls;
using System.Windows.Forms;
using System.IO;
using System;
using System.Drawing;

namespace Dbasic {
    public partial class b4p {
        /// <summary>
        /// Writes the entered coordinates into the position text box as "ra,dec" in decimal degrees
        /// and hides the entry panel; every exception is reported through ShowError and the method
        /// returns "".
        /// </summary>
        private string __main_imgbuttrdok_click(){
            string value__main_d = "";
            string retval__main_imgbuttrdok_click;
            try{
                // Right ascension is entered as hours, minutes and seconds and converted to
                // degrees by multiplying by 15, e.g. 5h 35m 17s gives (5 + 35/60 + 17/3600) * 15 =
                // 83.820833, kept to six decimals.
                value__main_d = (((double)__main_numradeg.Value + (double)__main_numramin.Value / 60d + (double)__main_numrasec.Value / 3600d) * 15d).ToString("n6", cul);
                // The comma separates right ascension from declination, and __main_buildurl later
                // copies this whole string into the position part of the query.
                value__main_d = value__main_d + ',';
                // A degree value of 0 or more takes the additive branch, so 0° 30' becomes +0.5;
                // at 0° the sign of a value such as -0.5 sits in the minutes and seconds.
                if ((double)__main_numdecdeg.Value >= 0d) {
                    value__main_d = value__main_d + ((double)__main_numdecdeg.Value + (double)__main_numdecmin.Value / 60d + (double)__main_numdecsec.Value / 3600d).ToString("n6", cul);
                }
                else {
                    // For a negative degree value the minutes and seconds are subtracted, so -5°
                    // 30' gives -5.5 rather than -4.5.
                    value__main_d = value__main_d + ((double)__main_numdecdeg.Value - (double)__main_numdecmin.Value / 60d - (double)__main_numdecsec.Value / 3600d).ToString("n6", cul);
                }
                __main_txtposition.Text = value__main_d;
                __main_panradec.Visible = false;
                retval__main_imgbuttrdok_click = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgbuttrdok_click");
                retval__main_imgbuttrdok_click =  "";
            }
            return retval__main_imgbuttrdok_click;
        }
        /// <summary>
        /// While the info text box is showing, a close request only hides that box and cancels the
        /// close, so the form needs a second close to shut.
        /// </summary>
        private string __main_frmobjects_close(){
            string retval__main_frmobjects_close;
            try{
                if(__main_txtobjinfo.Visible){
                    __main_txtobjinfo.Visible = false;
                    __main_frmobjects.cancelClose = true;
                }
                retval__main_frmobjects_close = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_frmobjects_close");
                retval__main_frmobjects_close =  "";
            }
            return retval__main_frmobjects_close;
        }
        /// <summary>
        /// Returns the text between the first occurrence of var__main_p1 and the next occurrence of
        /// var__main_p2 after it. For x = "a&lt;b&gt;c&lt;/b&gt;", p1 = "&lt;b&gt;", p2 =
        /// "&lt;/b&gt;": p = 1, l = 3, the search starts at 4, r = 5, and the result is one
        /// character, "c". Positions are kept as strings and parsed again at each use.
        /// </summary>
        private string __main_extractdata(string var__main_x, string var__main_p1, string var__main_p2){
            string value__main_l = "";
            string value__main_r = "";
            string value__main_p = "";
            string retval__main_extractdata;
            try{
                value__main_l = (var__main_p1.Length).ToString(cul);
                value__main_p = (var__main_x.IndexOf(var__main_p1, 0)).ToString(cul);
                // IndexOf returns -1 when var__main_p1 is absent, and then the result is "".
                if ((value__main_p==""?0d:double.Parse(value__main_p, cul)) > -1){
                    // The search for var__main_p2 starts just past the end of var__main_p1, so a
                    // closing marker inside the opening one is not matched.
                    value__main_r = (var__main_x.IndexOf(var__main_p2, (int) ((value__main_p==""?0d:double.Parse(value__main_p, cul)) + (value__main_l==""?0d:double.Parse(value__main_l, cul))))).ToString(cul);
                    retval__main_extractdata =  Other.SubString(var__main_x,(int) ((value__main_p==""?0d:double.Parse(value__main_p, cul)) + (value__main_l==""?0d:double.Parse(value__main_l, cul))),(int) ((value__main_r==""?0d:double.Parse(value__main_r, cul)) - ((value__main_p==""?0d:double.Parse(value__main_p, cul)) + (value__main_l==""?0d:double.Parse(value__main_l, cul)))));
                    return retval__main_extractdata;
                }
                retval__main_extractdata = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_extractdata");
                retval__main_extractdata =  "";
            }
            return retval__main_extractdata;
        }
        /// <summary>
        /// Draws the cached image file, using err__main_drawdssimage as a one-shot retry flag. On a
        /// normal call the else branch runs and sets default__main_drawdssimage to 1. If that
        /// branch throws, the catch sets the flag to 1 and calls the method again. The second call
        /// clears the flag, skips drawing, shows the "No image available" message, deletes the file
        /// and returns "false". Any exception during drawing therefore ends in the no-image path.
        /// </summary>
        private string __main_drawdssimage(){
            int default__main_drawdssimage = 0;
            string retval__main_drawdssimage;
            try{
                if (err__main_drawdssimage > 0 && err__main_drawdssimage == 1){
                    err__main_drawdssimage = 0;
                }
                else {
                    default__main_drawdssimage = 1;
                    __main_panmag.Visible = false;
                    __main_hard.GCCollect();
                    if (File.Exists(Path.Combine(b4pdir, var__main_dssfile))){
                        // Draws the bitmap into the rectangle from (x1,y1) to (x2,y2) on the image
                        // form's graphics.
                        __main_frmimage.drawImage(__main_frmimage.graphics,Other.GetBitmapFromString(var__main_dssfile),(int) (var__main_x1==""?0d:double.Parse(var__main_x1, cul)),(int) (var__main_y1==""?0d:double.Parse(
                        var__main_y1, cul)),(int) (var__main_x2==""?0d:double.Parse(var__main_x2, cul)),(int) (var__main_y2==""?0d:double.Parse(var__main_y2, cul)));
                        // A separate copy is kept in __main_imgorig, which the magnifier copies
                        // from.
                        __main_imgorig.MyBitmap = Other.GetBitmapFromString(var__main_dssfile);
                        // __main_imgbuttfov_click toggles var__main_scope, so the caller's value
                        // decides the result. With "true" beforehand, the toggle gives "false" and
                        // the frame is drawn in transColor with no circle.
                        __main_imgbuttfov_click();
                        var__main_rotdeg = "0";
                        __main_imgbuttrot.Text = var__main_rotdeg + '°';
                    }
                    retval__main_drawdssimage = "true";
                    return retval__main_drawdssimage;
                }
                // Reached only on the retry call after an exception.
                __main_timerbanner.Enabled = false;
                var__main_banner = "";
                MessageBox.Show("No image available. Please confirm object name or coordinates.",
                " Chosa Image", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                // Deleting the file means the File.Exists check fails on the next attempt.
                File.Delete(Path.Combine(b4pdir, var__main_dssfile));
                retval__main_drawdssimage = "false";
            }
            catch(Exception ex){
                // default__main_drawdssimage is 0 on the retry call, so a second exception goes to
                // ShowError and the method does not call itself again.
                if (default__main_drawdssimage > 0){
                    lastError = ex;
                    err__main_drawdssimage = default__main_drawdssimage;
                    localVars = new string[0];
                    retval__main_drawdssimage = __main_drawdssimage();
                    return retval__main_drawdssimage;
                }
                ShowError(ex,"__main_drawdssimage");
                retval__main_drawdssimage =  "";
            }
            return retval__main_drawdssimage;
        }
        /// <summary>
        /// Checks only the 8 entry among the three loupe menu items, then applies factor 8 through
        /// __main_setloupe.
        /// </summary>
        private string __main_mnulupe8_click(){
            try{
                __main_mnulupe8.Checked = true;
                __main_mnulupe4.Checked = false;
                __main_mnulupe2.Checked = false;
                __main_setloupe("8");
                return "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_mnulupe8_click");
                return "";
            }
        }
        /// <summary>
        /// Wraps an angle into the range [0, 360). For -30, floor(-30/360) = -1, giving -30 + 360 =
        /// 330; 725 gives 725 - 720 = 5; an empty string gives "0".
        /// </summary>
        private string __main_ang(string var__main_x){
            string retval__main_ang;
            try{
                retval__main_ang =  ((var__main_x==""?0d:double.Parse(var__main_x, cul)) - (Math.Floor((var__main_x==""?0d:double.Parse(
                var__main_x, cul)) / 360d)) * 360d).ToString(cul);
            }
            catch(Exception ex){
                ShowError(ex,"__main_ang");
                retval__main_ang =  "";
            }
            return retval__main_ang;
        }
        /// <summary>
        /// Wraps a value into the range [0, 24) in the same way as __main_ang: 25.5 gives 1.5 and
        /// -1 gives 23.
        /// </summary>
        private string __main_hrs(string var__main_x){
            string retval__main_hrs;
            try{
                retval__main_hrs =  ((var__main_x==""?0d:double.Parse(var__main_x, cul)) - (Math.Floor((var__main_x==""?0d:double.Parse(
                var__main_x, cul)) / 24d)) * 24d).ToString(cul);
            }
            catch(Exception ex){
                ShowError(ex,"__main_hrs");
                retval__main_hrs =  "";
            }
            return retval__main_hrs;
        }
        /// <summary>
        /// Returns the view to minimum zoom and 0° rotation, reloads the palette strip and the
        /// image from the cached file, and redraws. The palette comes from the var__main_palette
        /// path when cPPC is "true" (case-insensitive); otherwise it is a new bitmap copied from
        /// __main_imgpalorig.
        /// </summary>
        private string __main_imgbuttreset_click(){
            string retval__main_imgbuttreset_click;
            try{
                var__main_zoom = var__main_minzoom;
                var__main_rotdeg = "0";
                __main_panmag.Visible = false;
                __main_imgbuttrot.Text = var__main_rotdeg + '°';
                if ((cPPC).ToLower(cul) == "true"){
                    __main_imgpal.MyBitmap = Other.GetBitmapFromString(var__main_palette);
                }
                else {
                    __main_imgpal.MyBitmap = Other.GetBitmapFromString(new Bitmap(
                    __main_imgpalorig.MyBitmap));
                }
                // Element 8 of var__main_filedata, with null treated as "", decides whether the
                // palette strip is flipped vertically.
                if ((((string[])var__main_filedata)[8] ?? "").ToLower(cul) == "true"){
                    __main_imgpal.MyBitmap = Other.GetBitmapFromString(__main_drp.FlipVertical(__main_imgpal.MyBitmap));
                }
                // __main_imgorig is reloaded before the draw, and the draw uses a new Bitmap copy
                // of it.
                __main_imgorig.MyBitmap = Other.GetBitmapFromString(var__main_dssfile);
                __main_frmimage.drawImage(__main_frmimage.graphics,Other.GetBitmapFromString(new Bitmap(__main_imgorig.MyBitmap)),(int) (var__main_x1==""?0d:double.Parse(var__main_x1, cul)),(int) (var__main_y1==""?0d:double.Parse(var__main_y1, cul)),(int) (var__main_x2==""?0d:double.Parse(var__main_x2, cul)),(int) (var__main_y2==""?0d:double.Parse(var__main_y2, cul)));
                __main_imgbutthead.Text = (((string[])var__main_filedata)[1] ?? "").ToUpper(cul) + " (" + var__main_zoom + "%)";
                retval__main_imgbuttreset_click = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgbuttreset_click");
                retval__main_imgbuttreset_click =  "";
            }
            return retval__main_imgbuttreset_click;
        }
        /// <summary>
        /// A click on the magnified view hides the magnifier panel.
        /// </summary>
        private string __main_imgmag_click(){
            try{
                __main_panmag.Visible = false;
                return "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgmag_click");
                return "";
            }
        }
        /// <summary>
        /// Same action as clicking the header button.
        /// </summary>
        private string __main_mnusourcedata_click(){
            try{
                __main_imgbutthead_click();
                return "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_mnusourcedata_click");
                return "";
            }
        }
        /// <summary>
        /// Converts right ascension in degrees into whole hours, minutes and seconds in the three
        /// entry fields; this is the reverse of __main_imgbuttrdok_click. For 97.5: 97.5 / 15 =
        /// 6.5, hours = 6, minutes = 0.5 * 60 = 30, seconds = 0. Each part is floored, so fractions
        /// of a second are dropped.
        /// </summary>
        private string __main_decra2numval(string var__main_x){
            string value__main_y = "";
            string value__main_z = "";
            string value__main_w = "";
            string retval__main_decra2numval;
            try{
                var__main_x = ((var__main_x==""?0d:double.Parse(var__main_x, cul)) / 15d).ToString(cul);
                value__main_y = (Math.Floor((var__main_x==""?0d:double.Parse(var__main_x, cul)))).ToString(cul);
                value__main_z = (((var__main_x==""?0d:double.Parse(var__main_x, cul)) - (value__main_y==""?0d:double.Parse(
                value__main_y, cul))) * 60d).ToString(cul);
                value__main_w = (((value__main_z==""?0d:double.Parse(value__main_z, cul)) - Math.Floor((value__main_z==""?0d:double.Parse(
                value__main_z, cul)))) * 60d).ToString(cul);
                __main_numradeg.Value = (decimal)(int)(Math.Floor((value__main_y==""?0d:double.Parse(value__main_y, cul))));
                __main_numramin.Value = (decimal)(int)(Math.Floor((value__main_z==""?0d:double.Parse(value__main_z, cul))));
                __main_numrasec.Value = (decimal)(int)(Math.Floor((value__main_w==""?0d:double.Parse(value__main_w, cul))));
                retval__main_decra2numval = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_decra2numval");
                retval__main_decra2numval =  "";
            }
            return retval__main_decra2numval;
        }
        /// <summary>
        /// Returns the local UTC offset from the "zzz" format with the colon turned into a dot, for
        /// example "+02:00" becomes "+02.00", and stores it in var__main_zt. The shared timeFormat
        /// field is set only for this call and then set back to "HH:mm:ss", not to whatever it held
        /// before.
        /// </summary>
        private string __main_gettimezone(){
            string retval__main_gettimezone;
            try{
                timeFormat = "zzz";
                var__main_zt = new DateTime((long)(double)(DateTime.Now.Ticks)).ToString(timeFormat, cul).Replace(":", ".");
                timeFormat = "HH:mm:ss";
                retval__main_gettimezone =  var__main_zt;
            }
            catch(Exception ex){
                ShowError(ex,"__main_gettimezone");
                retval__main_gettimezone =  "";
            }
            return retval__main_gettimezone;
        }
        private string __main_imgbuttoffline_click(){
            string retval__main_imgbuttoffline_click;
            try{
                // The file list is filled only while it is empty, so later opens reuse the entries
                // already listed.
                if ((__main_lstfiles.Items.Count).ToString(cul) == "0"){
                    __main_listimages();
                }
                __main_frmoffline.show();
                retval__main_imgbuttoffline_click = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgbuttoffline_click");
                retval__main_imgbuttoffline_click =  "";
            }
            return retval__main_imgbuttoffline_click;
        }
        private string __main_mnusetting_click(){
            try{
                // The city table is loaded from citylist.csv only while it has no rows. The first
                // two columns each get half the grid width minus 20, so a 240-pixel grid gives 100
                // each, and columns three to five are hidden with width 0.
                if (__main_tblcity.dataTable.DefaultView.Count < 1d){
                    __main_tblcity.LoadCSV("citylist.csv",',',true,true);
                    __main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[0].MappingName].Width = (int)
                    (((double)(__main_tblcity.Width) / 2d) - 20d);
                    __main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[1].MappingName].Width = (int)
                    (((double)(__main_tblcity.Width) / 2d) - 20d);
                    __main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[2].MappingName].Width = 0;
                    __main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[3].MappingName].Width = 0;
                    __main_tblcity.TableStyles[0].GridColumnStyles[__main_tblcity.TableStyles[0].GridColumnStyles[4].MappingName].Width = 0;
                }
                __main_frmsetting.show();
                // Selects the row stored in var__main_lastcity (an empty string gives row 0) in
                // the first styled column, after the form is shown.
                __main_tblcity.CurrentCell = new DataGridCell((int)((var__main_lastcity==""?0d:double.Parse(var__main_lastcity, cul))), __main_tblcity.dataTable.Columns[__main_tblcity.TableStyles[0].GridColumnStyles[0].MappingName].Ordinal);
                return "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_mnusetting_click");
                return "";
            }
        }
        /// <summary>
        /// Hides the scope panel and stores "true", which __main_imgbuttfov_click inverts before it
        /// reads it.
        /// </summary>
        private string __main_imgbuttscopecancel_click(){
            try{
                __main_panscope.Visible = false;
                var__main_scope = "true";
                return "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgbuttscopecancel_click");
                return "";
            }
        }
        /// <summary>
        /// Updates the magnifier only while its panel is visible. The source square starts at
        /// x*2/fg - lupe_0 and y*2/fg - lupe_0 - y1*2/fg and is lupe_1 wide. With fg = 1, lupe_0 =
        /// 60, lupe_1 = 120, x = 100, y = 150 and y1 = 20, it copies a 120x120 block at (140, 200),
        /// centred on the pointer.
        /// </summary>
        private string __main_frmimage_mousemove(string var__main_x, string var__main_y){
            string retval__main_frmimage_mousemove;
            try{
                if (!__main_panmag.Visible){
                    retval__main_frmimage_mousemove = "";
                    return retval__main_frmimage_mousemove;
                }
                __main_imgmag.MyBitmap = Other.GetBitmapFromString(__main_dr.CopyImage(__main_imgorig.MyBitmap,(int) (((var__main_x==""?0d:double.Parse(var__main_x, cul)) * 2d) / (var__main_fg==""?0d:double.Parse(
                var__main_fg, cul)) - (var__main_lupe_0==""?0d:double.Parse(var__main_lupe_0, cul))),(int) ((var__main_y==""?0d:double.Parse(var__main_y, cul)) * 2d / (var__main_fg==""?0d:double.Parse(
                var__main_fg, cul)) - (var__main_lupe_0==""?0d:double.Parse(var__main_lupe_0, cul)) - (var__main_y1==""?0d:double.Parse(var__main_y1, cul)) * 2d / (var__main_fg==""?0d:double.Parse(
                var__main_fg, cul))),(int) (var__main_lupe_1==""?0d:double.Parse(var__main_lupe_1, cul)),(int) (var__main_lupe_1==""?0d:double.Parse(
                var__main_lupe_1, cul))));
                // When the pointer is above and left of the centre (xc, yc), the panel is moved to
                // var__main_pandown; every other position uses var__main_pantop.
                if ((var__main_y==""?0d:double.Parse(var__main_y, cul)) < (var__main_yc==""?0d:double.Parse(var__main_yc, cul))){
                    if ((var__main_x==""?0d:double.Parse(var__main_x, cul)) < (var__main_xc==""?0d:double.Parse(var__main_xc, cul))){
                        __main_panmag.Top = (int) (var__main_pandown==""?0d:double.Parse(var__main_pandown, cul));
                        return "";
                    }
                }
                __main_panmag.Top = (int) (var__main_pantop==""?0d:double.Parse(var__main_pantop, cul));
                retval__main_frmimage_mousemove = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_frmimage_mousemove");
                retval__main_frmimage_mousemove =  "";
            }
            return retval__main_frmimage_mousemove;
        }
        private string __main_imgbuttobject_click(){
            try{
                __main_tblobj.ColumnHeadersVisible = false;
                __main_frmobjects.show();
                return "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgbuttobject_click");
                return "";
            }
        }
        /// <summary>
        /// Toggles the field-of-view overlay. When it turns on, it draws the frame in dark blue and
        /// a circle at (xc, yc) with radius xc / size * scope_fov; for xc = 120, size 0.5 and
        /// scope_fov 0.25 that is 60 pixels. When it turns off, the frame is drawn again in
        /// transColor with no circle.
        /// </summary>
        private string __main_imgbuttfov_click(){
            string retval__main_imgbuttfov_click;
            try{
                var__main_scope = ((var__main_scope.ToLower(cul) != "true").ToString(cul)).ToLower(cul);
                if (var__main_scope.ToLower(cul) == "true"){
                    // If the scope field is larger than the image size, the overlay is refused and
                    // the flag goes back to "false".
                    if ((var__main_scope_fov==""?0d:double.Parse(var__main_scope_fov, cul)) > (var__main_size==""?0d:double.Parse(var__main_size, cul))){
                        MessageBox.Show("This field of view is within the telescope's field.",
                        " Chosa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        var__main_scope = "false";
                        retval__main_imgbuttfov_click = "";
                        return retval__main_imgbuttfov_click;
                    }
                    __main_frmimage.line(__main_frmimage.foreGraphics,(int) (var__main_x1==""?0d:double.Parse(var__main_x1, cul)),(int) (var__main_y1==""?0d:double.Parse(
                    var__main_y1, cul)),(int) (var__main_x2==""?0d:double.Parse(var__main_x2, cul)),(int) (var__main_y2==""?0d:double.Parse(var__main_y2, cul)),Color.FromArgb(0,0,64),true,true);
                    __main_frmimage.circle(__main_frmimage.foreGraphics,(int) (var__main_xc==""?0d:double.Parse(var__main_xc, cul)),(int) (var__main_yc==""?0d:double.Parse(
                    var__main_yc, cul)),(int) (((var__main_xc==""?0d:double.Parse(var__main_xc, cul)) / (var__main_size==""?0d:double.Parse(var__main_size, cul))) * (var__main_scope_fov==""?0d:double.Parse(
                    var__main_scope_fov, cul))),Color.FromArgb(-16777216),true);
                }
                else {
                    __main_frmimage.line(__main_frmimage.foreGraphics,(int) (var__main_x1==""?0d:double.Parse(var__main_x1, cul)),(int) (var__main_y1==""?0d:double.Parse(
                    var__main_y1, cul)),(int) (var__main_x2==""?0d:double.Parse(var__main_x2, cul)),(int) (var__main_y2==""?0d:double.Parse(var__main_y2, cul)),transColor,true,true);
                }
                retval__main_imgbuttfov_click = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgbuttfov_click");
                retval__main_imgbuttfov_click =  "";
            }
            return retval__main_imgbuttfov_click;
        }
        /// <summary>
        /// Opens the cached image picked in the offline list and does nothing if no entry is
        /// selected. It sets var__main_scope to "true" so that the toggle inside
        /// __main_drawdssimage leaves the overlay off.
        /// </summary>
        private string __main_imgbuttofflineview_click(){
            string retval__main_imgbuttofflineview_click;
            try{
                if (__main_lstfiles.SelectedIndex < 0d){
                    retval__main_imgbuttofflineview_click = "";
                    return retval__main_imgbuttofflineview_click;
                }
                var__main_database = "false";
                var__main_scope = "true";
                var__main_dssfile = __main_alfiles[__main_lstfiles.SelectedIndex].ToString();
                __main_getimagedata(var__main_dssfile);
                // Line breaks in the image data become two spaces each, and four spaces are added
                // as a tail for the scrolling banner.
                var__main_banner = " *** " + var__main_img_data.Replace("\r\n", "  ") + ' ' + ' ' + ' ' + ' ';
                // var__main_dssfile is set from the selected list entry again after
                // __main_getimagedata, so drawing uses the selected file.
                var__main_dssfile = __main_alfiles[__main_lstfiles.SelectedIndex].ToString();
                var__main_zoom = var__main_minzoom;
                __main_imgmag.MyBitmap =
                Other.GetBitmapFromString("");
                __main_imgbutthead.Text = (((string[])var__main_filedata)[1] ?? "").ToUpper(cul) + " (" + var__main_zoom + "%)";
                __main_drawdssimage();
                __main_frmimage.show();
                // The banner timer runs only if the banner label is already visible.
                __main_timerbanner.Enabled = __main_labban.Visible;
                retval__main_imgbuttofflineview_click = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgbuttofflineview_click");
                retval__main_imgbuttofflineview_click =  "";
            }
            return retval__main_imgbuttofflineview_click;
        }
        private string __main_mnuupdate_click(){
            try{
                // The download is chosen by an exact, case-sensitive comparison of cPPC with
                // "true", unlike the lower-cased check in __main_imgbuttreset_click.
                if (cPPC == "true"){
                    Other.Shell(var__main_browser,"http://www.chosa-downloads.example/chosa/chosa.cab");
                }
                else {
                    Other.Shell(var__main_browser,"http://www.chosa-downloads.example/chosa/chosa_desktop_setup.exe");
                }
                return "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_mnuupdate_click");
                return "";
            }
        }
        /// <summary>
        /// Checks only the 2 entry among the loupe menu items and applies factor 2.
        /// </summary>
        private string __main_mnulupe2_click(){
            try{
                __main_mnulupe2.Checked = true;
                __main_mnulupe4.Checked = false;
                __main_mnulupe8.Checked = false;
                __main_setloupe("2");
                return "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_mnulupe2_click");
                return "";
            }
        }
        private string __main_imgbuttinfo_click(){
            string retval__main_imgbuttinfo_click;
            try{
                // The timer and the label are each inverted on their own, so they stay in step
                // only if they start in step.
                __main_timerbanner.Enabled = !__main_timerbanner.Enabled;
                __main_labban.Visible = !__main_labban.Visible;
                if (__main_imgpal.Visible){
                    __main_imgpal.Visible = false;
                }
                retval__main_imgbuttinfo_click = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_imgbuttinfo_click");
                retval__main_imgbuttinfo_click =  "";
            }
            return retval__main_imgbuttinfo_click;
        }
        /// <summary>
        /// Builds the cache file path and the query URL from the setup form. The field of view is
        /// converted to degrees when minutes or seconds are selected: 30 arcmin gives 0.5000 and 90
        /// arcsec gives 0.0250 (format n4). Otherwise the control's value is used as it stands.
        /// </summary>
        private string __main_buildurl(){
            string value__main_ck = "";
            string retval__main_buildurl;
            try{
                var__main_position = __main_txtposition.Text;
                var__main_size = __main_numfov.Value.ToString(cul);
                if (__main_radmin.Checked){
                    var__main_size = ((var__main_size==""?0d:double.Parse(var__main_size, cul)) / 60d).ToString("n4", cul);
                }
                if (__main_radsec.Checked){
                    var__main_size = ((var__main_size==""?0d:double.Parse(var__main_size, cul)) / 3600d).ToString("n4", cul);
                }
                var__main_rot = __main_numrotation.Value.ToString(cul);
                if (__main_chkinvert.Checked){
                    var__main_inv = "1";
                    var__main_invert = "&Invert=1";
                }
                else {
                    var__main_inv = "0";
                    var__main_invert = "";
                }
                // The first ten colour tables are sent by their item name; later ones become
                // "colortables/<lower-case name>.bin".
                if (__main_cmblut.SelectedIndex < 10d){
                    var__main_lut = __main_cmblut.Items[__main_cmblut.SelectedIndex].ToString();
                }
                else {
                    var__main_lut = "colortables/" + __main_cmblut.Items[__main_cmblut.SelectedIndex].ToString().ToLower(cul) + ".bin";
                }
                var__main_scaling = __main_cmbscaling.Items[__main_cmbscaling.SelectedIndex].ToString();
                if (__main_chkgrid.Checked){
                    value__main_ck = "&Grid=&Gridlabels=1";
                }
                // The cache name holds position, size, scaling, colour table, rotation, the invert
                // flag and an optional "-grid", so each combination of settings gets its own .jpg
                // under b4pdir\dss.
                var__main_dssfile = string.Concat(new string[10] {b4pdir,"\\dss\\",__main_txtposition.Text,"-" , var__main_size,"-",var__main_scaling,"-",__main_cmblut.Items[__main_cmblut.SelectedIndex].ToString(),
                "-" + var__main_rot + "-" + var__main_inv + (value__main_ck == "" ? "" : "-grid") + ".jpg"});
                // The size is sent twice, as width and height, with a fixed 480-pixel image, and
                // the grid and invert parameters are added only when they are set.
                var__main_dssurl = string.Concat(new string[7] {"http://skyview.gsfc.nasa.gov/cgi-bin/runquery.pl?survey=DSS2IR&coordinates=J2000.0&Resolver=SIMBAD-NED&projection=Tan&Scaling=",var__main_scaling,"&sampler=NN&lut=",var__main_lut,"&size=",var__main_size,
                "," + var__main_size + "&pixels=480&Rotation=" + var__main_rot + "&position=" + var__main_position + value__main_ck + var__main_invert});
                retval__main_buildurl = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_buildurl");
                retval__main_buildurl =  "";
            }
            return retval__main_buildurl;
        }
        /// <summary>
        /// Paints the fixed rectangle (134,164)-(228,176) on the main form with a fixed colour,
        /// then loads "pal\&lt;value&gt;.gif" as the colour preview. It flips the preview when
        /// invert is checked, as __main_imgbuttreset_click does for the palette. var__main_palette
        /// is also the path that reset reloads when cPPC is "true".
        /// </summary>
        private string __main_cmblut_selectionchanged(string var__main_index, string var__main_value){
            string retval__main_cmblut_selectionchanged;
            try{
                __main_frmmain.line(__main_frmmain.graphics,134,164,228,176,Color.FromArgb(-3750970),true,false);
                var__main_palette = "pal\\" + var__main_value + ".gif";
                __main_imgcol.MyBitmap = Other.GetBitmapFromString(var__main_palette);
                if (__main_chkinvert.Checked){
                    __main_imgcol.MyBitmap = Other.GetBitmapFromString(__main_drp.FlipVertical(__main_imgcol.MyBitmap));
                }
                retval__main_cmblut_selectionchanged = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_cmblut_selectionchanged");
                retval__main_cmblut_selectionchanged =  "";
            }
            return retval__main_cmblut_selectionchanged;
        }
        /// <summary>
        /// Sets the magnifier source square from the factor: lupe_0 = xc / (f * fg) and lupe_1 = 2
        /// * lupe_0. With xc = 120 and fg = 1, factor 2 gives 60 and 120, and factor 8 gives 15 and
        /// 30, so a larger factor copies a smaller square.
        /// </summary>
        private string __main_setloupe(string var__main_f){
            string retval__main_setloupe;
            try{
                var__main_lupe_0 = ((var__main_xc==""?0d:double.Parse(var__main_xc, cul)) / ((var__main_f==""?0d:double.Parse(var__main_f, cul)) * 
                (var__main_fg==""?0d:double.Parse(var__main_fg, cul)))).ToString(cul);
                var__main_lupe_1 = ((var__main_lupe_0==""?0d:double.Parse(var__main_lupe_0, cul)) * 2d).ToString(cul);
                // Refreshes the magnifier at the image centre so the new size shows at once; this
                // has no effect while the panel is hidden.
                __main_frmimage_mousemove(var__main_xc,var__main_yc);
                retval__main_setloupe = "";
            }
            catch(Exception ex){
                ShowError(ex,"__main_setloupe");
                retval__main_setloupe =  "";
            }
            return retval__main_setloupe;
        }
    }
}
