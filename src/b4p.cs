/*
 * Holds an astronomy image viewer's state and its startup, shutdown and error handling, with a
 * handful of its button and menu handlers. The constructor builds the helper objects, works out
 * the program directory and platform flag, then calls initialize, _globals and the app-start sub
 * in that order before running the message loop on whichever form was shown. Values live in string
 * fields: numbers are parsed with cul, and an empty string reads as 0. Each click handler catches
 * its own exceptions and passes them to ShowError, which pauses running timers while asking the
 * user whether to go on. The view handler converts the typed coordinates to degrees, builds and
 * downloads an image, and shows it on the image form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FormLib;
using Registry;
using ControlsExDevice;
using HTTP;
using dzImage;
using NotifyIconNS;
using BinaryFile;
//Basic Version 6.50

using Dbasic.EnhancedControls;
namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// ShowError closes this form when the user answers No. CloseProgram closes every other
		/// form but not this one.
		/// </summary>
		public CEnhancedForm mainForm = null;
		/// <summary>
		/// The constructor enters Application.Run only if this is set by the time the app-start sub
		/// returns. CloseProgram resets it to null.
		/// </summary>
		public CEnhancedForm shownForm = null;
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet); //need SolidBrushes
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Maps control names to their objects. AddRuntimeEvent looks entries up by name, ShowError
		/// scans it for enabled timers, and CloseProgram closes, disposes and then empties it.
		/// </summary>
		public Hashtable htControls = new Hashtable();
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		public string sender = "";
		public CEnhancedObject CEnhancedObject = null;//public
		/// <summary>
		/// Every value must implement IStream, because CloseProgram casts each entry to IStream to
		/// close it.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		private Random rnd = new Random();
		public System.Collections.CaseInsensitiveComparer caseNotCompare = System.Collections.CaseInsensitiveComparer.Default;
		public System.Collections.Comparer caseCompare = System.Collections.Comparer.Default;
		public CCompareNumbers numbersCompare = new CCompareNumbers();
		/// <summary>
		/// Once this is set, ShowError returns true at once without a dialog. Errors raised while
		/// the program is closing therefore stay silent.
		/// </summary>
		public bool quitFlag = false;
		private Other Other;
		private string[] localVars;
		
		//Register, Read and Readonly Variables
		private string var__main_rad = "";
		/// <summary>
		/// These fields keep numbers, flags and text alike as strings. Flags are compared as "true"
		/// or "false" in lower case, and a numeric field left at "" computes as 0 wherever it is
		/// parsed.
		/// </summary>
		private string var__main_backlight = "";
		private string var__main_raz = "";
		private string var__main_geo_lon = "";
		private string var__main_scaling = "";
		private string var__main_browser = "";
		private string var__main_scope_fov = "";
		private string var__main_geo_lat = "";
		private string var__main_palette = "";
		private string var__main_zoom = "";
		private string var__main_banner = "";
		private string var__main_database = "";
		private string var__main_num_de = "";
		private string var__main_lrt = "";
		private string var__main_ho = "";
		private string var__main_lin_fov = "";
		private string var__main_pandown = "";
		private string var__main_pantop = "";
		private string var__main_lsa = "";
		private string var__main_jd = "";
		private string var__main_dssurl = "";
		private string var__main_eraz = "";
		private string var__main_rotdeg = "";
		private string var__main_img_data = "";
		private string var__main_scan = "";
		private string var__main_lst = "";
		private string var__main_pi2 = "";
		private string var__main_gl = "";
		private string var__main_sl = "";
		private string var__main_honyaku = "";
		private string var__main_sd = "";
		private string var__main_dist = "";
		private string var__main_deltat = "";
		private string var__main_sv = "";
		private string var__main_lupe_0 = "";
		private string var__main_ep_afov = "";
		private string var__main_lra = "";
		private string var__main_y2 = "";
		private string var__main_t = "";
		private string var__main_geo_alt = "";
		private string var__main_g_lat = "";
		private string var__main_mv = "";
		private string var__main_dez = "";
		private string var__main_focal_ep = "";
		private string var__main_az = "";
		private string var__main_img_idx = "";
		private string var__main_g_lon = "";
		private string var__main_lastcity = "";
		private string var__main_lupe_1 = "";
		private string var__main_position = "";
		private string var__main_geterr = "";
		private string var__main_num_ra = "";
		private string var__main_ep = "";
		private string var__main_rw = "";
		private string var__main_e_lon = "";
		private string var__main_minzoom = "";
		private string var__main_ha = "";
		private string var__main_x2 = "";
		private string var__main_y1 = "";
		private string var__main_size = "";
		private string var__main_yc = "";
		private string var__main_ep_tfov = "";
		private string var__main_focal_ln = "";
		private string var__main_pi = "";
		private string var__main_invert = "";
		private string var__main_center = "";
		private string var__main_lut = "";
		private string var__main_zt = "";
		private string var__main_e_lat = "";
		private string var__main_rot = "";
		private string var__main_el = "";
		private string var__main_fg = "";
		private string var__main_gb = "";
		private string var__main_scope = "";
		private string var__main_regkey = "";
		private string var__main_inv = "";
		private string var__main_au = "";
		private string var__main_dssfile = "";
		private string var__main_x1 = "";
		private string var__main_lta = "";
		private string var__main_xc = "";
		private string var__main_edez = "";
		private string var__main_dss_img = "";
		private string var__main_me = "";
		private string var__main_ltt = "";
		
		//Public variables
		public string dateFormat = "";
		public string timeFormat = "";
		/// <summary>
		/// Set by the constructor to the folder of the running assembly, with any file URI prefix
		/// removed.
		/// </summary>
		public string b4pdir = "";
		// Every number is parsed and formatted with "." as the decimal point, whatever the machine's culture.
		public System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
		/// <summary>
		/// Holds "true" or "false" as text. The about text uses it to choose which of its two
		/// platform captions to show.
		/// </summary>
		private string cPPC = "";
		/// <summary>
		/// The thread that ran the constructor, and with it the message loop.
		/// </summary>
		public Thread tdRunning;
		public Exception lastError;
		/// <summary>
		/// The command-line arguments, stored before initialize runs.
		/// </summary>
		private string[] var__main_args;
		
		//Controls and objects
		private CEnhancedForm __main_frmabout;
		private CEnhancedLabel __main_lababout;
		private CEnhancedForm __main_frmobjects;
		private CEnhancedTextBox __main_txtobjinfo;
		private CEnhancedImageButton __main_buttobjenter;
		private CEnhancedImageButton __main_buttobjinfo;
		private CEnhancedCombo __main_cmbobjgroup;
		private CEnhancedTable __main_tblobj;
		private CEnhancedImageButton __main_imagebutton164;
		private CEnhancedForm __main_frmoffline;
		private CEnhancedImageButton __main_imgbuttofflineview;
		private ArrayList __main_alfiles;
		private CEnhancedListBox __main_lstfiles;
		private CEnhancedImageButton __main_imagebutton162;
		private CEnhancedForm __main_frmsetting;
		private CEnhancedNumUpDown __main_numdst;
		private CEnhancedTextBox __main_txtalt;
		private CEnhancedImageButton __main_imgbuttselectcity;
		private CEnhancedTable __main_tblcity;
		private CEnhancedButton __main_buttgetzt;
		private CEnhancedImageButton __main_imagebutton119;
		private CEnhancedTextBox __main_txtlong;
		private CEnhancedTextBox __main_txtlat;
		private CEnhancedTextBox __main_txtzt;
		private CEnhancedLabel __main_label170;
		private CEnhancedLabel __main_label169;
		private CEnhancedLabel __main_label168;
		private CEnhancedLabel __main_label173;
		private CEnhancedLabel __main_label195;
		private CEnhancedForm __main_frmmain;
		private CEnhancedPanel __main_panradec;
		private CEnhancedLabel __main_label10;
		private CEnhancedLabel __main_label9;
		private CEnhancedLabel __main_label8;
		private CEnhancedNumUpDown __main_numdecsec;
		private CEnhancedNumUpDown __main_numdecmin;
		private CEnhancedNumUpDown __main_numdecdeg;
		private CEnhancedLabel __main_label2;
		private CEnhancedLabel __main_label7;
		private CEnhancedLabel __main_label6;
		private CEnhancedLabel __main_label5;
		private CEnhancedNumUpDown __main_numrasec;
		private CEnhancedNumUpDown __main_numramin;
		private CEnhancedNumUpDown __main_numradeg;
		private CEnhancedLabel __main_label1;
		private CEnhancedImageButton __main_imgbutteqtcancel;
		private CEnhancedImageButton __main_imgbuttrdok;
		private CEnhancedImageButton __main_imagebutton171;
		private CEnhancedPanel __main_panscope;
		private CEnhancedImageButton __main_imgbuttdefault;
		private CEnhancedCheckBox __main_chkgrid;
		private CEnhancedImageButton __main_imgbuttoffline;
		private CEnhancedImageButton __main_imgbuttobject;
		private CEnhancedCombo __main_cmbscaling;
		private CEnhancedCombo __main_cmblut;
		private CEnhancedImageButton __main_imgbuttscopecancel;
		private CEnhancedImageButton __main_imgbuttscopeok;
		private CEnhancedLabel __main_labfov;
		private CEnhancedLabel __main_label21;
		private CEnhancedLabel __main_label20;
		private CEnhancedTextBox __main_txtafov;
		private CEnhancedTextBox __main_txtfocalep;
		private CEnhancedTextBox __main_txtfocalln;
		private CEnhancedImageButton __main_imagebutton157;
		private CEnhancedImageButton __main_imgbuttscope;
		private CEnhancedTimer __main_timerbanner;
		private CEnhancedCheckBox __main_chkinvert;
		private CEnhancedNumUpDown __main_numfov;
		private CEnhancedNumUpDown __main_numrotation;
		private CEnhancedTextBox __main_txtposition;
		private CEnhancedTimer __main_timerreg;
		private CEnhancedImageButton __main_imgbuttmainhead;
		private CEnhancedImageButton __main_imgbuttview;
		private CEnhancedLabel __main_label3;
		private CEnhancedLabel __main_label4;
		private CEnhancedCombo __main_cmblast;
		private CEnhancedRadioBtn __main_radsec;
		private CEnhancedLabel __main_label11;
		private CEnhancedLabel __main_label193;
		private CEnhancedRadioBtn __main_raddeg;
		private CEnhancedRadioBtn __main_radmin;
		private CEnhancedImageButton __main_imgbuttrd;
		private CEnhancedImage __main_imgcol;
		private CEnhancedLabel __main_label197;
		private CEnhancedMenu __main_mnufile;
		private CEnhancedMenu __main_mnuabout;
		private CEnhancedMenu __main_mnuregister;
		private CEnhancedMenu __main_mnuhelp;
		private CEnhancedMenu __main_mnusep1;
		private CEnhancedMenu __main_mnuupdate;
		private CEnhancedMenu __main_mnusetting;
		private CEnhancedMenu __main_mnusep3;
		private CEnhancedMenu __main_mnubacklight;
		private CEnhancedMenu __main_mnuminimize;
		private CEnhancedMenu __main_mnusep2;
		private CEnhancedMenu __main_mnuexit;
		private CEnhancedMenu __main_mnudata;
		private CEnhancedMenu __main_mnudss;
		private CEnhancedMenu __main_mnuoffline;
		private CEnhancedMenu __main_mnuobjects;
		private CEnhancedForm __main_frmimage;
		private CEnhancedPanel __main_paninfo;
		private CEnhancedImage __main_imgorig;
		private CEnhancedImage __main_imgpalorig;
		private CEnhancedImageButton __main_imgbuttflipv;
		private CEnhancedImageButton __main_imgbuttfliph;
		private CEnhancedImageButton __main_imgbuttneg;
		private CEnhancedImageButton __main_imgbuttreset;
		private CEnhancedImageButton __main_imgbuttzoomdn;
		private CEnhancedImageButton __main_imgbuttzoomup;
		private CEnhancedImageButton __main_imgbuttrot;
		private CEnhancedImageButton __main_imgbuttlupe;
		private CEnhancedImageButton __main_imgbuttinfo;
		private CEnhancedImageButton __main_imgbutthead;
		private CEnhancedImageButton __main_imgbuttfov;
		private CEnhancedLabel __main_labpos;
		private CEnhancedImage __main_imgpalinfo;
		private CEnhancedImage __main_imginfopic;
		private CEnhancedImageButton __main_imagebutton177;
		private CEnhancedLabel __main_labinfo;
		private CEnhancedImage __main_imgpal;
		private CEnhancedLabel __main_labban;
		private CEnhancedPanel __main_panmag;
		private CEnhancedImage __main_imgmag;
		private CEnhancedMenu __main_mnuimgdata;
		private CEnhancedMenu __main_mnusourcedata;
		private CEnhancedMenu __main_mnushowpalette;
		private CEnhancedMenu __main_mnulupe;
		private CEnhancedMenu __main_mnulupe2;
		private CEnhancedMenu __main_mnulupe4;
		private CEnhancedMenu __main_mnulupe8;
		private HTTP.WebResponse __main_response;
		private BinaryFile.BinaryFile __main_writer;
		private Registry.Registry __main_reg;
		private BinaryFile.BinaryFile __main_bin;
		private ImageClass __main_drp;
		private FormLib.FormLib __main_flb;
		private ImageClass __main_dr;
		private InputBox __main_input;
		private Hardware __main_hard;
		private BinaryFile.BinaryFile __main_reader;
		private FormLib.ContextMenu __main_offline;
		private HTTP.WebRequest __main_request;
		private NotifyIconNS.NotifyIcon __main_ni;
		
		//Arrays
		private object var__main_words;
		/// <summary>
		/// These arrays are typed as object and cast to string[] where they are used. _globals
		/// replaces them on every run, so any contents are lost.
		/// </summary>
		private object var__main_buffer;
		private object var__main_filedata;
		private object var__main_objfile;
		private object var__main_controls;
		
		//Error flags
		private int err__main_getimagedata;
		private int err__main_drawdssimage;
		private int err__main_downloadfile;
		
		//Sub Main
		static void Main(string[] args)
		{
			// The constructor itself runs the whole program, message loop included, so the object
			// is never kept in a variable.
			new b4p(args);
		}
		//
		//Constructor called automatically on program start	
		//
		public b4p(string[] args)
		{ 
			// Application.Run is inside this try as well. An exception that escapes the message
			// loop ends up in the same load-error box, and the program then ends.
			try
			{
				
				// Created before anything else because later steps use them: Other in the click
				// handlers, and CEnhancedObject in AddRuntimeEvent and CloseProgram.
				CEnhancedObject = new CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = Thread.CurrentThread;
				// CodeBase is a URI-style path, so GetDirectoryName leaves a "file:" prefix in
				// front of the directory. The block below strips it.
				b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);//~
				//file:\root unix and windows
				cPPC = "true";
				//if running exe from ~ in windows CE, take out file:\
				if (b4pdir.StartsWith("file:\\") || b4pdir.StartsWith("file:/"))
				{
					// The path loses its "file:\" prefix, or on Mono its "file:" before the root
					// "/". cPPC becomes "false" only when such a prefix was present and the
					// platform is not Windows CE. Without the prefix it stays "true" on any platform.
					b4pdir = b4pdir.Remove(0, b4pdir[5] == '/' ? 5 : 6);
					//if not running on WindowsCE, set cPPC variable
					if (Environment.OSVersion.Platform != PlatformID.WinCE) cPPC = "false";
				}
				// Both initialize and the app-start sub run after this, so the arguments are
				// available to them.
				var__main_args = args;
				// _globals runs after initialize and overwrites its fields with the defaults. If
				// the app-start sub shows no form, the constructor returns and the program ends
				// without a message loop.
				initialize();
				_globals();
				__main_app_start();   				
				if (shownForm != null) Application.Run(shownForm);
			}
			catch (Exception e)
			{
				MessageBox.Show("Error loading program.\n" + e.Message ,"Basic4ppc",MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Sets the defaults for the global fields and returns "". pi2 is twice pi, rad is 180/pi
		/// (degrees per radian), and au is the astronomical unit in kilometres.
		/// </summary>
		private string _globals()
		{
			var__main_pi = "3.14159265358979";
			var__main_pi2 = "6.28318530717958";
			var__main_rad = "57.2957795130824";
			var__main_au = "149597870.691";
			var__main_sv = "0";
			var__main_fg = "1";
			var__main_backlight = "false";
			var__main_honyaku = "3F4C661D";
			var__main_regkey = "Software\\ZalroVia\\Chosa";
			var__main_rw = "0";
			var__main_x1 = "0";
			var__main_y1 = "15";
			var__main_xc = "120";
			// The drawing rectangle is derived from these values. yc = 120 + y1 = 135, and y2 = yc
			// + 120 = 255, so images go from (0,15) to (240,255), a 240-pixel square below a
			// 15-pixel strip.
			var__main_yc = ("" + (120D + ((var__main_y1!="")?double.Parse(var__main_y1, cul):0D)));
			var__main_x2 = "240";
			var__main_y2 = ("" + (((var__main_yc!="")?double.Parse(var__main_yc, cul):0D) + 120D));
			var__main_pantop = "20";
			var__main_pandown = "135";
			var__main_words = new string[0];
			var__main_buffer = new string[0];
			// filedata gets six slots and objfile nine, all null until they are filled. The
			// captions read filedata[1] with ?? "", so an unfilled name shows as empty.
			var__main_filedata = new string[6];
			var__main_objfile = new string[9];
			var__main_controls = new string[0];
			var__main_zoom = "50";
			var__main_minzoom = "50";
			var__main_rotdeg = "0";
			var__main_scope = "true";
			var__main_geterr = "false";
			var__main_database = "false";
			var__main_center = "false";
			var__main_scan = "false";
			return "";
		}	
		/// <summary>
		/// Add a RunTime Event (as a subroutine code)
		/// </summary>
		/// <param name="name">Control Name</param>
		/// <param name="eventName">Event name</param>
		/// <param name="subName">The code (subroutine name) to execute</param>
		private void AddRuntimeEvent(string name,string eventName,string subName )
		{
			// Controls that implement IEnhancedControl register the event themselves, and anything
			// else goes through CEnhancedObject with its name. A name missing from the table gives
			// null, which fails the is test and is passed on to CEnhancedObject.
			if (htControls[ name] is IEnhancedControl)
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName,subName);
			else
				CEnhancedObject.AddRunTimeEvent(htControls[ name], name, eventName, subName);
		}
		/// <summary>
		/// Compares empty strings (not nulls) to zero.
		/// </summary>
		/// <param name="lSide">Value</param>
		/// <param name="rSide">Value</param>
		public bool CompareEqual(string lSide, string rSide)
		{
			// Unset numbers are stored as "", so "" and "0" count as equal in either order. Any
			// other pair is compared as exact strings: CompareEqual("0", "0.0") is false.
			if (((lSide == "") && (rSide == "0")) || ((lSide == "0") && (rSide == "")))
				return true;
			return lSide == rSide;
		}
		
		/// <summary>
		/// Only the left side may be the empty one: LCompareEqual("", "0") is true, but
		/// LCompareEqual("0", "") is false.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide)
		{
			if (((lSide == "") && (rSide == "0")))
				return true;
			return lSide == rSide;
		}
		
		/// <summary>
		/// The mirror of LCompareEqual: RCompareEqual("0", "") is true, but RCompareEqual("", "0")
		/// is false.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide)
		{
			if (((lSide == "0") && (rSide == "")))
				return true;
			return lSide == rSide;
		}
		
		/// <summary>
		///   Shows the error message from an exception and asks if the user
		///   wants to continue or close the program.
		///   Returns true if the program should be closed.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			// Resets any wait cursor the failing sub left showing before the modal box appears.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			if (quitFlag) return true;
			// Running timers are switched off so their ticks cannot stack further error boxes
			// behind this one. Only those that were enabled are recorded, so Yes restarts exactly
			// them and leaves the others off.
			var timers = new ArrayList();
			foreach (DictionaryEntry entry in htControls)
			{
				var control = entry.Value;
				if (control is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)control).Enabled)
				{
					((System.Windows.Forms.Timer)control).Enabled = false;
					timers.Add(control);
				}
			}
			string message = "An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?";
			if (MessageBox.Show(message, "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Stop,MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				// quitFlag goes up before mainForm closes, so any error raised during the close
				// returns silently. The handlers shown here ignore this method's result.
				quitFlag = true;
				if (mainForm != null) mainForm.Close();
				return true;
			}
			else
			{
				foreach (System.Windows.Forms.Timer t in timers) 
				{
					t.Enabled = true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Closes the program.
		/// </summary>
		public void CloseProgram()
		{
			// Setting quitFlag first silences ShowError for anything that fails during the
			// teardown below.
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null) CEnhancedObject.htShemotAzamim.Clear();
			// Each stream is closed before the table is emptied.
			foreach (DictionaryEntry entry in htStreams)
				((IStream)entry.Value).Close();
			htStreams.Clear();
			foreach (DictionaryEntry entry in htControls)
			{
				var control = entry.Value;
				// mainForm is not closed here, but like every other IDisposable entry it is still
				// disposed a few lines below.
				if (control is CEnhancedForm && (control != mainForm))
				{
					((CEnhancedForm)control).Close();
				}
				else if (control is System.Windows.Forms.Timer)
				{
					((System.Windows.Forms.Timer)control).Enabled = false;
				}
				// Errors from Dispose are swallowed so that one failing control cannot stop the
				// rest from being cleaned up.
				try
				{
					if (control != null && control is IDisposable) 
					((IDisposable)control).Dispose();
				}
				catch{}
			}
			htControls.Clear();
			GC.Collect();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		//Sub Instructions
		private string __main_imgbuttzoomdn_click()
		{
            // Like every click handler here, it returns "" and hands any exception to ShowError
            // under its own name, so a failure asks the user whether to continue rather than
            // ending the program.
            try
            {
                
				// The step is passed as the text "-50", with zoompicture reading the sign as the
				// direction.
				__main_zoompicture("" + (-50D));
				//zoompicture -50
				return "";
            }
            catch(Exception e) 
            {
                ShowError(e, "__main_imgbuttzoomdn_click");
                return "";
            }
		}
		
		private string __main_imgbuttfliph_click()
		{
            try
            {
                
				// The flipped bitmap replaces the stored original, so later redraws and flips
				// start from it. A copy of it is then drawn into the x1,y1 to x2,y2 rectangle,
				// which is (0,15) to (240,255) with the defaults.
				__main_imgorig.MyBitmap = (Bitmap)Other.GetBitmapFromString(__main_dr.FlipHorizontal((Bitmap)__main_imgorig.MyBitmap));
				//button flipped to the H
				__main_frmimage.drawImage(__main_frmimage.graphics, (Bitmap)Other.GetBitmapFromString(new Bitmap(__main_imgorig.MyBitmap)), (int)((var__main_x1!="")?double.Parse(var__main_x1, cul):0D), (int)((var__main_y1!="")?double.Parse(var__main_y1, cul):0D), (int)((var__main_x2!="")?double.Parse(var__main_x2, cul):0D), (int)((var__main_y2!="")?double.Parse(var__main_y2, cul):0D));
				//picture
				var__main_zoom = var__main_minzoom;
				//zoom minzoom
				__main_imgbutthead.Text = (((string[])var__main_filedata)[1] ?? "").ToUpper(cul) + " (" + var__main_zoom  + "%)";
				//Caption file"(" zoom "%)"
				return "";
            }
            catch(Exception e) 
            {
                ShowError(e, "__main_imgbuttfliph_click");
                return "";
            }
		}
		
		/// <summary>
		/// Steps in order: check the position text, add it to the recent list if new, convert the
		/// coordinates, build the URL, download, then draw and show the image. A download error or
		/// an image that will not draw ends the sub quietly.
		/// </summary>
		private string __main_imgbuttview_click()
		{
            try
            {
                string angularSize = "";
				//Res0 define
				string index = "";//Loopvariable
				string answer = "";//Answer
				double last;//-1
				double counter;//-1
				// With no position given, the sub stops before it touches the list or the
				// download.
				if (__main_txtposition.Text == "")//control text is nullstring
				{
					
					MessageBox.Show("No object specified.", " Confirmation",MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					
					//msgbox  "No object specified.", vbokonly + vbexclamation
					return "";
				}
				// Starts at "true" and flips to "false" on any match. For an empty list, last is
				// -1, the loop never runs, and the text is added.
				answer = "true";
				//Answer true
				index = "0";
				//Loopvariable 0
				last = (__main_cmblast.Items.Count-1);
				//loopto __controls(this).VarLastcmb.Items.Count - 1
				counter = ((index!="")?double.Parse(index, cul):0D);
				// The double counter drives the loop, and index is rewritten from it as text on
				// each pass. There is no early exit, so every item is checked.
				while(counter <= last)
				{
					if (__main_cmblast.Items[(int)((index!="")?double.Parse(index, cul):0D)].ToString() == __main_txtposition.Text)//cmblast(Loopvariable)  = txtposition
					{
						
						answer = "false";
						//Answer false
					}
					index = ("" + (++counter));
				}
				
				// The position is added only when absent, so the recent list holds no duplicates.
				// Right ascension is then converted from hours, minutes and seconds to degrees at
				// 15 per hour: 5h 35m 17.3s is 5.5881 h, or 83.822 degrees. For declination the
				// sign sits in the degree field (at 0° in the minutes and seconds), so minutes and
				// seconds are added for 0 or more and subtracted otherwise: -5° 23' 28" gives -5.3911. buildurl
				// needs both values, so it must run after them.
				if (answer.ToLower(cul) == "true")
					__main_cmblast.Items.Add(__main_txtposition.Text);
					
				
				//if Answer = "true" then cmblast(this).VarLastcmb.Items.Add(txtposition)  //cmblast  Add txtposition
				var__main_num_ra = (((((double)__main_numradeg.Value) + (((double)__main_numramin.Value)/60D)) + (((double)__main_numrasec.Value)/3600D)) * 15D).ToString(cul);
				//num_ra  (numradeg + (numramin / 60) + (numrasec / 3600)) * 15
				if (((double)__main_numdecdeg.Value) >= 0)
					var__main_num_de = (((((double)__main_numdecdeg.Value) + (((double)__main_numdecmin.Value)/60D)) + (((double)__main_numdecsec.Value)/3600D))).ToString(cul);
				else
				var__main_num_de = (((((double)__main_numdecdeg.Value) - (((double)__main_numdecmin.Value)/60D)) - (((double)__main_numdecsec.Value)/3600D))).ToString(cul);
				
				//   if numdecdeg > 0 then
				//      num_de  numdecdeg + (numdecmin / 60) + (numdecsec / 3600)
				//   else
				//      num_de  numdecdeg - (numdecmin / 60) - (numdecsec / 3600)
				//   end    if
				__main_buildurl();
				//buildurl
				__main_downloadfile(var__main_dssfile, var__main_dssurl);
				
				//download file """dssfile""", dssurl
				if (var__main_geterr.ToLower(cul) == "true")//geterr is  true
				{
					
					//if Geterr = "true" then  //get error?       'if I do not get an image then go on
					return "";
				}
				// The sub stops here unless drawdssimage reports "true", so the image form never
				// opens on a file that could not be drawn.
				if (!(__main_drawdssimage().ToLower(cul) == "true"))//bild is not true
				{
					
					//if not (drawdssimage = "true") then    'is the file a image?
					return "";
				}
				// The form is shown and refreshed before getimagedata reads the file, and the
				// caption is built from what that call leaves in filedata[1].
				__main_frmimage.show();
				//deactivate me + activate frmimage   show form at full size + focus
				__main_frmimage.Refresh();
				
				//update
				__main_getimagedata(var__main_dssfile);
				
				//getimagedata dssfile
				__main_imgbutthead.Text = (((string[])var__main_filedata)[1] ?? "").ToUpper(cul) + " (" + var__main_minzoom  + "%)";
				//Caption file"(" minzoom "%)"
				if (var__main_database.ToLower(cul) == "true")
					angularSize = " " + Math.Round((var__main_lin_fov!="")?double.Parse(var__main_lin_fov, cul):0D, 4)  + "ly,";
				
				
				//if database = "TRUE" then define Res0 = ' & ((Round(lin_fov,4))) & "ly,"  //angular size
				var__main_database = "false";
				//database = "FALSE"    //default setting
				var__main_banner = " *** " + var__main_img_data.Replace("\r\n", "  ") + "  ";
				//data image
				__main_timerbanner.Enabled = __main_labban.Visible;
				//stop/start banner
				return "";
            }
            catch(Exception e) 
            {
                ShowError(e, "__main_imgbuttview_click");
                return "";
            }
		}
		
		private string __main_imgbuttrd_click()
		{
            try
            {
                
				__main_panradec.Visible = true;
				//panradec visible"true"
				return "";
            }
            catch(Exception e) 
            {
                ShowError(e, "__main_imgbuttrd_click");
                return "";
            }
		}
		
		private string __main_buttgetzt_click()
		{
            try
            {
                
				// The field is filled with whatever gettimezone returns, and that value is not
				// checked.
				__main_txtzt.Text = __main_gettimezone();
				//txtzt gettimezone
				return "";
            }
            catch(Exception e) 
            {
                ShowError(e, "__main_buttgetzt_click");
                return "";
            }
		}
		
		private string __main_mnuabout_click()
		{
            try
            {
                string word = "";//String zum zusammenbauen
				// cPPC is text, so it is compared case-insensitively against "true". Any other
				// value gives the desktop caption.
				if (cPPC.ToLower(cul) == "true")
				{
					
					word += "Chosa for the Pocket PC" + "\r\n";
				}
				else
				{
					
					word += "Chosa for Windows" + "\r\n";
				}
				//if cPPC = "true" then
				//  word & "Chosa for the Pocket PC" & vbcrlf
				//else
				//  word & "Chosa for Windows" & vbcrlf
				//end    if
				word += "Ver 0.91 (provided as-is)" + "\r\n\r\n";
				//word & "Ver 0.91 (provided as-is)" & vbcrlf & vbcrlf
				word += "Sam Carter" + "\r\n";
				word += "www.chosa-app.example/pocket/" + "\r\n";
				word += "info@chosa-app.example" + "\r\n\r\n";
				word += "Basic4PPC Ver 6.50" + "\r\n";
				//word & "Basic4PPC Ver 6.50" & vbcrlf
				word += ".NET Ver " + __main_hard.NetVersion + "\r\n";
				//word & ".NET Ver " & hard.NetVersion & vbcrlf
				word += "Image library: K. Lindqvist" + "\r\n\r\n";
				word += "Images courtesy" + "\r\n";
				//word & "Images courtesy" & vbcrlf
				word += "http://skyview.gsfc.nasa.gov" + "\r\n";
				//word & "http://skyview.gsfc.nasa.gov" & vbcrlf
				word += "The Digitized Sky Survey" + "\r\n";
				//word & "The Digitized Sky Survey" & vbcrlf
				__main_frmabout.drawImage(__main_frmabout.graphics, (Bitmap)Other.GetBitmapFromString("chosa.gif"), (int)((20D) * ((var__main_fg!="")?double.Parse(var__main_fg, cul):0D)), (int)((20D) * ((var__main_fg!="")?double.Parse(var__main_fg, cul):0D)), (int)((52D) * ((var__main_fg!="")?double.Parse(var__main_fg, cul):0D)), (int)((52D) * ((var__main_fg!="")?double.Parse(var__main_fg, cul):0D)));
				//frmabout  draw image to graphics from "chosa.gif" size 20 * fg = 20 * fg , 52 * fg = 52 * fg
				__main_lababout.Text = word;
				//lababout Text word
				__main_frmabout.show();
				// The logo coordinates are multiplied by fg, which _globals sets to "1". At fg 1
				// they are 20 and 52, and at fg 2 they would be 40 and 104.
				return "";
            }
            catch(Exception e) 
            {
                ShowError(e, "__main_mnuabout_click");
                return "";
            }
		}
		
		
	}
}
