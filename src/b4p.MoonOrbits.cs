/*
 * Draws the Mars moon-orbit view, fills the related text panels, and handles a few menu and form
 * events. The shared fields hold numbers as strings formatted with the culture cul, so each step
 * parses them with ParseValue, computes in double and stores the result back with FormatValue.
 * __main_showmoonorbits calls __main_computealldata first. It then calls __main_kepler_orbit_mars
 * once for each moon, reads the results from var__main_rv and var__main_vbx, and wraps angles with
 * __main_pai. Each __main_ method catches its own exceptions, passes them to ShowError and returns
 * an empty string.
 */
using System.Drawing;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// An empty string reads as 0 instead of throwing. Any other text goes through double.Parse
        /// with cul, so malformed text throws into the caller's catch.
        /// </summary>
        private static double ParseValue(string value)
        {
            return value == "" ? 0D : double.Parse(value, cul);
        }

        /// <summary>
        /// Uses the same culture cul as ParseValue, so a value written here parses back the same
        /// way.
        /// </summary>
        private static string FormatValue(double value)
        {
            return value.ToString(cul);
        }

        private static string FormatValue(double value, string format)
        {
            // The format is lowercased before use. A format starting with 'd' is an integer-only
            // format, so the value is first truncated toward zero by the int cast. For example,
            // 7.9 with "D3" gives "007".
            string lowered = format.ToLower(cul);
            if (lowered[0] == 'd')
            {
                return ((int)value).ToString(lowered, cul);
            }
            return value.ToString(lowered, cul);
        }

        private string __main_showmoonorbits()
        {
            string pointX = "";
            string phobosDistance = "";
            string scale = "";
            string deimosDistance = "";
            string moonsDistance = "";
            string moonsAngle = "";
            string text = "";
            string deimosAngle = "";
            string pointY = "";
            string phobosAngle = "";
            string result;
            try
            {
                // Runs before any of the shared fields below are read.
                __main_computealldata();
                // The drawing centre sits at (120, 150) pixels times fg; with fg = 2 it is (240,
                // 300).
                var__main_xc = FormatValue(120D * ParseValue(var__main_fg));
                var__main_yc = FormatValue(150D * ParseValue(var__main_fg));
                __main_frmmoons.BackColor = Color.FromArgb(__main_frmmoons.BackColor.ToArgb());
                // Draws a fixed marker: a vertical line from the centre down to y = 260·fg, ending
                // in a filled dot of radius 6·fg.
                __main_frmmoons.line(__main_frmmoons.graphics, (int)ParseValue(var__main_xc), (int)ParseValue(var__main_yc), (int)ParseValue(var__main_xc), (int)(ParseValue(var__main_fg) * 260D), Color.FromArgb(-256), false, false);
                __main_frmmoons.circle(__main_frmmoons.graphics, (int)ParseValue(var__main_xc), (int)(ParseValue(var__main_fg) * 260D), (int)(ParseValue(var__main_fg) * 6D), Color.FromArgb(-256), true);
                // The direction line has angle sll − cm plus 270/rad and length 120·fg. Angles
                // times rad are shown as degrees elsewhere, so dividing by rad turns 270 into
                // radians. Y is subtracted because screen y grows downward.
                pointX = FormatValue(ParseValue(var__main_xc) + System.Math.Cos(ParseValue(var__main_sll) - ParseValue(var__main_cm) + 270D / ParseValue(var__main_rad)) * 120D * ParseValue(var__main_fg));
                pointY = FormatValue(ParseValue(var__main_yc) - System.Math.Sin(ParseValue(var__main_sll) - ParseValue(var__main_cm) + 270D / ParseValue(var__main_rad)) * 120D * ParseValue(var__main_fg));
                __main_frmmoons.line(__main_frmmoons.graphics, (int)ParseValue(var__main_xc), (int)ParseValue(var__main_yc), (int)ParseValue(pointX), (int)ParseValue(pointY), Color.FromArgb(-16711681), false, false);
                __main_frmmoons.circle(__main_frmmoons.graphics, (int)ParseValue(pointX), (int)ParseValue(pointY), (int)(ParseValue(var__main_fg) * 3D), Color.FromArgb(-16711681), true);
                // Argument "1" is the run labelled Phobos. Its distance comes back in var__main_rv
                // (shown as km) and its angle in var__main_vbx (radians, since it goes into cos
                // and is multiplied by rad for degrees).
                __main_kepler_orbit_mars("1");
                phobosDistance = var__main_rv;
                phobosAngle = var__main_vbx;
                // The sub-Mars longitude is sll minus π/2 minus the moon angle, wrapped by
                // __main_pai into [0, pi2) and then converted to degrees by rad. __main_pai
                // returns a string, hence the double.Parse.
                var__main_sl_p = FormatValue(double.Parse(__main_pai(FormatValue(ParseValue(var__main_sll) - 1.570796326794895D - ParseValue(phobosAngle))), cul) * ParseValue(var__main_rad));
                // This converts km into pixels at scale fg, dividing by var__main_d_d. A zero d_d
                // makes the scale infinite.
                scale = FormatValue(ParseValue(var__main_fg) * 103.7D / ParseValue(var__main_d_d));
                // Places the moon with the scale computed once above. Deimos reuses that scale, so
                // both orbits share one pixel-per-km factor.
                pointX = FormatValue(ParseValue(var__main_xc) + System.Math.Cos(ParseValue(phobosAngle)) * ParseValue(phobosDistance) * ParseValue(scale));
                pointY = FormatValue(ParseValue(var__main_yc) - System.Math.Sin(ParseValue(phobosAngle)) * ParseValue(phobosDistance) * ParseValue(scale));
                // Draws the orbit as an outline circle of radius distance·scale, then the moon as
                // a filled dot of radius 3·fg.
                __main_frmmoons.circle(__main_frmmoons.graphics, (int)ParseValue(var__main_xc), (int)ParseValue(var__main_yc), (int)(ParseValue(phobosDistance) * ParseValue(scale)), Color.FromArgb(-65536), false);
                __main_frmmoons.circle(__main_frmmoons.graphics, (int)ParseValue(pointX), (int)ParseValue(pointY), (int)(ParseValue(var__main_fg) * 3D), Color.FromArgb(-1), true);
                // Draws a three-line label at (5·fg, 25·fg): the angle in whole degrees, the
                // distance with one decimal, and the sub-Mars longitude in whole degrees.
                __main_frmmoons.drawString(__main_frmmoons.graphics, "Phobos " + FormatValue(System.Math.Round(ParseValue(phobosAngle) * ParseValue(var__main_rad), 0)) + '°'.ToString() + System.Environment.NewLine + FormatValue(ParseValue(phobosDistance), "N1") + " km" + System.Environment.NewLine + "Sub Mars " + FormatValue(System.Math.Round(ParseValue(var__main_sl_p), 0)) + '°'.ToString(), 7D, (int)(ParseValue(var__main_fg) * 5D), (int)(ParseValue(var__main_fg) * 25D), 600, 600, Color.FromArgb(-1));
                // This reuses the same output fields as the Phobos call, which is why the Phobos
                // distance and angle were saved beforehand.
                __main_kepler_orbit_mars("2");
                deimosDistance = var__main_rv;
                deimosAngle = var__main_vbx;
                var__main_sl_d = FormatValue(double.Parse(__main_pai(FormatValue(ParseValue(var__main_sll) - 1.570796326794895D - ParseValue(deimosAngle))), cul) * ParseValue(var__main_rad));
                pointX = FormatValue(ParseValue(var__main_xc) + System.Math.Cos(ParseValue(deimosAngle)) * ParseValue(deimosDistance) * ParseValue(scale));
                pointY = FormatValue(ParseValue(var__main_yc) - System.Math.Sin(ParseValue(deimosAngle)) * ParseValue(deimosDistance) * ParseValue(scale));
                __main_frmmoons.circle(__main_frmmoons.graphics, (int)ParseValue(var__main_xc), (int)ParseValue(var__main_yc), (int)(ParseValue(deimosDistance) * ParseValue(scale)), Color.FromArgb(-65536), false);
                // The Deimos dot has radius 2·fg, smaller than the 3·fg used for Phobos.
                __main_frmmoons.circle(__main_frmmoons.graphics, (int)ParseValue(pointX), (int)ParseValue(pointY), (int)(ParseValue(var__main_fg) * 2D), Color.FromArgb(-1), true);
                // The Deimos label sits on the same row as the Phobos label, but at x = 173·fg.
                __main_frmmoons.drawString(__main_frmmoons.graphics, "Deimos " + FormatValue(System.Math.Round(ParseValue(deimosAngle) * ParseValue(var__main_rad), 0)) + '°'.ToString() + System.Environment.NewLine + FormatValue(ParseValue(deimosDistance), "N1") + " km" + System.Environment.NewLine + "Sub Mars " + FormatValue(System.Math.Round(ParseValue(var__main_sl_d), 0)) + '°'.ToString(), 7D, (int)(ParseValue(var__main_fg) * 173D), (int)(ParseValue(var__main_fg) * 25D), 600, 600, Color.FromArgb(-1));
                // The angle between the moons is wrapped into [0, pi2). Only its cosine is used
                // next, so the wrap does not change the distance.
                moonsAngle = __main_pai(FormatValue(ParseValue(deimosAngle) - ParseValue(phobosAngle)));
                // Uses the law of cosines on the two centre distances. For example, 3 km and 4 km
                // at an angle of π/2 give cos = 0 and sqrt(9 + 16) = 5 km.
                moonsDistance = FormatValue(System.Math.Sqrt(ParseValue(phobosDistance) * ParseValue(phobosDistance) + ParseValue(deimosDistance) * ParseValue(deimosDistance) - 2D * ParseValue(phobosDistance) * ParseValue(deimosDistance) * System.Math.Cos(ParseValue(moonsAngle))));
                text = "\r\nCenter Distances:\r\n";
                // The Mars–Earth distance is re times au, shown with group separators and no
                // decimals.
                text = text + "   Mars-Earth: " + FormatValue(ParseValue(var__main_re) * ParseValue(var__main_au), "N0") + " km\r\n";
                text = text + "   Mars-Phobos: " + FormatValue(ParseValue(phobosDistance), "N1") + " km\r\n";
                text = text + "   Mars-Deimos: " + FormatValue(ParseValue(deimosDistance), "N1") + " km\r\n";
                text = text + "   Phobos-Deimos: " + FormatValue(ParseValue(moonsDistance), "N1") + " km\r\n\r\n";
                text = text + "Surface Distances:\r\n";
                // The surface distance is the centre distance minus the Mars radius var__main_m_r.
                text = text + "   Mars-Phobos: " + FormatValue(ParseValue(phobosDistance) - ParseValue(var__main_m_r), "N1") + " km\r\n";
                text = text + "   Mars-Deimos: " + FormatValue(ParseValue(deimosDistance) - ParseValue(var__main_m_r), "N1") + " km\r\n\r\n";
                text = text + "Moon Sizes from Mars' Equator: \r\n";
                // The apparent size in arcminutes is 2·asin(13.5 / surface distance), converted to
                // degrees by rad and then times 60. For example, if rad is 57.2958 and the surface
                // distance is 6000 km: 13.5/6000 = 0.00225, doubled is 0.0045, which is ≈0.2578°
                // or ≈15.47'. Deimos uses 7.5 in the same way.
                text = text + "   Phobos: " + FormatValue(System.Math.Asin(13.5D / (ParseValue(phobosDistance) - ParseValue(var__main_m_r))) * 2D * ParseValue(var__main_rad) * 60D, "N2") + "'\r\n";
                text = text + "   Deimos: " + FormatValue(System.Math.Asin(7.5D / (ParseValue(deimosDistance) - ParseValue(var__main_m_r))) * 2D * ParseValue(var__main_rad) * 60D, "N2") + "'\r\n\r\n";
                text = text + "Size of Mars and Sub-Moon Longitude: \r\n";
                // The size of Mars as seen from a moon is 2·asin(m_r/d) in degrees. It only makes
                // sense while the distance is greater than the Mars radius.
                text = text + "   from Phobos: " + FormatValue(System.Math.Asin(ParseValue(var__main_m_r) / ParseValue(phobosDistance)) * 2D * ParseValue(var__main_rad), "N2") + '°'.ToString() + " Mars CM: " + FormatValue(System.Math.Round(ParseValue(var__main_sl_p), 1)) + '°'.ToString() + System.Environment.NewLine;
                // The Mars CM values reuse sl_p and sl_d, rounded to one decimal here but to whole
                // degrees on the drawn labels.
                text = text + "   from Deimos: " + FormatValue(System.Math.Asin(ParseValue(var__main_m_r) / ParseValue(deimosDistance)) * 2D * ParseValue(var__main_rad), "N2") + '°'.ToString() + " Mars CM: " + FormatValue(System.Math.Round(ParseValue(var__main_sl_d), 1)) + '°'.ToString() + System.Environment.NewLine;
                // The label is set only after the whole text is built, so a failure part-way
                // leaves its previous text in place.
                __main_laborbits.Text = text;
                result = "";
            }
            catch (System.Exception ex)
            {
                ShowError(ex, "__main_showmoonorbits");
                result = "";
            }
            return result;
        }

        private string __main_registration()
        {
            try
            {
                // Compares the registry value "Owner" under var__main_regkey with
                // var__main_honyaku using RCompareEqual. On a match, the register menu is disabled
                // and __main_timerreg is not touched.
                if (RCompareEqual(this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "Owner")), var__main_honyaku))
                {
                    __main_mnuregister.Enabled = bool.Parse("False".ToLower());
                    return "";
                }
                // When there is no match, __main_timerreg is enabled; the lowercased literal
                // parses to true.
                __main_timerreg.Enabled = bool.Parse("True".ToLower());
                __main_timerreg.Enabled = bool.Parse("True".ToLower());
                return "";
            }
            catch (System.Exception a)
            {
                ShowError(a, "__main_registration");
                return "";
            }
        }

        private string __main_frmsettings_close()
        {
            try
            {
                // Closing the settings form runs the same handler as the Refresh button.
                __main_buttrefresh_click();
                return "";
            }
            catch (System.Exception ex)
            {
                ShowError(ex, "__main_frmsettings_close");
                return "";
            }
        }

        private string __main_imgnasaeducation_click()
        {
            try
            {
                // Starts the media player program at this path with a remote playlist as its
                // argument. A failed start lands in the catch.
                this.Other.Shell("\\windows\\wmplayer.exe", "http://www.nasa.gov/145588main_Digital_Edu.asx");
                return "";
            }
            catch (System.Exception ex)
            {
                ShowError(ex, "__main_imgnasaeducation_click");
                return "";
            }
        }

        private string __main_lightavailability(string var__main_lat, string var__main_ssp)
        {
            string elevationText = "";
            string daylight = "";
            string result;
            try
            {
                // __main_maxelevation receives lat and ssp multiplied by rad and returns a string,
                // which is parsed back and shown with one decimal.
                elevationText = "Max. Sun elevation: " + FormatValue(double.Parse(__main_maxelevation(FormatValue(ParseValue(var__main_lat) * ParseValue(var__main_rad)), FormatValue(ParseValue(var__main_ssp) * ParseValue(var__main_rad))), cul), "N1") + '°'.ToString() + System.Environment.NewLine;
                // This tests the sunrise hour-angle term −tan(lat)·tan(ssp). Below −1 no hour
                // angle exists and the result is 24 H; above 1 it is 0 H. For example, a tan
                // product of 1.5 gives −1.5, so 24 H.
                if (0D - System.Math.Tan(ParseValue(var__main_lat)) * System.Math.Tan(ParseValue(var__main_ssp)) < -1D)
                {
                    daylight = "24 H";
                }
                else if (0D - System.Math.Tan(ParseValue(var__main_lat)) * System.Math.Tan(ParseValue(var__main_ssp)) > 1D)
                {
                    daylight = "0 H";
                }
                else
                {
                    // 2H in degrees divided by 15 degrees per hour gives hours. For example,
                    // -tan·tan = 0 gives H = 90°, which is 12.0 H. The tan calls here use
                    // var__main_lat and var__main_ssp as given, not scaled by rad the way the
                    // elevation above scales them.
                    daylight = FormatValue(System.Math.Round(2D * System.Math.Acos(0D - System.Math.Tan(ParseValue(var__main_lat)) * System.Math.Tan(ParseValue(var__main_ssp))) * ParseValue(var__main_rad) / 15D, 1)) + " H";
                }
                result = elevationText + "Daylight duration: " + daylight;
            }
            catch (System.Exception ex)
            {
                ShowError(ex, "__main_lightavailability");
                result = "";
            }
            return result;
        }

        private string __main_pai(string var__main_x)
        {
            string result;
            try
            {
                // Wraps x into [0, pi2) for a positive pi2 by subtracting whole multiples. With
                // pi2 = 6.2832 and x = −1, floor(−0.159) = −1, giving 5.2832; x = 7 gives 0.7168.
                result = FormatValue(ParseValue(var__main_x) - System.Math.Floor(ParseValue(var__main_x) / ParseValue(var__main_pi2)) * ParseValue(var__main_pi2));
            }
            catch (System.Exception ex)
            {
                ShowError(ex, "__main_pai");
                result = "";
            }
            return result;
        }

        private string __main_getphobosfacts()
        {
            string facts = "";
            string result;
            try
            {
                // Builds fixed text that reads no shared state. Every line ends with CRLF except
                // the last.
                facts = "Mass: 1.08E+16 kg\r\n";
                facts = facts + "Diameter: 26.2x22.2x18.6 km\r\n";
                facts = facts + "Mean density: 1.9 g/cm" + '³'.ToString() + "\r\n";
                facts = facts + "Mena distance: 9,377.2 km (2.8 radii)\r\n";
                facts = facts + "Rotational period 0.31891 days\r\n";
                facts = facts + "Orbital period: 0.31891 days\r\n";
                facts = facts + "Mean orbital velocity: 2.14 km/s\r\n";
                facts = facts + "Orbital eccentricity: 0.0151\r\n";
                facts = facts + "Orbital inclination 1.082" + '°'.ToString() + "\r\n";
                facts = facts + "Escape velocity: 0.0103 km/s\r\n";
                facts = facts + "Visual geometric albedo: 0.06\r\n";
                facts = facts + "Magnitude from Earth: 11.8 mv\r\n";
                facts = facts + "Size of Mars: 42.5" + '°'.ToString();
                result = facts;
            }
            catch (System.Exception ex)
            {
                ShowError(ex, "__main_getphobosfacts");
                result = "";
            }
            return result;
        }

        private string __main_cmbtoday_selectionchanged(string var__main_index, string var__main_value)
        {
            string result;
            try
            {
                // A selection change refreshes only while __main_timertoday is running, by calling
                // its tick handler directly. The index and value arguments are not read.
                if (__main_timertoday.Enabled)
                {
                    __main_timertoday_tick();
                }
                result = "";
            }
            catch (System.Exception ex)
            {
                ShowError(ex, "__main_cmbtoday_selectionchanged");
                result = "";
            }
            return result;
        }

        private string __main_mnuflashminimize_click()
        {
            try
            {
                // var__main_last_wn is set before the today screen is shown, so it already holds
                // "4" when the switch happens.
                var__main_last_wn = "4";
                __main_hard.ShowTodayScreen();
                return "";
            }
            catch (System.Exception ex)
            {
                ShowError(ex, "__main_mnuflashminimize_click");
                return "";
            }
        }
    }
}
