/*
 * Event handlers and astronomy helpers for one partial part of the b4p class: menu and button
 * clicks that resize, show and close forms and set header texts, plus routines that turn the date
 * picker, zone offsets and the chosen site into Mars and Earth clock text, sky positions and
 * magnitudes. Numbers travel between methods as culture-formatted strings in shared var__main_
 * fields, and each reader treats an empty string as 0. __main_juliandate writes var__main_sl,
 * which __main_earthview later reads, so it must run first for the markers to match the current
 * time. Each method catches any exception, reports it through ShowError with its own name and
 * returns "".
 */
namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Draws the bitmap named by __main_ilfacts[1] at x 0, y 20, 240 wide and 120 high, each
		/// scaled by var__main_fg, then fills the facts text and header; an empty var__main_fg
		/// makes every size 0.
		/// </summary>
		private string __main_imgfactsphobos_click () {
			try
			{
				__main_frmfacts.drawImage(__main_frmfacts.graphics, this.Other.GetBitmapFromString(__main_ilfacts[(int)(1F)]), 0, (int)(20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(240 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))));
				__main_txtfacts.Text = __main_getphobosfacts();
				__main_imgbuttfactshead.Text = "Phobos Facts";
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_imgfactsphobos_click");
				return "";
			}
		}
		/// <summary>
		/// Assumes var__main_fromto is a string array of at least six entries; a shorter array
		/// throws, and the throw is caught and reported before the form opens.
		/// </summary>
		private string __main_mnusim_click () {
			try
			{
				((string[])var__main_fromto)[(int)(0F)] = "10";
				((string[])var__main_fromto)[(int)(1F)] = "399";
				((string[])var__main_fromto)[(int)(2F)] = "499";
				((string[])var__main_fromto)[(int)(3F)] = "401";
				((string[])var__main_fromto)[(int)(4F)] = "402";
				((string[])var__main_fromto)[(int)(5F)] = (-84d).ToString(cul);
				// Defaults are set only when nothing is selected, so an existing user choice in
				// either combo box is kept.
				if (__main_cmbto.SelectedIndex < 0) {
					__main_cmbto.SelectedIndex = 2;
				}

				if (__main_cmbfrom.SelectedIndex < 0) {
					__main_cmbfrom.SelectedIndex = 4;
				}

				__main_imgsim.Width = 800;
				__main_imgsim.Height = 450;
				__main_frmsim.show();
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_mnusim_click");
				return "";
			}
		}
		/// <summary>
		/// Closes the frmphoenix form and then runs the missions menu handler directly.
		/// </summary>
		private string __main_mnumer_click () {
			try
			{
				__main_frmphoenix.close();
				__main_mnumissions_click();
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_mnumer_click");
				return "";
			}
		}
		private string __main_imgrot_click () {
			try
			{
				__main_imgrot.Visible = false;
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_imgrot_click");
				return "";
			}
		}
		/// <summary>
		/// Rebuilds both clock labels for the site chosen in cmbmark; a SelectedIndex of -1 makes
		/// the Items lookup throw, which is caught and reported.
		/// </summary>
		private string __main_buttrefresh_click () {
			string temp_clk = "";
			string temp = "";
			try
			{
				__main_imgbutthead.Text = __main_cmbmark.Items[(int)(__main_cmbmark.SelectedIndex)].ToString();
				var__main_zt = __main_txtzt.Text;
				// Column 1 of the site row is the longitude; the ?? turns a null entry into "",
				// which later reads as 0.
				var__main_lon = ((string[,])var__main_site)[(int)(__main_cmbmark.SelectedIndex), (int)(1F)] ?? "";
				// Longitudes above 180 use floor((367.5 - lon) / 15) as is, others subtract 24:
				// lon 200 gives floor(11.17) = 11, lon 100 gives floor(17.83) - 24 = -7.
				if ((var__main_lon == "" ? 0 : double.Parse(var__main_lon, cul)) > 180) {
					var__main_mzt = System.Math.Floor(((367.5 - (var__main_lon == "" ? 0 : double.Parse(var__main_lon, cul))) / 15)).ToString(cul);
				} else {
					var__main_mzt = (System.Math.Floor(((367.5 - (var__main_lon == "" ? 0 : double.Parse(var__main_lon, cul))) / 15)) - 24).ToString(cul);
				}

				// Lowercasing then replacing "m" with "M" yields "dd/MM/yyyy", so the month field
				// is read as months rather than minutes.
				dateFormat = "dd/mm/yyyy".ToLower(cul).Replace("m", "M");
				// 36000000000 is the number of 100-nanosecond DateTime ticks in one hour, so zone
				// plus daylight hours become a tick offset.
				var__main_dm = (Other.DateTimeParse("06/01/2000", dateFormat) + ((var__main_zt == "" ? 0 : double.Parse(var__main_zt, cul)) + (var__main_dst == "" ? 0 : double.Parse(var__main_dst, cul))) * 36000000000).ToString(cul);
				// The labels below read var__main_mtc, var__main_msd and var__main_mjd, which this
				// method does not assign, so they hold whatever this call and earlier ones left.
				__main_getmarszonetime(__main_dtpick.Value.ToString(cul), var__main_mzt, var__main_lon, "0");
				// UTC is the picker time minus the same hour offset: with zt 1 and dst 0,
				// 36000000000 ticks, one hour, are subtracted.
				var__main_utc = ((double)(__main_dtpick.Value) - ((var__main_zt == "" ? 0 : double.Parse(var__main_zt, cul)) + (var__main_dst == "" ? 0 : double.Parse(var__main_dst, cul))) * 36000000000).ToString(cul);
				// A zero or positive offset gets an explicit "+", a negative one already carries
				// its "-".
				if ((var__main_mzt == "" ? 0 : double.Parse(var__main_mzt, cul)) >= 0) {
					temp_clk = ("LMZT MTC+" + var__main_mzt + ": " + var__main_mtc + "\r\n");
				} else {
					temp_clk = ("LMZT MTC" + var__main_mzt + ": " + var__main_mtc + "\r\n");
				}

				// temp becomes "f3", whose first character is not 'd', so the double branch runs
				// and MSD is shown with three decimals.
				temp_clk = temp_clk + "MSD: " + ((temp = "F3".ToLower(cul))[(int)0F] != 'd' ? (var__main_msd == "" ? 0 : double.Parse(var__main_msd, cul)).ToString(temp, cul) : ((int)(var__main_msd == "" ? 0 : double.Parse(var__main_msd, cul))).ToString(temp, cul));
				__main_labmarsset.Text = temp_clk;
				temp_clk = "UTC: " + new System.DateTime((long)(var__main_utc == "" ? 0 : double.Parse(var__main_utc, cul))).ToString(timeFormat, cul) + "\r\n";
				temp_clk = temp_clk + "MJD: " + ((temp = "F3".ToLower(cul))[(int)0F] != 'd' ? (var__main_mjd == "" ? 0 : double.Parse(var__main_mjd, cul)).ToString(temp, cul) : ((int)(var__main_mjd == "" ? 0 : double.Parse(var__main_mjd, cul))).ToString(temp, cul));
				__main_labearthset.Text = temp_clk;
				// When var__main_clk_lmst is "true" in any casing, the button shows columns 1 and
				// 2 of the site row as longitude and latitude; otherwise it repeats the zone
				// label.
				if (var__main_clk_lmst.ToLower(cul) == "true") {
					__main_imgbuttlon.Text = "Lon " + ((string[,])var__main_site)[(int)(__main_cmbmark.SelectedIndex), (int)(1F)] + '°' + " Lat " + ((string[,])var__main_site)[(int)(__main_cmbmark.SelectedIndex), (int)(2F)] + '°';
				} else {
					if ((var__main_mzt == "" ? 0 : double.Parse(var__main_mzt, cul)) >= 0) {
						__main_imgbuttlon.Text = "LMZT MTC+" + var__main_mzt;
					} else {
						__main_imgbuttlon.Text = "LMZT MTC" + var__main_mzt;
					}

				}

				// The tray icon is added or removed from the checkbox only when cPPC reads "true"
				// in any casing.
				if (cPPC.ToLower(cul) == "true") {
					if (__main_chktray.Checked == true) {
						__main_ni.Add();
					} else {
						__main_ni.Remove();
					}

				}

				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_buttrefresh_click");
				return "";
			}
		}
		private string __main_mnuephem_click () {
			try
			{
				// The ephemeris timer runs only while chkephem is unchecked, and timer1 is always
				// stopped here.
				__main_timerephem.Enabled = !(__main_chkephem.Checked == true);
				__main_timer1.Enabled = false;
				// var__main_owlt is forced to "false" before the owlt handler runs, so that
				// handler starts from a known value.
				var__main_owlt = "false";
				__main_mnuowlt_click();
				__main_frmephem.show();
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_mnuephem_click");
				return "";
			}
		}
		/// <summary>
		/// Draws the world map and then two markers, a size-4 one from var__main_raz and
		/// var__main_dez and a size-6 one from var__main_ras and var__main_des, positioned by their
		/// offset from var__main_sl.
		/// </summary>
		private string __main_earthview () {
			string x = "";
			string dez = "";
			string temp = "";
			string ras = "";
			try
			{
				__main_frmephem.drawImage(__main_frmephem.graphics, this.Other.GetBitmapFromString("worldmap.gif"), 0, (int)(20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(240 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), (int)(140 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))));
				ras = var__main_raz;
				// With one-way light time on, var__main_lt is added to the right ascension before
				// it is passed through __main_pai.
				if (var__main_owlt.ToLower(cul) == "true") {
					ras = __main_pai(((var__main_raz == "" ? 0 : double.Parse(var__main_raz, cul)) + (var__main_lt == "" ? 0 : double.Parse(var__main_lt, cul))).ToString(cul));
				}

				// Multiplying by var__main_rad returns the difference to degrees for the wrap and
				// pixel steps that follow.
				dez = (double.Parse(__main_pai(((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (ras == "" ? 0 : double.Parse(ras, cul))).ToString(cul)), cul) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				// Wraps the difference into -180..180: 200 becomes -160, -190 becomes 170.
				if ((dez == "" ? 0 : double.Parse(dez, cul)) > 180) {
					dez = ((dez == "" ? 0 : double.Parse(dez, cul)) - 360).ToString(cul);
				}

				if ((dez == "" ? 0 : double.Parse(dez, cul)) < -180) {
					dez = ((dez == "" ? 0 : double.Parse(dez, cul)) + 360).ToString(cul);
				}

				// 0.6667 units per degree spread the 360-degree range over about 240 units,
				// matching the map width before var__main_fg scaling.
				x = ((dez == "" ? 0 : double.Parse(dez, cul)) * 0.6667 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))).ToString(cul);
				temp = ((var__main_dez == "" ? 0 : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)) * 0.6667 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))).ToString(cul);
				// The marker sits at (120·fg - x, 80·fg - y), so positive differences and
				// declinations move it left and up.
				__main_frmephem.circle(__main_frmephem.graphics, (int)(120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)) - (x == "" ? 0 : double.Parse(x, cul))), (int)(80 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)) - (temp == "" ? 0 : double.Parse(temp, cul))), (int)(4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), System.Drawing.Color.FromArgb(-65536), true);
				ras = var__main_ras;
				if (var__main_owlt.ToLower(cul) == "true") {
					ras = __main_pai(((var__main_ras == "" ? 0 : double.Parse(var__main_ras, cul)) + (var__main_lt == "" ? 0 : double.Parse(var__main_lt, cul))).ToString(cul));
				}

				dez = (double.Parse(__main_pai(((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) - (ras == "" ? 0 : double.Parse(ras, cul))).ToString(cul)), cul) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				if ((dez == "" ? 0 : double.Parse(dez, cul)) > 180) {
					dez = ((dez == "" ? 0 : double.Parse(dez, cul)) - 360).ToString(cul);
				}

				if ((dez == "" ? 0 : double.Parse(dez, cul)) < -180) {
					dez = ((dez == "" ? 0 : double.Parse(dez, cul)) + 360).ToString(cul);
				}

				x = ((dez == "" ? 0 : double.Parse(dez, cul)) * 0.6667 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))).ToString(cul);
				temp = ((var__main_des == "" ? 0 : double.Parse(var__main_des, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)) * 0.6667 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))).ToString(cul);
				__main_frmephem.circle(__main_frmephem.graphics, (int)(120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)) - (x == "" ? 0 : double.Parse(x, cul))), (int)(80 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)) - (temp == "" ? 0 : double.Parse(temp, cul))), (int)(6 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul))), System.Drawing.Color.FromArgb(-256), true);
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_earthview");
				return "";
			}
		}
		private string __main_mnumissionopportunity_click () {
			try
			{
				__main_imgbuttmission.Text = "MER-B Mission Time";
				__main_web1.Navigate("File://" + b4pdir + "\\plugin\\opport.htm");
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_mnumissionopportunity_click");
				return "";
			}
		}
		private string __main_mnumoonowlt_click () {
			try
			{
				// Flips the flag and stores it as lowercase "true" or "false", which bool.Parse on
				// the next line accepts.
				var__main_owlt = (!(var__main_owlt.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
				__main_imgbuttlight2.Visible = bool.Parse(var__main_owlt);
				__main_showmoonorbits();
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_mnumoonowlt_click");
				return "";
			}
		}
		/// <summary>
		/// Latitude above 0 gives 90 - lat + ssp, otherwise 90 + lat - ssp: lat 20 and ssp 10 give
		/// 80, lat -20 and ssp 10 give 60, and lat 0 takes the second branch.
		/// </summary>
		private string __main_maxelevation (string var__main_lat, string var__main_ssp) {
			try
			{
				if ((var__main_lat == "" ? 0 : double.Parse(var__main_lat, cul)) > 0) {
					return (90 - (var__main_lat == "" ? 0 : double.Parse(var__main_lat, cul)) + (var__main_ssp == "" ? 0 : double.Parse(var__main_ssp, cul))).ToString(cul);
				} else {
					return (90 + (var__main_lat == "" ? 0 : double.Parse(var__main_lat, cul)) - (var__main_ssp == "" ? 0 : double.Parse(var__main_ssp, cul))).ToString(cul);
				}

			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_maxelevation");
				return "";
			}
		}
		/// <summary>
		/// var__main_x is a DateTime tick count as text; results are written to var__main_jd,
		/// var__main_ep, var__main_sl and var__main_yd, and the return value is always "".
		/// </summary>
		private string __main_juliandate (string var__main_x) {
			string da = "";
			string d1 = "";
			string dt = "";
			string d = "";
			try
			{
				// Local clock hours minus zone and daylight hours, times 15 degrees per hour:
				// 14:30:00 with zt 1 gives (14 - 1 + 0.5) × 15 = 202.5.
				da = ((new System.DateTime((long)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))).Hour - ((var__main_zt == "" ? 0 : double.Parse(var__main_zt, cul)) + (var__main_dst == "" ? 0 : double.Parse(var__main_dst, cul))) + new System.DateTime((long)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))).Minute / 60d + new System.DateTime((long)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))).Second / 3600d) * 15).ToString(cul);
				// Dividing by 864000000000, the ticks in one day, turns the tick count into days;
				// the zone offset is taken off in days.
				var__main_jd = ((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) / 864000000000 + 1721425.5 - ((var__main_zt == "" ? 0 : double.Parse(var__main_zt, cul)) + (var__main_dst == "" ? 0 : double.Parse(var__main_dst, cul))) / 24).ToString(cul);
				// Julian centuries of 36525 days from day 2451545, shifted by var__main_tt, which
				// this file does not set.
				d1 = (((var__main_jd == "" ? 0 : double.Parse(var__main_jd, cul)) - 2451545 + (var__main_tt == "" ? 0 : double.Parse(var__main_tt, cul))) / 36525).ToString(cul);
				// Rounds down to the previous .5 day boundary: 2451545.3 becomes floor(2451544.8)
				// + 0.5 = 2451544.5.
				d = (System.Math.Floor(((var__main_jd == "" ? 0 : double.Parse(var__main_jd, cul)) - 0.5)) + 0.5).ToString(cul);
				dt = (((d == "" ? 0 : double.Parse(d, cul)) - 2451545) / 36525).ToString(cul);
				var__main_ep = ((23.4392911 - 0.0130041 * (d1 == "" ? 0 : double.Parse(d1, cul)) - 1.63888E-07 * (d1 == "" ? 0 : double.Parse(d1, cul)) * (d1 == "" ? 0 : double.Parse(d1, cul)) + 5.03611E-07 * (d1 == "" ? 0 : double.Parse(d1, cul)) * (d1 == "" ? 0 : double.Parse(d1, cul)) * (d1 == "" ? 0 : double.Parse(d1, cul))) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				var__main_sl = (100.46061837 + 36000.770053608 * (dt == "" ? 0 : double.Parse(dt, cul)) + 0.000387933 * (dt == "" ? 0 : double.Parse(dt, cul)) * (dt == "" ? 0 : double.Parse(dt, cul)) - (dt == "" ? 0 : double.Parse(dt, cul)) * (dt == "" ? 0 : double.Parse(dt, cul)) * (dt == "" ? 0 : double.Parse(dt, cul)) / 38710000).ToString(cul);
				// Adds the hour angle scaled by 1.00273790935, passes the sum through __main_ang,
				// and divides by var__main_rad for the same unit the other angle fields use.
				var__main_sl = (double.Parse(__main_ang(((var__main_sl == "" ? 0 : double.Parse(var__main_sl, cul)) + (da == "" ? 0 : double.Parse(da, cul)) * 1.00273790935).ToString(cul)), cul) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				// Fractional year as year plus DayOfYear / 365.25, so 1 January reads as year +
				// 0.0027.
				var__main_yd = (new System.DateTime((long)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))).Year + new System.DateTime((long)(var__main_x == "" ? 0 : double.Parse(var__main_x, cul))).DayOfYear / 365.25).ToString(cul);
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_juliandate");
				return "";
			}
		}
		private string __main_imgnasamedia_click () {
			try
			{
				// Starts the Windows media player executable through Other.Shell with a stream
				// address as its argument.
				Other.Shell("\\windows\\wmplayer.exe", "http://www.nasa.gov/145590main_Digital_Media.asx");
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_imgnasamedia_click");
				return "";
			}
		}
		private string __main_mnudone_click () {
			try
			{
				__main_frmsettings.close();
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_mnudone_click");
				return "";
			}
		}
		/// <summary>
		/// Both arguments are ignored; the refresh re-reads SelectedIndex from the combo box
		/// itself.
		/// </summary>
		private string __main_cmbmark_selectionchanged (string var__main_index, string var__main_value) {
			try
			{
				__main_buttrefresh_click();
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_cmbmark_selectionchanged");
				return "";
			}
		}
		private string __main_magnitudeearth () {
			string d = "";
			string d0 = "";
			string d1 = "";
			try
			{
				// Converts var__main_el to degrees, then uses it with its square and cube in a
				// cubic correction added to the distance term.
				d = ((var__main_el == "" ? 0 : double.Parse(var__main_el, cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				d1 = ((d == "" ? 0 : double.Parse(d, cul)) * (d == "" ? 0 : double.Parse(d, cul))).ToString(cul);
				d0 = ((d == "" ? 0 : double.Parse(d, cul)) * (d == "" ? 0 : double.Parse(d, cul)) * (d == "" ? 0 : double.Parse(d, cul))).ToString(cul);
				// An empty var__main_r_sun or var__main_re makes the product 0, and Math.Log10(0)
				// returns negative infinity rather than throwing, so that value is returned as
				// text.
				return (-1.4 + 5 * System.Math.Log10((var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) * (var__main_re == "" ? 0 : double.Parse(var__main_re, cul))) + 0.0009 * (d == "" ? 0 : double.Parse(d, cul)) + 0.000239 * (d1 == "" ? 0 : double.Parse(d1, cul)) + 6.5E-07 * (d0 == "" ? 0 : double.Parse(d0, cul))).ToString(cul);
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_magnitudeearth");
				return "";
			}
		}
		private string __main_exitprogram () {
			try
			{
				// Answering No sets cancelClose and returns before anything is saved; Yes saves
				// the ini file, registers the path and writes the registry display string.
				if (System.Windows.Forms.MessageBox.Show("Sure to close Kasei?", " Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) {
					__main_frmmain.cancelClose = true;
					return "";
				}

				__main_saveinifile();
				__main_registerpath();
				__main_reg.SetStringValue(var__main_regdisp, "DisplayString", "Start Kasei, Today Settings");
				// This test is case-sensitive, unlike the lowercased one in the refresh handler,
				// so only an exact "true" triggers the backlight and collection calls.
				if (cPPC == "true") {
					__main_hard.BackLightNormal();
					__main_hard.GCCollect();
				}

				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_exitprogram");
				return "";
			}
		}
		private string __main_mnuweather_click () {
			try
			{
				__main_imgbuttweather.Text = "Weekly Mars Weather";
				__main_frmweather.show();
				// DoEvents handles pending window messages so the weather form can paint before
				// __main_downloadweather runs.
				System.Windows.Forms.Application.DoEvents();
				__main_downloadweather();
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_mnuweather_click");
				return "";
			}
		}
		/// <summary>
		/// Inputs are right ascension and declination already in the unit Math.Cos takes, plus a
		/// Julian day; results go to var__main_g_lon and var__main_g_lat.
		/// </summary>
		private string __main_galactic (string var__main_rb, string var__main_db, string var__main_jh) {
			string cosb = "";
			string gg = "";
			string g0 = "";
			string fg = "";
			string theta = "";
			string g1 = "";
			string eo = "";
			try
			{
				// Years of 365.25 days since day 2433282, used to drift the three reference angles
				// linearly.
				theta = (((var__main_jh == "" ? 0 : double.Parse(var__main_jh, cul)) - 2433282) / 365.25).ToString(cul);
				g0 = ((62.6 + 0.005438 * (theta == "" ? 0 : double.Parse(theta, cul))) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				gg = ((282.25 + 0.012187 * (theta == "" ? 0 : double.Parse(theta, cul))) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				eo = ((33 - 0.001344 * (theta == "" ? 0 : double.Parse(theta, cul))) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
				cosb = (System.Math.Cos(var__main_db == "" ? 0 : double.Parse(var__main_db, cul)) * System.Math.Cos((var__main_rb == "" ? 0 : double.Parse(var__main_rb, cul)) - (gg == "" ? 0 : double.Parse(gg, cul)))).ToString(cul);
				g1 = (System.Math.Cos(var__main_db == "" ? 0 : double.Parse(var__main_db, cul)) * System.Math.Sin((var__main_rb == "" ? 0 : double.Parse(var__main_rb, cul)) - (gg == "" ? 0 : double.Parse(gg, cul))) * System.Math.Cos(g0 == "" ? 0 : double.Parse(g0, cul)) + System.Math.Sin(var__main_db == "" ? 0 : double.Parse(var__main_db, cul)) * System.Math.Sin(g0 == "" ? 0 : double.Parse(g0, cul))).ToString(cul);
				fg = (System.Math.Sin(var__main_db == "" ? 0 : double.Parse(var__main_db, cul)) * System.Math.Cos(g0 == "" ? 0 : double.Parse(g0, cul)) - System.Math.Cos(var__main_db == "" ? 0 : double.Parse(var__main_db, cul)) * System.Math.Sin((var__main_rb == "" ? 0 : double.Parse(var__main_rb, cul)) - (gg == "" ? 0 : double.Parse(gg, cul))) * System.Math.Sin(g0 == "" ? 0 : double.Parse(g0, cul))).ToString(cul);
				var__main_g_lon = (double.Parse(__main_pai(__main_atnq(g1, cosb)), cul) + (eo == "" ? 0 : double.Parse(eo, cul))).ToString(cul);
				// If cosb and g1 are both 0 the division gives infinity instead of throwing, and
				// Math.Atan returns ±π/2.
				var__main_g_lat = System.Math.Atan((fg == "" ? 0 : double.Parse(fg, cul)) / System.Math.Sqrt((cosb == "" ? 0 : double.Parse(cosb, cul)) * (cosb == "" ? 0 : double.Parse(cosb, cul)) + (g1 == "" ? 0 : double.Parse(g1, cul)) * (g1 == "" ? 0 : double.Parse(g1, cul)))).ToString(cul);
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_galactic");
				return "";
			}
		}
		private string __main_mnufactsexpand_click () {
			try
			{
				// Moves the facts text box up to 20·fg and stretches it to 230·fg high.
				__main_txtfacts.Top = (int)(20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)));
				__main_txtfacts.Height = (int)(230 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg, cul)));
				return "";
			}
			catch (System.Exception exc)
			{
				ShowError(exc, "__main_mnufactsexpand_click");
				return "";
			}
		}
	}
}
