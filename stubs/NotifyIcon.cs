// Stand-in for the handheld's tray icon library: a Windows Forms NotifyIcon.
using System;
using System.Drawing;

namespace NotifyIconNS
{
	public class NotifyIcon
	{
		readonly System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();

		// Raised with this icon as the sender.
		public event EventHandler Click;

		public NotifyIcon()
		{
			icon.Icon = SystemIcons.Application;
			icon.Click += delegate { if (Click != null) Click(this, EventArgs.Empty); };
		}

		public void Add()
		{
			icon.Visible = true;
		}

		public void Remove()
		{
			icon.Visible = false;
		}
	}
}
