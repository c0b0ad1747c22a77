/*
 * Handles program start and exit for the main form, plus a few event handlers and angle
 * calculations. Most values are kept as strings and are parsed with the culture cul each time they
 * are used. __main_app_start builds the helper objects, calls __main_loadini, then lays out the
 * panels and spinners. __main_exitprogram asks for confirmation, then calls __main_saveinifile,
 * which writes chosa.ini and optionally lastview.ini in b4pdir. __main_azimuth and __main_riseset
 * read shared fields and leave their results in other fields rather than returning them.
 */
namespace Dbasic
{
  using dzImage;
  using ControlsExDevice;
  using System;
  using System.Drawing;
  using System.IO;
  using System.Windows.Forms;
  using Dbasic;
  using Dbasic.EnhancedControls;
  
  public partial class b4p
  {
    #region Methods
    
    #region main_saveinifile
    
    /// <summary>
    /// Overwrites chosa.ini in b4pdir as UTF-8 with ten setting lines in a fixed order, then twenty
    /// "0" lines. It then asks whether to save the combo list to lastview.ini. It always returns
    /// "", and any exception goes to ShowError.
    /// </summary>
    private String __main_saveinifile()
    {
      // var__main_i serves first as the loop counter and is then reused to hold the dialog result.
      String var__main_i = "";
      try
      {
        htStreams.Add("_main_c1", new CStreamWriter(Path.Combine(b4pdir, "chosa.ini"), false, System.Text.Encoding.UTF8));
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_geo_lon);
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_geo_lat);
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_zt);
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(__main_numdst.Value.ToString(cul));
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_lastcity);
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_geo_alt);
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(__main_txtfocalln.Text);
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(__main_txtfocalep.Text);
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(__main_txtafov.Text);
        ((StreamWriter)htStreams["_main_c1"]).WriteLine(__main_lstfiles.SelectedIndex.ToString(cul));
        // The counter runs 1, 2, … 20 inclusive, so exactly twenty padding lines follow the ten
        // values.
        var__main_i = "1";
        for(; double.Parse(var__main_i, cul) <= 20d; var__main_i = (double.Parse(var__main_i, cul) + 1d).ToString(cul))
        {
          ((StreamWriter)htStreams["_main_c1"]).WriteLine("0");
        }
        // Closing flushes the file before it is read again. Removing the entry frees the
        // "_main_c1" key for the next save, which adds it again.
        if(htStreams.Contains("_main_c1"))
        {
          ((IStream)htStreams["_main_c1"]).Close();
          htStreams.Remove("_main_c1");
          GC.Collect();
        }
        // The dialog result is kept as its integer value in text form and compared with
        // DialogResult.Yes converted the same way.
        var__main_i = ((int)MessageBox.Show("Save list of last downloaded object images?", (" Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
        if(var__main_i == ((int)DialogResult.Yes).ToString(cul))
        {
          htStreams.Add("_main_p1", new CStreamWriter(Path.Combine(b4pdir, "lastview.ini"), false, System.Text.Encoding.UTF8));
          var__main_i = "0";
          // The loop runs from 0 to Count - 1. With an empty combo the test is 0 <= -1, so the
          // file is created but left empty.
          for(; double.Parse(var__main_i, cul) <= __main_cmblast.Items.Count - 1; var__main_i = (double.Parse(var__main_i, cul) + 1d).ToString(cul))
          {
            ((StreamWriter)htStreams["_main_p1"]).WriteLine("" + __main_cmblast.Items[int.Parse(var__main_i, cul)]);
          }
          if(htStreams.Contains("_main_p1"))
          {
            ((IStream)htStreams["_main_p1"]).Close();
            htStreams.Remove("_main_p1");
            GC.Collect();
          }
        }
        else
        {
          // Any answer other than Yes deletes the list file. File.Delete does not throw when the
          // file is absent.
          File.Delete(Path.Combine(b4pdir, b4pdir + "\\lastview.ini"));
        }
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_saveinifile");
      }
      return "";
    }
    #endregion main_saveinifile
    
    #region main_imgbuttscope_click
    
    /// <summary>
    /// Shows the scope panel and stores "false" as text in var__main_scope.
    /// </summary>
    private String __main_imgbuttscope_click()
    {
      try
      {
        __main_panscope.Visible = true;
        var__main_scope = "false";
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_imgbuttscope_click");
        return "";
      }
    }
    #endregion main_imgbuttscope_click
    
    #region main_lstfiles_selectionchanged
    
    /// <summary>
    /// Loads the file named by the selected list entry from the dss folder under b4pdir and draws
    /// it on frmoffline's graphics.
    /// </summary>
    private String __main_lstfiles_selectionchanged(String var__main_index, String var__main_value)
    {
      try
      {
        // The vertical arguments are scaled by fg, giving -60·fg and 180·fg. For example, fg = 2
        // gives -120 and 360. x1 and x2 are used as stored.
        __main_frmoffline.drawImage(__main_frmoffline.graphics, Other.GetBitmapFromString(b4pdir + "\\dss\\" + __main_lstfiles.Items[int.Parse(var__main_index, cul)]), (int)double.Parse(var__main_x1, cul), (int)(-60.0 * double.Parse(var__main_fg, cul)), (int)double.Parse(var__main_x2, cul), (int)(180.0 * double.Parse(var__main_fg, cul)));
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_lstfiles_selectionchanged");
        return "";
      }
    }
    #endregion main_lstfiles_selectionchanged
    
    #region main_azimuth
    
    /// <summary>
    /// Converts the angles r and d, together with the fields sl and gb, into two angles stored in
    /// var__main_az and var__main_ho. All angles are in radians because Math.Sin and Math.Cos
    /// expect radians.
    /// </summary>
    private String __main_azimuth(String var__main_r, String var__main_d)
    {
      String var__main_a = "";
      String var__main_b = "";
      String var__main_c = "";
      try
      {
        // a, c and b are the components of a unit vector, so a² + c² + b² = 1. This makes sqrt(a²
        // + c²) equal to sqrt(1 - b²).
        var__main_a = (-Math.Cos(double.Parse(var__main_d, cul)) * Math.Sin(double.Parse(var__main_sl, cul) - double.Parse(var__main_r, cul))).ToString(cul);
        var__main_c = (Math.Sin(double.Parse(var__main_d, cul)) * Math.Cos(double.Parse(var__main_gb, cul)) - Math.Cos(double.Parse(var__main_d, cul)) * Math.Cos(double.Parse(var__main_sl, cul) - double.Parse(var__main_r, cul)) * Math.Sin(double.Parse(var__main_gb, cul))).ToString(cul);
        var__main_b = (Math.Sin(double.Parse(var__main_d, cul)) * Math.Sin(double.Parse(var__main_gb, cul)) + Math.Cos(double.Parse(var__main_d, cul)) * Math.Cos(double.Parse(var__main_sl, cul) - double.Parse(var__main_r, cul)) * Math.Cos(double.Parse(var__main_gb, cul))).ToString(cul);
        var__main_az = __main_atnq(var__main_a, var__main_c);
        // Because of that identity, ho equals asin(b) and lies between -π/2 and π/2. If a and c
        // are both 0 (for example d = 0, sl = r, gb = 0 gives b = 1), the division yields Infinity
        // and Atan returns π/2 without an exception.
        var__main_ho = (Math.Atan(double.Parse(var__main_b, cul) / Math.Sqrt(double.Parse(var__main_a, cul) * double.Parse(var__main_a, cul) + double.Parse(var__main_c, cul) * double.Parse(var__main_c, cul)))).ToString(cul);
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_azimuth");
        return "";
      }
    }
    #endregion main_azimuth
    
    #region main_imginfopic_click
    
    /// <summary>
    /// Toggles between centred and stretched display of the info picture.
    /// </summary>
    private String __main_imginfopic_click()
    {
      try
      {
        // bool.ToString gives "True" or "False", which is lowercased. Any starting value other
        // than "true", including "", therefore flips to "true".
        var__main_center = (!(var__main_center.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
        if(var__main_center.ToLower(cul) == "true")
        {
          __main_imginfopic.MyImageMode = "ccenterimage";
        }
        else
        {
          __main_imginfopic.MyImageMode = "cstretchimage";
        }
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_imginfopic_click");
        return "";
      }
    }
    #endregion main_imginfopic_click
    
    #region main_decde2numval
    
    /// <summary>
    /// Splits a decimal-degree string into whole degrees, minutes and seconds and loads them into
    /// three spinners. Every part is truncated with Math.Floor.
    /// </summary>
    private String __main_decde2numval(String var__main_x)
    {
      String var__main_m = "";
      String var__main_y = "";
      String var__main_z = "";
      try
      {
        // The split into degrees, minutes and seconds works on the absolute value, and only the
        // degrees take the sign. -12.5083 gives 12, 30.498 and 29.88, shown as -12, 30, 29.
        // At 0 degrees the minutes and seconds take it: -0.5083 is shown as 0, -30, -29.
        var__main_y = (Math.Floor(Math.Abs(double.Parse(var__main_x, cul)))).ToString(cul);
        var__main_m = ((Math.Abs(double.Parse(var__main_x, cul)) - double.Parse(var__main_y, cul)) * 60.0).ToString(cul);
        var__main_z = ((double.Parse(var__main_m, cul) - Math.Floor(double.Parse(var__main_m, cul))) * 60.0).ToString(cul);
        // For x between -1 and 0, y becomes -0 after negation. -0.0 == 0.0 is true, so the
        // zero-degree branch is still taken.
        if(double.Parse(var__main_x, cul) < 0.0)
        {
          var__main_y = (-double.Parse(var__main_y, cul)).ToString(cul);
          if(double.Parse(var__main_y, cul) == 0.0)
          {
            var__main_m = (-Math.Floor(double.Parse(var__main_m, cul))).ToString(cul);
            var__main_z = (-Math.Floor(double.Parse(var__main_z, cul))).ToString(cul);
          }
        }
        // A Value outside the control's Minimum or Maximum throws and ends in the catch. app_start
        // lowers numdecdeg.Minimum to -89 and those of the minutes and seconds to -59.
        __main_numdecdeg.Value = (int)Math.Floor(double.Parse(var__main_y, cul));
        __main_numdecmin.Value = (int)Math.Floor(double.Parse(var__main_m, cul));
        __main_numdecsec.Value = (int)Math.Floor(double.Parse(var__main_z, cul));
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_decde2numval");
        return "";
      }
    }
    #endregion main_decde2numval
    
    #region main_exitprogram
    
    /// <summary>
    /// Asks for confirmation before closing. On Yes it saves settings and calls __main_registerpath
    /// before the form goes away.
    /// </summary>
    private String __main_exitprogram()
    {
      Object __main_ret;
      String var__main_answer = "";
      try
      {
        var__main_answer = ((int)MessageBox.Show("Sure to close Chosa?", (" Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
        // On No, cancelClose keeps the form open and nothing is saved.
        if(var__main_answer == ((int)DialogResult.No).ToString(cul))
        {
          __main_frmmain.cancelClose = true;
          __main_ret = "";
          return __main_ret.ToString();
        }
        // Saving comes before the device-specific calls, so settings are written even if those
        // later calls throw into the catch.
        Cursor.Current = Cursors.WaitCursor;
        __main_saveinifile();
        __main_registerpath();
        // cPPC is compared as the text "true". On other platforms the backlight and memory calls
        // are skipped.
        if(cPPC == "true")
        {
          __main_hard.BackLightNormal();
          __main_hard.GCCollect();
        }
        Cursor.Current = Cursors.Default;
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_exitprogram");
        return "";
      }
    }
    #endregion main_exitprogram
    
    #region main_cmblast_selectionchanged
    
    /// <summary>
    /// Copies the chosen recent-position entry into the position text box.
    /// </summary>
    private String __main_cmblast_selectionchanged(String var__main_index, String var__main_value)
    {
      try
      {
        __main_txtposition.Text = var__main_value;
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_cmblast_selectionchanged");
        return "";
      }
    }
    #endregion main_cmblast_selectionchanged
    
    #region main_app_start
    
    /// <summary>
    /// Builds the helper objects, applies platform-specific settings, loads chosa.ini values and
    /// arranges the main form. It opens the settings dialog if chosa.ini does not exist yet.
    /// </summary>
    private String __main_app_start()
    {
      Color var__main_transparent;
      try
      {
        // Each helper follows the same pattern: remove the old entry from htControls, create the
        // object, add it, then register its name in htShemotAzamim if it is not there already.
        // This keeps the Add from meeting an existing key when start runs again.
        htControls.Remove("__main_reg");
        __main_reg = new Registry.Registry();
        htControls.Add("__main_reg", __main_reg);
        if(!CEnhancedObject.htShemotAzamim.Contains(__main_reg))
        {
          CEnhancedObject.htShemotAzamim.Add(__main_reg, "__main_reg");
        }
        __main_reg.RootKey(2147483649u);
        htControls.Remove("__main_input");
        __main_input = new ControlsExDevice.InputBox();
        htControls.Add("__main_input", __main_input);
        if(!CEnhancedObject.htShemotAzamim.Contains(__main_input))
        {
          CEnhancedObject.htShemotAzamim.Add(__main_input, "__main_input");
        }
        // __main_reg and __main_input are created before __main_registration is called.
        __main_registration();
        Cursor.Current = Cursors.WaitCursor;
        htControls.Remove("__main_hard");
        __main_hard = new System.Hardware();
        htControls.Add("__main_hard", __main_hard);
        if(!CEnhancedObject.htShemotAzamim.Contains(__main_hard))
        {
          CEnhancedObject.htShemotAzamim.Add(__main_hard, "__main_hard");
        }
        htControls.Remove("__main_dr");
        __main_dr = new dzImage.ImageClass();
        htControls.Add("__main_dr", __main_dr);
        if(!CEnhancedObject.htShemotAzamim.Contains(__main_dr))
        {
          CEnhancedObject.htShemotAzamim.Add(__main_dr, "__main_dr");
        }
        htControls.Remove("__main_drp");
        __main_drp = new dzImage.ImageClass();
        htControls.Add("__main_drp", __main_drp);
        if(!CEnhancedObject.htShemotAzamim.Contains(__main_drp))
        {
          CEnhancedObject.htShemotAzamim.Add(__main_drp, "__main_drp");
        }
        // A device build gets a notify icon routed to MetapelEruim and the Windows browser path.
        // Otherwise txtposition is widened to 195 and the backlight and minimize menu items are
        // disabled.
        if(cPPC == "true")
        {
          __main_hard.GCCollect();
          htControls.Remove("__main_ni");
          __main_ni = new NotifyIconNS.NotifyIcon();
          htControls.Add("__main_ni", __main_ni);
          if(!CEnhancedObject.htShemotAzamim.Contains(__main_ni))
          {
            CEnhancedObject.htShemotAzamim.Add(__main_ni, "__main_ni");
          }
          __main_ni.Click += new EventHandler(CEnhancedObject.MetapelEruim);
          __main_ni.Add();
          var__main_browser = "\\windows\\iexplore.exe";
        }
        else
        {
          __main_txtposition.Width = 195;
          __main_mnubacklight.Enabled = false;
          __main_mnuminimize.Enabled = false;
          var__main_browser = "c:\\program files\\internet explorer\\iexplore.exe";
        }
        __main_loadini();
        // This needs zt from __main_loadini, which is why it runs after that call. For example, zt
        // = 2 gives deltat = 2/24 ≈ 0.0833.
        var__main_deltat = (double.Parse(var__main_zt, cul) / 24.0).ToString(cul);
        dateFormat = "ddd MMM dd, yyyy";
        // "HH:mm:ss" contains no capital M, S or T, so the replacements leave it unchanged.
        timeFormat = ("HH:mm:ss").Replace("M", "m").Replace("S", "s").Replace("T", "t");
        var__main_transparent = Color.FromArgb(-16777216);
        transColor = var__main_transparent;
        foreBrush.Color = var__main_transparent;
        __main_frmimage.ForeLayer = true;
        htControls.Remove("__main_flb");
        __main_flb = new FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main", "frmOffline")), this);
        htControls.Add("__main_flb", __main_flb);
        if(!CEnhancedObject.htShemotAzamim.Contains(__main_flb))
        {
          CEnhancedObject.htShemotAzamim.Add(__main_flb, "__main_flb");
        }
        htControls.Remove("__main_offline");
        __main_offline = new FormLib.ContextMenu();
        htControls.Add("__main_offline", __main_offline);
        if(!CEnhancedObject.htShemotAzamim.Contains(__main_offline))
        {
          CEnhancedObject.htShemotAzamim.Add(__main_offline, "__main_offline");
        }
        // The three menu items share the MetapelEruim handler and are attached to lstFiles on
        // frmOffline through __main_flb.
        __main_offline.Click += new EventHandler(CEnhancedObject.MetapelEruim);
        __main_offline.AddItem("&Delete");
        __main_offline.AddItem("&Open");
        __main_offline.AddItem("&Properties");
        __main_flb.AddContextMenu(CEnhancedObject.GetControlStringOrRef("main", "lstFiles"), __main_offline.Value);
        // The switch happens for screens taller than 452 pixels. A height of 480 gives 428 > 400
        // and switches to VGA; 320 gives 268 and does not.
        if(Screen.PrimaryScreen.Bounds.Height - 52 > 400.0)
        {
          __main_changetovga();
        }
        // CreateDirectory does nothing when the dss folder already exists.
        Directory.CreateDirectory(Path.Combine(b4pdir, b4pdir + "\\dss"));
        __main_cmbscaling.SelectedIndex = 0;
        __main_cmblut.SelectedIndex = 0;
        __main_frmmain.show();
        __main_frmmain.Refresh();
        // The check runs after the form is shown, so the settings dialog opens over a visible main
        // form on first run.
        if(!File.Exists(Path.Combine(b4pdir, "chosa.ini")))
        {
          __main_mnusetting_click();
        }
        // Panel positions scale with fg. For example, fg = 2 places panscope at 80, 90 and
        // panradec at 0, 110.
        __main_panscope.Left = (int)(40.0 * double.Parse(var__main_fg, cul));
        __main_panscope.Top = (int)(45.0 * double.Parse(var__main_fg, cul));
        __main_paninfo.Left = 0;
        __main_paninfo.Top = 0;
        __main_panradec.Left = 0;
        __main_panradec.Top = (int)(55.0 * double.Parse(var__main_fg, cul));
        __main_fillobjgroupcombo();
        __main_cmbobjgroup.SelectedIndex = 0;
        __main_cmblast.Height = 23;
        // NumericUpDown defaults to a Minimum of 0, so negative rotation and declination values
        // need these limits set at start.
        __main_numrotation.Minimum = -359;
        __main_numdecdeg.Minimum = -89;
        __main_numdecmin.Minimum = -59;
        __main_numdecsec.Minimum = -59;
        __main_numfov.Minimum = 1;
        __main_setloupe("2");
        __main_labfov.Text = __main_labfov.Text + " [" + ('\u00b0').ToString(cul) + "]";
        Cursor.Current = Cursors.Default;
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_app_start");
        return "";
      }
    }
    #endregion main_app_start
    
    #region main_riseset
    
    /// <summary>
    /// Computes rise, set and transit hours into var__main_lrt, var__main_lst and var__main_ltt,
    /// and their angles into var__main_lra, var__main_lsa and var__main_lta. It uses the fields gb,
    /// gl, rad, t, zt and sv.
    /// </summary>
    private String __main_riseset(String var__main_rb, String var__main_de, String var__main_rf, String var__main_al)
    {
      String var__main_a = "";
      String var__main_b = "";
      String var__main_c = "";
      String var__main_d = "";
      String var__main_e = "";
      try
      {
        var__main_e = (Math.Sin(double.Parse(var__main_de, cul)) / Math.Cos(double.Parse(var__main_gb, cul))).ToString(cul);
        // When |e| exceeds 0.99, all six results are set to "0" and the method returns early.
        if(Math.Abs(double.Parse(var__main_e, cul)) > 0.99)
        {
          var__main_lrt = "0";
          var__main_lst = "0";
          var__main_ltt = "0";
          var__main_lra = "0";
          var__main_lsa = "0";
          var__main_lta = "0";
          return "";
        }
        else
        {
          // Math.Sqrt of a negative al gives NaN rather than throwing, and that NaN then carries
          // into the hour angle.
          var__main_a = ((double.Parse(var__main_rf, cul) + 0.585556 + 0.03534 * Math.Sqrt(double.Parse(var__main_al, cul))) / double.Parse(var__main_rad, cul)).ToString(cul);
          // lsa is 360 minus lra, so the two are symmetric about 180. lta is therefore __main_ang
          // applied to 180 for every e that passes the test above.
          var__main_lra = (Math.Acos(double.Parse(var__main_e, cul)) * double.Parse(var__main_rad, cul)).ToString(cul);
          var__main_lsa = (360.0 - Math.Acos(double.Parse(var__main_e, cul)) * double.Parse(var__main_rad, cul)).ToString(cul);
          var__main_lta = __main_ang((double.Parse(var__main_lra, cul) + (double.Parse(var__main_lsa, cul) - double.Parse(var__main_lra, cul)) / 2.0).ToString(cul));
          var__main_d = (double.Parse(var__main_rb, cul) * double.Parse(var__main_rad, cul) / 15.0).ToString(cul);
          var__main_b = (-double.Parse(var__main_gl, cul) * double.Parse(var__main_rad, cul) / 15.0).ToString(cul);
          // Math.Acos of a value outside -1 to 1 returns NaN, not an exception. Such a NaN flows
          // into lrt and lst.
          var__main_ha = (-Math.Tan(double.Parse(var__main_gb, cul)) * Math.Tan(double.Parse(var__main_de, cul)) - Math.Sin(double.Parse(var__main_a, cul)) / Math.Cos(double.Parse(var__main_de, cul)) / Math.Cos(double.Parse(var__main_gb, cul))).ToString(cul);
          var__main_ha = (Math.Acos(double.Parse(var__main_ha, cul)) * double.Parse(var__main_rad, cul) / 15.0).ToString(cul);
          var__main_c = __main_hrs((6.697374558 + 2400.051336 * double.Parse(var__main_t, cul) + 2.5862E-005 * double.Parse(var__main_t, cul) * double.Parse(var__main_t, cul)).ToString(cul));
          // The rise time subtracts the hour angle and carries an added 24, while the set time
          // adds the hour angle. Both are then shifted by b, reduced by c, scaled by the same
          // factor, and offset by zt and sv before __main_hrs.
          var__main_lrt = (24.0 + double.Parse(var__main_d, cul) - double.Parse(var__main_ha, cul)).ToString(cul);
          var__main_lrt = (double.Parse(var__main_lrt, cul) + double.Parse(var__main_b, cul)).ToString(cul);
          var__main_lrt = ((double.Parse(var__main_lrt, cul) - double.Parse(var__main_c, cul)) * 0.9972695663).ToString(cul);
          var__main_lrt = __main_hrs((double.Parse(var__main_lrt, cul) + double.Parse(var__main_zt, cul) + double.Parse(var__main_sv, cul)).ToString(cul));
          var__main_lst = (double.Parse(var__main_d, cul) + double.Parse(var__main_ha, cul)).ToString(cul);
          var__main_lst = (double.Parse(var__main_lst, cul) + double.Parse(var__main_b, cul)).ToString(cul);
          var__main_lst = ((double.Parse(var__main_lst, cul) - double.Parse(var__main_c, cul)) * 0.9972695663).ToString(cul);
          var__main_lst = __main_hrs((double.Parse(var__main_lst, cul) + double.Parse(var__main_zt, cul) + double.Parse(var__main_sv, cul)).ToString(cul));
          // When rise is later than set, the set falls after midnight. With lrt = 22 and lst = 4,
          // (4 - 2)/2 gives 1, the midpoint of 22 and 28 wrapped to 1. Otherwise lrt = 6 and lst =
          // 18 give 6 + 6 = 12.
          if(double.Parse(var__main_lrt, cul) > double.Parse(var__main_lst, cul))
          {
            var__main_ltt = __main_hrs(((double.Parse(var__main_lst, cul) - (24.0 - double.Parse(var__main_lrt, cul))) / 2.0).ToString(cul));
          }
          else
          {
            var__main_ltt = __main_hrs((double.Parse(var__main_lrt, cul) + (double.Parse(var__main_lst, cul) - double.Parse(var__main_lrt, cul)) / 2.0).ToString(cul));
          }
        }
        return "";
      }
      catch(Exception exc)
      {
        ShowError(exc, "__main_riseset");
        return "";
      }
    }
    #endregion main_riseset
    #endregion Methods
  }  
}
