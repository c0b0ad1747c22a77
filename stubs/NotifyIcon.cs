// Stand-in for the handheld's tray icon library that src/ calls (NotifyIconNS.NotifyIcon), on Windows
// Forms' NotifyIcon. Click is raised with the NotifyIconNS.NotifyIcon as sender. The program creates
// it only in handheld mode.
using System;
using System.Drawing;

namespace NotifyIconNS
{
	public class NotifyIcon
	{
		private System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();
		public event EventHandler Click;

		public NotifyIcon()
		{
			icon.Click += delegate { if (Click != null) Click(this, EventArgs.Empty); };
		}

		public void Add()
		{
			icon.Icon = SystemIcons.Application;
			icon.Visible = true;
		}
	}
}
