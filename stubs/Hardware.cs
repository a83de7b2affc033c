// Device stand-in for the handheld's hardware library. The handheld's home screen and backlight
// are not rebuilt: the home screen is shown by minimising the program's windows, and the light is
// left alone.
using System.Windows.Forms;

namespace System
{
	public class Hardware
	{
		public void ShowTodayScreen()
		{
			foreach (Form form in Application.OpenForms)
				form.WindowState = FormWindowState.Minimized;
		}

		public void BackLightOn()
		{
		}

		public void BackLightNormal()
		{
		}

		public void GCCollect()
		{
			GC.Collect();
		}

		public string NetVersion
		{
			get { return Environment.Version.ToString(); }
		}
	}
}
