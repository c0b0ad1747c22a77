// Stand-in for the handheld's Hardware library that src/ calls (System.Hardware). GCCollect and
// NetVersion are real; the backlight, the input panel (SIP) and the Today screen belong to the device,
// which is not rebuilt here: this stand-in keeps the state it is given and minimises the program's
// forms for the Today screen.
using System.Windows.Forms;

namespace System
{
	public class Hardware
	{
		private bool backLightOn;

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
			backLightOn = true;
		}

		public void BackLightNormal()
		{
			backLightOn = false;
		}

		public void ShowTodayScreen()
		{
			foreach (Form form in Application.OpenForms)
				form.WindowState = FormWindowState.Minimized;
		}
	}
}
