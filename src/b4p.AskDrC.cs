/*
 * Event handlers and one coordinate routine for the main form. Most handlers switch timers on or
 * off, show forms, or set shared string fields, then call other handlers. Each handler sends any
 * exception to ShowError rather than letting it escape. The ask handler sends the question over
 * HTTP and shows the reply, and it retries itself once through err__main_imgbuttask_click and
 * localVars to turn a failure into a message. __main_ecliptic2equator returns an empty string and
 * leaves its results in the shared fields var__main_raz and var__main_dez.
 */
using System.Windows.Forms;
using System;
using System.Data;
using System.Drawing.Text;
using Telnorel.EnhancedControls;





namespace Telnorel {
public partial class b4p {
	
	private string __main_mnutoday_click ()  {
try {
__main_reg.RootKey(0x80000001u);
__main_frmtoday.show();
// A negative SelectedIndex means nothing is selected, so the first entry is picked to give the
// combo a selection.
if (Convert.ToDouble(__main_cmbtoday.SelectedIndex) < 0) {
	__main_cmbtoday.SelectedIndex = (int)(0);
}
}
catch (Exception ex) {
	ShowError(ex, "__main_mnutoday_click");
	
}

return "";
	
	}
	private string __main_imgbuttsettings_click ()  {
try {
__main_mnusettings_click();
}
catch (Exception ex) {
	ShowError(ex, "__main_imgbuttsettings_click");
	

}
return "";
	
	}
	private string __main_mnumoons_click ()  {
try {
__main_timer1.Enabled = false;
// The main timer stops while the moons form is open, and the moon timer runs only when the
// ephemeris box is unchecked.
__main_timermoons.Enabled = !__main_chkephem.Checked;
var__main_owlt = "false";
__main_mnumoonowlt_click();
__main_frmmoons.show();
}
catch (Exception ex) {
	ShowError(ex, "__main_mnumoons_click");
	

}
return "";
	
	}
	private string __main_mnumapsurface_click ()  {
try {
var__main_sur_map = "map.gif";
__main_drawcentralmeridian();
}
catch (Exception ex) {
	ShowError(ex, "__main_mnumapsurface_click");
	

}
return "";
	
	}
	private string __main_mnumissionminimize_click ()  {
try {
var__main_last_wn = "2";
__main_hard.ShowTodayScreen();
}
catch (Exception ex) {
	ShowError(ex, "__main_mnumissionminimize_click");
	

}
return "";
	
	}
	private string __main_imgbuttask_click ()  {
	string temp = "";
	int err = 0;

	try {
	// On a normal call the field is 0. A failure after err is set stores 1 here and calls this
	// method again, and that second pass only resets the field and shows the reception message.
	if (err__main_imgbuttask_click > 0) {
		temp = localVars[0];
		if (err__main_imgbuttask_click == 1) {
			err__main_imgbuttask_click = 0;
			__main_txtanswer.Text = (("Reception error or device is offline."));
			return "";
		}

	}

err = 1;
// Frame 1 of __main_imgdrc is shown while the request runs, and frame 0 is restored on success.
__main_imganime.MyBitmap = Other.GetBitmapFromString(__main_imgdrc[1]);
// Lets the form repaint before the blocking request.
Application.DoEvents();
// The old entry is removed first so that the add never meets an existing key.
htControls.Remove("__main_request");
// The question is escaped so spaces or '&' cannot break the query, for example "why red?" becomes
// "why%20red%3F".
__main_request = new HTTP.WebRequest((("http://marsdata1.jpl.nasa.gov/DrC/index.cfm?action=answerquestion&getName=Alex&debug=No&question=") + (Uri.EscapeDataString(__main_txtquestion.Text))));
htControls.Add("__main_request", __main_request);
if (!CEnhancedObject.htObjectNames.Contains(__main_request)) {
	CEnhancedObject.htObjectNames.Add(__main_request, "__main_request");
}
htControls.Remove("__main_response");
__main_response = new HTTP.WebResponse();
htControls.Add("__main_response", __main_response);
if (!CEnhancedObject.htObjectNames.Contains(__main_response)) {
	CEnhancedObject.htObjectNames.Add(__main_response, "__main_response");
}
__main_response.Value = __main_request.GetResponse();
temp = __main_response.GetString();
__main_response.Close();
temp = __main_removestring(temp, "<", ">");
__main_txtanswer.Text = temp;
__main_imganime.MyBitmap = Other.GetBitmapFromString(__main_imgdrc[0]);
return "";
}
catch (Exception ex) {
	if (err > 0) {
		// A failed read leaves the response open, so it is released here.
		if (__main_response.Value != null) {
			__main_response.Close();
		}
		lastError = ex;
		err__main_imgbuttask_click = err;
		localVars = new String[]{temp};
		return __main_imgbuttask_click();
	}
	ShowError(ex, "__main_imgbuttask_click");
	return "";
}
	
	}
	private string __main_imgbuttmsd_click ()  {
try {
}
catch (Exception ex) {
	ShowError(ex, "__main_imgbuttmsd_click");
	

}
return "";
	
	}
	private string __main_mnuexpand_click ()  {
try {
// Both sizes scale by var__main_fg, so "1.5" gives Top 30 and Height 375, and an empty value gives
// 0 for both.
__main_lv1.Top = (int)((20) * (String.IsNullOrEmpty(var__main_fg) ? 0 : Convert.ToDouble(var__main_fg, cul)));
__main_lv1.Height = (int)((250) * (String.IsNullOrEmpty(var__main_fg) ? 0 : Convert.ToDouble(var__main_fg, cul)));
__main_imgrot.Visible = false;
__main_mnucollapse.Enabled = true;
__main_mnuexpand.Enabled = false;
}
catch (Exception ex) {
	ShowError(ex, "__main_mnuexpand_click");
	

}
return "";
	
	}
	private string __main_timermoons_tick ()  {
try {
__main_showmoonorbits();
}
catch (Exception ex) {
	ShowError(ex, "__main_timermoons_tick");
	

}
return "";
	
	}
	private string __main_buttzonephx_click ()  {
try {
// This toggles the flag: "true" becomes "false", and any other value, including empty, becomes
// "true".
var__main_phx_lmst = Convert.ToString((var__main_phx_lmst).ToLower(cul) != ((("true")))).ToString(cul).ToLower(cul);
// The tick runs at once so the display reflects the new mode.
__main_timerphoenix_tick();
if (var__main_phx_lmst.ToLower(cul) == ((("true")))) {
	__main_buttzonephx.Text = Convert.ToString((("Mission")));
} else {
	__main_buttzonephx.Text = Convert.ToString((("Zone")));
}
}
catch (Exception ex) {
	ShowError(ex, "__main_buttzonephx_click");
	

}
return "";
	
	}
	private string __main_frmmoons_close ()  {
try {
__main_timermoons.Enabled = false;
// This undoes __main_mnumoons_click, and the direct tick refreshes the main display without
// waiting for the first interval.
__main_timer1.Enabled = true;
__main_timer1_tick();
}
catch (Exception ex) {
	ShowError(ex, "__main_frmmoons_close");
	

}
return "";
	
	}
	private string __main_frmmain_close ()  {
try {
__main_exitprogram();
}
catch (Exception ex) {
	
	ShowError(ex, "__main_frmmain_close");
}
return "";
	
	}
	/// <summary>
	/// Inputs are radians parsed with cul, and an empty string counts as 0. The x component is held
	/// in var__main_x, the in-plane component in var__main_z, and the out-of-plane component in
	/// var__main_y.
	/// </summary>
	private string __main_ecliptic2equator (string var__main_elg, string var__main_ebg)  {
	string var__main_x = "";
	string var__main_y = "";
	string var__main_z = "";
	try {
var__main_x = Convert.ToString(Math.Cos((String.IsNullOrEmpty(var__main_ebg) ? 0 : Convert.ToDouble(var__main_ebg, cul))) * Math.Cos((String.IsNullOrEmpty(var__main_elg) ? 0 : Convert.ToDouble(var__main_elg, cul))), cul);
var__main_z = Convert.ToString(Math.Cos((String.IsNullOrEmpty(var__main_ebg) ? 0 : Convert.ToDouble(var__main_ebg, cul))) * Math.Sin((String.IsNullOrEmpty(var__main_elg) ? 0 : Convert.ToDouble(var__main_elg, cul))) * Math.Cos((String.IsNullOrEmpty(var__main_ep) ? 0 : Convert.ToDouble(var__main_ep, cul))) - Math.Sin((String.IsNullOrEmpty(var__main_ebg) ? 0 : Convert.ToDouble(var__main_ebg, cul))) * Math.Sin((String.IsNullOrEmpty(var__main_ep) ? 0 : Convert.ToDouble(var__main_ep, cul))), cul);
var__main_y = Convert.ToString(Math.Cos((String.IsNullOrEmpty(var__main_ebg) ? 0 : Convert.ToDouble(var__main_ebg, cul))) * Math.Sin((String.IsNullOrEmpty(var__main_elg) ? 0 : Convert.ToDouble(var__main_elg, cul))) * Math.Sin((String.IsNullOrEmpty(var__main_ep) ? 0 : Convert.ToDouble(var__main_ep, cul))) + Math.Sin((String.IsNullOrEmpty(var__main_ebg) ? 0 : Convert.ToDouble(var__main_ebg, cul))) * Math.Cos((String.IsNullOrEmpty(var__main_ep) ? 0 : Convert.ToDouble(var__main_ep, cul))), cul);
var__main_raz = __main_atnq(var__main_z, var__main_x);
// Declination is atan(y / sqrt(x²+z²)). For l=0 and b=0 this gives x=1, z=0, y=0 and a declination
// of 0. If x and z are both 0, the division gives infinity, so Atan returns ±π/2 instead of
// throwing.
var__main_dez = Convert.ToString(Math.Atan((String.IsNullOrEmpty(var__main_y) ? 0 : Convert.ToDouble(var__main_y, cul)) / Math.Sqrt((String.IsNullOrEmpty(var__main_x) ? 0 : Convert.ToDouble(var__main_x, cul)) * (String.IsNullOrEmpty(var__main_x) ? 0 : Convert.ToDouble(var__main_x, cul)) + (String.IsNullOrEmpty(var__main_z) ? 0 : Convert.ToDouble(var__main_z, cul)) * (String.IsNullOrEmpty(var__main_z) ? 0 : Convert.ToDouble(var__main_z, cul)))), cul);
}
catch (Exception ex) {
	ShowError(ex, "__main_ecliptic2equator");
	

}
return "";
	
	}
}
}
