/*
 * Converts a Julian Day number to a calendar date, derives a planet's geocentric position and
 * viewing quantities, draws a rotated pointer on a form, and handles several UI events of the same
 * form. Every number travels as a string formatted and parsed with cul, and any empty string is
 * read as 0 before arithmetic. __main_planetphysdata reads its inputs from shared fields
 * (var__main_r_p, var__main_b_p, var__main_l_p, var__main_r_sun, var__main_l_sun, var__main_sd0,
 * var__main_sma) and writes its results back into shared fields rather than returning them, so
 * those inputs must be set before it is called. Each method catches any exception, passes it to
 * ShowError with its own name, and returns a string, empty on error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{		
		/// <summary>
		/// Converts a JD number to a date string
		/// </summary>
		private System.String __main_jddatetime(System.String var__main_jdt)
		{
			
			System.String var__main_a = "";			
			System.String var__main_b = "";					
			System.String var__main_c = "";					
			System.String var__main_d = "";					
			System.String var__main_e = "";					
			System.String var__main_g = "";					
			System.String var__main_m = "";					
			System.String var__main_o = "";					
			System.String var__main_p = "";					
			System.String var__main_q = "";					
			System.String var__main_s = "";					
			System.String var__main_t = "";					
			System.String var__main_u = "";							
			
			// Result holder, assigned at the end of the try or set to empty by the catch, so it is
			// always defined at the return.
			System.String var__main_fn__main_jddatetime;			
			
			
			
			try
			{
				// Adding 0.5 moves the day boundary from noon to midnight; for example JD
				// 2451545.0 becomes 2451545.5, giving whole days p = 2451545 and fraction u = 0.5.
				var__main_e = ( (var__main_jdt == "" ? 0 : double.Parse(var__main_jdt, cul))+0.5 ).ToString(cul);
																															
				var__main_p = ( System.Math.Floor( (var__main_e == "" ? 0 : double.Parse(var__main_e, cul))) ).ToString(cul);
			
				var__main_u = ( (var__main_e == "" ? 0 : double.Parse(var__main_e, cul)) - (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)) ).ToString(cul);

				// From day number 2299161 on, the Gregorian correction applies and g counts the
				// dropped century leap days. Example: g = floor((2451545 - 1867216.25) / 36524.25)
				// = 15, and c = 2451545 + 1 + 15 - floor(15/4) = 2451558.
				if((var__main_p == "" ? 0 : double.Parse(var__main_p, cul))>=2299161.0) {
				var__main_g = ( System.Math.Floor( ( (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)) - 1867216.25)/36524.25) ).ToString(cul);
				var__main_c = ( (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)) + 1 + (var__main_g == "" ? 0 : double.Parse(var__main_g, cul)) - System.Math.Floor( (var__main_g == "" ? 0 : double.Parse(var__main_g, cul))/4) ).ToString(cul);
				} // if
 
					
				// Below that day number the Julian calendar is used unchanged; the two conditions
				// are complementary, so exactly one branch sets c.
				if((var__main_p == "" ? 0 : double.Parse(var__main_p, cul))<2299161.0) {
					var__main_c = var__main_p;
				} // if

				// Example continued: a = 2453082, t = floor((2453082 - 122.1) / 365.25) = 6715, d
				// = floor(365.25 * 6715) = 2452653, and b = floor((a - d) / 30.6001) = floor(429 /
				// 30.6001) = 14.
				var__main_a = ( (var__main_c == "" ? 0 : double.Parse(var__main_c, cul)) + 1524 ).ToString(cul);
			
				var__main_t = ( System.Math.Floor( ( (var__main_a == "" ? 0 : double.Parse(var__main_a, cul)) - 122.1)/365.25) ).ToString(cul);
				var__main_d = ( System.Math.Floor( 365.25 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul))) ).ToString(cul);
				var__main_b = ( System.Math.Floor( ( (var__main_a == "" ? 0 : double.Parse(var__main_a, cul)) - (var__main_d == "" ? 0 : double.Parse(var__main_d, cul)))/30.6001) ).ToString(cul);
				// m is the day of month with its fraction: 429 - floor(30.6001 * 14) + 0.5 = 429 -
				// 428 + 0.5 = 1.5 in the example.
				var__main_m = ( (var__main_a == "" ? 0 : double.Parse(var__main_a, cul)) - (var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) - System.Math.Floor( 30.6001 * (var__main_b == "" ? 0 : double.Parse(var__main_b, cul))) + (var__main_u == "" ? 0 : double.Parse(var__main_u, cul)) ).ToString(cul);

				// Values of b up to 13 map to March through December of year t - 4716; larger
				// values map to January and February of year t - 4715. In the example b = 14 gives
				// month 1 and year 6715 - 4715 = 2000.
				if((var__main_b == "" ? 0 : double.Parse(var__main_b, cul))<=13) {
					var__main_q = ( (var__main_b == "" ? 0 : double.Parse(var__main_b, cul)) - 1 ).ToString(cul);
					var__main_o = ( (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) - 4716 ).ToString(cul);
					
				} // if
 
				if((var__main_b == "" ? 0 : double.Parse(var__main_b, cul))>13) {
					var__main_q = ( (var__main_b == "" ? 0 : double.Parse(var__main_b, cul)) - 13 ).ToString(cul);
					var__main_o = ( (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) - 4715 ).ToString(cul);

				} // if

				// s is the whole day (1 in the example) and m is reused for the hour of day, the
				// fraction times 24 (12 in the example).
				var__main_s = ( System.Math.Floor( (var__main_m == "" ? 0 : double.Parse(var__main_m, cul))) ).ToString(cul);
				var__main_m = ( ( (var__main_m == "" ? 0 : double.Parse(var__main_m, cul)) - (var__main_s == "" ? 0 : double.Parse(var__main_s, cul)))*24 ).ToString(cul);
				
				// The format "D2" lowercases to "d2", whose first character is 'd', so the integer
				// branch is always taken and month and day are zero-padded to two digits; the
				// example yields "2000/01/01 UT". The year is not padded.
				var__main_fn__main_jddatetime = "" + var__main_o + "/" + 
			    (("D2").ToLower(cul)[0]!='d'?( (var__main_q == "" ? 0 : double.Parse(var__main_q, cul))).ToString(("D2").ToLower(cul),cul):((int)(var__main_q == "" ? 0 : double.Parse(var__main_q, cul))).ToString(("D2").ToLower(cul),cul)) + "/" + 
				    (("D2").ToLower(cul)[0]!='d'?( (var__main_s == "" ? 0 : double.Parse(var__main_s, cul))).ToString(("D2").ToLower(cul),cul):((int)(var__main_s == "" ? 0 : double.Parse(var__main_s, cul))).ToString(("D2").ToLower(cul),cul)) + " UT"
				;

			}
			catch (System.Exception __main_jddatetime_error) {ShowError(__main_jddatetime_error,"__main_jddatetime");var__main_fn__main_jddatetime="";}
							
			return var__main_fn__main_jddatetime ; 
		}	
		
		
		/// <summary>
		/// Computes geocentric position and viewing data for the planet; the return value is always
		/// empty and the results are left in shared fields.
		/// </summary>
		private System.String __main_planetphysdata()
		{
			
			System.String var__main_p = "";			
			System.String var__main_q = "";			
			System.String var__main_r = "";							
			System.String var__main_fn__main_planetphysdata;	
			
			try
			{
				// Rectangular geocentric coordinates: the planet's vector from radius
				// var__main_r_p, latitude var__main_b_p and longitude var__main_l_p plus the
				// vector from var__main_r_sun and var__main_l_sun, which has no latitude term; p
				// and r are the in-plane components, q the out-of-plane one. Angles go straight
				// into Sin and Cos, so they must be in radians.
				var__main_p = ( (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * System.Math.Cos(var__main_b_p == "" ? 0 : double.Parse(var__main_b_p, cul)) * System.Math.Cos(var__main_l_p == "" ? 0 : double.Parse(var__main_l_p, cul)) + (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) * System.Math.Cos(var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) ).ToString(cul);

				var__main_r = ( (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * System.Math.Cos(var__main_b_p == "" ? 0 : double.Parse(var__main_b_p, cul)) * System.Math.Sin(var__main_l_p == "" ? 0 : double.Parse(var__main_l_p, cul)) + (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) * System.Math.Sin(var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) ).ToString(cul);

				var__main_q = ( (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * System.Math.Sin(var__main_b_p == "" ? 0 : double.Parse(var__main_b_p, cul)) ).ToString(cul);
				// re is the length of that vector; geo_b, sd, ph, lt and mv all use it, so it must
				// be computed first. If re is 0 the double divisions give infinity or NaN rather
				// than throwing.
				var__main_re = ( System.Math.Sqrt( (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)) * (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)) + (var__main_r == "" ? 0 : double.Parse(var__main_r, cul)) * (var__main_r == "" ? 0 : double.Parse(var__main_r, cul)) + (var__main_q == "" ? 0 : double.Parse(var__main_q, cul)) * (var__main_q == "" ? 0 : double.Parse(var__main_q, cul)) ) ).ToString(cul);

				var__main_geo_b = ( System.Math.Asin( (var__main_q == "" ? 0 : double.Parse(var__main_q, cul))/(var__main_re== "" ? 0 : double.Parse(var__main_re, cul)) ) ).ToString(cul);
				// geo_l comes from __main_atnq with r and p, turned into a string by concatenation
				// with "".
				var__main_geo_l = __main_atnq(var__main_r,var__main_p)+"";
				// sd scales var__main_sd0 by 2/re, so it shrinks in inverse proportion to
				// distance.
				var__main_sd = ( (var__main_sd0 == "" ? 0 : double.Parse(var__main_sd0, cul))/(var__main_re == "" ? 0 : double.Parse(var__main_re, cul))*2 ).ToString(cul);

				// el is the angle between the sun direction var__main_l_sun and the planet's
				// geocentric direction, from the spherical cosine rule with the sun taken at
				// latitude 0.
				var__main_el = ( System.Math.Acos( System.Math.Cos(var__main_geo_b == "" ? 0 : double.Parse(var__main_geo_b, cul)) * System.Math.Cos((var__main_geo_l == "" ? 0 : double.Parse(var__main_geo_l, cul))-(var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul))) ) ).ToString(cul);

				// ph is the angle at the planet between the sun and the observer, from the law of
				// cosines on the triangle with sides r_p, re and r_sun; a ratio outside [-1, 1]
				// makes Acos return NaN without throwing.
				var__main_ph = ( System.Math.Acos( ( (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) + (var__main_re == "" ? 0 : double.Parse(var__main_re, cul)) * (var__main_re == "" ? 0 : double.Parse(var__main_re, cul)) - (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) * (var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) ) / ( 2 * (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * (var__main_re == "" ? 0 : double.Parse(var__main_re, cul)) ) ) ).ToString(cul);

				// vm follows the vis-viva form, a constant times sqrt(1/r - 1/(2a)) with a from
				// var__main_sma; if r_p exceeds 2 * sma the square root's argument is negative and
				// the result is NaN.
				var__main_vm = ( 42.1219 * System.Math.Sqrt( 1/(var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) - 1/( (var__main_sma == "" ? 0 : double.Parse(var__main_sma, cul)) *2 ) ) ).ToString(cul);

				// lt is proportional to re, scaled by the two factors in the expression.
				var__main_lt = ( (var__main_re == "" ? 0 : double.Parse(var__main_re, cul))/173.14463348442*(var__main_pi2 == "" ? 0 : double.Parse(var__main_pi2, cul)) ).ToString(cul);

				// mv adds 5 * log10 of the product of the two distances and 0.016 per unit of ph *
				// rad; rad is the same factor __main_drawpointer divides angles by, so ph * rad
				// expresses the phase angle in those angle units.
				var__main_mv = ( -1.52 + 5 * System.Math.Log10( (var__main_r_p == "" ? 0 : double.Parse(var__main_r_p, cul)) * (var__main_re == "" ? 0 : double.Parse(var__main_re, cul)) ) + 0.016 * (var__main_ph == "" ? 0 : double.Parse(var__main_ph, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)) ).ToString(cul);

				// The return value carries no data; callers read the fields set above.
				var__main_fn__main_planetphysdata = "";

			}
			catch (System.Exception __main_planetphysdata_error) {ShowError(__main_planetphysdata_error,"__main_planetphysdata");var__main_fn__main_planetphysdata="";}
								
			return var__main_fn__main_planetphysdata ; 
		}
		
		

		
		private System.String __main_imgnasapublic_click()
		{
			try
			{
				// Starts an external player executable with a stream address as its argument
				// through Other.Shell; a failure to start is reported by ShowError.
				this.Other.Shell("\\windows\\wmplayer.exe","http://playlist.yahoo.com/makeplaylist.dll?id=1369080&segment=149773"); // nasa tv public

			}
			catch (System.Exception __main_imgnasapublic_click_error) {ShowError(__main_imgnasapublic_click_error,"__main_imgnasapublic_click");}
					
			return "";
		}		


		/// <summary>
		/// Draws a pointer centred at (x, y) and rotated by angle: a four-point filled polygon, an
		/// optional line to the tip and a hub circle, all on the form named by target. All
		/// arguments except line and target are numeric strings.
		/// </summary>
		private System.String __main_drawpointer(System.String var__main_x,System.String var__main_y,System.String var__main_angle,System.String var__main_len,System.String var__main_pstart,System.String var__main_wstart,System.String var__main_wsize,System.String var__main_radius,System.String var__main_color,System.String var__main_line,System.String var__main_target)
		{

			System.String var__main_s = "";			
			System.String var__main_c = "";			
			System.String var__main_d = "";							
			
			try
			{
			
				// c and d are the sine and cosine of angle/rad, the unit direction of the pointer;
				// screen y grows downward, hence the subtractions for y below. Angle 0 gives c =
				// 0, d = 1, pointing straight up.
				var__main_c = ( System.Math.Sin((var__main_angle == "" ? 0 : double.Parse(var__main_angle, cul))/(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))) ).ToString(cul);

			    // The shared arrays var__main_ax and var__main_ay receive four points and must
			    // hold at least four elements: 0 is the tip at distance len, 1 and 3 sit at
			    // distance wstart offset by plus and minus wsize across the axis, 2 lies at
			    // distance pstart on the axis. With angle 0 at (100, 100), len 50, wstart 10,
			    // wsize 5 and pstart -10 the points are (100, 50), (105, 90), (100, 110) and (95,
			    // 90).
			    var__main_d = ( System.Math.Cos((var__main_angle == "" ? 0 : double.Parse(var__main_angle, cul))/(var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))) ).ToString(cul);
	
				((System.String[])var__main_ax)[0] = ( (var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) + (var__main_len == "" ? 0 : double.Parse(var__main_len, cul))*(var__main_c == "" ? 0 : double.Parse(var__main_c, cul)) ).ToString(cul);
				((System.String[])var__main_ay)[0] = ( (var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) - (var__main_len == "" ? 0 : double.Parse(var__main_len, cul))*(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) ).ToString(cul);
				
				((System.String[])var__main_ax)[1] = ( (var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) + (var__main_wstart == "" ? 0 : double.Parse(var__main_wstart, cul))*(var__main_c == "" ? 0 : double.Parse(var__main_c, cul)) + (var__main_wsize == "" ? 0 : double.Parse(var__main_wsize, cul))*(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) ).ToString(cul);
				((System.String[])var__main_ay)[1] = ( (var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) - (var__main_wstart == "" ? 0 : double.Parse(var__main_wstart, cul))*(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) + (var__main_wsize == "" ? 0 : double.Parse(var__main_wsize, cul))*(var__main_c == "" ? 0 : double.Parse(var__main_c, cul)) ).ToString(cul);

				((System.String[])var__main_ax)[2] = ( (var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) + (var__main_pstart == "" ? 0 : double.Parse(var__main_pstart, cul))*(var__main_c == "" ? 0 : double.Parse(var__main_c, cul)) ).ToString(cul);
				((System.String[])var__main_ay)[2] = ( (var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) - (var__main_pstart == "" ? 0 : double.Parse(var__main_pstart, cul))*(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) ).ToString(cul);

				((System.String[])var__main_ax)[3] = ( (var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) + (var__main_wstart == "" ? 0 : double.Parse(var__main_wstart, cul))*(var__main_c == "" ? 0 : double.Parse(var__main_c, cul)) - (var__main_wsize == "" ? 0 : double.Parse(var__main_wsize, cul))*(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) ).ToString(cul);
				((System.String[])var__main_ay)[3] = ( (var__main_y == "" ? 0 : double.Parse(var__main_y, cul)) - (var__main_wstart == "" ? 0 : double.Parse(var__main_wstart, cul))*(var__main_d == "" ? 0 : double.Parse(var__main_d, cul)) - (var__main_wsize == "" ? 0 : double.Parse(var__main_wsize, cul))*(var__main_c == "" ? 0 : double.Parse(var__main_c, cul)) ).ToString(cul);
				
				// The line from centre to tip is drawn only when line equals "true" ignoring case,
				// and before the polygon. The form is looked up under "_" plus the lowercased
				// result of FixRuntimeControlName(target, "main"); a target that does not resolve
				// to a CEnhancedForm makes these calls throw into the catch. color is parsed as a
				// number and passed to Color.FromArgb, so it is a packed ARGB integer.
				if((var__main_line.ToLower(cul))==("true")) {
				   ((CEnhancedForm)htControls["_" + Telnorel.Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul)]).line
								(((CEnhancedForm)htControls["_" + Telnorel.Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul)]).graphics,((int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))),((int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul))),((int)(((System.String[])var__main_ax)[(int)0] == null ? 0 : double.Parse(((var__main_s=((System.String[])var__main_ax)[(int)0])==""?"0":var__main_s), cul))),((int)(((System.String[])var__main_ay)[(int)0] == null ? 0 : double.Parse(((var__main_s=((System.String[])var__main_ay)[(int)0])==""?"0":var__main_s), cul))),Color.FromArgb((int)(var__main_color == "" ? 0 : double.Parse(var__main_color, cul))),false,false
								);
				} // if

				((CEnhancedForm)htControls["_" + Telnorel.Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul)]).polygon
								(((CEnhancedForm)htControls["_" + Telnorel.Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul)]).graphics,(System.String[])var__main_ax,0,(System.String[])var__main_ay,0,4,Color.FromArgb((int)(var__main_color == "" ? 0 : double.Parse(var__main_color, cul))),true
								);

				((CEnhancedForm)htControls["_" + Telnorel.Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul)]).circle
								(((CEnhancedForm)htControls["_" + Telnorel.Other.FixRuntimeControlName(var__main_target, "main").ToLower(cul)]).graphics,((int)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))),((int)(var__main_y == "" ? 0 : double.Parse(var__main_y, cul))),((int)(var__main_radius == "" ? 0 : double.Parse(var__main_radius, cul))),Color.FromArgb((int)(var__main_color == "" ? 0 : double.Parse(var__main_color, cul)))
								,true
								);			
			
			}
			catch (System.Exception __main_drawpointer_error) {ShowError(__main_drawpointer_error,"__main_drawpointer");}
							
			return ""; 
		}
		
		private System.String __main_dtpick_valuechanged()
		{

			try
			{			    
				// Reruns __main_buttrefresh_click, so picking a new date has the same effect as
				// that handler.
				__main_buttrefresh_click();
			}
			catch (System.Exception __main_dtpick_valuechanged_error) {ShowError(__main_dtpick_valuechanged_error,"__main_dtpick_valuechanged");}
								
			return ""; 
		}

	
		private System.String __main_frmphoenix_close()
		{

			try
			{
				// Stops both timers so neither fires after the form closes.
				__main_timerphoenix.Enabled = false;
				__main_timerphxdata.Enabled = false;

			}
			catch (System.Exception __main_frmphoenix_close_error) {ShowError(__main_frmphoenix_close_error,"__main_frmphoenix_close");}
					
			return "";
		}

		private System.String __main_mnuearthview_click()
		{
			
			System.String var__main_fn__main_mnuearthview_click;
			
			try
			{

				// Toggles the flag: Concat of the comparison yields "True" or "False", then
				// lowercased; any value other than "true", including empty, becomes "true".
				var__main_earthmap = System.String.Concat( (var__main_earthmap.ToLower(cul))!=("true")).ToLower(cul);
				// When the flag is "true", imgrot is hidden and __main_earthview runs; otherwise
				// __main_drawcentralmeridian runs. In each case the menu text names the other
				// view.
				if((var__main_earthmap.ToLower(cul))==("true")) {

				    __main_imgrot.Visible = false;
					__main_earthview();
					__main_mnuearthview.Text = "Show Mars";
				} else {
					__main_drawcentralmeridian();			
					__main_mnuearthview.Text = "Show Earth";
				} // if
				
				// The three map menu items are enabled only while the flag is not "true".
				__main_mnumapsurface.Enabled = var__main_earthmap.ToLower(cul) != "true";
				__main_mnumaptopocol.Enabled = var__main_earthmap.ToLower(cul) != "true";                            
				__main_mnumaptopogray.Enabled = var__main_earthmap.ToLower(cul) != "true";
				var__main_fn__main_mnuearthview_click = "";

			}
			catch (System.Exception __main_mnuearthview_click_error) {ShowError(__main_mnuearthview_click_error,"__main_mnuearthview_click");var__main_fn__main_mnuearthview_click="";}
					
			return var__main_fn__main_mnuearthview_click;
		}
	}
}
