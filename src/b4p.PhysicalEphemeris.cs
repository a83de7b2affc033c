/*
 * Holds part of the main application class: the physical ephemeris computation plus several click
 * and timer handlers. Numbers are kept in string fields formatted with culture cul, and every read
 * turns an empty string into 0 before parsing. __main_physephem reads fields such as var__main_jd,
 * var__main_r and var__main_d, works through four groups of spherical-trig terms and writes its
 * results into fields such as var__main_rot, var__main_cm, var__main_sll and var__main_slt.
 * __main_timeravail_tick reads var__main_slt and var__main_ls for its label. Each handler returns
 * an empty string and passes any exception to ShowError instead of letting it escape.
 */
using System;
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel 
{
	/// <summary>
	/// Main application.
	/// </summary>
	public partial class b4p
	{		

		/// <summary>
		/// Computes the physical ephemeris: rotation angle, pole declination, central meridian
		/// and sub-solar longitude and latitude, then updates the seasonal longitude.
		/// </summary>
		private string __main_physephem(string var__main_r, string var__main_d) 
		{
			// Scratch values are held as text formatted with cul and parsed back to double at each
			// use, so every intermediate result goes through a string between steps.
			string var__main_mmod = "";
			string var__main_lp = "";
			string var__main_physephem = "";
			string var__main_x = "";
			string var__main_cLON = "";
			string var__main_bp = "";
			string var__main_n = "";
			string var__main_e = "";
			string var__main_nd = "";
			string var__main_pra = "";
			string var__main_pdec = "";

			try 
			{
				// When owlt is "true" (case-insensitive), n is also reduced by 0.005775518 times
				// re; otherwise n is just jd minus 2451545.
				if (var__main_owlt.ToLower(cul) == "true") 
				{
					var__main_n = ((var__main_jd == "" ? 0 : Double.Parse(var__main_jd, cul)) - 2451545 - 0.005775518 * (var__main_re == "" ? 0 : Double.Parse(var__main_re, cul))).ToString(cul);
				} 
				else 
				{
					var__main_n = ((var__main_jd == "" ? 0 : Double.Parse(var__main_jd, cul)) - 2451545).ToString(cul);
				}

				// Worked example with owlt false: jd 2451546 gives n = 1, and nd becomes 1 /
				// 36525.
				var__main_nd = ((var__main_n == "" ? 0 : Double.Parse(var__main_n, cul)) / 36525).ToString(cul);

				// mmod, pra and pdec are linear in n and nd; none of them reaches a trig call
				// until it has been divided by rad and passed through __main_pai.
				var__main_mmod = (176.655 + 350.891983 * (var__main_n == "" ? 0 : Double.Parse(var__main_n, cul)) + 0.62 * (var__main_nd == "" ? 0 : Double.Parse(var__main_nd, cul))).ToString(cul);
				var__main_pra = (317.681 - 0.108 * (var__main_nd == "" ? 0 : Double.Parse(var__main_nd, cul)) + 0.786 * (var__main_nd == "" ? 0 : Double.Parse(var__main_nd, cul))).ToString(cul);
				var__main_pdec = (52.886 - 0.061 * (var__main_nd == "" ? 0 : Double.Parse(var__main_nd, cul)) + 0.413 * (var__main_nd == "" ? 0 : Double.Parse(var__main_nd, cul))).ToString(cul);
				// The division by rad happens before __main_pai, so pai receives the scaled value
				// rather than the raw linear result.
				var__main_mmod = __main_pai(((var__main_mmod == "" ? 0 : Double.Parse(var__main_mmod, cul)) / (var__main_rad == "" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul));
				var__main_pra = __main_pai(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) / (var__main_rad == "" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul));
				var__main_pdec = __main_pai(((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul)) / (var__main_rad == "" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul));
				// The variables x, n and e are reused scratch values. Each group of three lines
				// feeds the atnq or asin call right after it. Reordering these lines, or inserting
				// a use between them, mixes up terms from different steps.
				var__main_x = (Math.Cos((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Sin(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) - (var__main_r == "" ? 0 : Double.Parse(var__main_r, cul))))).ToString(cul);
				var__main_n = (Math.Sin((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Cos((var__main_d == "" ? 0 : Double.Parse(var__main_d, cul))) - Math.Cos((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Sin((var__main_d == "" ? 0 : Double.Parse(var__main_d, cul))) * Math.Cos(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) - (var__main_r == "" ? 0 : Double.Parse(var__main_r, cul))))).ToString(cul);
				var__main_e = (0 - Math.Sin((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Sin((var__main_d == "" ? 0 : Double.Parse(var__main_d, cul))) - Math.Cos((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Cos((var__main_d == "" ? 0 : Double.Parse(var__main_d, cul))) * Math.Cos(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) - (var__main_r == "" ? 0 : Double.Parse(var__main_r, cul))))).ToString(cul);
				// var__main_rot has to be taken here, while x and n still hold this first pair.
				// The next lines overwrite both.
				var__main_rot = __main_atnq(var__main_x, var__main_n);
				// pde uses the e of the first group, so it has to be taken before e is reassigned
				// in the b_p group below.
				var__main_pde = Math.Asin((var__main_e == "" ? 0 : Double.Parse(var__main_e, cul))).ToString(cul);
				// Second group: only x and n are rebuilt, from the same pdec, d and pra minus r
				// terms, and the cLON derived from them is subtracted from mmod to give cm.
				var__main_x = (0 - Math.Cos((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Sin((var__main_d == "" ? 0 : Double.Parse(var__main_d, cul))) + Math.Sin((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Cos((var__main_d == "" ? 0 : Double.Parse(var__main_d, cul))) * Math.Cos(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) - (var__main_r == "" ? 0 : Double.Parse(var__main_r, cul))))).ToString(cul);
				var__main_n = (Math.Cos((var__main_d == "" ? 0 : Double.Parse(var__main_d, cul))) * Math.Sin(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) - (var__main_r == "" ? 0 : Double.Parse(var__main_r, cul))))).ToString(cul);
				var__main_cLON = __main_atnq(var__main_x, var__main_n);
				// The difference mmod minus cLON is passed through __main_pai before it is stored
				// in the cm field.
				var__main_cm = __main_pai(((var__main_mmod == "" ? 0 : Double.Parse(var__main_mmod, cul)) - (var__main_cLON == "" ? 0 : Double.Parse(var__main_cLON, cul))).ToString(cul));
				// Third group switches its inputs to the fields b_p, l_p and ep; the x, n and e
				// built here are the components from which lp and bp are then derived.
				var__main_x = (Math.Cos((var__main_b_p == "" ? 0 : Double.Parse(var__main_b_p, cul))) * Math.Cos((var__main_l_p == "" ? 0 : Double.Parse(var__main_l_p, cul)))).ToString(cul);
				var__main_n = (Math.Cos((var__main_b_p == "" ? 0 : Double.Parse(var__main_b_p, cul))) * Math.Sin((var__main_l_p == "" ? 0 : Double.Parse(var__main_l_p, cul))) * Math.Cos((var__main_ep == "" ? 0 : Double.Parse(var__main_ep, cul))) - Math.Sin((var__main_b_p == "" ? 0 : Double.Parse(var__main_b_p, cul))) * Math.Sin((var__main_ep == "" ? 0 : Double.Parse(var__main_ep, cul)))).ToString(cul);
				var__main_e = (Math.Cos((var__main_b_p == "" ? 0 : Double.Parse(var__main_b_p, cul))) * Math.Sin((var__main_l_p == "" ? 0 : Double.Parse(var__main_l_p, cul))) * Math.Sin((var__main_ep == "" ? 0 : Double.Parse(var__main_ep, cul))) + Math.Sin((var__main_b_p == "" ? 0 : Double.Parse(var__main_b_p, cul))) * Math.Cos((var__main_ep == "" ? 0 : Double.Parse(var__main_ep, cul)))).ToString(cul);
				// The arguments here are (n, x), the reverse of the other __main_atnq calls. The
				// order is deliberate for this step.
				var__main_lp = __main_atnq(var__main_n, var__main_x);
				// If x and n are both 0, the divisor is 0, and Math.Atan of ±infinity gives ±π/2
				// instead of throwing.
				var__main_bp = Math.Atan((var__main_e == "" ? 0 : Double.Parse(var__main_e, cul)) / Math.Sqrt((var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)) * (var__main_x == "" ? 0 : Double.Parse(var__main_x, cul)) + (var__main_n == "" ? 0 : Double.Parse(var__main_n, cul)) * (var__main_n == "" ? 0 : Double.Parse(var__main_n, cul)))).ToString(cul);
				// Fourth group repeats the first group's pattern with lp and bp in place of r and
				// d, so it depends on both having been computed just above.
				var__main_x = (0 - Math.Cos((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Sin((var__main_bp == "" ? 0 : Double.Parse(var__main_bp, cul))) + Math.Sin((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Cos((var__main_bp == "" ? 0 : Double.Parse(var__main_bp, cul))) * Math.Cos(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) - (var__main_lp == "" ? 0 : Double.Parse(var__main_lp, cul))))).ToString(cul);
				var__main_n = (Math.Cos((var__main_bp == "" ? 0 : Double.Parse(var__main_bp, cul))) * Math.Sin(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) - (var__main_lp == "" ? 0 : Double.Parse(var__main_lp, cul))))).ToString(cul);
				var__main_e = (0 - Math.Sin((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Sin((var__main_bp == "" ? 0 : Double.Parse(var__main_bp, cul))) - Math.Cos((var__main_pdec == "" ? 0 : Double.Parse(var__main_pdec, cul))) * Math.Cos((var__main_bp == "" ? 0 : Double.Parse(var__main_bp, cul))) * Math.Cos(((var__main_pra == "" ? 0 : Double.Parse(var__main_pra, cul)) - (var__main_lp == "" ? 0 : Double.Parse(var__main_lp, cul))))).ToString(cul);
				var__main_cLON = __main_atnq(var__main_x, var__main_n);
				// sll is mmod minus the cLON from the fourth group, passed through __main_pai.
				var__main_sll = __main_pai(((var__main_mmod == "" ? 0 : Double.Parse(var__main_mmod, cul)) - (var__main_cLON == "" ? 0 : Double.Parse(var__main_cLON, cul))).ToString(cul));
				var__main_sll = __main_pai(var__main_sll);
				// A negative sll gets pi2 added once; for example -0.5 becomes -0.5 + pi2.
				if ((var__main_sll == "" ? 0 : Double.Parse(var__main_sll, cul)) < 0) 
				{
					var__main_sll = ((var__main_sll == "" ? 0 : Double.Parse(var__main_sll, cul)) + (var__main_pi2 == "" ? 0 : Double.Parse(var__main_pi2, cul))).ToString(cul);
				}

				// slt comes from the fourth group's e; __main_seasonallongitude then runs with sll
				// and slt already stored in fields.
				var__main_slt = Math.Asin((var__main_e == "" ? 0 : Double.Parse(var__main_e, cul))).ToString(cul);
				__main_seasonallongitude();
				var__main_physephem = "";
			}
			catch (Exception e)
			{
				// Any parse or math exception skips the remaining steps, so fields assigned before
				// the failure keep their new values while later ones keep their old values; the
				// method still returns an empty string.
				ShowError(e, "__main_physephem");
				var__main_physephem = "";
			}

			return var__main_physephem;
		}



		/// <summary>
		/// Toggles between mission and zone time and updates the button label.
		/// </summary>
		private string __main_buttzonemer_click()
		{
			string var__main_buttzonemer_click = "";

			try 
			{
				// Any mer_lmst value other than "true" (case-insensitive) flips to "true", and the
				// result is stored lowercase so later comparisons match.
				var__main_mer_lmst = (!(var__main_mer_lmst.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
				// The tick runs after the flag flips, so it already works in the new mode before
				// the label text changes.
				__main_timermission_tick();

				if (var__main_mer_lmst.ToLower(cul) == "true") 
				{
					__main_buttzonemer.Text = "Mission";
				} 
				else 
				{
					__main_buttzonemer.Text = "Zone";
				}

				var__main_buttzonemer_click = "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_buttzonemer_click");
				var__main_buttzonemer_click = "";
			}

			return var__main_buttzonemer_click;
		}

		/// <summary>
		/// Fills the facts form with the Mars image and Mars facts.
		/// </summary>
		private string __main_imgfactsmars_click()
		{
			try 
			{
				// The position and size arguments scale with fg; fg 1.5 gives 30, 360 and 180
				// after the int cast truncates, and an empty fg makes all three 0.
				__main_frmfacts.drawImage(__main_frmfacts.graphics, Other.GetBitmapFromString(__main_ilfacts[0]), 0, (int)(20 * (var__main_fg == "" ? 0 : Double.Parse(var__main_fg, cul))), (int)(240 * (var__main_fg == "" ? 0 : Double.Parse(var__main_fg, cul))), (int)(120 * (var__main_fg == "" ? 0 : Double.Parse(var__main_fg, cul))));
				__main_txtfacts.Text = __main_getmarsfacts();
				__main_imgbuttfactshead.Text = "Mars Facts";
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_imgfactsmars_click");
				return "";
			}
		}

		/// <summary>
		/// Shows light availability, one way light time and Ls for one rover, alternating between the rovers on each tick.
		/// </summary>
		private string __main_timeravail_tick()
		{
			string var__main_timeravail_tick = "", var__main_siteval = "", var__main_char = "", var__main_char2 = "";

			bool fl;
			string var__main_gotomark;

			try 
			{
				// owlt is set to "false" before __main_computealldata, so any use of that flag
				// during the call sees false.
				var__main_owlt = "false";
				__main_computealldata();

				fl = false;

				// gotomark starts as mer: "0" picks site row 2 and "1" picks row 3. If mer is
				// empty, the loop sets gotomark to "0" and runs once more, so Spirit is shown; any
				// other non-empty value leaves the loop without changing the label.
				var__main_gotomark = var__main_mer;

				while (true) 
				{
					if (var__main_gotomark == "0") 
					{
						var__main_siteval = ((string[,])var__main_site)[2, 2];
						// "N2".ToLower gives "n2", whose first character is not 'd', so Ls is
						// formatted as a double with two decimals rather than truncated to an int.
						var__main_char = "N2".ToLower(cul);
						// The site value comes from column 2 and is divided by rad; a null or
						// empty cell counts as 0. The OWLT text is built from lt by
						// __main_degreetimemmss.
						__main_imgbuttmeravail.Text = "MER-A Spirit\r\n" + __main_lightavailability(((var__main_siteval == null ? 0 : Double.Parse(var__main_siteval == "" ? "0" : var__main_siteval, cul)) / (var__main_rad == "" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul), var__main_slt) + "\r\nOWLT " + __main_degreetimemmss(var__main_lt) + "  Ls " + (var__main_char[0] != 'd' ? (var__main_ls == "" ? 0 : Double.Parse(var__main_ls, cul)).ToString(var__main_char, cul) : ((int)(var__main_ls == "" ? 0 : Double.Parse(var__main_ls, cul))).ToString(var__main_char, cul)) + "°";
						fl = true;
					} 
					else if (var__main_gotomark == "1") 
					{
						var__main_siteval = ((string[,])var__main_site)[3, 2];
						var__main_char2 = "N2".ToLower(cul);
						__main_imgbuttmeravail.Text = "MER-B Opportunity\r\n" + __main_lightavailability(((var__main_siteval == null ? 0 : Double.Parse(var__main_siteval == "" ? "0" : var__main_siteval, cul)) / (var__main_rad == "" ? 0 : Double.Parse(var__main_rad, cul))).ToString(cul), var__main_slt) + "\r\nOWLT " + __main_degreetimemmss(var__main_lt) + "  Ls " + (var__main_char2[0] != 'd' ? (var__main_ls == "" ? 0 : Double.Parse(var__main_ls, cul)).ToString(var__main_char2, cul) : ((int)(var__main_ls == "" ? 0 : Double.Parse(var__main_ls, cul))).ToString(var__main_char2, cul)) + "°";
						fl = true;
					}
					if (fl || var__main_gotomark != "") 
					{ 
						break;
					}

					var__main_gotomark = "0";

				}
				// mer alternates so the next tick shows the other rover: "0" becomes "1", "1"
				// becomes "0", and an empty mer becomes "1" because it parses as 0.
				var__main_mer = (((var__main_mer == "" ? 0 : Double.Parse(var__main_mer, cul)) + 1) % 2).ToString(cul);
				var__main_timeravail_tick = "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_timeravail_tick");
				var__main_timeravail_tick = "";
			}

			return var__main_timeravail_tick;
		}

		/// <summary>
		/// Saves settings to the registry.
		/// </summary>
		private string __main_saveinifile()
		{
			try 
			{
				// The root key is selected before the writes; every value below is stored under
				// regkey in that root.
				__main_reg.RootKey(0x80000001);
				__main_reg.SetStringValue(var__main_regkey, "ZT", __main_txtzt.Text);
				__main_reg.SetStringValue(var__main_regkey, "DST", var__main_dst);
				__main_reg.SetStringValue(var__main_regkey, "MZT", var__main_mzt);
				__main_reg.SetStringValue(var__main_regkey, "BKG", var__main_back_on);
				// Indexes are saved as text; with no selection SelectedIndex is -1, so "-1" is
				// written.
				__main_reg.SetStringValue(var__main_regkey, "Last Site", __main_cmbmark.SelectedIndex.ToString(cul));
				// Checkbox states are saved in lowercase, the same "true"/"false" form the rest of
				// the class compares against.
				__main_reg.SetStringValue(var__main_regkey, "Tray", __main_chktray.Checked.ToString(cul).ToLower(cul));
				__main_reg.SetStringValue(var__main_regkey, "Mission", __main_chkmission.Checked.ToString(cul).ToLower(cul));
				__main_reg.SetStringValue(var__main_regkey, "Today", __main_chkoff.Checked.ToString(cul).ToLower(cul));
				__main_reg.SetStringValue(var__main_regkey, "TodayItem", __main_cmbtoday.SelectedIndex.ToString(cul));
				return "";
			} 
			catch (Exception e)
			{
				ShowError(e, "__main_saveinifile");
				return "";
			}
		}

		/// <summary>
		/// Switches button between MTC and LMST
		/// </summary>
		private string __main_imgbuttmtc_click()
		{
			string var__main_imgbuttmtc_click = "";

			try 
			{
				// Same toggle as the zone button: anything other than "true" becomes "true",
				// stored lowercase, and __main_timer1_tick runs before the label is updated.
				var__main_clk_lmst = (!(var__main_clk_lmst.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
				__main_timer1_tick();

				if (var__main_clk_lmst.ToLower(cul) == "true") 
				{
					// Column 1 of the selected site row supplies the longitude, and a null cell
					// prints nothing before the degree sign. With no selection the index is -1,
					// the array access throws, and ShowError handles it.
					__main_imgbuttlon.Text = "LMST Lon " + (((string[,])var__main_site)[__main_cmbmark.SelectedIndex, 1] == null ? "" : ((string[,])var__main_site)[__main_cmbmark.SelectedIndex, 1]) + '°';

				} 
				else if ((var__main_mzt == "" ? 0 : Double.Parse(var__main_mzt, cul)) >= 0) 
				{
					// The explicit "+" is added only for zero or positive mzt, since a negative
					// value already carries its minus sign: "3" gives "LMZT MTC+3" and "-2" gives
					// "LMZT MTC-2".
					__main_imgbuttlon.Text = "LMZT MTC+" + var__main_mzt;
				} 
				else 
				{
					__main_imgbuttlon.Text = "LMZT MTC" + var__main_mzt;
				}

				var__main_imgbuttmtc_click = "";

			}
			catch (Exception e)
			{
				ShowError(e, "__main_imgbuttmtc_click");
				var__main_imgbuttmtc_click = "";
			}

			return var__main_imgbuttmtc_click;
		}

		/// <summary>
		/// Closes AboutBox, when the Close Menuitem of the aboutbox is clicked.
		/// </summary>
		private string __main_mnuclose_click()
		{
			try 
			{
				// A failure while closing is reported through ShowError rather than rethrown, and
				// the handler returns an empty string either way.
				__main_frmabout.close();
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_mnuclose_click");
				return "";
			}
		}
	}
}
