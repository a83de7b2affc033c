/*
 * Draws an orbit chart onto __main_frmorbit and holds a few small form handlers and helpers. Every
 * number is kept as a string, parsed with cul, and an empty string counts as 0. Every pixel value
 * is a design coordinate times var__main_fg, so the chart's centre is (120, 112) at a scale of 1.
 * __main_azimuth returns nothing useful and gives its results through the shared fields
 * var__main_az and var__main_ho. Each method catches any exception, passes it to ShowError with
 * its own name and returns "".
 */
using Telnorel.EnhancedControls;
using ControlsExDevice;
using ListView;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telnorel
{
	public partial class b4p
	{
///////////////////////////////////////////////////////////////////////////////	
	private string __main_draworbits() {
		try {
			// Runs before any shared field below is read, so the chart uses whatever values this
			// call leaves in them.
			__main_computealldata();
			string _x1;
			string _y1;
			string _x1m;
			string _y1m;
			string _x2;
			string _y2;
			string _rp;
			_x2 = "";
			_y2 = "";
			_rp = "";
			_x1 = "";
			_y1 = "";
			_x1m = "";
			_y1m = "";
			// Design pixels per unit of var__main_r_p or var__main_r_sun. With r_p = 1 and fg = 1,
			// the red circle's radius is 22 px.
			_rp = "22";
			// The dial bitmap is placed and sized by four design values, each multiplied by fg
			// like every other coordinate.
			__main_frmorbit.drawImage(__main_frmorbit.graphics, Other.GetBitmapFromString("odometer.gif"), (int)(27 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(211 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(204 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))));
			// Y is subtracted because screen y grows downward, so a positive angle turns upward.
			// With l_p = 0, r_p = 1 and fg = 1, the point is (142, 112).
			_x1 = ((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))) + (System.Math.Cos(var__main_l_p == "" ? 0 : double.Parse(var__main_l_p, cul)) * (_rp == "" ? 0 : double.Parse(_rp, cul)) * (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))).ToString(cul);
			_y1 = ((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))) - (System.Math.Sin(var__main_l_p == "" ? 0 : double.Parse(var__main_l_p, cul)) * (_rp == "" ? 0 : double.Parse(_rp, cul)) * (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))).ToString(cul);
			// Adding pi puts this point opposite angle l_sun. With l_sun = 0, r_sun = 1 and fg =
			// 1, cos(pi) = -1 gives x = 120 - 22 = 98.
			_x1m = ((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))) + (System.Math.Cos((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + (var__main_pi == "" ? 0 : double.Parse(var__main_pi, cul))) * (_rp == "" ? 0 : double.Parse(_rp, cul)) * (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))).ToString(cul);
			_y1m = ((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))) - (System.Math.Sin((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + (var__main_pi == "" ? 0 : double.Parse(var__main_pi, cul))) * (_rp == "" ? 0 : double.Parse(_rp, cul)) * (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))).ToString(cul);
			// The three lines in the same colour join the centre and the two points into a
			// triangle.
			__main_frmorbit.line(__main_frmorbit.graphics, (int)((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((_x1 == "" ? 0 : double.Parse(_x1, cul))), (int)((_y1 == "" ? 0 : double.Parse(_y1, cul))), Color.FromArgb(-8093052), false, false);
			__main_frmorbit.line(__main_frmorbit.graphics, (int)((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((_x1m == "" ? 0 : double.Parse(_x1m, cul))), (int)((_y1m == "" ? 0 : double.Parse(_y1m, cul))), Color.FromArgb(-8093052), false, false);
			__main_frmorbit.line(__main_frmorbit.graphics, (int)((_x1 == "" ? 0 : double.Parse(_x1, cul))), (int)((_y1 == "" ? 0 : double.Parse(_y1, cul))), (int)((_x1m == "" ? 0 : double.Parse(_x1m, cul))), (int)((_y1m == "" ? 0 : double.Parse(_y1m, cul))), Color.FromArgb(-8093052), false, false);
			// Outline circles (last argument false) show the full path of each point around the
			// centre.
			__main_frmorbit.circle(__main_frmorbit.graphics, (int)((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((_rp == "" ? 0 : double.Parse(_rp, cul)) * (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), Color.FromArgb(-65536), false);
			__main_frmorbit.circle(__main_frmorbit.graphics, (int)((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((_rp == "" ? 0 : double.Parse(_rp, cul)) * (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), Color.FromArgb(-16776961), false);
			// The filled centre marker is drawn after the circles. The later one, after the hand,
			// repaints it where the hand line has crossed it.
			__main_frmorbit.circle(__main_frmorbit.graphics, (int)((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)(5 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), Color.FromArgb(-256), true);
			// Small filled dots with radii 3·fg and 4·fg mark the two points computed above.
			__main_frmorbit.circle(__main_frmorbit.graphics, (int)((_x1 == "" ? 0 : double.Parse(_x1, cul))), (int)((_y1 == "" ? 0 : double.Parse(_y1, cul))), (int)(3 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), Color.FromArgb(-23040), true);
			__main_frmorbit.circle(__main_frmorbit.graphics, (int)((_x1m == "" ? 0 : double.Parse(_x1m, cul))), (int)((_y1m == "" ? 0 : double.Parse(_y1m, cul))), (int)(4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), Color.FromArgb(-16711681), true);
			string _rm;
			string _xm;
			string _ym;
			_rm = "";
			_xm = "";
			_ym = "";
			// The hand angle grows linearly with var__main_vm and is divided by var__main_rad.
			// With vm = 0 the numerator is -45, and with vm = 50 it is 90.
			_rm = ((-45 + (2.7 * (var__main_vm == "" ? 0 : double.Parse(var__main_vm, cul)))) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
			// Both axes subtract, unlike the orbit points, so angle 0 points left. With rm = 0 and
			// fg = 1 the tip is (60, 112), and the hand is always 60·fg long.
			_xm = ((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))) - (System.Math.Cos(_rm == "" ? 0 : double.Parse(_rm, cul)) * 60 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))).ToString(cul);
			_ym = ((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))) - (System.Math.Sin(_rm == "" ? 0 : double.Parse(_rm, cul)) * 60 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))).ToString(cul);
			__main_frmorbit.line(__main_frmorbit.graphics, (int)((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((_xm == "" ? 0 : double.Parse(_xm, cul))), (int)((_ym == "" ? 0 : double.Parse(_ym, cul))), Color.FromArgb(-1), false, false);
			__main_frmorbit.circle(__main_frmorbit.graphics, (int)((120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)((112 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)))), (int)(5 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), Color.FromArgb(-10496), true);
			// Only the text's position and box are scaled by fg. The font size stays 12.
			__main_frmorbit.drawString(__main_frmorbit.graphics, __main_degreetimemmss(var__main_lt), 12, (int)(100 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(162 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(400 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(400 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))),
				Color.FromArgb(100, 255, 100));
			return "";
		}
		catch (Exception _error) { ShowError(_error, "__main_draworbits"); return ""; }
	}
///////////////////////////////////////////////////////////////////////////////	
	private string __main_mnutodaydone_click() {
		try {
			// Closes the "today" form and nothing else.
			__main_frmtoday.close();
			return "";
		}
		catch (Exception _error) { ShowError(_error, "__main_mnutodaydone_click"); return ""; }
	}
///////////////////////////////////////////////////////////////////////////////	
	private string __main_buttgetzt_click() {
		try {
			// Puts the result of __main_gettimezone straight into the text box, replacing what was
			// typed.
			__main_txtzt.Text = __main_gettimezone();
			return "";
		}
		catch (Exception _error) { ShowError(_error, "__main_buttgetzt_click"); return ""; }
	}
///////////////////////////////////////////////////////////////////////////////	
	private string __main_mnucollapse_click() {
		try {
			// Collapsing moves the list down to 140·fg and shrinks it to 128·fg. At fg = 1.5 that
			// is top 210 and height 192.
			__main_lv1.Top = (int)(140 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)));
			__main_lv1.Height = (int)(128 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)));
			// Only one of the two menu items is enabled at a time, so collapse cannot be chosen
			// twice in a row.
			__main_mnucollapse.Enabled = false;
			__main_mnuexpand.Enabled = true;
			return "";
		}
		catch (Exception _error) { ShowError(_error, "__main_mnucollapse_click"); return ""; }
	}
///////////////////////////////////////////////////////////////////////////////	
	private string __main_azimuth(string var__main_r, string var__main_d) {
		string _x;
		string _y;
		string _z;
		_x = "";
		_y = "";
		_z = "";
		try {
			// With hour angle H = sl − r, x = −cos d·sin H. The result reads var__main_sl and
			// var__main_gb, so both must be set before the call.
			_x = (0 - (System.Math.Cos(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Sin((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0 : double.Parse(var__main_r, cul))))).ToString(cul);
			_z = ((System.Math.Sin(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul))) - (System.Math.Cos(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0 : double.Parse(var__main_r, cul))) * System.Math.Sin(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul)))).ToString(cul);
			// y is the vertical component, sin d·sin gb + cos d·cos H·cos gb.
			_y = ((System.Math.Sin(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Sin(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul))) + (System.Math.Cos(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) * System.Math.Cos((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0 : double.Parse(var__main_r, cul))) * System.Math.Cos(var__main_gb == "" ? 0 : double.Parse(var__main_gb, cul)))).ToString(cul);
			// The azimuth is whatever __main_atnq returns for x and z, stored in the field
			// var__main_az.
			var__main_az = __main_atnq(_x, _z);
			// Height is atan(y / horizontal length). When d = 0, H = 0 and gb = 0, x and z are 0
			// and y is 1. Double division then gives +∞ without throwing, and Atan returns pi/2.
			var__main_ho = System.Math.Atan((_y == "" ? 0 : double.Parse(_y, cul)) / System.Math.Sqrt(((_x == "" ? 0 : double.Parse(_x, cul)) * (_x == "" ? 0 : double.Parse(_x, cul))) + ((_z == "" ? 0 : double.Parse(_z, cul)) * (_z == "" ? 0 : double.Parse(_z, cul))))).ToString(cul);
			return "";
		}
		catch (Exception _error) { ShowError(_error, "__main_azimuth"); return ""; }
	}
///////////////////////////////////////////////////////////////////////////////	
	private string __main_degreede(string var__main_x) {
		string _mm;
		string _ss;
		string _format;
		string _dd0;
		string _mm0;
		_mm = "";
		_ss = "";
		_format = "";
		_dd0 = "";
		_mm0 = "";
		try {
			// Whole degrees come from the absolute value, so the sign is handled only by the
			// branch below.
			_dd0 = System.Math.Floor(System.Math.Abs(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))).ToString(cul);
			// The fraction of a degree, below 1, times 60 gives minutes below 60. For example, 12.5
			// gives 12° and 30 minutes.
			_mm0 = ((System.Math.Abs(var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) - (_dd0 == "" ? 0 : double.Parse(_dd0, cul))) * 60).ToString(cul);
			// The leftover fraction of a minute times 60 gives seconds.
			_ss = (((_mm0 == "" ? 0 : double.Parse(_mm0, cul)) - System.Math.Floor(_mm0 == "" ? 0 : double.Parse(_mm0, cul))) * 60).ToString(cul);
			// Zero counts as positive and gets "+".
			if ((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) >= 0) {
				// "D2".ToLower is "d2", so the integer branch is always taken. Each part is
				// truncated by the int cast and padded to at least two digits, so 12.5 gives
				// "+12°30'00\"" and 123 degrees keeps three digits.
				return "+" + ((_format = "D2".ToLower(cul))[0] == 'd' ? ((int)(_dd0 == "" ? 0 : double.Parse(_dd0, cul))).ToString(_format, cul) : (_dd0 == "" ? 0 : double.Parse(_dd0, cul)).ToString(_format, cul)) + '°'.ToString(cul) + ((_format = "D2".ToLower(cul))[0] == 'd' ? ((int)(_mm0 == "" ? 0 : double.Parse(_mm0, cul))).ToString(_format, cul) : (_mm0 == "" ? 0 : double.Parse(_mm0, cul)).ToString(_format, cul)) + "'" + ((_format = "D2".ToLower(cul))[0] == 'd' ? ((int)(_ss == "" ? 0 : double.Parse(_ss, cul))).ToString(_format, cul) : (_ss == "" ? 0 : double.Parse(_ss, cul)).ToString(_format, cul)) + '"'.ToString(cul);
			}
			_dd0 = (System.Math.Abs(_dd0 == "" ? 0 : double.Parse(_dd0, cul))).ToString(cul);
			// The same format with a "-" sign, so -12.5 gives "-12°30'00\"".
			return "-" + ((_format = "D2".ToLower(cul))[0] == 'd' ? ((int)(_dd0 == "" ? 0 : double.Parse(_dd0, cul))).ToString(_format, cul) : (_dd0 == "" ? 0 : double.Parse(_dd0, cul)).ToString(_format, cul)) + '°'.ToString(cul) + ((_format = "D2".ToLower(cul))[0] == 'd' ? ((int)(_mm0 == "" ? 0 : double.Parse(_mm0, cul))).ToString(_format, cul) : (_mm0 == "" ? 0 : double.Parse(_mm0, cul)).ToString(_format, cul)) + "'" + ((_format = "D2".ToLower(cul))[0] == 'd' ? ((int)(_ss == "" ? 0 : double.Parse(_ss, cul))).ToString(_format, cul) : (_ss == "" ? 0 : double.Parse(_ss, cul)).ToString(_format, cul)) + '"'.ToString(cul);
		}
		catch (Exception _error) { ShowError(_error, "__main_degreede"); return ""; }
	}
///////////////////////////////////////////////////////////////////////////////	
	private string __main_selectdate() {
		try {
			// The data is recomputed before the ephemeris is requested, whichever branch runs.
			__main_computealldata();
			// Only a checked box takes the picker branch.
			if (__main_chkephem.Checked)
			{
				// Both branches pass tick counts: the picked date's, or the present moment's.
				__main_getmarsephem(__main_dtpick.Value.ToString(cul));
			}
			else
			{
				// Now.Ticks is local time, written as a plain integer string.
				__main_getmarsephem(DateTime.Now.Ticks.ToString(cul));
			}
			return "";
		}
		catch (Exception _error) { ShowError(_error, "__main_selectdate"); return ""; }
	}
///////////////////////////////////////////////////////////////////////////////	
	}
}
