/*
 * Builds two read-outs for a Mars display from shared string fields, each parsed with the culture
 * in cul, with an empty string read as 0. __main_getmarsephem rebuilds the two-column list
 * __main_lv1 one row at a time and then draws either an Earth view or a central-meridian view.
 * __main_timertoday_tick turns the current clock time into a sol count and local time for one of
 * three sites picked in __main_cmbtoday, and shows the result in a label. The two methods share
 * the field timeFormat: the tick writes it, and the ephemeris uses it for its Local Time row. Both
 * methods catch any exception, pass it to ShowError and return an empty string.
 */
namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Fills __main_lv1 top to bottom in display order, from values that other code has already
		/// stored in the var__main_ fields. The list and the chosen drawing routine are the real
		/// output, and the returned string is always empty.
		/// </summary>
		private string __main_getmarsephem(string var__main_x)
		{
			#pragma warning disable 219, 162
			// Each format local is assigned inside its own row's conditional expression. It holds
			// the lower-cased format literal, and its first character selects between a double
			// branch and an int branch.
			string seasonFormat = "";
			string magnitudeFormat = "";
			string galLatFormat = "";
			string eclLonFormat = "";
			string galLonFormat = "";
			string subEarthLonFormat = "";
			string axisFormat = "";
			string eclLatFormat = "";
			string subEarthLatFormat = "";
			string earthMagFormat = "";
			string earthPhaseFormat = "";
			string earthElongFormat = "";
			string earthDistFormat = "";
			string velocityFormat = "";
			string sizeFormat = "";
			string subSunLatFormat = "";
			string subSunLonFormat = "";
			string sunSizeFormat = "";
			string phaseFormat = "";
			string sunDistFormat = "";
			string elongFormat = "";
			string earthSizeFormat = "";
			string result;
			try
			{
			__main_lv1.Clear();
			// Both column widths are the base widths 130 and 99 times the scale in var__main_fg,
			// cut to int. For example, fg "1.5" gives 195 and 148, because 148.5 is truncated, and
			// an empty fg gives widths of 0.
			__main_lv1.AddColumn("Parameter", (int)((double.Parse(var__main_fg==""?"0":var__main_fg,cul))*(130.000000)), 0, false);
			__main_lv1.AddColumn("Value", (int)((double.Parse(var__main_fg==""?"0":var__main_fg,cul))*(99.000000)), 1, false);
			((string[])var__main_data)[0] = (("Local Date"));
			((string[])var__main_data)[1] = ((new System.DateTime((long)double.Parse(var__main_x==""?"0":var__main_x,cul))).ToString(dateFormat,cul));
			// Every row reuses the single array var__main_data: the label goes into cell 0 and the
			// value into cell 1 just before each AddRow, so this write-write-add order has to hold
			// for every row.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Local Time"));
			((string[])var__main_data)[1] = (((new System.DateTime((long)double.Parse(var__main_x==""?"0":var__main_x,cul))).ToString(timeFormat,cul))+(" ("+(((double.Parse(var__main_zt==""?"0":var__main_zt,cul))+(double.Parse(var__main_dst==""?"0":var__main_dst,cul))).ToString(cul))+("H)")));
			// The date and time rows cast var__main_x, parsed as a double, to long DateTime ticks,
			// and an empty x gives tick 0. The bracket shows zt plus dst in hours, so zt "1" and
			// dst "1" give " (2H)".
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (((""))).ToString(cul);
			((string[])var__main_data)[1] = (((""))).ToString(cul);
			// A row with two empty cells acts as a visual separator, here and further down.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Right Ascension"));
			((string[])var__main_data)[1] = (__main_degreera(((double.Parse(var__main_raz==""?"0":var__main_raz,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(cul)));
			// Right ascension and declination are scaled by var__main_rad and passed as culture
			// strings to __main_degreera and __main_degreede, which produce the final text.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Declination"));
			((string[])var__main_data)[1] = (__main_degreede(((double.Parse(var__main_dez==""?"0":var__main_dez,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(cul)));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Ecliptic longitude"));
			((string[])var__main_data)[1] = ((((eclLonFormat=("N2".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_l_p==""?"0":var__main_l_p,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(eclLonFormat,cul) : ((int)((double.Parse(var__main_l_p==""?"0":var__main_l_p,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(eclLonFormat,cul))+'°'.ToString(cul));
			// The ecliptic rows set the pattern that most rows follow: the value is scaled by
			// var__main_rad, and its format "n2" does not start with 'd', so the double branch
			// always runs. It prints two decimals with cul's separators and a degree sign, so a
			// scaled 12.3456 shows as "12.35°".
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Ecliptic latitude"));
			((string[])var__main_data)[1] = ((((eclLatFormat=("N2".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_b_p==""?"0":var__main_b_p,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(eclLatFormat,cul) : ((int)((double.Parse(var__main_b_p==""?"0":var__main_b_p,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(eclLatFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			// This call comes before the galactic rows, which read var__main_g_lon and
			// var__main_g_lat. It receives the same raz and dez that the equatorial rows used.
			__main_galactic(var__main_raz, var__main_dez, "2451545");
			((string[])var__main_data)[0] = (("Galactic longitude"));
			((string[])var__main_data)[1] = ((((galLonFormat=("N2".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_g_lon==""?"0":var__main_g_lon,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(galLonFormat,cul) : ((int)((double.Parse(var__main_g_lon==""?"0":var__main_g_lon,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(galLonFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Galactic latitude"));
			((string[])var__main_data)[1] = ((((galLatFormat=("N2".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_g_lat==""?"0":var__main_g_lat,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(galLatFormat,cul) : ((int)((double.Parse(var__main_g_lat==""?"0":var__main_g_lat,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(galLatFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Visual magnitude"));
			((string[])var__main_data)[1] = ((((magnitudeFormat=("N2".ToLower(cul)))[0] != 'd') ? (double.Parse(var__main_mv==""?"0":var__main_mv,cul)).ToString(magnitudeFormat,cul) : ((int)(double.Parse(var__main_mv==""?"0":var__main_mv,cul))).ToString(magnitudeFormat,cul)));
			// Magnitude is not scaled by var__main_rad and has no unit appended.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Apparent size"));
			((string[])var__main_data)[1] = ((((sizeFormat=("N1".ToLower(cul)))[0] != 'd') ? (double.Parse(var__main_sd==""?"0":var__main_sd,cul)).ToString(sizeFormat,cul) : ((int)(double.Parse(var__main_sd==""?"0":var__main_sd,cul))).ToString(sizeFormat,cul))+("\"".ToString(cul)));
			// Apparent size uses one decimal and a trailing double-quote mark, so sd "3.46" shows
			// as 3.5".
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Orbit velocity"));
			((string[])var__main_data)[1] = ((((velocityFormat=("N2".ToLower(cul)))[0] != 'd') ? (double.Parse(var__main_vm==""?"0":var__main_vm,cul)).ToString(velocityFormat,cul) : ((int)(double.Parse(var__main_vm==""?"0":var__main_vm,cul))).ToString(velocityFormat,cul))+(" km/s"));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Distance to Earth"));
			((string[])var__main_data)[1] = ((((earthDistFormat=("N5".ToLower(cul)))[0] != 'd') ? (double.Parse(var__main_re==""?"0":var__main_re,cul)).ToString(earthDistFormat,cul) : ((int)(double.Parse(var__main_re==""?"0":var__main_re,cul))).ToString(earthDistFormat,cul))+(" AU"));
			// Both distances use five decimals with " AU", so re "0.523456789" shows as "0.52346
			// AU".
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Distance to Sun"));
			((string[])var__main_data)[1] = ((((sunDistFormat=("N5".ToLower(cul)))[0] != 'd') ? (double.Parse(var__main_r_p==""?"0":var__main_r_p,cul)).ToString(sunDistFormat,cul) : ((int)(double.Parse(var__main_r_p==""?"0":var__main_r_p,cul))).ToString(sunDistFormat,cul))+(" AU"));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Light min to Earth"));
			((string[])var__main_data)[1] = (__main_degreetimemmss(var__main_lt));
			// The light-time value in var__main_lt is passed unchanged to __main_degreetimemmss,
			// which does the formatting.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Phase"));
			((string[])var__main_data)[1] = ((((phaseFormat=("N2".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_ph==""?"0":var__main_ph,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(phaseFormat,cul) : ((int)((double.Parse(var__main_ph==""?"0":var__main_ph,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(phaseFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Elongation"));
			((string[])var__main_data)[1] = ((((elongFormat=("N2".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_el==""?"0":var__main_el,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(elongFormat,cul) : ((int)((double.Parse(var__main_el==""?"0":var__main_el,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(elongFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Perihelion passage"));
			((string[])var__main_data)[1] = (__main_passages("0"));
			// The argument "0" here and "1" in the next row select which passage __main_passages
			// returns.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Aphelion passage"));
			((string[])var__main_data)[1] = (__main_passages("1"));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Seasonal longitude"));
			((string[])var__main_data)[1] = ((((seasonFormat=("N2".ToLower(cul)))[0] != 'd') ? (double.Parse(var__main_ls==""?"0":var__main_ls,cul)).ToString(seasonFormat,cul) : ((int)(double.Parse(var__main_ls==""?"0":var__main_ls,cul))).ToString(seasonFormat,cul))+'°'.ToString(cul));
			// Seasonal longitude gets a degree sign but, unlike the other angles, is not
			// multiplied by var__main_rad.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (((""))).ToString(cul);
			((string[])var__main_data)[1] = (((""))).ToString(cul);
			__main_lv1.AddRow(((string[])var__main_data));
			// Only an owlt value of "true", in any case, selects the Earth heading. Any other
			// text, including an empty string, gives the Mars heading.
			if (((var__main_owlt).ToLower(cul) == "true"))
			{
			(((string[])var__main_data)[0])=((("As observed on Earth:")));
			(((string[])var__main_data)[1])=((""));
			(__main_lv1).AddRow(((string[])var__main_data));
			}
			else
			{
			(((string[])var__main_data)[0])=((("As observed on Mars:")));
			(((string[])var__main_data)[1])=((""));
			(__main_lv1).AddRow(((string[])var__main_data));
			}
			((string[])var__main_data)[0] = (("Rotation axis"));
			((string[])var__main_data)[1] = ((((axisFormat=("N1".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_rot==""?"0":var__main_rot,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(axisFormat,cul) : ((int)((double.Parse(var__main_rot==""?"0":var__main_rot,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(axisFormat,cul))+'°'.ToString(cul));
			// The axis and sub-point rows follow the angle pattern with "n1", that is, one
			// decimal.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Sub-Earth longitude"));
			((string[])var__main_data)[1] = ((((subEarthLonFormat=("N1".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_cm==""?"0":var__main_cm,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(subEarthLonFormat,cul) : ((int)((double.Parse(var__main_cm==""?"0":var__main_cm,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(subEarthLonFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Sub-Earth latitude"));
			((string[])var__main_data)[1] = ((((subEarthLatFormat=("N1".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_pde==""?"0":var__main_pde,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(subEarthLatFormat,cul) : ((int)((double.Parse(var__main_pde==""?"0":var__main_pde,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(subEarthLatFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Sub-Sun longitude"));
			((string[])var__main_data)[1] = ((((subSunLonFormat=("N1".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_sll==""?"0":var__main_sll,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(subSunLonFormat,cul) : ((int)((double.Parse(var__main_sll==""?"0":var__main_sll,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(subSunLonFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Sub-Sun latitude"));
			((string[])var__main_data)[1] = ((((subSunLatFormat=("N1".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_slt==""?"0":var__main_slt,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(subSunLatFormat,cul) : ((int)((double.Parse(var__main_slt==""?"0":var__main_slt,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(subSunLatFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			// The negated comparison is turned into "True" or "False" and compared
			// case-insensitively with "true". The block therefore runs exactly when owlt is not
			// "true", which is the Mars-heading case.
			if ((!((var__main_owlt).ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "True".ToLower(cul))
			{
			((string[])var__main_data)[0] = (("Sun size"));
			((string[])var__main_data)[1] = ((((sunSizeFormat=("N2".ToLower(cul)))[0] != 'd') ? (959.630000/(double.Parse(var__main_r_p==""?"0":var__main_r_p,cul))/(30.000000)).ToString(sunSizeFormat,cul) : ((int)(959.630000/(double.Parse(var__main_r_p==""?"0":var__main_r_p,cul))/(30.000000))).ToString(sunSizeFormat,cul))+("'"));
			// Sun size is 959.63 / r_p / 30 with two decimals and a minute mark, so r_p "1.5"
			// gives 639.753… / 30 = 21.325…, which shows as "21.33'".
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Sun magnitude"));
			((string[])var__main_data)[1] = ((System.Math.Round((-26.740000+(5.000000)*(System.Math.Log10((double.Parse(var__main_r_p==""?"0":var__main_r_p,cul))*(new DDouble(2d))))), 1)).ToString(cul));
			// The magnitude is rounded to one decimal place and printed with cul's default number
			// format, not a fixed "n" pattern.
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Sun energy"));
			((string[])var__main_data)[1] = ((System.Math.Round((((double.Parse(var__main_r_sun==""?"0":var__main_r_sun,cul))/(double.Parse(var__main_r_p==""?"0":var__main_r_p,cul))*(new DDouble(2d)))*(100.000000)), 1)).ToString(cul)+(("%")));
			// The energy ratio of r_sun to r_p is multiplied by 100, rounded to one decimal and
			// followed by "%".
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Earth size"));
			((string[])var__main_data)[1] = ((((earthSizeFormat=("N2".ToLower(cul)))[0] != 'd') ? (8.794000/(double.Parse(var__main_re==""?"0":var__main_re,cul))*(2.000000)).ToString(earthSizeFormat,cul) : ((int)(8.794000/(double.Parse(var__main_re==""?"0":var__main_re,cul))*(2.000000))).ToString(earthSizeFormat,cul))+("\"".ToString(cul)));
			// Earth size is 8.794 / re × 2 with two decimals, so re "0.5" gives 17.588 × 2 =
			// 35.176, which shows as 35.18".
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Earth elongation"));
			((string[])var__main_data)[1] = ((((earthElongFormat=("N1".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_ph==""?"0":var__main_ph,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(earthElongFormat,cul) : ((int)((double.Parse(var__main_ph==""?"0":var__main_ph,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(earthElongFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Earth phase"));
			((string[])var__main_data)[1] = ((((earthPhaseFormat=("N1".ToLower(cul)))[0] != 'd') ? ((double.Parse(var__main_el==""?"0":var__main_el,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul))).ToString(earthPhaseFormat,cul) : ((int)((double.Parse(var__main_el==""?"0":var__main_el,cul))*(double.Parse(var__main_rad==""?"0":var__main_rad,cul)))).ToString(earthPhaseFormat,cul))+'°'.ToString(cul));
			__main_lv1.AddRow(((string[])var__main_data));
			((string[])var__main_data)[0] = (("Earth magnitude"));
			((string[])var__main_data)[1] = ((((earthMagFormat=("N1".ToLower(cul)))[0] != 'd') ? (double.Parse(__main_magnitudeearth(),cul)).ToString(earthMagFormat,cul) : ((int)(double.Parse(__main_magnitudeearth(),cul))).ToString(earthMagFormat,cul)));
			// The string from __main_magnitudeearth is parsed without the empty-to-"0" guard used
			// elsewhere, so an empty or non-numeric return throws and lands in the catch below.
			__main_lv1.AddRow(((string[])var__main_data));
			}
			((string[])var__main_data)[0] = (((""))).ToString(cul);
			((string[])var__main_data)[1] = (((""))).ToString(cul);
			__main_lv1.AddRow(((string[])var__main_data));
			// After all rows are added, exactly one drawing routine runs, chosen by whether
			// var__main_earthmap equals "true" in any case.
			if (((var__main_earthmap).ToLower(cul) == "true"))
			{
			__main_earthview();
			}
			else
			{
			__main_drawcentralmeridian();
			}
			// __main_magnitudeearth is called once more after drawing, and its return value is
			// discarded here.
			__main_magnitudeearth();
			result = "";
			return result;
			}
			catch (System.Exception ex)
			{
			// An exception at any step stops the remaining rows and drawing, is reported with this
			// method's name, and still produces an empty return.
			ShowError((System.Exception)(ex), "__main_getmarsephem");
			result = "";
			return result;
			}
			#pragma warning restore 219, 162
		}
		/// <summary>
		/// Called on each timer tick. It derives a continuous Mars day count from the wall clock,
		/// shifts it to the selected site's local time, and subtracts that site's start value to
		/// get the sol number. It then writes "item Sol NNNN  HH:mm:ss" to __main_labtoday and
		/// stores the same text through __main_reg.
		/// </summary>
		private string __main_timertoday_tick()
		{
			#pragma warning disable 219, 162
			string solText = "";
			string timeText = "";
			string dayOffset = "";
			string missionStart = "";
			string siteLongitude = "";
			string localSol = "";
			string solFormat = "";
			string marsDate = "";
			bool matched;
			string selection;
			string result;
			try
			{
			// The Replace calls leave "HH:mm:ss" unchanged, because it has no upper-case M, S or
			// T. The result overwrites the shared timeFormat that the ephemeris Local Time row
			// also reads.
			timeFormat=(("HH:mm:ss").Replace("M","m").Replace("S","s").Replace("T","t"));
			// marsDate is the number of days between now and the tick count in var__main_dm
			// (864000000000 ticks make one day), multiplied by 0.9732442967141608 and offset by
			// 44795.9998.
			System.DateTime var_time = (System.DateTime.Now);
			(marsDate)=(((((var_time).Ticks)-(double.Parse(var__main_dm==""?"0":var__main_dm,cul)))/(864000000000.000000)*(0.9732442967141608)+(44795.999800000)).ToString(cul));
			matched=(false);
			selection = (((__main_cmbtoday).SelectedIndex)).ToString(cul);
			// The loop runs its body once for the current index. It falls back to "0" only when
			// the selection text is empty, and any other unmatched index exits with the three site
			// strings still empty.
			while (true)
			{
			if ("0" == selection)
			{
			// Each site sets a longitude in degrees, a fixed day fraction to subtract, and a start
			// value taken from a var__main_mt_ field.
			siteLongitude = ("184.5215");
			dayOffset = ((0.029166666666666667)).ToString(cul);
			(missionStart)=(var__main_mt_mer_a);
			(matched)=(true);
			}
			else if ("1" == selection)
			{
			siteLongitude = ("5.5258");
			dayOffset = ((0.027083333333333334)).ToString(cul);
			(missionStart)=(var__main_mt_mer_b);
			(matched)=(true);
			}
			else if ("2" == selection)
			{
			siteLongitude = ("126.025");
			dayOffset = ((0.0017513541666666667)).ToString(cul);
			(missionStart)=(var__main_mt_phx);
			(matched)=(true);
			}
			// Breaking when the selection is non-empty also ends the loop after a failed match, so
			// an index outside 0–2 leaves longitude, offset and start empty, and they later parse
			// as 0.
			if (((matched) || (!(("")==(selection)))))
			{
			break;
			}
			selection=("0");
			}
			// The two complementary tests move marsDate by the site longitude. Index 0 (184.5215 ≥
			// 180) adds (360 − 184.5215)/360 − 0.0291667 ≈ +0.4583. Index 1 (5.5258 < 180) adds
			// −5.5258/360 − 0.0270833 ≈ −0.0424.
			if (((double.Parse(siteLongitude==""?"0":siteLongitude,cul))<(180.000000)))
			{
			(localSol)=(((double.Parse(marsDate==""?"0":marsDate,cul))-(double.Parse(siteLongitude==""?"0":siteLongitude,cul))/(360.000000)-(double.Parse(dayOffset==""?"0":dayOffset,cul))).ToString(cul));
			}
			if (((double.Parse(siteLongitude==""?"0":siteLongitude,cul))>=(180.000000)))
			{
			(localSol)=(((double.Parse(marsDate==""?"0":marsDate,cul))+(((360.000000)-(double.Parse(siteLongitude==""?"0":siteLongitude,cul)))/(360.000000)-(double.Parse(dayOffset==""?"0":dayOffset,cul)))).ToString(cul));
			}
			(timeText)=(((new System.DateTime((long)((((double.Parse(localSol==""?"0":localSol,cul))-(System.Math.Floor(double.Parse(localSol==""?"0":localSol,cul))))*(24.000000))*(36000000000.000000)))).ToString(timeFormat,cul)));
			// timeText takes the fractional part of localSol × 24 hours × 36000000000 ticks per
			// hour, so a fraction of 0.5 gives "12:00:00". "d4" starts with 'd', so the int branch
			// runs and zero-pads the floored difference: 123.7 becomes "0123".
			if (((solFormat=("D4".ToLower(cul)))[0] == 'd'))
			{
			(solText)=((((int)System.Math.Floor((double.Parse(localSol==""?"0":localSol,cul))-(double.Parse(missionStart==""?"0":missionStart,cul))))).ToString(solFormat,cul));
			}
			else
			{
			(solText)=(((System.Math.Floor((double.Parse(localSol==""?"0":localSol,cul))-(double.Parse(missionStart==""?"0":missionStart,cul))))).ToString(solFormat,cul));
			}
			(__main_labtoday).Text=((((__main_cmbtoday).Items[(int)((((__main_cmbtoday).SelectedIndex)))])).ToString()+(" Sol ")+(solText)+("  ")+(timeText));
			(__main_reg).SetStringValue((var__main_regdisp),("DisplayString"),(((__main_labtoday).Text)));
			// The label text combines the selected combo item, the sol number and the time, and
			// the same string is passed to __main_reg under the name "DisplayString".
			result = "";
			return result;
			}
			catch (System.Exception ex)
			{
			// A failure, such as an item lookup with an index outside the list, is reported with
			// this method's name, and the label keeps its previous text.
			ShowError((System.Exception)(ex), "__main_timertoday_tick");
			result = "";
			return result;
			}
			#pragma warning restore 219, 162
		}
	}

}
