/*
 * Draws the ephemeris chart and handles several menu, button and form events, all sharing the
 * partial class's string-typed globals such as the scale factor fg, the longitudes cm and sll, and
 * the site and moon tables. Numbers are stored as strings and parsed with the shared culture cul
 * each time they are read, and an empty string counts as zero. The central-meridian routine shifts
 * a surface bitmap by cm. It then places the sub-solar point, 22 site markers and two moon markers
 * on the bitmap using one longitude-to-pixel scale. The handlers toggle string flags, swap timers
 * or forms, and redraw. Every method catches any exception, reports it through ShowError with its
 * own name, and returns an empty string (atnq returns its angle on success).
 */
#pragma warning disable 109

using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Renders the central-meridian view on frmephem. Both the map offset and every marker x
		/// position come from the difference between cm*rad and an item's longitude, scaled by m
		/// pixels per degree. Vertical positions are measured up from the row at 80*fg. The moon
		/// loop also writes each moon's longitude back into column 1 of var__main_moon, so that
		/// column changes as a side effect of drawing.
		/// </summary>
		string __main_drawcentralmeridian()
		{
			// t and v hold the upper loop bounds, and u and w hold the matching counters; p
			// carries the counter as a string because the shared arrays are indexed through the
			// string-to-double path.
			string a=""; string b=""; string c=""; string d=""; string e=""; string g="" ;string m="";string n="";string o="";string p="";string q="";string r="" ;string s="";double t=0; double u=0; double v=0; double w=0; string result;
			try {
				// m is pixels per degree: a 240*fg-pixel width spans 360 degrees, so fg=1 gives
				// m=0.6667 and fg=2 gives 1.3333.
				m = Convert.ToString((240*((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul)) / 360), Telnorel.b4p.cul);
				// s converts cm*rad to pixels on the same scale; with fg=1 and cm*rad=90, s=60.
				s = Convert.ToString((((var__main_cm == "") ? 0D : Convert.ToDouble(var__main_cm, Telnorel.b4p.cul)) * ((var__main_rad == "") ? 0D : Convert.ToDouble(var__main_rad, Telnorel.b4p.cul)) * ((m == "") ? 0D : Convert.ToDouble(m, Telnorel.b4p.cul))), Telnorel.b4p.cul);
				// Subtracting 360*m (one full map width, 240*fg) moves the map start left of the
				// frame; with the example values, r=60-240=-180.
				r = Convert.ToString((((s == "") ? 0D : Convert.ToDouble(s, Telnorel.b4p.cul)) - (360 * ((m == "") ? 0D : Convert.ToDouble(m, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
				// o is r plus 480*fg, two map widths further right; with the example values,
				// o=-180+480=300.
				o = Convert.ToString((((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) + (480 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
				// g and n hold ARGB integers as strings; Color.FromArgb turns them into the label
				// colours used below.
				g = "-1";
				n = "-10496";
				
				// Paints the surface bitmap at vertical offset 20*fg, passing r and o as its
				// horizontal values and 140*fg as the last argument.
				__main_frmephem.drawImage(__main_frmephem.graphics, Other.GetBitmapFromString(var__main_sur_map), (int)(((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul))), (int)(20 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), (int)(((o == "") ? 0D : Convert.ToDouble(o, Telnorel.b4p.cul))), (int)(140 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))));

				// The reference meridian is a vertical line at the chart centre x=120*fg, running
				// from the top to 140*fg.
				__main_frmephem.line(__main_frmephem.graphics, (int)(120 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), 0, (int)(120 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), (int)(140 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), Color.FromArgb(Convert.ToInt32(g)), false, false);
							
				//PLANET reference local meridian
				__main_frmephem.circle(__main_frmephem.graphics, (int)(120 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), (int)(((80 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) - (((var__main_pde == "") ? 0D : Convert.ToDouble(var__main_pde, Telnorel.b4p.cul)) * ((var__main_rad == "") ? 0D : Convert.ToDouble(var__main_rad, Telnorel.b4p.cul)) * ((m == "") ? 0D : Convert.ToDouble(m, Telnorel.b4p.cul))))), (int)(3 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), Color.FromArgb(Convert.ToInt32( - 16711681)), true);
				
				//SOLAR sub longitude
				c = Convert.ToString((((var__main_cm == "") ? 0D : Convert.ToDouble(var__main_cm, Telnorel.b4p.cul)) * ((var__main_rad == "") ? 0D : Convert.ToDouble(var__main_rad, Telnorel.b4p.cul)) - ((var__main_sll == "") ? 0D : Convert.ToDouble(var__main_sll, Telnorel.b4p.cul)) * ((var__main_rad == "") ? 0D : Convert.ToDouble(var__main_rad, Telnorel.b4p.cul))), Telnorel.b4p.cul);
				// A single +360 correction covers differences down to -540; the pixel wrap below
				// handles the positive side.
				if (((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) < -180) {
					c = Convert.ToString((((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) + 360), Telnorel.b4p.cul);
				}
				// Longitude difference becomes an x position measured from the centre line: c=20
				// with fg=1 gives r=120+20*0.6667=133.3.
				r = Convert.ToString(((120 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) + (((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) * ((m == "") ? 0D : Convert.ToDouble(m, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
				// Positions past the right edge wrap back by one map width (360 degrees): c=200
				// gives r=253.3, which becomes 13.3.
				if (((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) > 240 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) {
					r = Convert.ToString((((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) - (240 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
				}
				// The sub-solar marker's height uses slt converted through rad and m; its radius
				// is 5*fg, larger than the site dots.
				__main_frmephem.circle(__main_frmephem.graphics, (int)(((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul))), (int)(((80 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) - (((var__main_slt == "") ? 0D : Convert.ToDouble(var__main_slt, Telnorel.b4p.cul)) * ((var__main_rad == "") ? 0D : Convert.ToDouble(var__main_rad, Telnorel.b4p.cul)) * ((m == "") ? 0D : Convert.ToDouble(m, Telnorel.b4p.cul))))), (int)(5 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), Color.FromArgb(Convert.ToInt32( - 256)), true);

				// Rows 1 to 22 of var__main_site are read, so the table needs at least 23 rows and
				// 3 columns; row 0 is not used here.
				p="1";

				t=22;
				// u counts as a double while p mirrors it as a string for the array index
				// expressions.
				u=Convert.ToDouble(p, Telnorel.b4p.cul);
				while (u<=t) {
					// Column 1 of a site row is subtracted from cm*rad without a rad factor, so
					// site longitudes are read as already being in the degree units of cm*rad.
					b=Convert.ToString(((string[,])var__main_site)[(int)((p == "") ? 0D : Convert.ToDouble(p, Telnorel.b4p.cul)), 1]);c=Convert.ToString((((var__main_cm == "") ? 0D : Convert.ToDouble(var__main_cm, Telnorel.b4p.cul)) * ((var__main_rad == "") ? 0D : Convert.ToDouble(var__main_rad, Telnorel.b4p.cul)) - ((b == "") ? 0D : Convert.ToDouble(b, Telnorel.b4p.cul))), Telnorel.b4p.cul);
					
					// Same single wrap as for the sub-solar point, so site longitudes follow
					// identical placement rules.
					if (((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) < -180) {
						c = Convert.ToString((((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) + 360), Telnorel.b4p.cul);
					}
					r = Convert.ToString(((120 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) + (((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) * ((m == "") ? 0D : Convert.ToDouble(m, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
					if (((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) > 240 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) {
						r = Convert.ToString((((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) - (240 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
					}
					// Column 2 is the site latitude, scaled by m only; o is its y position above
					// or below the 80*fg row.
					a=Convert.ToString(((string[,])var__main_site)[(int)((p == "") ? 0D : Convert.ToDouble(p, Telnorel.b4p.cul)), 2]);o=Convert.ToString(((80 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) - (((a == "") ? 0D : Convert.ToDouble(a, Telnorel.b4p.cul)) * ((m == "") ? 0D : Convert.ToDouble(m, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
					
					// Each site is drawn as a filled dot of radius 2*fg.
					__main_frmephem.circle(__main_frmephem.graphics, (int)(((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul))), (int)(((o == "") ? 0D : Convert.ToDouble(o, Telnorel.b4p.cul))), (int)(2 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), Color.FromArgb(Convert.ToInt32( - 1)), true);
					// Column 0 is the label; a null entry is drawn as an empty string. The label
					// sits 4*fg to the right of the dot and 5*fg above it, at size 7 in colour g.
					__main_frmephem.drawString(__main_frmephem.graphics, ((d = ((string[,])var__main_site)[(int)((p == "") ? 0D : Convert.ToDouble(p, Telnorel.b4p.cul)), 0]) == null)?"":d, 7.0, (int)((((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) + (4 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))))), (int)((((o == "") ? 0D : Convert.ToDouble(o, Telnorel.b4p.cul)) - (5 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))))), Convert.ToInt32(600), Convert.ToInt32(600), Color.FromArgb(Convert.ToInt32(g)));
					
					// The counter and its string copy advance together; p must match u or the
					// wrong row is indexed.
					u=u+1;
					p=Convert.ToString(u, Telnorel.b4p.cul);
				}
				
				// The second loop covers moon rows 1 and 2 of var__main_moon.
				p="1";

				// v and w mirror t and u from the site loop.
				v=2;
				w=Convert.ToDouble(p, Telnorel.b4p.cul);
				while (w<=v) {
					// The orbit routine is called first so that vbx holds values for moon p before
					// the longitude is computed from sll minus π/2 minus vbx.
					__main_kepler_orbit_mars(p);
					((string[,])var__main_moon)[(int)((p == "") ? 0D : Convert.ToDouble(p, Telnorel.b4p.cul)), 1]=Convert.ToString((Convert.ToDouble(__main_pai(Convert.ToString((((var__main_sll == "") ? 0D : Convert.ToDouble(var__main_sll, Telnorel.b4p.cul)) - 1.570796326794895 - ((var__main_vbx == "") ? 0D : Convert.ToDouble(var__main_vbx, Telnorel.b4p.cul))), Telnorel.b4p.cul)), Telnorel.b4p.cul) * ((var__main_rad == "") ? 0D : Convert.ToDouble(var__main_rad, Telnorel.b4p.cul))), Telnorel.b4p.cul);
					
					// The longitude just stored is read back from the table as a string and placed
					// with the same rule used for the sites.
					e=Convert.ToString(((string[,])var__main_moon)[(int)((p == "") ? 0D : Convert.ToDouble(p, Telnorel.b4p.cul)), 1]);c=Convert.ToString((((var__main_cm == "") ? 0D : Convert.ToDouble(var__main_cm, Telnorel.b4p.cul)) * ((var__main_rad == "") ? 0D : Convert.ToDouble(var__main_rad, Telnorel.b4p.cul)) - ((e == "") ? 0D : Convert.ToDouble(e, Telnorel.b4p.cul))), Telnorel.b4p.cul);
						
					// Same single -180 wrap as above.
					if (((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) < -180) {
						c = Convert.ToString((((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) + 360), Telnorel.b4p.cul);
					}
					// Same longitude-to-x mapping as the sub-solar point and the sites.
					r = Convert.ToString(((120 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) + (((c == "") ? 0D : Convert.ToDouble(c, Telnorel.b4p.cul)) * ((m == "") ? 0D : Convert.ToDouble(m, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
					if (((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) > 240 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))) {
						r = Convert.ToString((((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) - (240 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
					}
					// Moons have no latitude here, so both are drawn on the 80*fg reference row.
					o = Convert.ToString((80 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), Telnorel.b4p.cul);
					
					// Moon dots use their own fixed ARGB colour, distinct from the site dots.
					__main_frmephem.circle(__main_frmephem.graphics, (int)(((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul))), (int)(((o == "") ? 0D : Convert.ToDouble(o, Telnorel.b4p.cul))), (int)(2 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), Color.FromArgb(Convert.ToInt32( - 8093052)), true);
					// Moon labels come from column 0 and use colour n instead of g; a null name is
					// drawn empty.
					__main_frmephem.drawString(__main_frmephem.graphics, ((q = ((string[,])var__main_moon)[(int)((p == "") ? 0D : Convert.ToDouble(p, Telnorel.b4p.cul)), 0]) == null)?"":q, 7.0, (int)((((r == "") ? 0D : Convert.ToDouble(r, Telnorel.b4p.cul)) + (4 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))))), (int)((((o == "") ? 0D : Convert.ToDouble(o, Telnorel.b4p.cul)) - (5 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))))), Convert.ToInt32(600), Convert.ToInt32(600), Color.FromArgb(Convert.ToInt32(n)));

					// The loop ends after the second moon.
					w=w+1;
					p=Convert.ToString(w, Telnorel.b4p.cul);
				}

				result="";
			} catch (Exception ex) {
				// Any parse, index or drawing failure stops the remaining drawing at that point;
				// whatever was already drawn stays on the form.
				ShowError(ex , "__main_drawcentralmeridian");
				result="";
			}
			return result;
		}


		/// <summary>
		/// Stops the ephemeris timer and re-enables timer1. Ticking timer1 once right away
		/// refreshes the main view without waiting for its first interval.
		/// </summary>
		string __main_frmephem_close()
		{
			try {
				__main_timerephem.Enabled = false;
				__main_timer1.Enabled = true;
				__main_timer1_tick();
				return "";
			} catch (Exception ex) {
				ShowError(ex , "__main_frmephem_close");
				return "";
			}
		}
		/// <summary>
		/// Returns atan(x/y) as a string, with one of two corrections applied depending on the
		/// signs of x and y. With y&lt;0 it adds pi, so x=1, y=-1 gives atan(-1)=-0.785 plus pi.
		/// With y&gt;0 and x&lt;0 it adds pi2. When y is zero the corrections are skipped: x/y
		/// becomes ±Infinity and Atan gives ±π/2, or NaN when x is also zero. Empty inputs count as
		/// zero.
		/// </summary>
		string __main_atnq(string var__main_x, string var__main_y)
		{
			string angle=""; string result;
			try {
				angle = Convert.ToString(System.Math.Atan((((var__main_x == "") ? 0D : Convert.ToDouble(var__main_x, Telnorel.b4p.cul)) / ((var__main_y == "") ? 0D : Convert.ToDouble(var__main_y, Telnorel.b4p.cul)))), Telnorel.b4p.cul);
				if (((var__main_y == "") ? 0D : Convert.ToDouble(var__main_y, Telnorel.b4p.cul)) < 0) {
					angle = Convert.ToString((((angle == "") ? 0D : Convert.ToDouble(angle, Telnorel.b4p.cul)) + ((var__main_pi == "") ? 0D : Convert.ToDouble(var__main_pi, Telnorel.b4p.cul))), Telnorel.b4p.cul);
				}
				if (((var__main_y == "") ? 0D : Convert.ToDouble(var__main_y, Telnorel.b4p.cul)) > 0) {
					if (((var__main_x == "") ? 0D : Convert.ToDouble(var__main_x, Telnorel.b4p.cul)) < 0) {
						angle = Convert.ToString((((angle == "") ? 0D : Convert.ToDouble(angle, Telnorel.b4p.cul)) + ((var__main_pi2 == "") ? 0D : Convert.ToDouble(var__main_pi2, Telnorel.b4p.cul))), Telnorel.b4p.cul);
					}
				}
				result = angle;
			} catch (Exception ex) {
				ShowError(ex , "__main_atnq");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Closes the simulation form.
		/// </summary>
		string __main_mnusimdone_click()
		{
			try {
				__main_frmsim.close();
				return "";
			} catch (Exception ex) {
				ShowError(ex , "__main_mnusimdone_click");
				return "";
			}
		}
		/// <summary>
		/// Retitles the mission button and loads plugin\spirit.htm from the application directory
		/// into the web control through a file URL.
		/// </summary>
		string __main_mnumissionspirit_click()
		{
			try {
				__main_imgbuttmission.Text = "MER-A Mission Time";
				__main_web1.Navigate("File://" + b4pdir + "\\plugin\\spirit.htm");
				return "";
			} catch (Exception ex) {
				ShowError(ex , "__main_mnumissionspirit_click");
				return "";
			}
		}
		/// <summary>
		/// Fills the answer box with the text returned by helptext.
		/// </summary>
		string __main_imganime_click()
		{
			try {
				__main_txtanswer.Text = __main_helptext();
				return "";
			} catch (Exception ex) {
				ShowError(ex , "__main_imganime_click");
				return "";
			}
		}
		/// <summary>
		/// Flips the backlight flag. Any value other than "true" (case-insensitive) becomes "true",
		/// and bool.ToString output is lowercased so the flag stays "true" or "false". The hardware
		/// call and the menu check mark are then set from that new value.
		/// </summary>
		string __main_mnubacklight_click()
		{
			string result="";
			try {
				var__main_backlight = ((!(var__main_backlight.ToLower(Telnorel.b4p.cul) == "true"))).ToString(Telnorel.b4p.cul).ToLower(Telnorel.b4p.cul);
				if (var__main_backlight.ToLower(Telnorel.b4p.cul) == "true") {
					__main_hard.BackLightOn();
				} else {
					__main_hard.BackLightNormal();
				}
				__main_mnubacklight.Checked = bool.Parse(var__main_backlight.ToLower(Telnorel.b4p.cul));
				result="";
			} catch (Exception ex) {
				ShowError(ex , "__main_mnubacklight_click");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Copies the selected value into the question box; the index argument is ignored.
		/// </summary>
		string __main_cmbquestion_selectionchanged(string var__main_index, string var__main_value)
		{
			try {
				__main_txtquestion.Text = var__main_value;
				return "";
			} catch (Exception ex) {
				ShowError(ex , "__main_cmbquestion_selectionchanged");
				return "";
			}
		}
		/// <summary>
		/// Toggles the visibility of the orbit label each time the menu item is chosen.
		/// </summary>
		string __main_mnumoonsdata_click()
		{
			string result="";
			try {
				__main_laborbits.Visible = !__main_laborbits.Visible;
				result="";
			} catch (Exception ex) {
				ShowError(ex , "__main_mnumoonsdata_click");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Runs the refresh handler before showing the settings form, so the settings view opens on
		/// refreshed data.
		/// </summary>
		string __main_mnusettings_click()
		{
			try {
				__main_buttrefresh_click();
				__main_frmsettings.show();
				return "";
			} catch (Exception ex) {
				ShowError(ex , "__main_mnusettings_click");
				return "";
			}
		}
		/// <summary>
		/// Draws image 2 of ilfacts into a 240*fg by 120*fg area at y=20*fg, then loads the Deimos
		/// text and heading.
		/// </summary>
		string __main_imgfactsdeimos_click()
		{
			try {
				__main_frmfacts.drawImage(__main_frmfacts.graphics, Other.GetBitmapFromString(__main_ilfacts[2]), 0, (int)(20 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), (int)(240 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), (int)(120 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))));
				__main_txtfacts.Text = __main_getdeimosfacts();
				__main_imgbuttfactshead.Text = "Deimos Facts";
				return "";
			} catch (Exception ex) {
				ShowError(ex , "__main_imgfactsdeimos_click");
				return "";
			}
		}
		/// <summary>
		/// Recomputes all data first so that ls, xc and yc are current. It then draws the season
		/// chart, whose bitmap name depends on fg ("season1.gif" for fg "1"). Two pointers are
		/// placed at ls and at ls+180. The quadrant index floor(ls/90) selects the season texts:
		/// ls=135 gives row 1, column 0 for the north and column 1 for the south. A null table
		/// entry is shown as an empty label.
		/// </summary>
		string __main_computemarsseason()
		{
			string northernSeason=""; string southernSeason="";
			try {
				__main_computealldata();
				__main_frmseasons.drawImage(__main_frmseasons.graphics, Other.GetBitmapFromString("season" + var__main_fg + ".gif"), 0, (int)(20 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), (int)(240 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))), (int)(340 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))));
				__main_drawpointer(var__main_xc,var__main_yc,var__main_ls,(70 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul),(0 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul),(50 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul),(5 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul),(5 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul),"-23040","true","frmSeasons");
				__main_drawpointer(var__main_xc, var__main_yc, Convert.ToString(((var__main_ls == "") ? 0D : Convert.ToDouble(var__main_ls, Telnorel.b4p.cul)) + 180, Telnorel.b4p.cul), (70 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul), (0 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul), (50 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul), (5 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul), (5 * ((var__main_fg == "") ? 0D : Convert.ToDouble(var__main_fg, Telnorel.b4p.cul))).ToString(Telnorel.b4p.cul), "-10496", "true", "frmSeasons");
				__main_imgbuttnh.Text = ((northernSeason = ((string[,])var__main_ss)[(int)System.Math.Floor((double)((((var__main_ls == "") ? 0D : Convert.ToDouble(var__main_ls, Telnorel.b4p.cul)) / 90))), 0]) == null)?"":northernSeason;
				__main_imgbuttsh.Text = ((southernSeason = ((string[,])var__main_ss)[(int)System.Math.Floor((double)((((var__main_ls == "") ? 0D : Convert.ToDouble(var__main_ls, Telnorel.b4p.cul)) / 90))), 1]) == null)?"":southernSeason;
				return "";
			} catch (Exception ex) {
				ShowError(ex , "__main_computemarsseason");
				return "";
			}
		}
		/// <summary>
		/// Flips the earth flag the same way as the backlight toggle. When the flag is true, the
		/// chart heading reads Earth-from-Mars and the menu offers "Mars"; when false, the heading
		/// reads Mars-from-Earth and the menu offers "Earth". The ecliptic chart is then redrawn so
		/// it matches the new flag.
		/// </summary>
		string __main_mnumarsearth_click()
		{
			string result="";
			try {
				var__main_earth = ((!(var__main_earth.ToLower(Telnorel.b4p.cul) == "true"))).ToString(Telnorel.b4p.cul).ToLower(Telnorel.b4p.cul);
				if (var__main_earth.ToLower(Telnorel.b4p.cul) == "true") {
					__main_imgbuttecl.Text = "Position of Earth from Mars";
					__main_mnumarsearth.Text = "Mars";
				} else {
					__main_imgbuttecl.Text = "Position of Mars from Earth";
					__main_mnumarsearth.Text = "Earth";
				}
				__main_draweclipticchart();
				result="";
			} catch (Exception ex) {
				ShowError(ex , "__main_mnumarsearth_click");
				result="";
			}
			return result;
		}
	}
}
