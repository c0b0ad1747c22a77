/*
 * Builds the whole user interface of the b4p class in one pass, along with two lookup tables that
 * the rest of the class reads by name. First it fills htSubs with one delegate per routine, keyed
 * by a lowercase string. Then it creates six forms (about, objects, offline, setting, main and
 * image) and their panels, labels, text boxes, buttons, tables, combos, timers and menus. Each
 * object is registered in htControls under the same string stored in its name field. A child is
 * always built after its container and is attached either to that container's Controls collection
 * or, for menus, to a parent named by string. Positions are fixed pixel values, and most rows are
 * laid out to fill a 240-pixel width.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic {
	public partial class b4p {
		/// <summary>
		/// Must run before anything looks up a routine in htSubs or an object in htControls,
		/// because this is where both tables get their entries. Both tables only receive Add calls
		/// here, so a second run would try to add every key again. The fields assigned below (for
		/// example __main_frmmain) are declared in another part of this partial class. This method
		/// only assigns them, so every field must exist there under exactly the name used here.
		/// </summary>
		private void initialize() {
			// The dispatch table maps a lowercase key to a delegate bound to this instance. Keys
			// carry the __main_ prefix, the same prefix used by the control name strings set
			// further down. Event routines are keyed as a control's name plus an underscore and an
			// event name, so __main_buttobjenter pairs with __main_buttobjenter_click. When
			// renaming a control's name string, keep the matching handler keys in step.
			htSubs.Add("__main_imgbutteqtcancel_click", new del0(__main_imgbutteqtcancel_click));
			htSubs.Add("__main_imgbuttscopeok_click", new del0(__main_imgbuttscopeok_click));
			htSubs.Add("__main_mnuobjects_click", new del0(__main_mnuobjects_click));
			// Routines that belong to no control event, such as this one, sit in the same table as
			// the event handlers. So htSubs works as a general by-name call map and not only as an
			// event map. This entry uses del1 where the click handlers around it use del0. The
			// table therefore holds values of several delegate types side by side.
			htSubs.Add("__main_hours2hhmmss", new del1(__main_hours2hhmmss));
			htSubs.Add("__main_mnudss_click", new del0(__main_mnudss_click));
			htSubs.Add("__main_imgbuttdefault_click", new del0(__main_imgbuttdefault_click));
			htSubs.Add("__main_buttobjenter_click", new del0(__main_buttobjenter_click));
			htSubs.Add("__main_loadini", new del0(__main_loadini));
			htSubs.Add("__main_mnulupe4_click", new del0(__main_mnulupe4_click));
			// Selection-changed handlers are registered with del2, not del0. This holds for the
			// object-group combo here and for __main_cmblast_selectionchanged,
			// __main_lstfiles_selectionchanged and __main_cmblut_selectionchanged. Code that takes
			// an entry out of htSubs gets it back as an object and has to treat it as the exact
			// delegate type stored under that key before invoking it.
			htSubs.Add("__main_cmbobjgroup_selectionchanged", new del2(__main_cmbobjgroup_selectionchanged));
			htSubs.Add("__main_changetovga", new del0(__main_changetovga));
			htSubs.Add("__main_imgbuttrot_click", new del0(__main_imgbuttrot_click));
			htSubs.Add("__main_mnuexit_click", new del0(__main_mnuexit_click));
			htSubs.Add("__main_frmsetting_close", new del0(__main_frmsetting_close));
			htSubs.Add("__main_txtposition_gotfocus", new del0(__main_txtposition_gotfocus));
			htSubs.Add("__main_numfov_valuechanged", new del0(__main_numfov_valuechanged));
			htSubs.Add("__main_offline_click", new del0(__main_offline_click));
			htSubs.Add("__main_mnuregister_click", new del0(__main_mnuregister_click));
			htSubs.Add("__main_fillobjgroupcombo", new del0(__main_fillobjgroupcombo));
			htSubs.Add("__main_registerpath", new del0(__main_registerpath));
			htSubs.Add("__main_listimages", new del0(__main_listimages));
			htSubs.Add("__main_mnuminimize_click", new del0(__main_mnuminimize_click));
			htSubs.Add("__main_imgbuttneg_click", new del0(__main_imgbuttneg_click));
			htSubs.Add("__main_timerbanner_tick", new del0(__main_timerbanner_tick));
			// The download routine is stored as del2, beside the many del0 click handlers. When
			// adding or moving an entry, the constructor used in the new expression has to match
			// the signature of the method named inside it, or the line will not compile.
			htSubs.Add("__main_downloadfile", new del2(__main_downloadfile));
			htSubs.Add("__main_imgbutthead_click", new del0(__main_imgbutthead_click));
			htSubs.Add("__main_app_start", new del0(__main_app_start));
			htSubs.Add("__main_cmblast_selectionchanged", new del2(__main_cmblast_selectionchanged));
			htSubs.Add("__main_exitprogram", new del0(__main_exitprogram));
			htSubs.Add("__main_decde2numval", new del1(__main_decde2numval));
			htSubs.Add("__main_imginfopic_click", new del0(__main_imginfopic_click));
			// The coordinate routines azimuth, atnq, equator2ecliptic and parallacticangle use
			// del2, while galactic and extractdata use del3. So routines of a similar kind still
			// differ in delegate type. A caller has to match the type stored under each key, not
			// guess it from what the routine is for.
			htSubs.Add("__main_azimuth", new del2(__main_azimuth));
			htSubs.Add("__main_lstfiles_selectionchanged", new del2(__main_lstfiles_selectionchanged));
			htSubs.Add("__main_imgbuttscope_click", new del0(__main_imgbuttscope_click));
			htSubs.Add("__main_saveinifile", new del0(__main_saveinifile));
			htSubs.Add("__main_imgbuttzoomup_click", new del0(__main_imgbuttzoomup_click));
			htSubs.Add("__main_galactic", new del3(__main_galactic));
			htSubs.Add("__main_buttobjinfo_click", new del0(__main_buttobjinfo_click));
			htSubs.Add("__main_equator2ecliptic", new del2(__main_equator2ecliptic));
			htSubs.Add("__main_imgbuttselectcity_click", new del0(__main_imgbuttselectcity_click));
			htSubs.Add("__main_mnubacklight_click", new del0(__main_mnubacklight_click));
			htSubs.Add("__main_atnq", new del2(__main_atnq));
			htSubs.Add("__main_mnushowpalette_click", new del0(__main_mnushowpalette_click));
			htSubs.Add("__main_txtposition_lostfocus", new del0(__main_txtposition_lostfocus));
			htSubs.Add("__main_parallacticangle", new del2(__main_parallacticangle));
			htSubs.Add("__main_imgbuttlupe_click", new del0(__main_imgbuttlupe_click));
			// The loupe routine takes a del1 delegate. The three loupe menu items created at the
			// end of this method each have their own click key here (__main_mnulupe2_click,
			// __main_mnulupe4_click and __main_mnulupe8_click).
			htSubs.Add("__main_setloupe", new del1(__main_setloupe));
			htSubs.Add("__main_cmblut_selectionchanged", new del2(__main_cmblut_selectionchanged));
			htSubs.Add("__main_buildurl", new del0(__main_buildurl));
			htSubs.Add("__main_imgbuttinfo_click", new del0(__main_imgbuttinfo_click));
			htSubs.Add("__main_mnulupe2_click", new del0(__main_mnulupe2_click));
			htSubs.Add("__main_mnuupdate_click", new del0(__main_mnuupdate_click));
			htSubs.Add("__main_imgbuttofflineview_click", new del0(__main_imgbuttofflineview_click));
			htSubs.Add("__main_imgbuttfov_click", new del0(__main_imgbuttfov_click));
			htSubs.Add("__main_imgbuttobject_click", new del0(__main_imgbuttobject_click));
			// The mouse-move handler for the image form is keyed with the form's own name,
			// __main_frmimage. This shows that forms, not only controls, take part in the
			// name-plus-event key pattern.
			htSubs.Add("__main_frmimage_mousemove", new del2(__main_frmimage_mousemove));
			htSubs.Add("__main_imgbuttscopecancel_click", new del0(__main_imgbuttscopecancel_click));
			htSubs.Add("__main_mnusetting_click", new del0(__main_mnusetting_click));
			htSubs.Add("__main_imgbuttoffline_click", new del0(__main_imgbuttoffline_click));
			htSubs.Add("__main_gettimezone", new del0(__main_gettimezone));
			htSubs.Add("__main_decra2numval", new del1(__main_decra2numval));
			htSubs.Add("__main_mnusourcedata_click", new del0(__main_mnusourcedata_click));
			htSubs.Add("__main_imgmag_click", new del0(__main_imgmag_click));
			htSubs.Add("__main_imgbuttreset_click", new del0(__main_imgbuttreset_click));
			htSubs.Add("__main_hrs", new del1(__main_hrs));
			htSubs.Add("__main_ang", new del1(__main_ang));
			htSubs.Add("__main_mnulupe8_click", new del0(__main_mnulupe8_click));
			htSubs.Add("__main_drawdssimage", new del0(__main_drawdssimage));
			htSubs.Add("__main_extractdata", new del3(__main_extractdata));
			htSubs.Add("__main_frmobjects_close", new del0(__main_frmobjects_close));
			htSubs.Add("__main_imgbuttrdok_click", new del0(__main_imgbuttrdok_click));
			htSubs.Add("__main_frmimage_close", new del0(__main_frmimage_close));
			htSubs.Add("__main_chkinvert_click", new del0(__main_chkinvert_click));
			htSubs.Add("__main_mnuhelp_click", new del0(__main_mnuhelp_click));
			htSubs.Add("__main_imgbuttflipv_click", new del0(__main_imgbuttflipv_click));
			htSubs.Add("__main_ni_click", new del0(__main_ni_click));
			htSubs.Add("__main_hours2hhmm", new del1(__main_hours2hhmm));
			htSubs.Add("__main_timerreg_tick", new del0(__main_timerreg_tick));
			htSubs.Add("__main_getimagedata", new del1(__main_getimagedata));
			htSubs.Add("__main_frmmain_close", new del0(__main_frmmain_close));
			// Helper routines such as pai, hrs, ang, degreera and degreede all use del1. They are
			// mixed in with click handlers in no particular order, so the order of registration
			// means nothing beyond the table being complete before the controls are built.
			htSubs.Add("__main_pai", new del1(__main_pai));
			htSubs.Add("__main_zoompicture", new del1(__main_zoompicture));
			htSubs.Add("__main_degreera", new del1(__main_degreera));
			htSubs.Add("__main_registration", new del0(__main_registration));
			htSubs.Add("__main_mnuoffline_click", new del0(__main_mnuoffline_click));
			htSubs.Add("__main_juliandate", new del1(__main_juliandate));
			htSubs.Add("__main_degreede", new del1(__main_degreede));
			htSubs.Add("__main_mnuabout_click", new del0(__main_mnuabout_click));
			htSubs.Add("__main_buttgetzt_click", new del0(__main_buttgetzt_click));
			htSubs.Add("__main_imgbuttrd_click", new del0(__main_imgbuttrd_click));
			htSubs.Add("__main_imgbuttview_click", new del0(__main_imgbuttview_click));
			htSubs.Add("__main_imgbuttfliph_click", new del0(__main_imgbuttfliph_click));
			// This is the last registration. Every key is already in htSubs before the first
			// control below is built and before any AddEvents call runs.
			htSubs.Add("__main_imgbuttzoomdn_click", new del0(__main_imgbuttzoomdn_click));

			// Each form block follows one pattern. It constructs the form with this as owner, sets
			// name to the field's own identifier and sets the caption and background. It then
			// paints the form's graphics surface with a filled rectangle from 0,0 to the current
			// Width and Height, calls AddEvents and registers the form. No size is set here, so
			// the fill covers whatever size the form has when the block runs.
			__main_frmabout = new CEnhancedForm(this);
			__main_frmabout.name = "__main_frmabout";
			__main_frmabout.Text = "Chosa";
			// Colours are given as packed 32-bit ARGB integers through Color.FromArgb. The same
			// integer is repeated on the label placed inside this form, so the label background
			// matches the form. Changing one without the other leaves a differently coloured
			// rectangle.
			__main_frmabout.BackColor = Color.FromArgb(-12566464);
			__main_frmabout.graphics.FillRectangle(new SolidBrush(__main_frmabout.BackColor), 0, 0, __main_frmabout.Width, __main_frmabout.Height);
			__main_frmabout.AddEvents();
			htControls.Add("__main_frmabout", __main_frmabout);

			// The label starts with empty text. With Left 60, Width 170, Top 20 and Height 255 it
			// spans x 60 to 230 and y 20 to 275 on the about form. It is the only child of that
			// form.
			__main_lababout = new CEnhancedLabel(this);
			__main_lababout.name = "__main_lababout";
			__main_lababout.Left = 60;
			__main_lababout.Top = 20;
			__main_lababout.Width = 170;
			__main_lababout.Height = 255;
			__main_lababout.Text = "";
			__main_lababout.BackColor = Color.FromArgb(-12566464);
			__main_lababout.ForeColor = Color.FromArgb(-1);
			__main_lababout.Enabled = true;
			__main_lababout.Visible = true;
			// System.Drawing fonts cannot be changed in place, so a new Font is built from the
			// current family name and style with only the size changed, here to 9 points. The same
			// three-argument pattern repeats for every control below that sets a font. Sizes range
			// from 6 for the small icon captions to 10 for the main caption strip.
			__main_lababout.Font = new Font(__main_lababout.Font.Name, 9, __main_lababout.Font.Style);
			// Labels are added to their container and registered, but no label in this method gets
			// an AddEvents call, unlike the text boxes, buttons, combos, tables and images.
			__main_frmabout.Controls.Add(__main_lababout);
			htControls.Add("__main_lababout", __main_lababout);

			// The objects form holds a table, a group combo, two buttons, a hidden multiline text
			// box and a caption strip. All of them are placed inside a 240 by 270 area.
			__main_frmobjects = new CEnhancedForm(this);
			__main_frmobjects.name = "__main_frmobjects";
			__main_frmobjects.Text = "Chosa";
			__main_frmobjects.BackColor = Color.FromArgb(-16777216);
			__main_frmobjects.graphics.FillRectangle(new SolidBrush(__main_frmobjects.BackColor), 0, 0, __main_frmobjects.Width, __main_frmobjects.Height);
			__main_frmobjects.AddEvents();
			htControls.Add("__main_frmobjects", __main_frmobjects);

			// The text box covers the full 240 by 270 area from 0,0. That is the same area used by
			// the table, the combo and the buttons that follow on this form. It starts hidden, so
			// the table and the bottom row are what show first.
			__main_txtobjinfo = new CEnhancedTextBox(this);
			__main_txtobjinfo.name = "__main_txtobjinfo";
			__main_txtobjinfo.Left = 0;
			__main_txtobjinfo.Top = 0;
			__main_txtobjinfo.Width = 240;
			__main_txtobjinfo.Height = 270;
			__main_txtobjinfo.Text = "";
			__main_txtobjinfo.BackColor = Color.FromArgb(-16777216);
			__main_txtobjinfo.ForeColor = Color.FromArgb(-1);
			__main_txtobjinfo.Enabled = true;
			__main_txtobjinfo.Visible = false;
			// multiline is set before AddEvents on this same line. The single-line text boxes on
			// the settings and main forms set multiline to false in the same position.
			__main_txtobjinfo.Font = new Font(__main_txtobjinfo.Font.Name, 9, __main_txtobjinfo.Font.Style);__main_txtobjinfo.multiline = true;__main_txtobjinfo.AddEvents();
			__main_frmobjects.Controls.Add(__main_txtobjinfo);
			htControls.Add("__main_txtobjinfo", __main_txtobjinfo);

			// Image buttons get text, colours, the stretch image mode, a transparency flag and a
			// bitmap loaded from an embedded resource by its dotted name. On this form the bottom
			// row shares Top 248 and fills the width: the combo runs from 0 to 135, the info
			// button from 135 to 159 and this button from 160 to 240.
			__main_buttobjenter = new CEnhancedImageButton(this);
			__main_buttobjenter.name = "__main_buttobjenter";
			__main_buttobjenter.Left = 160;
			__main_buttobjenter.Top = 248;
			__main_buttobjenter.Width = 80;
			__main_buttobjenter.Height = 20;
			__main_buttobjenter.Text = "Enter";
			__main_buttobjenter.BackColor = Color.FromArgb(-1);
			__main_buttobjenter.ForeColor = Color.FromArgb(-1);
			__main_buttobjenter.imageMode ="cStretchImage";
			__main_buttobjenter.Transparent =false;
			__main_buttobjenter.Enabled = true;
			__main_buttobjenter.Visible = true;
			// GetBitmapFromResource is called again for every button, even when the resource name
			// repeats. Of the 32 image buttons built here, 24 ask for b4p.black.gif. The other 8
			// ask for an icon resource of their own.
			__main_buttobjenter.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_buttobjenter.Font = new Font(__main_buttobjenter.Font.Name, 9, __main_buttobjenter.Font.Style);__main_buttobjenter.AddEvents();
			__main_frmobjects.Controls.Add(__main_buttobjenter);
			htControls.Add("__main_buttobjenter", __main_buttobjenter);

			__main_buttobjinfo = new CEnhancedImageButton(this);
			__main_buttobjinfo.name = "__main_buttobjinfo";
			__main_buttobjinfo.Left = 135;
			__main_buttobjinfo.Top = 248;
			__main_buttobjinfo.Width = 24;
			__main_buttobjinfo.Height = 20;
			__main_buttobjinfo.Text = "i";
			__main_buttobjinfo.BackColor = Color.FromArgb(-1);
			__main_buttobjinfo.ForeColor = Color.FromArgb(-1);
			__main_buttobjinfo.imageMode ="cStretchImage";
			__main_buttobjinfo.Transparent =false;
			__main_buttobjinfo.Enabled = true;
			__main_buttobjinfo.Visible = true;
			__main_buttobjinfo.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_buttobjinfo.Font = new Font(__main_buttobjinfo.Font.Name, 9, __main_buttobjinfo.Font.Style);__main_buttobjinfo.AddEvents();
			__main_frmobjects.Controls.Add(__main_buttobjinfo);
			htControls.Add("__main_buttobjinfo", __main_buttobjinfo);

			// Combos use a different order from the other controls. Controls.Add sits at the end
			// of the font line, registration follows, and AddEvents comes last, after the combo is
			// already in the form and in htControls. The same order is used for the list box on
			// the offline form. This combo is created with no items.
			__main_cmbobjgroup = new CEnhancedCombo(this);
			__main_cmbobjgroup.name = "__main_cmbobjgroup";
			__main_cmbobjgroup.Left = 0;
			__main_cmbobjgroup.Top = 248;
			__main_cmbobjgroup.Width = 135;
			__main_cmbobjgroup.Height = 22;
			__main_cmbobjgroup.Text = "";
			__main_cmbobjgroup.BackColor = Color.FromArgb(-12566464);
			__main_cmbobjgroup.ForeColor = Color.FromArgb(-1);
			__main_cmbobjgroup.Enabled = true;
			__main_cmbobjgroup.Visible = true;
			__main_cmbobjgroup.Font = new Font(__main_cmbobjgroup.Font.Name, 9, __main_cmbobjgroup.Font.Style);			__main_frmobjects.Controls.Add(__main_cmbobjgroup);
			htControls.Add("__main_cmbobjgroup", __main_cmbobjgroup);
			__main_cmbobjgroup.AddEvents();

			// Tables take their name twice, as a constructor argument and again in the name field.
			// They set propColor where other controls set BackColor. This table fills x 0 to 240
			// and y 20 to 250, below the 20-pixel caption strip.
			__main_tblobj = new CEnhancedTable(this, "__main_tblobj");
			__main_tblobj.name = "__main_tblobj";
			__main_tblobj.Left = 0;
			__main_tblobj.Top = 20;
			__main_tblobj.Width = 240;
			__main_tblobj.Height = 230;
			__main_tblobj.Text = "";
			__main_tblobj.propColor = Color.FromArgb(-16777216);
			__main_tblobj.ForeColor = Color.FromArgb(-1);
			__main_tblobj.Enabled = true;
			__main_tblobj.Visible = true;
			__main_tblobj.Font = new Font(__main_tblobj.Font.Name, 9, __main_tblobj.Font.Style);			__main_tblobj.AddEvents();
			__main_frmobjects.Controls.Add(__main_tblobj);
			htControls.Add("__main_tblobj", __main_tblobj);

			// This disabled image button serves as the caption strip of the objects form, and it
			// has no click key in htSubs. With Left -5 and Width 245 it spans x -5 to 240, so its
			// right edge lines up with the 240-wide controls beneath it.
			__main_imagebutton164 = new CEnhancedImageButton(this);
			__main_imagebutton164.name = "__main_imagebutton164";
			__main_imagebutton164.Left = -5;
			__main_imagebutton164.Top = 0;
			__main_imagebutton164.Width = 245;
			__main_imagebutton164.Height = 20;
			__main_imagebutton164.Text = "Object List";
			__main_imagebutton164.BackColor = Color.FromArgb(-1);
			__main_imagebutton164.ForeColor = Color.FromArgb(-1);
			__main_imagebutton164.imageMode ="cStretchImage";
			__main_imagebutton164.Transparent =false;
			__main_imagebutton164.Enabled = false;
			__main_imagebutton164.Visible =  true;
			__main_imagebutton164.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imagebutton164.Font = new Font(__main_imagebutton164.Font.Name, 9, __main_imagebutton164.Font.Style);__main_imagebutton164.AddEvents();
			__main_frmobjects.Controls.Add(__main_imagebutton164);
			htControls.Add("__main_imagebutton164", __main_imagebutton164);

			// The offline form holds a file list between a disabled caption strip at the top and a
			// full-width Open button at Top 248. It also registers the ArrayList that goes with
			// the list.
			__main_frmoffline = new CEnhancedForm(this);
			__main_frmoffline.name = "__main_frmoffline";
			__main_frmoffline.Text = "Chosa";
			__main_frmoffline.BackColor = Color.FromArgb(-14671840);
			__main_frmoffline.graphics.FillRectangle(new SolidBrush(__main_frmoffline.BackColor), 0, 0, __main_frmoffline.Width, __main_frmoffline.Height);
			__main_frmoffline.AddEvents();
			htControls.Add("__main_frmoffline", __main_frmoffline);

			// The button is 240 wide at Left 0, so it takes up the whole bottom row alone. Its
			// click key is __main_imgbuttofflineview_click.
			__main_imgbuttofflineview = new CEnhancedImageButton(this);
			__main_imgbuttofflineview.name = "__main_imgbuttofflineview";
			__main_imgbuttofflineview.Left = 0;
			__main_imgbuttofflineview.Top = 248;
			__main_imgbuttofflineview.Width = 240;
			__main_imgbuttofflineview.Height = 20;
			__main_imgbuttofflineview.Text = "Open";
			__main_imgbuttofflineview.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttofflineview.ForeColor = Color.FromArgb(-1);
			__main_imgbuttofflineview.imageMode ="cStretchImage";
			__main_imgbuttofflineview.Transparent =false;
			__main_imgbuttofflineview.Enabled = true;
			__main_imgbuttofflineview.Visible = true;
			__main_imgbuttofflineview.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttofflineview.Font = new Font(__main_imgbuttofflineview.Font.Name, 9, __main_imgbuttofflineview.Font.Style);__main_imgbuttofflineview.AddEvents();
			__main_frmoffline.Controls.Add(__main_imgbuttofflineview);
			htControls.Add("__main_imgbuttofflineview", __main_imgbuttofflineview);

			// This entry is not a control. A plain ArrayList is registered in htControls too, so
			// the values in that table are not all controls. Code that walks the table cannot
			// assume every value is a control. The list starts empty.
			__main_alfiles = new ArrayList();
			htControls.Add("__main_alfiles", __main_alfiles);

			// The list spans y 100 to 255 inside the offline form. Like the combos, it gets
			// AddEvents only after it has been added to the form and registered, and its selection
			// key is __main_lstfiles_selectionchanged.
			__main_lstfiles = new CEnhancedListBox(this);
			__main_lstfiles.name = "__main_lstfiles";
			__main_lstfiles.Left = 0;
			__main_lstfiles.Top = 100;
			__main_lstfiles.Width = 240;
			__main_lstfiles.Height = 155;
			__main_lstfiles.Text ="";
			__main_lstfiles.BackColor = Color.FromArgb(-14671840);
			__main_lstfiles.ForeColor = Color.FromArgb(-1);
			__main_lstfiles.Enabled = true;
			__main_lstfiles.Visible = true;
			__main_lstfiles.Font = new Font(__main_lstfiles.Font.Name, 9, __main_lstfiles.Font.Style);
			__main_frmoffline.Controls.Add(__main_lstfiles);
			htControls.Add("__main_lstfiles", __main_lstfiles);
			__main_lstfiles.AddEvents();

			// This is the caption strip of the offline form. It is disabled and has no click key,
			// matching the strips on the other forms.
			__main_imagebutton162 = new CEnhancedImageButton(this);
			__main_imagebutton162.name = "__main_imagebutton162";
			__main_imagebutton162.Left = 0;
			__main_imagebutton162.Top = 0;
			__main_imagebutton162.Width = 240;
			__main_imagebutton162.Height = 20;
			__main_imagebutton162.Text = "Archive";
			__main_imagebutton162.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton162.ForeColor = Color.FromArgb(-1);
			__main_imagebutton162.imageMode ="cStretchImage";
			__main_imagebutton162.Transparent =false;
			__main_imagebutton162.Enabled = false;
			__main_imagebutton162.Visible =  true;
			__main_imagebutton162.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imagebutton162.Font = new Font(__main_imagebutton162.Font.Name, 9, __main_imagebutton162.Font.Style);__main_imagebutton162.AddEvents();
			__main_frmoffline.Controls.Add(__main_imagebutton162);
			htControls.Add("__main_imagebutton162", __main_imagebutton162);

			// The settings form puts labels at Top 30 and 75 over their inputs at Top 45 and 90.
			// The first input row holds longitude (10 to 115) and latitude (125 to 230). The
			// second row holds the time-zone text (10 to 60), the question-mark button (65 to 85),
			// the DST spinner (95 to 145) and altitude (150 to 230). The city table and the Select
			// City button sit below these rows.
			__main_frmsetting = new CEnhancedForm(this);
			__main_frmsetting.name = "__main_frmsetting";
			__main_frmsetting.Text = "Chosa";
			__main_frmsetting.BackColor = Color.FromArgb(-11906486);
			__main_frmsetting.graphics.FillRectangle(new SolidBrush(__main_frmsetting.BackColor), 0, 0, __main_frmsetting.Width, __main_frmsetting.Height);
			__main_frmsetting.AddEvents();
			htControls.Add("__main_frmsetting", __main_frmsetting);

			// With Maximum 1 and Value 0 the spinner takes only 0 or 1 at the top end, next to the
			// DST label. No Minimum is set, so the lower bound is the control's own default. No
			// Height is set either, unlike the text boxes in the same row.
			__main_numdst = new CEnhancedNumUpDown(this);
			__main_numdst.name = "__main_numdst";
			__main_numdst.Left = 95;
			__main_numdst.Top = 90;
			__main_numdst.Width = 50;
			__main_numdst.Maximum = 1;
			__main_numdst.Value = 0;
			__main_numdst.BackColor = Color.FromArgb(-1);
			__main_numdst.Enabled = true;
			__main_numdst.Visible = true;			__main_numdst.AddEvents();
			__main_frmsetting.Controls.Add(__main_numdst);
			htControls.Add("__main_numdst", __main_numdst);

			// The default altitude is stored as the text 50, not as a number. The label above
			// gives the unit as meters. Any code that reads this box has to turn the text into a
			// number itself.
			__main_txtalt = new CEnhancedTextBox(this);
			__main_txtalt.name = "__main_txtalt";
			__main_txtalt.Left = 150;
			__main_txtalt.Top = 90;
			__main_txtalt.Width = 80;
			__main_txtalt.Height = 22;
			__main_txtalt.Text = "50";
			__main_txtalt.BackColor = Color.FromArgb(-1);
			__main_txtalt.ForeColor = Color.FromArgb(-16777216);
			__main_txtalt.Enabled = true;
			__main_txtalt.Visible = true;
			__main_txtalt.Font = new Font(__main_txtalt.Font.Name, 9, __main_txtalt.Font.Style);__main_txtalt.multiline = false;__main_txtalt.AddEvents();
			__main_frmsetting.Controls.Add(__main_txtalt);
			htControls.Add("__main_txtalt", __main_txtalt);

			// The button spans the full 240 width at the bottom, Top 248 to 268. It uses an
			// 8-point font and a foreground colour that differs from the white used on most image
			// buttons. Its click key is __main_imgbuttselectcity_click.
			__main_imgbuttselectcity = new CEnhancedImageButton(this);
			__main_imgbuttselectcity.name = "__main_imgbuttselectcity";
			__main_imgbuttselectcity.Left = 0;
			__main_imgbuttselectcity.Top = 248;
			__main_imgbuttselectcity.Width = 240;
			__main_imgbuttselectcity.Height = 20;
			__main_imgbuttselectcity.Text = "Select City";
			__main_imgbuttselectcity.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttselectcity.ForeColor = Color.FromArgb(-32768);
			__main_imgbuttselectcity.imageMode ="cStretchImage";
			__main_imgbuttselectcity.Transparent =false;
			__main_imgbuttselectcity.Enabled = true;
			__main_imgbuttselectcity.Visible = true;
			__main_imgbuttselectcity.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttselectcity.Font = new Font(__main_imgbuttselectcity.Font.Name, 8, __main_imgbuttselectcity.Font.Style);__main_imgbuttselectcity.AddEvents();
			__main_frmsetting.Controls.Add(__main_imgbuttselectcity);
			htControls.Add("__main_imgbuttselectcity", __main_imgbuttselectcity);

			// The city table sits at x 10 to 230 and y 125 to 240. That fills the gap between the
			// second input row, which ends at 112, and the Select City button at 248. Its font is
			// 8 points, one smaller than the object table's.
			__main_tblcity = new CEnhancedTable(this, "__main_tblcity");
			__main_tblcity.name = "__main_tblcity";
			__main_tblcity.Left = 10;
			__main_tblcity.Top = 125;
			__main_tblcity.Width = 220;
			__main_tblcity.Height = 115;
			__main_tblcity.Text = "";
			__main_tblcity.propColor = Color.FromArgb(-11906486);
			__main_tblcity.ForeColor = Color.FromArgb(-1);
			__main_tblcity.Enabled = true;
			__main_tblcity.Visible = true;
			__main_tblcity.Font = new Font(__main_tblcity.Font.Name, 8, __main_tblcity.Font.Style);			__main_tblcity.AddEvents();
			__main_frmsetting.Controls.Add(__main_tblcity);
			htControls.Add("__main_tblcity", __main_tblcity);

			// This is a plain button type, not an image button, so it sets no image mode,
			// transparency or bitmap. At 20 by 20 pixels it sits between the time-zone box and the
			// DST spinner. Its click key is __main_buttgetzt_click.
			__main_buttgetzt = new CEnhancedButton(this);
			__main_buttgetzt.name = "__main_buttgetzt";
			__main_buttgetzt.Left = 65;
			__main_buttgetzt.Top = 90;
			__main_buttgetzt.Width = 20;
			__main_buttgetzt.Height = 20;
			__main_buttgetzt.Text = "?";
			__main_buttgetzt.BackColor = Color.FromArgb(-2830136);
			__main_buttgetzt.ForeColor = Color.FromArgb(-16777216);
			__main_buttgetzt.Enabled = true;
			__main_buttgetzt.Visible = true;
			__main_buttgetzt.Font = new Font(__main_buttgetzt.Font.Name, 8, __main_buttgetzt.Font.Style);__main_buttgetzt.AddEvents();
			__main_frmsetting.Controls.Add(__main_buttgetzt);
			htControls.Add("__main_buttgetzt", __main_buttgetzt);

			// This is the caption strip of the settings form. It is disabled and has no click key.
			__main_imagebutton119 = new CEnhancedImageButton(this);
			__main_imagebutton119.name = "__main_imagebutton119";
			__main_imagebutton119.Left = 0;
			__main_imagebutton119.Top = 0;
			__main_imagebutton119.Width = 240;
			__main_imagebutton119.Height = 20;
			__main_imagebutton119.Text = "Settings";
			__main_imagebutton119.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton119.ForeColor = Color.FromArgb(-32768);
			__main_imagebutton119.imageMode ="cStretchImage";
			__main_imagebutton119.Transparent =false;
			__main_imagebutton119.Enabled = false;
			__main_imagebutton119.Visible =  true;
			__main_imagebutton119.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imagebutton119.Font = new Font(__main_imagebutton119.Font.Name, 9, __main_imagebutton119.Font.Style);__main_imagebutton119.AddEvents();
			__main_frmsetting.Controls.Add(__main_imagebutton119);
			htControls.Add("__main_imagebutton119", __main_imagebutton119);

			// Longitude starts as the text 0 and latitude, built next, as the text 50. Both are
			// single-line text boxes 105 pixels wide in the first input row.
			__main_txtlong = new CEnhancedTextBox(this);
			__main_txtlong.name = "__main_txtlong";
			__main_txtlong.Left = 10;
			__main_txtlong.Top = 45;
			__main_txtlong.Width = 105;
			__main_txtlong.Height = 22;
			__main_txtlong.Text = "0";
			__main_txtlong.BackColor = Color.FromArgb(-1);
			__main_txtlong.ForeColor = Color.FromArgb(-16777216);
			__main_txtlong.Enabled = true;
			__main_txtlong.Visible = true;
			__main_txtlong.Font = new Font(__main_txtlong.Font.Name, 9, __main_txtlong.Font.Style);__main_txtlong.multiline = false;__main_txtlong.AddEvents();
			__main_frmsetting.Controls.Add(__main_txtlong);
			htControls.Add("__main_txtlong", __main_txtlong);

			__main_txtlat = new CEnhancedTextBox(this);
			__main_txtlat.name = "__main_txtlat";
			__main_txtlat.Left = 125;
			__main_txtlat.Top = 45;
			__main_txtlat.Width = 105;
			__main_txtlat.Height = 22;
			__main_txtlat.Text = "50";
			__main_txtlat.BackColor = Color.FromArgb(-1);
			__main_txtlat.ForeColor = Color.FromArgb(-16777216);
			__main_txtlat.Enabled = true;
			__main_txtlat.Visible = true;
			__main_txtlat.Font = new Font(__main_txtlat.Font.Name, 9, __main_txtlat.Font.Style);__main_txtlat.multiline = false;__main_txtlat.AddEvents();
			__main_frmsetting.Controls.Add(__main_txtlat);
			htControls.Add("__main_txtlat", __main_txtlat);

			// The time-zone text starts as 0. The label above it calls the value decimal, and the
			// question-mark button beside it has its own click handler registered in htSubs.
			__main_txtzt = new CEnhancedTextBox(this);
			__main_txtzt.name = "__main_txtzt";
			__main_txtzt.Left = 10;
			__main_txtzt.Top = 90;
			__main_txtzt.Width = 50;
			__main_txtzt.Height = 22;
			__main_txtzt.Text = "0";
			__main_txtzt.BackColor = Color.FromArgb(-1);
			__main_txtzt.ForeColor = Color.FromArgb(-16777216);
			__main_txtzt.Enabled = true;
			__main_txtzt.Visible = true;
			__main_txtzt.Font = new Font(__main_txtzt.Font.Name, 9, __main_txtzt.Font.Style);__main_txtzt.multiline = false;__main_txtzt.AddEvents();
			__main_frmsetting.Controls.Add(__main_txtzt);
			htControls.Add("__main_txtzt", __main_txtzt);

			// The five labels on this form all share the form's background colour, a white
			// foreground and an 8-point font. Each one is placed 15 pixels above the input it
			// names.
			__main_label170 = new CEnhancedLabel(this);
			__main_label170.name = "__main_label170";
			__main_label170.Left = 10;
			__main_label170.Top = 75;
			__main_label170.Width = 80;
			__main_label170.Height = 20;
			__main_label170.Text ="TZ (decimal)";
			__main_label170.BackColor = Color.FromArgb(-11906486);
			__main_label170.ForeColor = Color.FromArgb(-1);
			__main_label170.Enabled = true;
			__main_label170.Visible = true;
			__main_label170.Font = new Font(__main_label170.Font.Name, 8, __main_label170.Font.Style);
			__main_frmsetting.Controls.Add(__main_label170);
			htControls.Add("__main_label170", __main_label170);

			__main_label169 = new CEnhancedLabel(this);
			__main_label169.name = "__main_label169";
			__main_label169.Left = 125;
			__main_label169.Top = 30;
			__main_label169.Width = 110;
			__main_label169.Height = 20;
			__main_label169.Text ="Latitude (decimal)";
			__main_label169.BackColor = Color.FromArgb(-11906486);
			__main_label169.ForeColor = Color.FromArgb(-1);
			__main_label169.Enabled = true;
			__main_label169.Visible = true;
			__main_label169.Font = new Font(__main_label169.Font.Name, 8, __main_label169.Font.Style);
			__main_frmsetting.Controls.Add(__main_label169);
			htControls.Add("__main_label169", __main_label169);

			__main_label168 = new CEnhancedLabel(this);
			__main_label168.name = "__main_label168";
			__main_label168.Left = 10;
			__main_label168.Top = 30;
			__main_label168.Width = 110;
			__main_label168.Height = 20;
			__main_label168.Text ="Longitude (decimal)";
			__main_label168.BackColor = Color.FromArgb(-11906486);
			__main_label168.ForeColor = Color.FromArgb(-1);
			__main_label168.Enabled = true;
			__main_label168.Visible = true;
			__main_label168.Font = new Font(__main_label168.Font.Name, 8, __main_label168.Font.Style);
			__main_frmsetting.Controls.Add(__main_label168);
			htControls.Add("__main_label168", __main_label168);

			__main_label173 = new CEnhancedLabel(this);
			__main_label173.name = "__main_label173";
			__main_label173.Left = 150;
			__main_label173.Top = 75;
			__main_label173.Width = 110;
			__main_label173.Height = 20;
			__main_label173.Text ="Altitude (meters)";
			__main_label173.BackColor = Color.FromArgb(-11906486);
			__main_label173.ForeColor = Color.FromArgb(-1);
			__main_label173.Enabled = true;
			__main_label173.Visible = true;
			__main_label173.Font = new Font(__main_label173.Font.Name, 8, __main_label173.Font.Style);
			__main_frmsetting.Controls.Add(__main_label173);
			htControls.Add("__main_label173", __main_label173);

			__main_label195 = new CEnhancedLabel(this);
			__main_label195.name = "__main_label195";
			__main_label195.Left = 95;
			__main_label195.Top = 75;
			__main_label195.Width = 40;
			__main_label195.Height = 20;
			__main_label195.Text ="DST";
			__main_label195.BackColor = Color.FromArgb(-11906486);
			__main_label195.ForeColor = Color.FromArgb(-1);
			__main_label195.Enabled = true;
			__main_label195.Visible = true;
			__main_label195.Font = new Font(__main_label195.Font.Name, 8, __main_label195.Font.Style);
			__main_frmsetting.Controls.Add(__main_label195);
			htControls.Add("__main_label195", __main_label195);

			// The main form is built after the settings form. Its two panels, panradec and
			// panscope, are created first and start hidden. The controls that are always visible
			// are added to the same form after them.
			__main_frmmain = new CEnhancedForm(this);
			__main_frmmain.name = "__main_frmmain";
			__main_frmmain.Text = "Chosa";
			__main_frmmain.BackColor = Color.FromArgb(-11906486);
			__main_frmmain.graphics.FillRectangle(new SolidBrush(__main_frmmain.BackColor), 0, 0, __main_frmmain.Width, __main_frmmain.Height);
			__main_frmmain.AddEvents();
			htControls.Add("__main_frmmain", __main_frmmain);

			// The panel starts hidden and covers x 0 to 240, y 50 to 195 of the main form. The
			// coordinates of every child added to it are relative to the panel, not to the form.
			__main_panradec = new CEnhancedPanel(this);
			__main_panradec.name = "__main_panradec";
			__main_panradec.Left = 0;
			__main_panradec.Top = 50;
			__main_panradec.Width = 240;
			__main_panradec.Height = 145;
			__main_panradec.BackColor = Color.FromArgb(-12566464);
			__main_panradec.Enabled = true;
			__main_panradec.Visible = false;			__main_panradec.AddEvents();
			__main_frmmain.Controls.Add(__main_panradec);
			htControls.Add("__main_panradec", __main_panradec);

			// The unit labels and spinners in this panel form two rows: right ascension at Top 40
			// and declination at Top 85. Within each row, spinners at Left 15, 90 and 165 are 55
			// wide. The 20-wide unit labels at 70, 145 and 220 fill the gaps between them, so each
			// row runs from 15 to 240 without space between its parts.
			__main_label10 = new CEnhancedLabel(this);
			__main_label10.name = "__main_label10";
			__main_label10.Left = 220;
			__main_label10.Top = 85;
			__main_label10.Width = 20;
			__main_label10.Height = 20;
			__main_label10.Text ="s";
			__main_label10.BackColor = Color.FromArgb(-12566464);
			__main_label10.ForeColor = Color.FromArgb(-1);
			__main_label10.Enabled = true;
			__main_label10.Visible = true;
			__main_label10.Font = new Font(__main_label10.Font.Name, 8, __main_label10.Font.Style);
			__main_panradec.Controls.Add(__main_label10);
			htControls.Add("__main_label10", __main_label10);

			__main_label9 = new CEnhancedLabel(this);
			__main_label9.name = "__main_label9";
			__main_label9.Left = 145;
			__main_label9.Top = 85;
			__main_label9.Width = 20;
			__main_label9.Height = 20;
			__main_label9.Text ="m";
			__main_label9.BackColor = Color.FromArgb(-12566464);
			__main_label9.ForeColor = Color.FromArgb(-1);
			__main_label9.Enabled = true;
			__main_label9.Visible = true;
			__main_label9.Font = new Font(__main_label9.Font.Name, 8, __main_label9.Font.Style);
			__main_panradec.Controls.Add(__main_label9);
			htControls.Add("__main_label9", __main_label9);

			__main_label8 = new CEnhancedLabel(this);
			__main_label8.name = "__main_label8";
			__main_label8.Left = 70;
			__main_label8.Top = 85;
			__main_label8.Width = 20;
			__main_label8.Height = 20;
			__main_label8.Text ="d";
			__main_label8.BackColor = Color.FromArgb(-12566464);
			__main_label8.ForeColor = Color.FromArgb(-1);
			__main_label8.Enabled = true;
			__main_label8.Visible = true;
			__main_label8.Font = new Font(__main_label8.Font.Name, 8, __main_label8.Font.Style);
			__main_panradec.Controls.Add(__main_label8);
			htControls.Add("__main_label8", __main_label8);

			// The seconds spinner stops at 59. No Minimum is set, so the lower end is the
			// control's default.
			__main_numdecsec = new CEnhancedNumUpDown(this);
			__main_numdecsec.name = "__main_numdecsec";
			__main_numdecsec.Left = 165;
			__main_numdecsec.Top = 85;
			__main_numdecsec.Width = 55;
			__main_numdecsec.Maximum = 59;
			__main_numdecsec.Value = 0;
			__main_numdecsec.BackColor = Color.FromArgb(-1);
			__main_numdecsec.Enabled = true;
			__main_numdecsec.Visible = true;			__main_numdecsec.AddEvents();
			__main_panradec.Controls.Add(__main_numdecsec);
			htControls.Add("__main_numdecsec", __main_numdecsec);

			__main_numdecmin = new CEnhancedNumUpDown(this);
			__main_numdecmin.name = "__main_numdecmin";
			__main_numdecmin.Left = 90;
			__main_numdecmin.Top = 85;
			__main_numdecmin.Width = 55;
			__main_numdecmin.Maximum = 59;
			__main_numdecmin.Value = 0;
			__main_numdecmin.BackColor = Color.FromArgb(-1);
			__main_numdecmin.Enabled = true;
			__main_numdecmin.Visible = true;			__main_numdecmin.AddEvents();
			__main_panradec.Controls.Add(__main_numdecmin);
			htControls.Add("__main_numdecmin", __main_numdecmin);

			// The degree spinner for declination stops at 89. Together with the minutes and
			// seconds spinners, the largest value that can be entered is 89 degrees 59 minutes 59
			// seconds. This panel has no sign control.
			__main_numdecdeg = new CEnhancedNumUpDown(this);
			__main_numdecdeg.name = "__main_numdecdeg";
			__main_numdecdeg.Left = 15;
			__main_numdecdeg.Top = 85;
			__main_numdecdeg.Width = 55;
			__main_numdecdeg.Maximum = 89;
			__main_numdecdeg.Value = 0;
			__main_numdecdeg.BackColor = Color.FromArgb(-1);
			__main_numdecdeg.Enabled = true;
			__main_numdecdeg.Visible = true;			__main_numdecdeg.AddEvents();
			__main_panradec.Controls.Add(__main_numdecdeg);
			htControls.Add("__main_numdecdeg", __main_numdecdeg);

			__main_label2 = new CEnhancedLabel(this);
			__main_label2.name = "__main_label2";
			__main_label2.Left = 15;
			__main_label2.Top = 70;
			__main_label2.Width = 75;
			__main_label2.Height = 20;
			__main_label2.Text ="Declination";
			__main_label2.BackColor = Color.FromArgb(-12566464);
			__main_label2.ForeColor = Color.FromArgb(-1);
			__main_label2.Enabled = true;
			__main_label2.Visible = true;
			__main_label2.Font = new Font(__main_label2.Font.Name, 8, __main_label2.Font.Style);
			__main_panradec.Controls.Add(__main_label2);
			htControls.Add("__main_label2", __main_label2);

			__main_label7 = new CEnhancedLabel(this);
			__main_label7.name = "__main_label7";
			__main_label7.Left = 220;
			__main_label7.Top = 40;
			__main_label7.Width = 20;
			__main_label7.Height = 20;
			__main_label7.Text ="s";
			__main_label7.BackColor = Color.FromArgb(-12566464);
			__main_label7.ForeColor = Color.FromArgb(-1);
			__main_label7.Enabled = true;
			__main_label7.Visible = true;
			__main_label7.Font = new Font(__main_label7.Font.Name, 8, __main_label7.Font.Style);
			__main_panradec.Controls.Add(__main_label7);
			htControls.Add("__main_label7", __main_label7);

			__main_label6 = new CEnhancedLabel(this);
			__main_label6.name = "__main_label6";
			__main_label6.Left = 145;
			__main_label6.Top = 40;
			__main_label6.Width = 20;
			__main_label6.Height = 20;
			__main_label6.Text ="m";
			__main_label6.BackColor = Color.FromArgb(-12566464);
			__main_label6.ForeColor = Color.FromArgb(-1);
			__main_label6.Enabled = true;
			__main_label6.Visible = true;
			__main_label6.Font = new Font(__main_label6.Font.Name, 8, __main_label6.Font.Style);
			__main_panradec.Controls.Add(__main_label6);
			htControls.Add("__main_label6", __main_label6);

			__main_label5 = new CEnhancedLabel(this);
			__main_label5.name = "__main_label5";
			__main_label5.Left = 70;
			__main_label5.Top = 40;
			__main_label5.Width = 20;
			__main_label5.Height = 20;
			__main_label5.Text ="h";
			__main_label5.BackColor = Color.FromArgb(-12566464);
			__main_label5.ForeColor = Color.FromArgb(-1);
			__main_label5.Enabled = true;
			__main_label5.Visible = true;
			__main_label5.Font = new Font(__main_label5.Font.Name, 8, __main_label5.Font.Style);
			__main_panradec.Controls.Add(__main_label5);
			htControls.Add("__main_label5", __main_label5);

			// The right-ascension row repeats the declination layout at Top 40. The seconds and
			// minutes spinners each stop at 59.
			__main_numrasec = new CEnhancedNumUpDown(this);
			__main_numrasec.name = "__main_numrasec";
			__main_numrasec.Left = 165;
			__main_numrasec.Top = 40;
			__main_numrasec.Width = 55;
			__main_numrasec.Maximum = 59;
			__main_numrasec.Value = 0;
			__main_numrasec.BackColor = Color.FromArgb(-1);
			__main_numrasec.Enabled = true;
			__main_numrasec.Visible = true;			__main_numrasec.AddEvents();
			__main_panradec.Controls.Add(__main_numrasec);
			htControls.Add("__main_numrasec", __main_numrasec);

			__main_numramin = new CEnhancedNumUpDown(this);
			__main_numramin.name = "__main_numramin";
			__main_numramin.Left = 90;
			__main_numramin.Top = 40;
			__main_numramin.Width = 55;
			__main_numramin.Maximum = 59;
			__main_numramin.Value = 0;
			__main_numramin.BackColor = Color.FromArgb(-1);
			__main_numramin.Enabled = true;
			__main_numramin.Visible = true;			__main_numramin.AddEvents();
			__main_panradec.Controls.Add(__main_numramin);
			htControls.Add("__main_numramin", __main_numramin);

			// The first spinner of the right-ascension row is capped at 23, and the unit label
			// beside it reads h. The largest entry is therefore 23 h 59 m 59 s.
			__main_numradeg = new CEnhancedNumUpDown(this);
			__main_numradeg.name = "__main_numradeg";
			__main_numradeg.Left = 15;
			__main_numradeg.Top = 40;
			__main_numradeg.Width = 55;
			__main_numradeg.Maximum = 23;
			__main_numradeg.Value = 0;
			__main_numradeg.BackColor = Color.FromArgb(-1);
			__main_numradeg.Enabled = true;
			__main_numradeg.Visible = true;			__main_numradeg.AddEvents();
			__main_panradec.Controls.Add(__main_numradeg);
			htControls.Add("__main_numradeg", __main_numradeg);

			// The row caption sits 15 pixels above its spinners, at Top 25, just as the
			// declination caption sits at 70 above its row at 85.
			__main_label1 = new CEnhancedLabel(this);
			__main_label1.name = "__main_label1";
			__main_label1.Left = 15;
			__main_label1.Top = 25;
			__main_label1.Width = 90;
			__main_label1.Height = 20;
			__main_label1.Text ="Right Ascension";
			__main_label1.BackColor = Color.FromArgb(-12566464);
			__main_label1.ForeColor = Color.FromArgb(-1);
			__main_label1.Enabled = true;
			__main_label1.Visible = true;
			__main_label1.Font = new Font(__main_label1.Font.Name, 8, __main_label1.Font.Style);
			__main_panradec.Controls.Add(__main_label1);
			htControls.Add("__main_label1", __main_label1);

			// The panel's bottom row splits its width between two buttons: OK from 0 to 134 and
			// Cancel from 135 to 240, both at Top 125. Their click keys are
			// __main_imgbuttrdok_click and __main_imgbutteqtcancel_click.
			__main_imgbutteqtcancel = new CEnhancedImageButton(this);
			__main_imgbutteqtcancel.name = "__main_imgbutteqtcancel";
			__main_imgbutteqtcancel.Left = 135;
			__main_imgbutteqtcancel.Top = 125;
			__main_imgbutteqtcancel.Width = 105;
			__main_imgbutteqtcancel.Height = 20;
			__main_imgbutteqtcancel.Text = "Cancel";
			__main_imgbutteqtcancel.BackColor = Color.FromArgb(-2830136);
			__main_imgbutteqtcancel.ForeColor = Color.FromArgb(-1);
			__main_imgbutteqtcancel.imageMode ="cStretchImage";
			__main_imgbutteqtcancel.Transparent =false;
			__main_imgbutteqtcancel.Enabled = true;
			__main_imgbutteqtcancel.Visible = true;
			__main_imgbutteqtcancel.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbutteqtcancel.Font = new Font(__main_imgbutteqtcancel.Font.Name, 8, __main_imgbutteqtcancel.Font.Style);__main_imgbutteqtcancel.AddEvents();
			__main_panradec.Controls.Add(__main_imgbutteqtcancel);
			htControls.Add("__main_imgbutteqtcancel", __main_imgbutteqtcancel);

			__main_imgbuttrdok = new CEnhancedImageButton(this);
			__main_imgbuttrdok.name = "__main_imgbuttrdok";
			__main_imgbuttrdok.Left = 0;
			__main_imgbuttrdok.Top = 125;
			__main_imgbuttrdok.Width = 134;
			__main_imgbuttrdok.Height = 20;
			__main_imgbuttrdok.Text = "OK";
			__main_imgbuttrdok.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttrdok.ForeColor = Color.FromArgb(-1);
			__main_imgbuttrdok.imageMode ="cStretchImage";
			__main_imgbuttrdok.Transparent =false;
			__main_imgbuttrdok.Enabled = true;
			__main_imgbuttrdok.Visible = true;
			__main_imgbuttrdok.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttrdok.Font = new Font(__main_imgbuttrdok.Font.Name, 8, __main_imgbuttrdok.Font.Style);__main_imgbuttrdok.AddEvents();
			__main_panradec.Controls.Add(__main_imgbuttrdok);
			htControls.Add("__main_imgbuttrdok", __main_imgbuttrdok);

			// This is the panel's caption strip. It is disabled, has no click key and uses a
			// 9-point font, while the panel's buttons use 8.
			__main_imagebutton171 = new CEnhancedImageButton(this);
			__main_imagebutton171.name = "__main_imagebutton171";
			__main_imagebutton171.Left = 0;
			__main_imagebutton171.Top = 0;
			__main_imagebutton171.Width = 240;
			__main_imagebutton171.Height = 20;
			__main_imagebutton171.Text = "Equatorial Coordinates";
			__main_imagebutton171.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton171.ForeColor = Color.FromArgb(-1);
			__main_imagebutton171.imageMode ="cStretchImage";
			__main_imagebutton171.Transparent =false;
			__main_imagebutton171.Enabled = false;
			__main_imagebutton171.Visible =  true;
			__main_imagebutton171.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imagebutton171.Font = new Font(__main_imagebutton171.Font.Name, 9, __main_imagebutton171.Font.Style);__main_imagebutton171.AddEvents();
			__main_panradec.Controls.Add(__main_imagebutton171);
			htControls.Add("__main_imagebutton171", __main_imagebutton171);

			// This second hidden panel spans x 150 to 320 and y 95 to 230 of the main form. That
			// places it partly past the 240-pixel width used by the other rows.
			__main_panscope = new CEnhancedPanel(this);
			__main_panscope.name = "__main_panscope";
			__main_panscope.Left = 150;
			__main_panscope.Top = 95;
			__main_panscope.Width = 170;
			__main_panscope.Height = 135;
			__main_panscope.BackColor = Color.FromArgb(-12566464);
			__main_panscope.Enabled = true;
			__main_panscope.Visible = false;			__main_panscope.AddEvents();
			__main_frmmain.Controls.Add(__main_panscope);
			htControls.Add("__main_panscope", __main_panscope);

			// Three 32-pixel icon buttons share Top 75: scope from 125 to 157, this one from 160
			// to 192, and the coordinates button from 195 to 227. The small label at Top 63 spells
			// out their captions in the same left-to-right order.
			__main_imgbuttdefault = new CEnhancedImageButton(this);
			__main_imgbuttdefault.name = "__main_imgbuttdefault";
			__main_imgbuttdefault.Left = 160;
			__main_imgbuttdefault.Top = 75;
			__main_imgbuttdefault.Width = 32;
			__main_imgbuttdefault.Height = 32;
			__main_imgbuttdefault.Text = "";
			__main_imgbuttdefault.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttdefault.ForeColor = Color.FromArgb(-16777216);
			__main_imgbuttdefault.imageMode ="cStretchImage";
			__main_imgbuttdefault.Transparent =false;
			__main_imgbuttdefault.Enabled = true;
			__main_imgbuttdefault.Visible = true;
			__main_imgbuttdefault.MyBitmap = Other.GetBitmapFromResource("b4p.def.gif");
			__main_imgbuttdefault.Font = new Font(__main_imgbuttdefault.Font.Name, 9, __main_imgbuttdefault.Font.Style);__main_imgbuttdefault.AddEvents();
			__main_frmmain.Controls.Add(__main_imgbuttdefault);
			htControls.Add("__main_imgbuttdefault", __main_imgbuttdefault);

			// The two check boxes share Top 160: Inverse spans 15 to 85 and Grid spans 80 to 130.
			// Both start unchecked. Only the Inverse box has a click key in htSubs.
			__main_chkgrid = new CEnhancedCheckBox(this);
			__main_chkgrid.name = "__main_chkgrid";
			__main_chkgrid.Left = 80;
			__main_chkgrid.Top = 160;
			__main_chkgrid.Width = 50;
			__main_chkgrid.Height = 20;
			__main_chkgrid.Text ="Grid";
			__main_chkgrid.BackColor = Color.FromArgb(-11906486);
			__main_chkgrid.ForeColor = Color.FromArgb(-1);
			__main_chkgrid.Enabled = true;
			__main_chkgrid.Visible = true;
			__main_chkgrid.Checked =false;
			__main_chkgrid.Font = new Font(__main_chkgrid.Font.Name, 9, __main_chkgrid.Font.Style);__main_chkgrid.AddEvents();
			__main_frmmain.Controls.Add(__main_chkgrid);
			htControls.Add("__main_chkgrid", __main_chkgrid);

			// The large icons along the bottom are 60 by 60 at Top 200: archive from 20 to 80,
			// view from 90 to 150 and object from 160 to 220. They are the only image buttons in
			// this method with Transparent set to true.
			__main_imgbuttoffline = new CEnhancedImageButton(this);
			__main_imgbuttoffline.name = "__main_imgbuttoffline";
			__main_imgbuttoffline.Left = 20;
			__main_imgbuttoffline.Top = 200;
			__main_imgbuttoffline.Width = 60;
			__main_imgbuttoffline.Height = 60;
			__main_imgbuttoffline.Text = "";
			__main_imgbuttoffline.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttoffline.ForeColor = Color.FromArgb(-1);
			__main_imgbuttoffline.imageMode ="cStretchImage";
			__main_imgbuttoffline.Transparent =true;
			__main_imgbuttoffline.Enabled = true;
			__main_imgbuttoffline.Visible = true;
			__main_imgbuttoffline.MyBitmap = Other.GetBitmapFromResource("b4p.Archive.gif");
			__main_imgbuttoffline.Font = new Font(__main_imgbuttoffline.Font.Name, 8, __main_imgbuttoffline.Font.Style);__main_imgbuttoffline.AddEvents();
			__main_frmmain.Controls.Add(__main_imgbuttoffline);
			htControls.Add("__main_imgbuttoffline", __main_imgbuttoffline);

			__main_imgbuttobject = new CEnhancedImageButton(this);
			__main_imgbuttobject.name = "__main_imgbuttobject";
			__main_imgbuttobject.Left = 160;
			__main_imgbuttobject.Top = 200;
			__main_imgbuttobject.Width = 60;
			__main_imgbuttobject.Height = 60;
			__main_imgbuttobject.Text = "";
			__main_imgbuttobject.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttobject.ForeColor = Color.FromArgb(-1);
			__main_imgbuttobject.imageMode ="cStretchImage";
			__main_imgbuttobject.Transparent =true;
			__main_imgbuttobject.Enabled = true;
			__main_imgbuttobject.Visible = true;
			__main_imgbuttobject.MyBitmap = Other.GetBitmapFromResource("b4p.database.gif");
			__main_imgbuttobject.Font = new Font(__main_imgbuttobject.Font.Name, 8, __main_imgbuttobject.Font.Style);__main_imgbuttobject.AddEvents();
			__main_frmmain.Controls.Add(__main_imgbuttobject);
			htControls.Add("__main_imgbuttobject", __main_imgbuttobject);

			// The four scaling choices are added in a fixed order, so their indexes run from 0
			// (Linear) to 3 (HistEq). Any code that works by selected index depends on this order.
			// No item is selected here.
			__main_cmbscaling = new CEnhancedCombo(this);
			__main_cmbscaling.name = "__main_cmbscaling";
			__main_cmbscaling.Left = 170;
			__main_cmbscaling.Top = 130;
			__main_cmbscaling.Width = 60;
			__main_cmbscaling.Height = 22;
			__main_cmbscaling.Text = "";
			__main_cmbscaling.BackColor = Color.FromArgb(-4144960);
			__main_cmbscaling.ForeColor = Color.FromArgb(-16777216);
			__main_cmbscaling.Enabled = true;
			__main_cmbscaling.Visible = true;
			__main_cmbscaling.Font = new Font(__main_cmbscaling.Font.Name, 9, __main_cmbscaling.Font.Style);			__main_cmbscaling.Items.Add("Linear");__main_cmbscaling.Items.Add("Sqrt");__main_cmbscaling.Items.Add("Log");__main_cmbscaling.Items.Add("HistEq");			__main_frmmain.Controls.Add(__main_cmbscaling);
			htControls.Add("__main_cmbscaling", __main_cmbscaling);
			__main_cmbscaling.AddEvents();

			// The palette combo gets 20 entries with indexes 0 to 19, from Grays to Steps.
			// Inserting or reordering entries shifts every index after the change. The text is
			// empty and no entry is selected here.
			__main_cmblut = new CEnhancedCombo(this);
			__main_cmblut.name = "__main_cmblut";
			__main_cmblut.Left = 80;
			__main_cmblut.Top = 130;
			__main_cmblut.Width = 85;
			__main_cmblut.Height = 22;
			__main_cmblut.Text = "";
			__main_cmblut.BackColor = Color.FromArgb(-4144960);
			__main_cmblut.ForeColor = Color.FromArgb(-16777216);
			__main_cmblut.Enabled = true;
			__main_cmblut.Visible = true;
			__main_cmblut.Font = new Font(__main_cmblut.Font.Name, 9, __main_cmblut.Font.Style);			__main_cmblut.Items.Add("Grays");__main_cmblut.Items.Add("Red");__main_cmblut.Items.Add("Green");__main_cmblut.Items.Add("Cyan");__main_cmblut.Items.Add("Yellow");__main_cmblut.Items.Add("Magenta");__main_cmblut.Items.Add("Fire");__main_cmblut.Items.Add("Ice");__main_cmblut.Items.Add("Spectrum");__main_cmblut.Items.Add("3-3-2 RGB");__main_cmblut.Items.Add("Rainbow");__main_cmblut.Items.Add("Stern-Special");__main_cmblut.Items.Add("Prism");__main_cmblut.Items.Add("Blue-White");__main_cmblut.Items.Add("Red-Temperature");__main_cmblut.Items.Add("Red-Purple");__main_cmblut.Items.Add("Std Gamma-II");__main_cmblut.Items.Add("Green-White-Linear");__main_cmblut.Items.Add("Grn-Wht-Exponential");__main_cmblut.Items.Add("Steps");			__main_frmmain.Controls.Add(__main_cmblut);
			htControls.Add("__main_cmblut", __main_cmblut);
			__main_cmblut.AddEvents();

			// The scope panel's bottom row holds OK from 0 to 84 and Cancel from 85 to 170, both
			// at Top 115. Together they fill the panel's 170-pixel width.
			__main_imgbuttscopecancel = new CEnhancedImageButton(this);
			__main_imgbuttscopecancel.name = "__main_imgbuttscopecancel";
			__main_imgbuttscopecancel.Left = 85;
			__main_imgbuttscopecancel.Top = 115;
			__main_imgbuttscopecancel.Width = 85;
			__main_imgbuttscopecancel.Height = 20;
			__main_imgbuttscopecancel.Text = "Cancel";
			__main_imgbuttscopecancel.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttscopecancel.ForeColor = Color.FromArgb(-1);
			__main_imgbuttscopecancel.imageMode ="cStretchImage";
			__main_imgbuttscopecancel.Transparent =false;
			__main_imgbuttscopecancel.Enabled = true;
			__main_imgbuttscopecancel.Visible = true;
			__main_imgbuttscopecancel.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttscopecancel.Font = new Font(__main_imgbuttscopecancel.Font.Name, 8, __main_imgbuttscopecancel.Font.Style);__main_imgbuttscopecancel.AddEvents();
			__main_panscope.Controls.Add(__main_imgbuttscopecancel);
			htControls.Add("__main_imgbuttscopecancel", __main_imgbuttscopecancel);

			__main_imgbuttscopeok = new CEnhancedImageButton(this);
			__main_imgbuttscopeok.name = "__main_imgbuttscopeok";
			__main_imgbuttscopeok.Left = 0;
			__main_imgbuttscopeok.Top = 115;
			__main_imgbuttscopeok.Width = 84;
			__main_imgbuttscopeok.Height = 20;
			__main_imgbuttscopeok.Text = "OK";
			__main_imgbuttscopeok.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttscopeok.ForeColor = Color.FromArgb(-1);
			__main_imgbuttscopeok.imageMode ="cStretchImage";
			__main_imgbuttscopeok.Transparent =false;
			__main_imgbuttscopeok.Enabled = true;
			__main_imgbuttscopeok.Visible = true;
			__main_imgbuttscopeok.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttscopeok.Font = new Font(__main_imgbuttscopeok.Font.Name, 8, __main_imgbuttscopeok.Font.Style);__main_imgbuttscopeok.AddEvents();
			__main_panscope.Controls.Add(__main_imgbuttscopeok);
			htControls.Add("__main_imgbuttscopeok", __main_imgbuttscopeok);

			__main_labfov = new CEnhancedLabel(this);
			__main_labfov.name = "__main_labfov";
			__main_labfov.Left = 10;
			__main_labfov.Top = 80;
			__main_labfov.Width = 100;
			__main_labfov.Height = 20;
			__main_labfov.Text ="Apparent FOV";
			__main_labfov.BackColor = Color.FromArgb(-12566464);
			__main_labfov.ForeColor = Color.FromArgb(-1);
			__main_labfov.Enabled = true;
			__main_labfov.Visible = true;
			__main_labfov.Font = new Font(__main_labfov.Font.Name, 8, __main_labfov.Font.Style);
			__main_panscope.Controls.Add(__main_labfov);
			htControls.Add("__main_labfov", __main_labfov);

			__main_label21 = new CEnhancedLabel(this);
			__main_label21.name = "__main_label21";
			__main_label21.Left = 10;
			__main_label21.Top = 55;
			__main_label21.Width = 100;
			__main_label21.Height = 20;
			__main_label21.Text ="Eyepiece FL [mm]";
			__main_label21.BackColor = Color.FromArgb(-12566464);
			__main_label21.ForeColor = Color.FromArgb(-1);
			__main_label21.Enabled = true;
			__main_label21.Visible = true;
			__main_label21.Font = new Font(__main_label21.Font.Name, 8, __main_label21.Font.Style);
			__main_panscope.Controls.Add(__main_label21);
			htControls.Add("__main_label21", __main_label21);

			__main_label20 = new CEnhancedLabel(this);
			__main_label20.name = "__main_label20";
			__main_label20.Left = 10;
			__main_label20.Top = 30;
			__main_label20.Width = 100;
			__main_label20.Height = 20;
			__main_label20.Text ="Scope FL [mm]";
			__main_label20.BackColor = Color.FromArgb(-12566464);
			__main_label20.ForeColor = Color.FromArgb(-1);
			__main_label20.Enabled = true;
			__main_label20.Visible = true;
			__main_label20.Font = new Font(__main_label20.Font.Name, 8, __main_label20.Font.Style);
			__main_panscope.Controls.Add(__main_label20);
			htControls.Add("__main_label20", __main_label20);

			// The three scope inputs hold their defaults as text: 65 for the apparent field label,
			// 14 for eyepiece focal length and 1250 for scope focal length. Each is a single-line
			// box at Left 110 with a label to its left at Left 10.
			__main_txtafov = new CEnhancedTextBox(this);
			__main_txtafov.name = "__main_txtafov";
			__main_txtafov.Left = 110;
			__main_txtafov.Top = 80;
			__main_txtafov.Width = 50;
			__main_txtafov.Height = 22;
			__main_txtafov.Text = "65";
			__main_txtafov.BackColor = Color.FromArgb(-1);
			__main_txtafov.ForeColor = Color.FromArgb(-16777216);
			__main_txtafov.Enabled = true;
			__main_txtafov.Visible = true;
			__main_txtafov.Font = new Font(__main_txtafov.Font.Name, 9, __main_txtafov.Font.Style);__main_txtafov.multiline = false;__main_txtafov.AddEvents();
			__main_panscope.Controls.Add(__main_txtafov);
			htControls.Add("__main_txtafov", __main_txtafov);

			__main_txtfocalep = new CEnhancedTextBox(this);
			__main_txtfocalep.name = "__main_txtfocalep";
			__main_txtfocalep.Left = 110;
			__main_txtfocalep.Top = 55;
			__main_txtfocalep.Width = 50;
			__main_txtfocalep.Height = 22;
			__main_txtfocalep.Text = "14";
			__main_txtfocalep.BackColor = Color.FromArgb(-1);
			__main_txtfocalep.ForeColor = Color.FromArgb(-16777216);
			__main_txtfocalep.Enabled = true;
			__main_txtfocalep.Visible = true;
			__main_txtfocalep.Font = new Font(__main_txtfocalep.Font.Name, 9, __main_txtfocalep.Font.Style);__main_txtfocalep.multiline = false;__main_txtfocalep.AddEvents();
			__main_panscope.Controls.Add(__main_txtfocalep);
			htControls.Add("__main_txtfocalep", __main_txtfocalep);

			__main_txtfocalln = new CEnhancedTextBox(this);
			__main_txtfocalln.name = "__main_txtfocalln";
			__main_txtfocalln.Left = 110;
			__main_txtfocalln.Top = 30;
			__main_txtfocalln.Width = 50;
			__main_txtfocalln.Height = 22;
			__main_txtfocalln.Text = "1250";
			__main_txtfocalln.BackColor = Color.FromArgb(-1);
			__main_txtfocalln.ForeColor = Color.FromArgb(-16777216);
			__main_txtfocalln.Enabled = true;
			__main_txtfocalln.Visible = true;
			__main_txtfocalln.Font = new Font(__main_txtfocalln.Font.Name, 9, __main_txtfocalln.Font.Style);__main_txtfocalln.multiline = false;__main_txtfocalln.AddEvents();
			__main_panscope.Controls.Add(__main_txtfocalln);
			htControls.Add("__main_txtfocalln", __main_txtfocalln);

			// The caption strip of the scope panel is 171 wide, one pixel wider than the panel. It
			// is disabled like the other caption strips.
			__main_imagebutton157 = new CEnhancedImageButton(this);
			__main_imagebutton157.name = "__main_imagebutton157";
			__main_imagebutton157.Left = 0;
			__main_imagebutton157.Top = 0;
			__main_imagebutton157.Width = 171;
			__main_imagebutton157.Height = 20;
			__main_imagebutton157.Text = "Telescope";
			__main_imagebutton157.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton157.ForeColor = Color.FromArgb(-1);
			__main_imagebutton157.imageMode ="cStretchImage";
			__main_imagebutton157.Transparent =false;
			__main_imagebutton157.Enabled = false;
			__main_imagebutton157.Visible =  true;
			__main_imagebutton157.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imagebutton157.Font = new Font(__main_imagebutton157.Font.Name, 9, __main_imagebutton157.Font.Style);__main_imagebutton157.AddEvents();
			__main_panscope.Controls.Add(__main_imagebutton157);
			htControls.Add("__main_imagebutton157", __main_imagebutton157);

			__main_imgbuttscope = new CEnhancedImageButton(this);
			__main_imgbuttscope.name = "__main_imgbuttscope";
			__main_imgbuttscope.Left = 125;
			__main_imgbuttscope.Top = 75;
			__main_imgbuttscope.Width = 32;
			__main_imgbuttscope.Height = 32;
			__main_imgbuttscope.Text = "";
			__main_imgbuttscope.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttscope.ForeColor = Color.FromArgb(-16777216);
			__main_imgbuttscope.imageMode ="cStretchImage";
			__main_imgbuttscope.Transparent =false;
			__main_imgbuttscope.Enabled = true;
			__main_imgbuttscope.Visible = true;
			__main_imgbuttscope.MyBitmap = Other.GetBitmapFromResource("b4p.sco.gif");
			__main_imgbuttscope.Font = new Font(__main_imgbuttscope.Font.Name, 9, __main_imgbuttscope.Font.Style);__main_imgbuttscope.AddEvents();
			__main_frmmain.Controls.Add(__main_imgbuttscope);
			htControls.Add("__main_imgbuttscope", __main_imgbuttscope);

			// Timers are never added to a Controls collection; they are only registered by name.
			// This one starts disabled with a 300 ms interval, and its tick key is
			// __main_timerbanner_tick.
			__main_timerbanner = new CEnhancedTimer(this);
			__main_timerbanner.name = "__main_timerbanner";
			__main_timerbanner.Enabled = false;
			__main_timerbanner.Interval = 300;
			__main_timerbanner.AddEvents();
			htControls.Add("__main_timerbanner", __main_timerbanner);

			__main_chkinvert = new CEnhancedCheckBox(this);
			__main_chkinvert.name = "__main_chkinvert";
			__main_chkinvert.Left = 15;
			__main_chkinvert.Top = 160;
			__main_chkinvert.Width = 70;
			__main_chkinvert.Height = 20;
			__main_chkinvert.Text ="Inverse";
			__main_chkinvert.BackColor = Color.FromArgb(-11906486);
			__main_chkinvert.ForeColor = Color.FromArgb(-1);
			__main_chkinvert.Enabled = true;
			__main_chkinvert.Visible = true;
			__main_chkinvert.Checked =false;
			__main_chkinvert.Font = new Font(__main_chkinvert.Font.Name, 9, __main_chkinvert.Font.Style);__main_chkinvert.AddEvents();
			__main_frmmain.Controls.Add(__main_chkinvert);
			htControls.Add("__main_chkinvert", __main_chkinvert);

			// The field spinner starts at 1 and stops at 60. No Minimum is set here. Its
			// value-changed key is __main_numfov_valuechanged.
			__main_numfov = new CEnhancedNumUpDown(this);
			__main_numfov.name = "__main_numfov";
			__main_numfov.Left = 15;
			__main_numfov.Top = 75;
			__main_numfov.Width = 54;
			__main_numfov.Maximum = 60;
			__main_numfov.Value = 1;
			__main_numfov.BackColor = Color.FromArgb(-4144960);
			__main_numfov.Enabled = true;
			__main_numfov.Visible = true;			__main_numfov.AddEvents();
			__main_frmmain.Controls.Add(__main_numfov);
			htControls.Add("__main_numfov", __main_numfov);

			// The rotation spinner runs up to 360 from a start of 0. No value-changed handler is
			// registered for it in htSubs.
			__main_numrotation = new CEnhancedNumUpDown(this);
			__main_numrotation.name = "__main_numrotation";
			__main_numrotation.Left = 15;
			__main_numrotation.Top = 130;
			__main_numrotation.Width = 60;
			__main_numrotation.Maximum = 360;
			__main_numrotation.Value = 0;
			__main_numrotation.BackColor = Color.FromArgb(-4144960);
			__main_numrotation.Enabled = true;
			__main_numrotation.Visible = true;			__main_numrotation.AddEvents();
			__main_frmmain.Controls.Add(__main_numrotation);
			htControls.Add("__main_numrotation", __main_numrotation);

			// The position text box and the combo built later both sit at Left 15, Top 30. The
			// text box spans 15 to 215 and the combo spans 15 to 230, so they take up the same
			// spot on the main form. The text box has got-focus and lost-focus keys registered.
			__main_txtposition = new CEnhancedTextBox(this);
			__main_txtposition.name = "__main_txtposition";
			__main_txtposition.Left = 15;
			__main_txtposition.Top = 30;
			__main_txtposition.Width = 200;
			__main_txtposition.Height = 22;
			__main_txtposition.Text = "";
			__main_txtposition.BackColor = Color.FromArgb(-4144960);
			__main_txtposition.ForeColor = Color.FromArgb(-16777216);
			__main_txtposition.Enabled = true;
			__main_txtposition.Visible = true;
			__main_txtposition.Font = new Font(__main_txtposition.Font.Name, 9, __main_txtposition.Font.Style);__main_txtposition.multiline = false;__main_txtposition.AddEvents();
			__main_frmmain.Controls.Add(__main_txtposition);
			htControls.Add("__main_txtposition", __main_txtposition);

			// This second timer also starts disabled. Its 60000 ms interval means one tick per
			// minute once it is enabled, and its tick key is __main_timerreg_tick.
			__main_timerreg = new CEnhancedTimer(this);
			__main_timerreg.name = "__main_timerreg";
			__main_timerreg.Enabled = false;
			__main_timerreg.Interval = 60000;
			__main_timerreg.AddEvents();
			htControls.Add("__main_timerreg", __main_timerreg);

			// This is the caption strip of the main form. It is disabled, has no click key and
			// uses a 10-point font, the largest in this method.
			__main_imgbuttmainhead = new CEnhancedImageButton(this);
			__main_imgbuttmainhead.name = "__main_imgbuttmainhead";
			__main_imgbuttmainhead.Left = 0;
			__main_imgbuttmainhead.Top = 0;
			__main_imgbuttmainhead.Width = 240;
			__main_imgbuttmainhead.Height = 20;
			__main_imgbuttmainhead.Text = "Chosa Control Panel";
			__main_imgbuttmainhead.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttmainhead.ForeColor = Color.FromArgb(-32768);
			__main_imgbuttmainhead.imageMode ="cStretchImage";
			__main_imgbuttmainhead.Transparent =false;
			__main_imgbuttmainhead.Enabled = false;
			__main_imgbuttmainhead.Visible =  true;
			__main_imgbuttmainhead.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttmainhead.Font = new Font(__main_imgbuttmainhead.Font.Name, 10, __main_imgbuttmainhead.Font.Style);__main_imgbuttmainhead.AddEvents();
			__main_frmmain.Controls.Add(__main_imgbuttmainhead);
			htControls.Add("__main_imgbuttmainhead", __main_imgbuttmainhead);

			// The view icon is the middle of the three bottom icons and loads its own resource.
			// Its click key is __main_imgbuttview_click.
			__main_imgbuttview = new CEnhancedImageButton(this);
			__main_imgbuttview.name = "__main_imgbuttview";
			__main_imgbuttview.Left = 90;
			__main_imgbuttview.Top = 200;
			__main_imgbuttview.Width = 60;
			__main_imgbuttview.Height = 60;
			__main_imgbuttview.Text = "";
			__main_imgbuttview.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttview.ForeColor = Color.FromArgb(-1);
			__main_imgbuttview.imageMode ="cStretchImage";
			__main_imgbuttview.Transparent =true;
			__main_imgbuttview.Enabled = true;
			__main_imgbuttview.Visible = true;
			__main_imgbuttview.MyBitmap = Other.GetBitmapFromResource("b4p.download.gif");
			__main_imgbuttview.Font = new Font(__main_imgbuttview.Font.Name, 8, __main_imgbuttview.Font.Style);__main_imgbuttview.AddEvents();
			__main_frmmain.Controls.Add(__main_imgbuttview);
			htControls.Add("__main_imgbuttview", __main_imgbuttview);

			__main_label3 = new CEnhancedLabel(this);
			__main_label3.name = "__main_label3";
			__main_label3.Left = 15;
			__main_label3.Top = 60;
			__main_label3.Width = 55;
			__main_label3.Height = 20;
			__main_label3.Text ="Field";
			__main_label3.BackColor = Color.FromArgb(-11906486);
			__main_label3.ForeColor = Color.FromArgb(-1);
			__main_label3.Enabled = true;
			__main_label3.Visible = true;
			__main_label3.Font = new Font(__main_label3.Font.Name, 8, __main_label3.Font.Style);
			__main_frmmain.Controls.Add(__main_label3);
			htControls.Add("__main_label3", __main_label3);

			__main_label4 = new CEnhancedLabel(this);
			__main_label4.name = "__main_label4";
			__main_label4.Left = 15;
			__main_label4.Top = 115;
			__main_label4.Width = 55;
			__main_label4.Height = 20;
			__main_label4.Text ="Rotation";
			__main_label4.BackColor = Color.FromArgb(-11906486);
			__main_label4.ForeColor = Color.FromArgb(-1);
			__main_label4.Enabled = true;
			__main_label4.Visible = true;
			__main_label4.Font = new Font(__main_label4.Font.Name, 8, __main_label4.Font.Style);
			__main_frmmain.Controls.Add(__main_label4);
			htControls.Add("__main_label4", __main_label4);

			// The combo starts with no items and empty text. Like the other combos, it gets
			// AddEvents only after it has been added to the form and registered.
			__main_cmblast = new CEnhancedCombo(this);
			__main_cmblast.name = "__main_cmblast";
			__main_cmblast.Left = 15;
			__main_cmblast.Top = 30;
			__main_cmblast.Width = 215;
			__main_cmblast.Height = 22;
			__main_cmblast.Text = "";
			__main_cmblast.BackColor = Color.FromArgb(-4144960);
			__main_cmblast.ForeColor = Color.FromArgb(-16777216);
			__main_cmblast.Enabled = true;
			__main_cmblast.Visible = true;
			__main_cmblast.Font = new Font(__main_cmblast.Font.Name, 9, __main_cmblast.Font.Style);			__main_frmmain.Controls.Add(__main_cmblast);
			htControls.Add("__main_cmblast", __main_cmblast);
			__main_cmblast.AddEvents();

			// The three unit choices are stacked at Left 75, 18 pixels apart: Deg at 57, Min at 75
			// and Sec at 93. Deg is the only one set to Checked, so it is the initial choice.
			__main_radsec = new CEnhancedRadioBtn(this);
			__main_radsec.name = "__main_radsec";
			__main_radsec.Left = 75;
			__main_radsec.Top = 93;
			__main_radsec.Width = 50;
			__main_radsec.Height = 20;
			__main_radsec.Text ="Sec";
			__main_radsec.BackColor = Color.FromArgb(-11906486);
			__main_radsec.ForeColor = Color.FromArgb(-1);
			__main_radsec.Enabled = true;
			__main_radsec.Visible = true;
			__main_radsec.Checked =false;
			__main_radsec.Font = new Font(__main_radsec.Font.Name, 8, __main_radsec.Font.Style);__main_radsec.AddEvents();
			__main_frmmain.Controls.Add(__main_radsec);
			htControls.Add("__main_radsec", __main_radsec);

			__main_label11 = new CEnhancedLabel(this);
			__main_label11.name = "__main_label11";
			__main_label11.Left = 80;
			__main_label11.Top = 115;
			__main_label11.Width = 85;
			__main_label11.Height = 20;
			__main_label11.Text ="Color Palette";
			__main_label11.BackColor = Color.FromArgb(-11906486);
			__main_label11.ForeColor = Color.FromArgb(-1);
			__main_label11.Enabled = true;
			__main_label11.Visible = true;
			__main_label11.Font = new Font(__main_label11.Font.Name, 8, __main_label11.Font.Style);
			__main_frmmain.Controls.Add(__main_label11);
			htControls.Add("__main_label11", __main_label11);

			__main_label193 = new CEnhancedLabel(this);
			__main_label193.name = "__main_label193";
			__main_label193.Left = 170;
			__main_label193.Top = 115;
			__main_label193.Width = 75;
			__main_label193.Height = 20;
			__main_label193.Text ="Scaling";
			__main_label193.BackColor = Color.FromArgb(-11906486);
			__main_label193.ForeColor = Color.FromArgb(-1);
			__main_label193.Enabled = true;
			__main_label193.Visible = true;
			__main_label193.Font = new Font(__main_label193.Font.Name, 8, __main_label193.Font.Style);
			__main_frmmain.Controls.Add(__main_label193);
			htControls.Add("__main_label193", __main_label193);

			__main_raddeg = new CEnhancedRadioBtn(this);
			__main_raddeg.name = "__main_raddeg";
			__main_raddeg.Left = 75;
			__main_raddeg.Top = 57;
			__main_raddeg.Width = 50;
			__main_raddeg.Height = 20;
			__main_raddeg.Text ="Deg";
			__main_raddeg.BackColor = Color.FromArgb(-11906486);
			__main_raddeg.ForeColor = Color.FromArgb(-1);
			__main_raddeg.Enabled = true;
			__main_raddeg.Visible = true;
			__main_raddeg.Checked =true;
			__main_raddeg.Font = new Font(__main_raddeg.Font.Name, 8, __main_raddeg.Font.Style);__main_raddeg.AddEvents();
			__main_frmmain.Controls.Add(__main_raddeg);
			htControls.Add("__main_raddeg", __main_raddeg);

			__main_radmin = new CEnhancedRadioBtn(this);
			__main_radmin.name = "__main_radmin";
			__main_radmin.Left = 75;
			__main_radmin.Top = 75;
			__main_radmin.Width = 50;
			__main_radmin.Height = 20;
			__main_radmin.Text ="Min";
			__main_radmin.BackColor = Color.FromArgb(-11906486);
			__main_radmin.ForeColor = Color.FromArgb(-1);
			__main_radmin.Enabled = true;
			__main_radmin.Visible = true;
			__main_radmin.Checked =false;
			__main_radmin.Font = new Font(__main_radmin.Font.Name, 8, __main_radmin.Font.Style);__main_radmin.AddEvents();
			__main_frmmain.Controls.Add(__main_radmin);
			htControls.Add("__main_radmin", __main_radmin);

			__main_imgbuttrd = new CEnhancedImageButton(this);
			__main_imgbuttrd.name = "__main_imgbuttrd";
			__main_imgbuttrd.Left = 195;
			__main_imgbuttrd.Top = 75;
			__main_imgbuttrd.Width = 32;
			__main_imgbuttrd.Height = 32;
			__main_imgbuttrd.Text = "";
			__main_imgbuttrd.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttrd.ForeColor = Color.FromArgb(-16777216);
			__main_imgbuttrd.imageMode ="cStretchImage";
			__main_imgbuttrd.Transparent =false;
			__main_imgbuttrd.Enabled = true;
			__main_imgbuttrd.Visible = true;
			__main_imgbuttrd.MyBitmap = Other.GetBitmapFromResource("b4p.coo.gif");
			__main_imgbuttrd.Font = new Font(__main_imgbuttrd.Font.Name, 9, __main_imgbuttrd.Font.Style);__main_imgbuttrd.AddEvents();
			__main_frmmain.Controls.Add(__main_imgbuttrd);
			htControls.Add("__main_imgbuttrd", __main_imgbuttrd);

			// The strip is 93 by 10 at x 135 to 228, y 165 to 175, on the same line as the check
			// boxes. It stretches whatever image it is given.
			__main_imgcol = new CEnhancedImage(this);
			__main_imgcol.name = "__main_imgcol";
			__main_imgcol.Left = 135;
			__main_imgcol.Top = 165;
			__main_imgcol.Width = 93;
			__main_imgcol.Height = 10;
			__main_imgcol.BackColor = Color.FromArgb(-657956);
			__main_imgcol.Enabled = true;
			__main_imgcol.Visible = true;			__main_imgcol.MyImageMode ="cStretchImage";
			__main_imgcol.AddEvents();
			__main_frmmain.Controls.Add(__main_imgcol);
			htControls.Add("__main_imgcol", __main_imgcol);

			// The 6-point caption lists the three icon buttons at Top 75 in the same left-to-right
			// order. Its spacing is done with blanks inside the string, not with separate labels.
			__main_label197 = new CEnhancedLabel(this);
			__main_label197.name = "__main_label197";
			__main_label197.Left = 125;
			__main_label197.Top = 63;
			__main_label197.Width = 120;
			__main_label197.Height = 20;
			__main_label197.Text ="SCOPE    RESET    RADEC";
			__main_label197.BackColor = Color.FromArgb(-11906486);
			__main_label197.ForeColor = Color.FromArgb(-1);
			__main_label197.Enabled = true;
			__main_label197.Visible = true;
			__main_label197.Font = new Font(__main_label197.Font.Name, 6, __main_label197.Font.Style);
			__main_frmmain.Controls.Add(__main_label197);
			htControls.Add("__main_label197", __main_label197);

			// Menus have no position. Each is linked to its parent by name string through
			// AddToObject: top-level entries to a form, items to a top-level entry. The form and
			// entries named here are always created earlier in this method, so keep parents ahead
			// of their children when reordering. An ampersand in Text marks the letter that
			// follows it as the access key.
			__main_mnufile = new CEnhancedMenu(this);
			__main_mnufile.name = "__main_mnufile";
			__main_mnufile.Text = "&Program";
			__main_mnufile.Enabled = true;
			__main_mnufile.Checked = false;
			__main_mnufile.AddToObject("__main_frmmain");
			__main_mnufile.AddEvents();
			htControls.Add("__main_mnufile", __main_mnufile);

			__main_mnuabout = new CEnhancedMenu(this);
			__main_mnuabout.name = "__main_mnuabout";
			__main_mnuabout.Text = "&About";
			__main_mnuabout.Enabled = true;
			__main_mnuabout.Checked = false;
			__main_mnuabout.AddToObject("__main_mnufile");
			__main_mnuabout.AddEvents();
			htControls.Add("__main_mnuabout", __main_mnuabout);

			__main_mnuregister = new CEnhancedMenu(this);
			__main_mnuregister.name = "__main_mnuregister";
			__main_mnuregister.Text = "&Registration";
			__main_mnuregister.Enabled = true;
			__main_mnuregister.Checked = false;
			__main_mnuregister.AddToObject("__main_mnufile");
			__main_mnuregister.AddEvents();
			htControls.Add("__main_mnuregister", __main_mnuregister);

			__main_mnuhelp = new CEnhancedMenu(this);
			__main_mnuhelp.name = "__main_mnuhelp";
			__main_mnuhelp.Text = "&Help";
			// The Help item starts disabled, even though its click key __main_mnuhelp_click is
			// registered in htSubs.
			__main_mnuhelp.Enabled = false;
			__main_mnuhelp.Checked = false;
			__main_mnuhelp.AddToObject("__main_mnufile");
			__main_mnuhelp.AddEvents();
			htControls.Add("__main_mnuhelp", __main_mnuhelp);

			// Items whose text is a single hyphen go through the same steps as regular items,
			// including AddEvents and registration, and are attached to the same parent. The three
			// of them split the Program menu into groups.
			__main_mnusep1 = new CEnhancedMenu(this);
			__main_mnusep1.name = "__main_mnusep1";
			__main_mnusep1.Text = "-";
			__main_mnusep1.Enabled = true;
			__main_mnusep1.Checked = false;
			__main_mnusep1.AddToObject("__main_mnufile");
			__main_mnusep1.AddEvents();
			htControls.Add("__main_mnusep1", __main_mnusep1);

			__main_mnuupdate = new CEnhancedMenu(this);
			__main_mnuupdate.name = "__main_mnuupdate";
			__main_mnuupdate.Text = "&Download CAB";
			__main_mnuupdate.Enabled = true;
			__main_mnuupdate.Checked = false;
			__main_mnuupdate.AddToObject("__main_mnufile");
			__main_mnuupdate.AddEvents();
			htControls.Add("__main_mnuupdate", __main_mnuupdate);

			__main_mnusetting = new CEnhancedMenu(this);
			__main_mnusetting.name = "__main_mnusetting";
			__main_mnusetting.Text = "&Settings";
			__main_mnusetting.Enabled = true;
			__main_mnusetting.Checked = false;
			__main_mnusetting.AddToObject("__main_mnufile");
			__main_mnusetting.AddEvents();
			htControls.Add("__main_mnusetting", __main_mnusetting);

			__main_mnusep3 = new CEnhancedMenu(this);
			__main_mnusep3.name = "__main_mnusep3";
			__main_mnusep3.Text = "-";
			__main_mnusep3.Enabled = true;
			__main_mnusep3.Checked = false;
			__main_mnusep3.AddToObject("__main_mnufile");
			__main_mnusep3.AddEvents();
			htControls.Add("__main_mnusep3", __main_mnusep3);

			__main_mnubacklight = new CEnhancedMenu(this);
			__main_mnubacklight.name = "__main_mnubacklight";
			__main_mnubacklight.Text = "Force &Backlight ON";
			__main_mnubacklight.Enabled = true;
			__main_mnubacklight.Checked = false;
			__main_mnubacklight.AddToObject("__main_mnufile");
			__main_mnubacklight.AddEvents();
			htControls.Add("__main_mnubacklight", __main_mnubacklight);

			__main_mnuminimize = new CEnhancedMenu(this);
			__main_mnuminimize.name = "__main_mnuminimize";
			__main_mnuminimize.Text = "&Minimize";
			__main_mnuminimize.Enabled = true;
			__main_mnuminimize.Checked = false;
			__main_mnuminimize.AddToObject("__main_mnufile");
			__main_mnuminimize.AddEvents();
			htControls.Add("__main_mnuminimize", __main_mnuminimize);

			__main_mnusep2 = new CEnhancedMenu(this);
			__main_mnusep2.name = "__main_mnusep2";
			__main_mnusep2.Text = "-";
			__main_mnusep2.Enabled = true;
			__main_mnusep2.Checked = false;
			__main_mnusep2.AddToObject("__main_mnufile");
			__main_mnusep2.AddEvents();
			htControls.Add("__main_mnusep2", __main_mnusep2);

			__main_mnuexit = new CEnhancedMenu(this);
			__main_mnuexit.name = "__main_mnuexit";
			__main_mnuexit.Text = "E&xit";
			__main_mnuexit.Enabled = true;
			__main_mnuexit.Checked = false;
			__main_mnuexit.AddToObject("__main_mnufile");
			__main_mnuexit.AddEvents();
			htControls.Add("__main_mnuexit", __main_mnuexit);

			// The second top-level menu of the main form holds three items, Download, Archive and
			// Database, each with a click key in htSubs.
			__main_mnudata = new CEnhancedMenu(this);
			__main_mnudata.name = "__main_mnudata";
			__main_mnudata.Text = "&Data";
			__main_mnudata.Enabled = true;
			__main_mnudata.Checked = false;
			__main_mnudata.AddToObject("__main_frmmain");
			__main_mnudata.AddEvents();
			htControls.Add("__main_mnudata", __main_mnudata);

			__main_mnudss = new CEnhancedMenu(this);
			__main_mnudss.name = "__main_mnudss";
			__main_mnudss.Text = "&Download";
			__main_mnudss.Enabled = true;
			__main_mnudss.Checked = false;
			__main_mnudss.AddToObject("__main_mnudata");
			__main_mnudss.AddEvents();
			htControls.Add("__main_mnudss", __main_mnudss);

			__main_mnuoffline = new CEnhancedMenu(this);
			__main_mnuoffline.name = "__main_mnuoffline";
			__main_mnuoffline.Text = "&Archive";
			__main_mnuoffline.Enabled = true;
			__main_mnuoffline.Checked = false;
			__main_mnuoffline.AddToObject("__main_mnudata");
			__main_mnuoffline.AddEvents();
			htControls.Add("__main_mnuoffline", __main_mnuoffline);

			__main_mnuobjects = new CEnhancedMenu(this);
			__main_mnuobjects.name = "__main_mnuobjects";
			__main_mnuobjects.Text = "Data&base";
			__main_mnuobjects.Enabled = true;
			__main_mnuobjects.Checked = false;
			__main_mnuobjects.AddToObject("__main_mnudata");
			__main_mnuobjects.AddEvents();
			htControls.Add("__main_mnuobjects", __main_mnuobjects);

			// The image form holds a hidden info panel, two hidden palette images, a hidden
			// original-image view, a toolbar along the bottom, a caption button at the top, a
			// hidden banner label and a hidden magnifier panel.
			__main_frmimage = new CEnhancedForm(this);
			__main_frmimage.name = "__main_frmimage";
			__main_frmimage.Text = "Chosa";
			__main_frmimage.BackColor = Color.FromArgb(-16777216);
			__main_frmimage.graphics.FillRectangle(new SolidBrush(__main_frmimage.BackColor), 0, 0, __main_frmimage.Width, __main_frmimage.Height);
			__main_frmimage.AddEvents();
			htControls.Add("__main_frmimage", __main_frmimage);

			// The info panel starts hidden at Left 85 and Top -10, so it spans x 85 to 325 and y
			// -10 to 260 of the image form. Its children, the labels and images added to it below,
			// are positioned relative to the panel.
			__main_paninfo = new CEnhancedPanel(this);
			__main_paninfo.name = "__main_paninfo";
			__main_paninfo.Left = 85;
			__main_paninfo.Top = -10;
			__main_paninfo.Width = 240;
			__main_paninfo.Height = 270;
			__main_paninfo.BackColor = Color.FromArgb(-14671840);
			__main_paninfo.Enabled = true;
			__main_paninfo.Visible = false;			__main_paninfo.AddEvents();
			__main_frmimage.Controls.Add(__main_paninfo);
			htControls.Add("__main_paninfo", __main_paninfo);

			// The original image view is 100 by 100 at 110,125 and starts hidden. It is the only
			// image control here that centers its picture instead of stretching it.
			__main_imgorig = new CEnhancedImage(this);
			__main_imgorig.name = "__main_imgorig";
			__main_imgorig.Left = 110;
			__main_imgorig.Top = 125;
			__main_imgorig.Width = 100;
			__main_imgorig.Height = 100;
			__main_imgorig.BackColor = Color.FromArgb(-4144960);
			__main_imgorig.Enabled = true;
			__main_imgorig.Visible = false;			__main_imgorig.MyImageMode ="cCenterImage";
			__main_imgorig.AddEvents();
			__main_frmimage.Controls.Add(__main_imgorig);
			htControls.Add("__main_imgorig", __main_imgorig);

			__main_imgpalorig = new CEnhancedImage(this);
			__main_imgpalorig.name = "__main_imgpalorig";
			__main_imgpalorig.Left = 0;
			__main_imgpalorig.Top = 15;
			__main_imgpalorig.Width = 240;
			__main_imgpalorig.Height = 10;
			__main_imgpalorig.BackColor = Color.FromArgb(-4144960);
			__main_imgpalorig.Enabled = true;
			__main_imgpalorig.Visible = false;			__main_imgpalorig.MyImageMode ="cStretchImage";
			__main_imgpalorig.AddEvents();
			__main_frmimage.Controls.Add(__main_imgpalorig);
			htControls.Add("__main_imgpalorig", __main_imgpalorig);

			// The toolbar buttons share Top 253 and Height 15 and run left to right without
			// overlap: FH 0 to 24, FV 25 to 49, N 50 to 69, minus 70 to 92, Reset 93 to 132, plus
			// 133 to 155, rotation 156 to 192, loupe 193 to 208, info 209 to 224 and field 225 to
			// 240.
			__main_imgbuttflipv = new CEnhancedImageButton(this);
			__main_imgbuttflipv.name = "__main_imgbuttflipv";
			__main_imgbuttflipv.Left = 25;
			__main_imgbuttflipv.Top = 253;
			__main_imgbuttflipv.Width = 24;
			__main_imgbuttflipv.Height = 15;
			__main_imgbuttflipv.Text = "FV";
			__main_imgbuttflipv.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttflipv.ForeColor = Color.FromArgb(-1);
			__main_imgbuttflipv.imageMode ="cStretchImage";
			__main_imgbuttflipv.Transparent =false;
			__main_imgbuttflipv.Enabled = true;
			__main_imgbuttflipv.Visible = true;
			__main_imgbuttflipv.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttflipv.Font = new Font(__main_imgbuttflipv.Font.Name, 7, __main_imgbuttflipv.Font.Style);__main_imgbuttflipv.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttflipv);
			htControls.Add("__main_imgbuttflipv", __main_imgbuttflipv);

			__main_imgbuttfliph = new CEnhancedImageButton(this);
			__main_imgbuttfliph.name = "__main_imgbuttfliph";
			__main_imgbuttfliph.Left = 0;
			__main_imgbuttfliph.Top = 253;
			__main_imgbuttfliph.Width = 24;
			__main_imgbuttfliph.Height = 15;
			__main_imgbuttfliph.Text = "FH";
			__main_imgbuttfliph.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttfliph.ForeColor = Color.FromArgb(-1);
			__main_imgbuttfliph.imageMode ="cStretchImage";
			__main_imgbuttfliph.Transparent =false;
			__main_imgbuttfliph.Enabled = true;
			__main_imgbuttfliph.Visible = true;
			__main_imgbuttfliph.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttfliph.Font = new Font(__main_imgbuttfliph.Font.Name, 7, __main_imgbuttfliph.Font.Style);__main_imgbuttfliph.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttfliph);
			htControls.Add("__main_imgbuttfliph", __main_imgbuttfliph);

			__main_imgbuttneg = new CEnhancedImageButton(this);
			__main_imgbuttneg.name = "__main_imgbuttneg";
			__main_imgbuttneg.Left = 50;
			__main_imgbuttneg.Top = 253;
			__main_imgbuttneg.Width = 19;
			__main_imgbuttneg.Height = 15;
			__main_imgbuttneg.Text = "N";
			__main_imgbuttneg.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttneg.ForeColor = Color.FromArgb(-1);
			__main_imgbuttneg.imageMode ="cStretchImage";
			__main_imgbuttneg.Transparent =false;
			__main_imgbuttneg.Enabled = true;
			__main_imgbuttneg.Visible = true;
			__main_imgbuttneg.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttneg.Font = new Font(__main_imgbuttneg.Font.Name, 7, __main_imgbuttneg.Font.Style);__main_imgbuttneg.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttneg);
			htControls.Add("__main_imgbuttneg", __main_imgbuttneg);

			__main_imgbuttreset = new CEnhancedImageButton(this);
			__main_imgbuttreset.name = "__main_imgbuttreset";
			__main_imgbuttreset.Left = 93;
			__main_imgbuttreset.Top = 253;
			__main_imgbuttreset.Width = 39;
			__main_imgbuttreset.Height = 15;
			__main_imgbuttreset.Text = "Reset";
			__main_imgbuttreset.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttreset.ForeColor = Color.FromArgb(-1);
			__main_imgbuttreset.imageMode ="cStretchImage";
			__main_imgbuttreset.Transparent =false;
			__main_imgbuttreset.Enabled = true;
			__main_imgbuttreset.Visible = true;
			__main_imgbuttreset.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttreset.Font = new Font(__main_imgbuttreset.Font.Name, 7, __main_imgbuttreset.Font.Style);__main_imgbuttreset.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttreset);
			htControls.Add("__main_imgbuttreset", __main_imgbuttreset);

			__main_imgbuttzoomdn = new CEnhancedImageButton(this);
			__main_imgbuttzoomdn.name = "__main_imgbuttzoomdn";
			__main_imgbuttzoomdn.Left = 70;
			__main_imgbuttzoomdn.Top = 253;
			__main_imgbuttzoomdn.Width = 22;
			__main_imgbuttzoomdn.Height = 15;
			__main_imgbuttzoomdn.Text = "-";
			__main_imgbuttzoomdn.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttzoomdn.ForeColor = Color.FromArgb(-1);
			__main_imgbuttzoomdn.imageMode ="cStretchImage";
			__main_imgbuttzoomdn.Transparent =false;
			__main_imgbuttzoomdn.Enabled = true;
			__main_imgbuttzoomdn.Visible = true;
			__main_imgbuttzoomdn.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttzoomdn.Font = new Font(__main_imgbuttzoomdn.Font.Name, 9, __main_imgbuttzoomdn.Font.Style);__main_imgbuttzoomdn.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttzoomdn);
			htControls.Add("__main_imgbuttzoomdn", __main_imgbuttzoomdn);

			__main_imgbuttzoomup = new CEnhancedImageButton(this);
			__main_imgbuttzoomup.name = "__main_imgbuttzoomup";
			__main_imgbuttzoomup.Left = 133;
			__main_imgbuttzoomup.Top = 253;
			__main_imgbuttzoomup.Width = 22;
			__main_imgbuttzoomup.Height = 15;
			__main_imgbuttzoomup.Text = "+";
			__main_imgbuttzoomup.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttzoomup.ForeColor = Color.FromArgb(-1);
			__main_imgbuttzoomup.imageMode ="cStretchImage";
			__main_imgbuttzoomup.Transparent =false;
			__main_imgbuttzoomup.Enabled = true;
			__main_imgbuttzoomup.Visible = true;
			__main_imgbuttzoomup.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttzoomup.Font = new Font(__main_imgbuttzoomup.Font.Name, 8, __main_imgbuttzoomup.Font.Style);__main_imgbuttzoomup.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttzoomup);
			htControls.Add("__main_imgbuttzoomup", __main_imgbuttzoomup);

			// The rotation button starts with the text 0. Its click key is
			// __main_imgbuttrot_click.
			__main_imgbuttrot = new CEnhancedImageButton(this);
			__main_imgbuttrot.name = "__main_imgbuttrot";
			__main_imgbuttrot.Left = 156;
			__main_imgbuttrot.Top = 253;
			__main_imgbuttrot.Width = 36;
			__main_imgbuttrot.Height = 15;
			__main_imgbuttrot.Text = "0";
			__main_imgbuttrot.BackColor = Color.FromArgb(-2830136);
			__main_imgbuttrot.ForeColor = Color.FromArgb(-1);
			__main_imgbuttrot.imageMode ="cStretchImage";
			__main_imgbuttrot.Transparent =false;
			__main_imgbuttrot.Enabled = true;
			__main_imgbuttrot.Visible = true;
			__main_imgbuttrot.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttrot.Font = new Font(__main_imgbuttrot.Font.Name, 7, __main_imgbuttrot.Font.Style);__main_imgbuttrot.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttrot);
			htControls.Add("__main_imgbuttrot", __main_imgbuttrot);

			__main_imgbuttlupe = new CEnhancedImageButton(this);
			__main_imgbuttlupe.name = "__main_imgbuttlupe";
			__main_imgbuttlupe.Left = 193;
			__main_imgbuttlupe.Top = 253;
			__main_imgbuttlupe.Width = 15;
			__main_imgbuttlupe.Height = 15;
			__main_imgbuttlupe.Text = "";
			__main_imgbuttlupe.BackColor = Color.FromArgb(-16777216);
			__main_imgbuttlupe.ForeColor = Color.FromArgb(-1);
			__main_imgbuttlupe.imageMode ="cStretchImage";
			__main_imgbuttlupe.Transparent =false;
			__main_imgbuttlupe.Enabled = true;
			__main_imgbuttlupe.Visible = true;
			__main_imgbuttlupe.MyBitmap = Other.GetBitmapFromResource("b4p.loupe.gif");
			__main_imgbuttlupe.Font = new Font(__main_imgbuttlupe.Font.Name, 8, __main_imgbuttlupe.Font.Style);__main_imgbuttlupe.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttlupe);
			htControls.Add("__main_imgbuttlupe", __main_imgbuttlupe);

			__main_imgbuttinfo = new CEnhancedImageButton(this);
			__main_imgbuttinfo.name = "__main_imgbuttinfo";
			__main_imgbuttinfo.Left = 209;
			__main_imgbuttinfo.Top = 253;
			__main_imgbuttinfo.Width = 15;
			__main_imgbuttinfo.Height = 15;
			__main_imgbuttinfo.Text = "i";
			__main_imgbuttinfo.BackColor = Color.FromArgb(-16777216);
			__main_imgbuttinfo.ForeColor = Color.FromArgb(-1);
			__main_imgbuttinfo.imageMode ="cStretchImage";
			__main_imgbuttinfo.Transparent =false;
			__main_imgbuttinfo.Enabled = true;
			__main_imgbuttinfo.Visible = true;
			__main_imgbuttinfo.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbuttinfo.Font = new Font(__main_imgbuttinfo.Font.Name, 8, __main_imgbuttinfo.Font.Style);__main_imgbuttinfo.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttinfo);
			htControls.Add("__main_imgbuttinfo", __main_imgbuttinfo);

			// Unlike the caption strips on the other forms, this top button is enabled, has empty
			// text and has a click key, __main_imgbutthead_click.
			__main_imgbutthead = new CEnhancedImageButton(this);
			__main_imgbutthead.name = "__main_imgbutthead";
			__main_imgbutthead.Left = 0;
			__main_imgbutthead.Top = 0;
			__main_imgbutthead.Width = 240;
			__main_imgbutthead.Height = 15;
			__main_imgbutthead.Text = "";
			__main_imgbutthead.BackColor = Color.FromArgb(-2830136);
			__main_imgbutthead.ForeColor = Color.FromArgb(-1);
			__main_imgbutthead.imageMode ="cStretchImage";
			__main_imgbutthead.Transparent =false;
			__main_imgbutthead.Enabled = true;
			__main_imgbutthead.Visible = true;
			__main_imgbutthead.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imgbutthead.Font = new Font(__main_imgbutthead.Font.Name, 8, __main_imgbutthead.Font.Style);__main_imgbutthead.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbutthead);
			htControls.Add("__main_imgbutthead", __main_imgbutthead);

			// This last toolbar button loads its own icon and uses a foreground colour of its own.
			// Its click key is __main_imgbuttfov_click.
			__main_imgbuttfov = new CEnhancedImageButton(this);
			__main_imgbuttfov.name = "__main_imgbuttfov";
			__main_imgbuttfov.Left = 225;
			__main_imgbuttfov.Top = 253;
			__main_imgbuttfov.Width = 15;
			__main_imgbuttfov.Height = 15;
			__main_imgbuttfov.Text = "";
			__main_imgbuttfov.BackColor = Color.FromArgb(-16777216);
			__main_imgbuttfov.ForeColor = Color.FromArgb(-9786130);
			__main_imgbuttfov.imageMode ="cStretchImage";
			__main_imgbuttfov.Transparent =false;
			__main_imgbuttfov.Enabled = true;
			__main_imgbuttfov.Visible = true;
			__main_imgbuttfov.MyBitmap = Other.GetBitmapFromResource("b4p.fov.gif");
			__main_imgbuttfov.Font = new Font(__main_imgbuttfov.Font.Name, 10, __main_imgbuttfov.Font.Style);__main_imgbuttfov.AddEvents();
			__main_frmimage.Controls.Add(__main_imgbuttfov);
			htControls.Add("__main_imgbuttfov", __main_imgbuttfov);

			// The position label lives inside the info panel at x 10 to 100, y 130 to 255. It sits
			// below the 80 by 80 picture and the palette strip, which the next two blocks place at
			// Tops 30 and 112.
			__main_labpos = new CEnhancedLabel(this);
			__main_labpos.name = "__main_labpos";
			__main_labpos.Left = 10;
			__main_labpos.Top = 130;
			__main_labpos.Width = 90;
			__main_labpos.Height = 125;
			__main_labpos.Text ="";
			__main_labpos.BackColor = Color.FromArgb(-14671840);
			__main_labpos.ForeColor = Color.FromArgb(-32704);
			__main_labpos.Enabled = true;
			__main_labpos.Visible = true;
			__main_labpos.Font = new Font(__main_labpos.Font.Name, 8, __main_labpos.Font.Style);
			__main_paninfo.Controls.Add(__main_labpos);
			htControls.Add("__main_labpos", __main_labpos);

			__main_imgpalinfo = new CEnhancedImage(this);
			__main_imgpalinfo.name = "__main_imgpalinfo";
			__main_imgpalinfo.Left = 10;
			__main_imgpalinfo.Top = 112;
			__main_imgpalinfo.Width = 80;
			__main_imgpalinfo.Height = 10;
			__main_imgpalinfo.BackColor = Color.FromArgb(-4144960);
			__main_imgpalinfo.Enabled = true;
			__main_imgpalinfo.Visible = true;			__main_imgpalinfo.MyImageMode ="cStretchImage";
			__main_imgpalinfo.AddEvents();
			__main_paninfo.Controls.Add(__main_imgpalinfo);
			htControls.Add("__main_imgpalinfo", __main_imgpalinfo);

			__main_imginfopic = new CEnhancedImage(this);
			__main_imginfopic.name = "__main_imginfopic";
			__main_imginfopic.Left = 10;
			__main_imginfopic.Top = 30;
			__main_imginfopic.Width = 80;
			__main_imginfopic.Height = 80;
			__main_imginfopic.BackColor = Color.FromArgb(-657956);
			__main_imginfopic.Enabled = true;
			__main_imginfopic.Visible = true;			__main_imginfopic.MyImageMode ="cStretchImage";
			__main_imginfopic.AddEvents();
			__main_paninfo.Controls.Add(__main_imginfopic);
			htControls.Add("__main_imginfopic", __main_imginfopic);

			__main_imagebutton177 = new CEnhancedImageButton(this);
			__main_imagebutton177.name = "__main_imagebutton177";
			__main_imagebutton177.Left = 0;
			__main_imagebutton177.Top = 0;
			__main_imagebutton177.Width = 240;
			__main_imagebutton177.Height = 20;
			__main_imagebutton177.Text = "Source Image Data";
			__main_imagebutton177.BackColor = Color.FromArgb(-2830136);
			__main_imagebutton177.ForeColor = Color.FromArgb(-1);
			__main_imagebutton177.imageMode ="cStretchImage";
			__main_imagebutton177.Transparent =false;
			__main_imagebutton177.Enabled = false;
			__main_imagebutton177.Visible =  true;
			__main_imagebutton177.MyBitmap = Other.GetBitmapFromResource("b4p.black.gif");
			__main_imagebutton177.Font = new Font(__main_imagebutton177.Font.Name, 9, __main_imagebutton177.Font.Style);__main_imagebutton177.AddEvents();
			__main_paninfo.Controls.Add(__main_imagebutton177);
			htControls.Add("__main_imagebutton177", __main_imagebutton177);

			// The info label fills the right column of the panel, x 110 to 230 and y 25 to 260.
			// Its text starts empty.
			__main_labinfo = new CEnhancedLabel(this);
			__main_labinfo.name = "__main_labinfo";
			__main_labinfo.Left = 110;
			__main_labinfo.Top = 25;
			__main_labinfo.Width = 120;
			__main_labinfo.Height = 235;
			__main_labinfo.Text ="";
			__main_labinfo.BackColor = Color.FromArgb(-14671840);
			__main_labinfo.ForeColor = Color.FromArgb(-1);
			__main_labinfo.Enabled = true;
			__main_labinfo.Visible = true;
			__main_labinfo.Font = new Font(__main_labinfo.Font.Name, 9, __main_labinfo.Font.Style);
			__main_paninfo.Controls.Add(__main_labinfo);
			htControls.Add("__main_labinfo", __main_labinfo);

			// The palette strip spans y 239 to 254 and starts hidden. It shares that band with the
			// banner label, which spans y 240 to 256.
			__main_imgpal = new CEnhancedImage(this);
			__main_imgpal.name = "__main_imgpal";
			__main_imgpal.Left = 0;
			__main_imgpal.Top = 239;
			__main_imgpal.Width = 240;
			__main_imgpal.Height = 15;
			__main_imgpal.BackColor = Color.FromArgb(-657956);
			__main_imgpal.Enabled = true;
			__main_imgpal.Visible = false;			__main_imgpal.MyImageMode ="cStretchImage";
			__main_imgpal.AddEvents();
			__main_frmimage.Controls.Add(__main_imgpal);
			htControls.Add("__main_imgpal", __main_imgpal);

			// The banner label is 1000 pixels wide, far wider than the 240-pixel form, and starts
			// hidden. It is the only control here with that width.
			__main_labban = new CEnhancedLabel(this);
			__main_labban.name = "__main_labban";
			__main_labban.Left = 0;
			__main_labban.Top = 240;
			__main_labban.Width = 1000;
			__main_labban.Height = 16;
			__main_labban.Text ="";
			__main_labban.BackColor = Color.FromArgb(-16777216);
			__main_labban.ForeColor = Color.FromArgb(-65536);
			__main_labban.Enabled = true;
			__main_labban.Visible = false;
			__main_labban.Font = new Font(__main_labban.Font.Name, 8, __main_labban.Font.Style);
			__main_frmimage.Controls.Add(__main_labban);
			htControls.Add("__main_labban", __main_labban);

			// The magnifier panel is 102 by 102 with a white background. The 100 by 100 image
			// placed inside it at 1,1 leaves a one-pixel border on every side (1 + 100 + 1 = 102).
			__main_panmag = new CEnhancedPanel(this);
			__main_panmag.name = "__main_panmag";
			__main_panmag.Left = 5;
			__main_panmag.Top = 20;
			__main_panmag.Width = 102;
			__main_panmag.Height = 102;
			__main_panmag.BackColor = Color.FromArgb(-1);
			__main_panmag.Enabled = true;
			__main_panmag.Visible = false;			__main_panmag.AddEvents();
			__main_frmimage.Controls.Add(__main_panmag);
			htControls.Add("__main_panmag", __main_panmag);

			__main_imgmag = new CEnhancedImage(this);
			__main_imgmag.name = "__main_imgmag";
			__main_imgmag.Left = 1;
			__main_imgmag.Top = 1;
			__main_imgmag.Width = 100;
			__main_imgmag.Height = 100;
			__main_imgmag.BackColor = Color.FromArgb(-16777216);
			__main_imgmag.Enabled = true;
			__main_imgmag.Visible = true;			__main_imgmag.MyImageMode ="cStretchImage";
			__main_imgmag.AddEvents();
			__main_panmag.Controls.Add(__main_imgmag);
			htControls.Add("__main_imgmag", __main_imgmag);

			// The image form has its own Data menu, separate from the main form's Data menu. It
			// holds the source-data and show-palette items, and each has a click key in htSubs.
			__main_mnuimgdata = new CEnhancedMenu(this);
			__main_mnuimgdata.name = "__main_mnuimgdata";
			__main_mnuimgdata.Text = "&Data";
			__main_mnuimgdata.Enabled = true;
			__main_mnuimgdata.Checked = false;
			__main_mnuimgdata.AddToObject("__main_frmimage");
			__main_mnuimgdata.AddEvents();
			htControls.Add("__main_mnuimgdata", __main_mnuimgdata);

			__main_mnusourcedata = new CEnhancedMenu(this);
			__main_mnusourcedata.name = "__main_mnusourcedata";
			__main_mnusourcedata.Text = "&Source Image Data";
			__main_mnusourcedata.Enabled = true;
			__main_mnusourcedata.Checked = false;
			__main_mnusourcedata.AddToObject("__main_mnuimgdata");
			__main_mnusourcedata.AddEvents();
			htControls.Add("__main_mnusourcedata", __main_mnusourcedata);

			__main_mnushowpalette = new CEnhancedMenu(this);
			__main_mnushowpalette.name = "__main_mnushowpalette";
			__main_mnushowpalette.Text = "Show &Palette";
			__main_mnushowpalette.Enabled = true;
			__main_mnushowpalette.Checked = false;
			__main_mnushowpalette.AddToObject("__main_mnuimgdata");
			__main_mnushowpalette.AddEvents();
			htControls.Add("__main_mnushowpalette", __main_mnushowpalette);

			// The Loupe menu holds three magnification items. Each item is its own menu object
			// with its own click key, not a single item with a parameter.
			__main_mnulupe = new CEnhancedMenu(this);
			__main_mnulupe.name = "__main_mnulupe";
			__main_mnulupe.Text = "&Loupe";
			__main_mnulupe.Enabled = true;
			__main_mnulupe.Checked = false;
			__main_mnulupe.AddToObject("__main_frmimage");
			__main_mnulupe.AddEvents();
			htControls.Add("__main_mnulupe", __main_mnulupe);

			// The 2x item is the only loupe item that starts with Checked set to true. The 4x and
			// 8x items start unchecked.
			__main_mnulupe2 = new CEnhancedMenu(this);
			__main_mnulupe2.name = "__main_mnulupe2";
			__main_mnulupe2.Text = "&2x Loupe";
			__main_mnulupe2.Enabled = true;
			__main_mnulupe2.Checked = true;
			__main_mnulupe2.AddToObject("__main_mnulupe");
			__main_mnulupe2.AddEvents();
			htControls.Add("__main_mnulupe2", __main_mnulupe2);

			__main_mnulupe4 = new CEnhancedMenu(this);
			__main_mnulupe4.name = "__main_mnulupe4";
			__main_mnulupe4.Text = "&4x Loupe";
			__main_mnulupe4.Enabled = true;
			__main_mnulupe4.Checked = false;
			__main_mnulupe4.AddToObject("__main_mnulupe");
			__main_mnulupe4.AddEvents();
			htControls.Add("__main_mnulupe4", __main_mnulupe4);

			__main_mnulupe8 = new CEnhancedMenu(this);
			__main_mnulupe8.name = "__main_mnulupe8";
			__main_mnulupe8.Text = "&8x Lupe";
			__main_mnulupe8.Enabled = true;
			__main_mnulupe8.Checked = false;
			__main_mnulupe8.AddToObject("__main_mnulupe");
			__main_mnulupe8.AddEvents();
			htControls.Add("__main_mnulupe8", __main_mnulupe8);
		}
	}
}
