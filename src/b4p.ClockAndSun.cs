/*
 * Computes the Sun's ecliptic longitude and distance from a Julian Date and the angle between two
 * sky points. It also refreshes the Earth, Mars and mission clock labels on timer ticks, next to
 * small menu and form handlers. Numeric state lives in shared string fields that are parsed with
 * the culture cul, and an empty string reads as 0. Methods therefore talk by writing fields that
 * later calls read; for example, __main_getmarszonetime runs before the labels read var__main_mit
 * or var__main_mtc. Only __main_angdist returns a computed value; the others return an empty
 * string. Any exception goes to ShowError with the method's name, and the method then returns "".
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Media;
using Telnorel;
using Telnorel.EnhancedControls;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Returns the angle between two points given as longitude/latitude pairs (gl0, gb0) and
        /// (gl1, gb1), as a culture-formatted string. The inputs go straight into Sin and Cos, so
        /// they must already be in radians. An empty argument counts as 0.
        /// </summary>
        private string __main_angdist(string var__main_gl0, string var__main_gb0, string var__main_gl1, string var__main_gb1)
        {
            string functionReturnValue = "";
            try
            {
                // Spherical law of cosines: cos d = sin b0·sin b1 + cos b0·cos b1·cos(l1 − l0).
                // For example, with both latitudes 0 and the longitudes 0 and π/2, this gives 0·0
                // + 1·1·cos(π/2) = 0, so Acos below yields π/2. The cosine is stored as a string
                // and parsed again for each test that follows.
                functionReturnValue = (Math.Sin((var__main_gb0 == "" ? 0 : double.Parse(var__main_gb0, cul))) * Math.Sin((var__main_gb1 == "" ? 0 : double.Parse(var__main_gb1, cul))) + Math.Cos((var__main_gb0 == "" ? 0 : double.Parse(var__main_gb0, cul))) * Math.Cos((var__main_gb1 == "" ? 0 : double.Parse(var__main_gb1, cul))) * Math.Cos((var__main_gl1 == "" ? 0 : double.Parse(var__main_gl1, cul)) - (var__main_gl0 == "" ? 0 : double.Parse(var__main_gl0, cul)))).ToString(cul);
                // Only a cosine strictly inside (-1, 1) reaches Acos. Rounding can push the value
                // slightly past ±1, where Acos would return NaN, so 1 and above return "0" and -1
                // and below, opposite points, return "180".
                if ((functionReturnValue == "" ? 0 : double.Parse(functionReturnValue, cul)) < 1)
                {
                    if ((functionReturnValue == "" ? 0 : double.Parse(functionReturnValue, cul)) > -1)
                    {
                        // Acos returns radians in [0, π], and multiplying by var__main_rad
                        // converts them to the scale that __main_sunposition gets by dividing
                        // degree values by var__main_rad.
                        functionReturnValue = (Math.Acos((functionReturnValue == "" ? 0 : double.Parse(functionReturnValue, cul))) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
                    }
                    else
                    {
                        functionReturnValue = "180";
                    }
                }
                else
                {
                    functionReturnValue = "0";
                }
                
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                // If a field is malformed, parsing throws and the caller gets "" rather than a
                // number.
                ShowError(ex, "__main_angdist");
            }
            
            return "";
        }
        private string __main_timerephem_tick()
        {
            try
            {
                // Each tick of the ephemeris timer only reruns __main_selectdate.
                __main_selectdate();
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_timerephem_tick");
            }
            
            return "";
        }
        /// <summary>
        /// Builds the Sun's longitude from a mean term plus a sum of sine corrections, and its
        /// distance from a second sine series. It then converts that point to equatorial
        /// coordinates. The results are left in the fields var__main_l_sun, var__main_r_sun,
        /// var__main_ras and var__main_des; the time variable and the zero latitude are local.
        /// </summary>
        private string __main_sunposition()
        {
            string var__main_t = "";
            string var__main_b_sun = "";
            try
            {
                // t is the number of 365.25-day years counted from Julian Date 2451545, with
                // var__main_tt added to var__main_jd first.
                var__main_t = (((var__main_jd == "" ? 0 : double.Parse(var__main_jd, cul)) - 2451545 + (var__main_tt == "" ? 0 : double.Parse(var__main_tt, cul)))/ 365.25).ToString(cul);
                // Starts from a linear mean longitude in degrees. At t = 1 this is 280.4603 +
                // 360.00769 = 640.46793, which is reduced later by __main_ang.
                var__main_l_sun = (280.4603 + 360.00769 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul))).ToString(cul);
                // Each of the following lines adds one term, amplitude × sin((rate·t + phase) /
                // var__main_rad). Dividing by var__main_rad turns the degree argument into radians
                // for Math.Sin. Only this first amplitude depends on t, shrinking by 0.00005 per
                // year.
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + (1.9146 - 0.00005 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul))) * Math.Sin((359.991 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 357.538) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.02 * Math.Sin((719.981 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 355.05) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0048 * Math.Sin((19.341 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 234.95) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.002 * Math.Sin((329.64 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 247.1) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0018 * Math.Sin((4452.67 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 297.8) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0018 * Math.Sin((0.2 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 251.3) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0015 * Math.Sin((450.37 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 343.2) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0013 * Math.Sin((225.18 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 81.4) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0008 * Math.Sin((659.29 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 132.5) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0007 * Math.Sin((90.38 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 153.3) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0007 * Math.Sin((30.35 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 206.8) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0006 * Math.Sin((337.18 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 29.8) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0005 * Math.Sin((1.5 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 207.4) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0005 * Math.Sin((22.81 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 291.2) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0004 * Math.Sin((315.56 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 234.9) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0004 * Math.Sin((299.3 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 157.3) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0004 * Math.Sin((720.02 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 21.1) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0003 * Math.Sin((1079.97 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 352.5) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0003 * Math.Sin((44.43 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 329.7) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                // __main_ang is applied to the summed degrees, and the result is converted to
                // radians by the same var__main_rad division.
                var__main_l_sun = (double.Parse(__main_ang(var__main_l_sun), cul) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
                if ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) < 0)
                {
                    // var__main_pi2 is added a single time, so a value only becomes non-negative
                    // if it lies no lower than −var__main_pi2.
                    var__main_l_sun = ((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun, cul)) + (var__main_pi2 == "" ? 0 : double.Parse(var__main_pi2, cul))).ToString(cul);
                }
                
                // Latitude is fixed at zero, so the Sun is handed to the conversion as lying on
                // the ecliptic.
                var__main_b_sun = "0";
                // Distance series with the same argument form as the longitude terms; the first
                // amplitude also drifts with t.
                var__main_r_sun = ((0.007256 - 0.0000002 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul))) * Math.Sin((359.991 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 267.54) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_r_sun = ((var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) + 0.000091 * Math.Sin((719.98 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 265.1) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                // This term's argument has no t, so it adds the same fixed amount every time.
                var__main_r_sun = ((var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) + 0.00003 * Math.Sin(90 / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_r_sun = ((var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) + 0.000013 * Math.Sin((4452.67 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 27.8) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_r_sun = ((var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) + 0.000007 * Math.Sin((450.4 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 254) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                var__main_r_sun = ((var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul)) + 0.000007 * Math.Sin((329.6 * (var__main_t == "" ? 0 : double.Parse(var__main_t, cul)) + 156) / (var__main_rad == "" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
                // The summed series is multiplied by 10 through DDouble before it is stored.
                var__main_r_sun = (10 * new DDouble(var__main_r_sun == "" ? 0 : double.Parse(var__main_r_sun, cul))).ToString(cul);
                // __main_ecliptic2equator writes var__main_raz and var__main_dez, so they are
                // copied only after the call. Taking the copies keeps the Sun's values when a
                // later conversion overwrites those shared fields.
                __main_ecliptic2equator(var__main_l_sun, var__main_b_sun);
                var__main_ras = var__main_raz;
                var__main_des = var__main_dez;
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_sunposition");
            }
            
            return "";
        }
        private string __main_timerreg_tick()
        {
            try
            {
                // The timer stays off while the modal box is open, because a Windows Forms timer
                // still ticks during a modal loop and would open further boxes. It is switched on
                // again after the user dismisses the box, which restarts its interval.
                __main_timerreg.Enabled = bool.Parse(("false").ToLower(cul));
                MessageBox.Show(("Please register Kasei.\r\nhttp://www.marsclock.example/kasei.html"), (" Unregistered Software"), (MessageBoxButtons.OK), (MessageBoxIcon.Information), (MessageBoxDefaultButton.Button1)).ToString(cul);
                __main_timerreg.Enabled = bool.Parse(("true").ToLower(cul));
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_timerreg_tick");
            }
            
            return "";
        }
        private string __main_mnueclipticclose_click()
        {
            try
            {
                __main_frmecliptic.close();
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_mnueclipticclose_click");
            }
            
            return "";
        }
        private string __main_mnumaptopogray_click()
        {
            try
            {
                // The map file name is set first, so it is already in place when
                // __main_drawcentralmeridian runs.
                var__main_sur_map = "maptopobw.gif";
                __main_drawcentralmeridian();
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_mnumaptopogray_click");
            }
            
            return "";
        }
        /// <summary>
        /// Shows the main form, then reopens one extra form chosen by var__main_last_wn: "2", "3"
        /// or "4" each select a different form, and any other value shows only the main form.
        /// </summary>
        private string __main_ni_click()
        {
            try
            {
                __main_frmmain.show();
                // The loop runs at most twice. A match breaks at once, and any non-empty unmatched
                // value breaks after the first pass. An empty value is replaced by "0", which
                // matches nothing and breaks on the second pass.
                bool matched = false;
                string lastWindow = var__main_last_wn;
                while (true)
                {
                    if (lastWindow == ("2"))
                    {
                        
                        __main_frmmissions.show();
                        matched = true;
                        break;
                    }
                    else if (lastWindow == ("3"))
                    {
                        
                        __main_frmphoenix.show();
                        matched = true;
                        break;
                    }
                    else if (lastWindow == ("4"))
                    {
                        
                        __main_frmmissionclock.show();
                        matched = true;
                        break;
                    }
                    if (matched == true || lastWindow != ("")) {
                        break;
                    }
                    lastWindow = "0";
                }
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_ni_click");
            }
            
            return "";
        }
        private string __main_timer1_tick()
        {
            string var__main_mars_time = "";
            try
            {
                // Passes the current tick count, var__main_mzt, var__main_lon and "0" to
                // __main_getmarszonetime. The choice below then reads either var__main_mit or
                // var__main_mtc from the fields that call left behind.
                __main_getmarszonetime((DateTime.Now.Ticks).ToString(cul), var__main_mzt, var__main_lon, ((0)).ToString(cul));
                if (var__main_clk_lmst.ToLower(cul) == "true")
                {
                    var__main_mars_time = var__main_mit;
                }
                else
                {
                    var__main_mars_time = var__main_mtc;
                }
                
                
                if (var__main_time_ut.ToLower(cul) == "true")
                {
                    // One DateTime tick is 100 ns, so 36,000,000,000 ticks equal one hour;
                    // var__main_zt and var__main_dst are therefore counted in hours. With zt = 2
                    // and dst = 1, the value 1.08e11 ticks is subtracted, which is three hours
                    // earlier than local time.
                    var__main_utc = ((DateTime.Now.Ticks) - ((var__main_zt == "" ? 0 : double.Parse(var__main_zt, cul)) + (var__main_dst == "" ? 0 : double.Parse(var__main_dst, cul))) * 36000000000).ToString(cul);
                    __main_imgbuttetime.Text = ("Earth UTC");
                }
                else
                {
                    var__main_utc = (DateTime.Now.Ticks).ToString(cul);
                    __main_imgbuttetime.Text = ("Earth Local Time");
                }
                
                __main_imgbuttmtc.Text = (var__main_mars_time);
                // "F3" lowercases to "f3", and its first character is not 'd', so the double
                // branch is taken and MSD is shown with three decimals. The integer branch is
                // never used with this literal.
                __main_imgbuttmsd.Text = ("MSD " + (("F3").ToLower(cul)[0] != 'd' ? (var__main_msd == "" ? 0 : double.Parse(var__main_msd, cul)).ToString(("F3").ToLower(cul), cul) : ((int)(var__main_msd == "" ? 0 : double.Parse(var__main_msd, cul))).ToString(("F3").ToLower(cul), cul)));
                if (var__main_date_de.ToLower(cul) == "true")
                {
                    // Lowercasing and then turning every m into M gives "ddd, dd/MM/yyyy". In .NET
                    // format strings MM is the month, while mm would be minutes.
                    dateFormat = ("ddd, dd/mm/yyyy").ToLower(cul).Replace("m", "M");
                }
                else
                {
                    dateFormat = ("ddd, mm/dd/yyyy").ToLower(cul).Replace("m", "M");
                }
                
                if (var__main_time_de.ToLower(cul) == "true")
                {
                    // Neither pattern contains M, S or T, so the replacements leave "HH:mm:ss"
                    // (24-hour) and "hh:mm tt" (12-hour with AM/PM) unchanged.
                    timeFormat = "HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t");
                }
                else
                {
                    timeFormat = "hh:mm tt".Replace("M", "m").Replace("S", "s").Replace("T", "t");
                }
                
                // The tick count stored as text is parsed as a double and cast back to long to
                // build the DateTime shown in both labels.
                __main_imgbuttutc.Text = ((new DateTime((long)(var__main_utc == "" ? 0 : double.Parse(var__main_utc, cul)))).ToString(timeFormat, cul));
                __main_imgbuttdate.Text = ((new DateTime((long)(var__main_utc == "" ? 0 : double.Parse(var__main_utc, cul)))).ToString(dateFormat, cul));
                if (var__main_jdmd_on.ToLower(cul) == "true")
                {
                    // var__main_jdmd_on picks Modified JD or JD, each shown with five decimals by
                    // the same "f5" branch logic as the MSD label.
                    __main_imgbuttmjd.Text = ("MJD " + (("F5").ToLower(cul)[0] != 'd' ? (var__main_mjd == "" ? 0 : double.Parse(var__main_mjd, cul)).ToString(("F5").ToLower(cul), cul) : ((int)(var__main_mjd == "" ? 0 : double.Parse(var__main_mjd, cul))).ToString(("F5").ToLower(cul), cul)));
                }
                else
                {
                    __main_imgbuttmjd.Text = ("JD " + (("F5").ToLower(cul)[0] != 'd' ? (var__main_jd == "" ? 0 : double.Parse(var__main_jd, cul)).ToString(("F5").ToLower(cul), cul) : ((int)(var__main_jd == "" ? 0 : double.Parse(var__main_jd, cul))).ToString(("F5").ToLower(cul), cul)));
                }
                
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_timer1_tick");
            }
            
            return "";
        }
        private string __main_mnuhelp_click()
        {
            string var__main_b4p = "";
            try
            {
                // Sends the mars.htm path under b4pdir to this.Other.Shell, with the empty local
                // var__main_b4p as the first argument.
                this.Other.Shell(var__main_b4p, b4pdir + "\\mars.htm");
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_mnuhelp_click");
            }
            
            return "";
        }
        private string __main_mnunasatv_click()
        {
            try
            {
                __main_frmpasadena.show();
                // DoEvents lets the newly shown form paint before __main_downloadpasadena runs on
                // the same UI thread.
                Application.DoEvents();
                __main_downloadpasadena();
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_mnunasatv_click");
            }
            
            return "";
        }
        private string __main_timermission_tick()
        {
            string var__main_r = "";
            try
            {
                // Fills var__main_dn (elevation) and var__main_da (azimuth) for site row 2. These
                // are read by the labels below, so this call must run first.
                __main_sunazimuthelevation("2");
                // var__main_site holds a two-dimensional string array, and cell [row, 1] supplies
                // the longitude; a null cell is passed as "". This call refreshes var__main_mlt,
                // var__main_mit and var__main_mtc for zone "12".
                __main_getmarszonetime((DateTime.Now.Ticks).ToString(cul), ("12"), (((string[,])var__main_site)[2, 1] ?? ""), ((0.029166666666666667)).ToString(cul));
                // The sol count is the whole part of var__main_mlt minus this site's offset. For
                // example, 1234.7 − 10.2 = 1224.5 floors to 1224.
                var__main_sol = Math.Floor((var__main_mlt == "" ? 0 : double.Parse(var__main_mlt, cul)) - (var__main_mt_mer_a == "" ? 0 : double.Parse(var__main_mt_mer_a, cul))).ToString(cul);
                if (var__main_mer_lmst.ToLower(cul) == "true")
                {
                    var__main_r = var__main_mit;
                    __main_imgbuttspirit.Text = "Sol " + var__main_sol + "\r\n" + var__main_r;
                    // Shows the site longitude with "°W". "N1" gives one decimal with group
                    // separators for elevation and azimuth.
                    __main_imgbuttspirit1.Text = (((string[,])var__main_site)[2, 1] ?? "") + '°'.ToString(cul) + "W\r\nSun Elv " + (("N1").ToLower(cul)[0] != 'd' ? (var__main_dn == "" ? 0 : double.Parse(var__main_dn, cul)).ToString(("N1").ToLower(cul), cul) : ((int)(var__main_dn == "" ? 0 : double.Parse(var__main_dn, cul))).ToString(("N1").ToLower(cul), cul)) + '°'.ToString(cul) + "\r\nSun Azm " + (("N1").ToLower(cul)[0] != 'd' ? (var__main_da == "" ? 0 : double.Parse(var__main_da, cul)).ToString(("N1").ToLower(cul), cul) : ((int)(var__main_da == "" ? 0 : double.Parse(var__main_da, cul))).ToString(("N1").ToLower(cul), cul)) + '°'.ToString(cul);
                }
                else
                {
                    var__main_r = var__main_mtc;
                    __main_imgbuttspirit.Text = "Sol " + var__main_sol + "\r\n" + var__main_r;
                    __main_imgbuttspirit1.Text = "MTC+12\r\nSun Elv " + (("N1").ToLower(cul)[0] != 'd' ? (var__main_dn == "" ? 0 : double.Parse(var__main_dn, cul)).ToString(("N1").ToLower(cul), cul) : ((int)(var__main_dn == "" ? 0 : double.Parse(var__main_dn, cul))).ToString(("N1").ToLower(cul), cul)) + '°'.ToString(cul) + "\r\nSun Azm " + (("N1").ToLower(cul)[0] != 'd' ? (var__main_da == "" ? 0 : double.Parse(var__main_da, cul)).ToString(("N1").ToLower(cul), cul) : ((int)(var__main_da == "" ? 0 : double.Parse(var__main_da, cul))).ToString(("N1").ToLower(cul), cul)) + '°'.ToString(cul);
                }
                
                
                
                // The second site repeats the sequence with row 3, zone "0" and offset
                // var__main_mt_mer_b. This overwrites the shared fields, which is why the row-2
                // labels were written first.
                __main_sunazimuthelevation("3");
                __main_getmarszonetime((DateTime.Now.Ticks).ToString(cul), ("0"), (((string[,])var__main_site)[3, 1] ?? ""), ((0.027083333333333334)).ToString(cul));
                var__main_sol = Math.Floor((var__main_mlt == "" ? 0 : double.Parse(var__main_mlt, cul)) - (var__main_mt_mer_b == "" ? 0 : double.Parse(var__main_mt_mer_b, cul))).ToString(cul);
                if (var__main_mer_lmst.ToLower(cul) == "true")
                {
                    var__main_r = var__main_mit;
                    __main_imgbuttopportunity.Text = "Sol " + var__main_sol + "\r\n" + var__main_r;
                    __main_imgbuttopportunity1.Text = (((string[,])var__main_site)[3, 1] ?? "") + '°'.ToString(cul) + "W\r\nSun Elv " + (("N1").ToLower(cul)[0] != 'd' ? (var__main_dn == "" ? 0 : double.Parse(var__main_dn, cul)).ToString(("N1").ToLower(cul), cul) : ((int)(var__main_dn == "" ? 0 : double.Parse(var__main_dn, cul))).ToString(("N1").ToLower(cul), cul)) + '°'.ToString(cul) + "\r\nSun Azm " + (("N1").ToLower(cul)[0] != 'd' ? (var__main_da == "" ? 0 : double.Parse(var__main_da, cul)).ToString(("N1").ToLower(cul), cul) : ((int)(var__main_da == "" ? 0 : double.Parse(var__main_da, cul))).ToString(("N1").ToLower(cul), cul)) + '°'.ToString(cul);
                }
                else
                {
                    var__main_r = var__main_mtc;
                    __main_imgbuttopportunity.Text = "Sol " + var__main_sol + "\r\n" + var__main_r;
                    __main_imgbuttopportunity1.Text = "MTC+00\r\nSun Elv " + (("N1").ToLower(cul)[0] != 'd' ? (var__main_dn == "" ? 0 : double.Parse(var__main_dn, cul)).ToString(("N1").ToLower(cul), cul) : ((int)(var__main_dn == "" ? 0 : double.Parse(var__main_dn, cul))).ToString(("N1").ToLower(cul), cul)) + '°'.ToString(cul) + "\r\nSun Azm " + (("N1").ToLower(cul)[0] != 'd' ? (var__main_da == "" ? 0 : double.Parse(var__main_da, cul)).ToString(("N1").ToLower(cul), cul) : ((int)(var__main_da == "" ? 0 : double.Parse(var__main_da, cul))).ToString(("N1").ToLower(cul), cul)) + '°'.ToString(cul);
                }
                
                
                
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_timermission_tick");
            }
            
            return "";
        }
        private string __main_mnuorbit_click()
        {
            try
            {
                // The orbits are drawn before the form is shown, so the form first appears with
                // the drawing in place.
                __main_draworbits();
                __main_frmorbit.show();
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_mnuorbit_click");
            }
            
            return "";
        }
        private string __main_imgbuttdate_click()
        {
            try
            {
                // Flips the flag. bool.ToString yields "True"/"False", which is lowercased to
                // match the "true" test; any stored value other than "true" becomes "true".
                var__main_date_de = (!(var__main_date_de.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
                // Calls the clock tick directly so the new date order shows at once instead of at
                // the next tick.
                __main_timer1_tick();
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_imgbuttdate_click");
            }
            
            return "";
        }
        private string __main_frmmissions_close()
        {
            try
            {
                // Both timers are stopped when the form closes, so they no longer refresh the
                // mission labels.
                __main_timermission.Enabled = false;
                __main_timeravail.Enabled = false;
                
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_frmmissions_close");
            }
            
            return "";
        }
    }
}
