// Stand-in for the handheld's Hardware library that src/ calls (System.Hardware). GCCollect and
// NetVersion are real; the backlight, the input panel (SIP) and the Today screen belong to the device,
// which is not rebuilt here: this stand-in keeps the SIP state it is given, leaves the backlight alone
// and minimises the program's forms for the Today screen.
using System.Windows.Forms;

namespace System
{
	public class Hardware
	{
		public void GCCollect()
		{
			GC.Collect();
		}

		/// <summary>The version of the runtime the program runs on.</summary>
		public string NetVersion
		{
			get { return Environment.Version.ToString(); }
		}

		public bool SIPEnabled { get; set; }

		public void BackLightOn()
		{
		}

		public void BackLightNormal()
		{
		}

		public void ShowTodayScreen()
		{
			foreach (Form form in Application.OpenForms)
				form.WindowState = FormWindowState.Minimized;
		}
	}
}
