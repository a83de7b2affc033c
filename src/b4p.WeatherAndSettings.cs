/*
 * Holds part of the main form's logic: angle formatting, calendar and moon-orbit arithmetic, a web
 * page scrape shown in an embedded browser, start-up loading of a site table and saved settings,
 * and handlers for menu items, check boxes and the ecliptic window. Numbers live as strings in
 * shared fields and are parsed with cul at each use, an empty string counting as zero. Each method
 * catches its own exceptions; unless it retries, it passes them with its name to ShowError and
 * returns an empty string. __main_downloadweather and __main_loadinifile recover by setting a flag
 * field and calling themselves once, so the second pass takes a fallback path.
 */
namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Turns a decimal angle held in a string into degrees, minutes and seconds. Worked
        /// example: "10.75" gives degrees 10, minutes 0.75*60 = 45 and seconds 0, so the result is
        /// 10°45'00"; "-10.75" gives -10°45'00", because only the degrees carry the sign.
        /// </summary>
        private string __main_sexagesimal(string var__main_x)
        {
            string degrees;
            string minutes;
            string secondsFormat;
            string seconds;
            string degreesFormat;
            string minutesFormat;
            try
            {
                degrees = "";
                minutes = "";
                secondsFormat = "";
                seconds = "";
                degreesFormat = "";
                minutesFormat = "";
                // Degrees come from the absolute value, so flooring moves toward zero for negative
                // input as well; the sign is put back further down.
                degrees = System.Math.Floor(global::System.Math.Abs(var__main_x == "" ? 0d : double.Parse(var__main_x, cul))).ToString(cul);
                // Minutes keep their fraction here so the seconds line can take the remainder from
                // it.
                minutes = System.Convert.ToString((((global::System.Math.Abs(var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) - (degrees == "" ? 0d : double.Parse(degrees, cul))))) * (60), cul);
                seconds = System.Convert.ToString(((((((minutes == "" ? 0d : double.Parse(minutes, cul))) - (System.Math.Floor(minutes == "" ? 0d : double.Parse(minutes, cul))))) * (60))), cul);
                // Only the degrees field is negated, so a negative input reads as a negative
                // degree count followed by positive minutes and seconds.
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) < 0d)
                {
                    degrees = System.Convert.ToString((0) - (degrees == "" ? 0d : double.Parse(degrees, cul)), cul);
                }
                // "D2" lowercases to "d2", whose first letter is 'd', so each part always takes
                // the integer branch: the value is truncated to int and padded to at least two
                // digits, which drops any fraction of a second.
                return ((degreesFormat = "D2".ToLower(cul))[0] != 'd' ? (degrees == "" ? 0d : double.Parse(degrees, cul)).ToString(degreesFormat, cul) : ((int)(degrees == "" ? 0d : double.Parse(degrees, cul))).ToString(degreesFormat, cul)) + '°' + ((minutesFormat = "D2".ToLower(cul))[0] != 'd' ? (minutes == "" ? 0d : double.Parse(minutes, cul)).ToString(minutesFormat, cul) : ((int)(minutes == "" ? 0d : double.Parse(minutes, cul))).ToString(minutesFormat, cul)) + '\'' + ((secondsFormat = "D2".ToLower(cul))[0] != 'd' ? (seconds == "" ? 0d : double.Parse(seconds, cul)).ToString(secondsFormat, cul) : ((int)(seconds == "" ? 0d : double.Parse(seconds, cul))).ToString(secondsFormat, cul)) + '"';
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_sexagesimal");
                return "";
            }
        }

        /// <summary>
        /// Fetches a web page, cuts a picture tag, a title and a summary out of it, and shows them
        /// as a small black-background HTML page in __main_web. If anything fails after the request
        /// starts, the catch block saves the locals to localVars, sets err__main_downloadweather to
        /// 1 and calls this method again; that second pass restores the locals, clears the flag and
        /// only shows an offline message, so a failure causes at most one extra call.
        /// </summary>
        private string __main_downloadweather()
        {
            string image = "";
            string title = "";
            string page = "";
            string html = "";
            string summary = "";
            int err = 0;
            try
            {
                // A positive flag means this call is the recovery pass made from the catch block
                // below.
                if (err__main_downloadweather > 0)
                {
                    // Restores the values saved in localVars in the order they were stored: image,
                    // title, page, html, summary.
                    summary = localVars[4];
                    html = localVars[3];
                    page = localVars[2];
                    title = localVars[1];
                    image = localVars[0];
                    if (err__main_downloadweather == 1)
                    {
                        // Clearing the flag first keeps the next normal call from going straight
                        // to the message again.
                        err__main_downloadweather = 0;
                        // The wait cursor set by the failed pass is undone before the message box
                        // appears.
                        global::System.Windows.Forms.Cursor.Current = global::System.Windows.Forms.Cursors.Default;
                        global::System.Windows.Forms.MessageBox.Show("Device is offline or service is currently not available.", " Kasei", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Information, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return "";
                    }
                }
                // From here on a failure takes the retry path instead of ShowError.
                err = 1;
                global::System.Windows.Forms.Cursor.Current = global::System.Windows.Forms.Cursors.WaitCursor;
                // Processes pending window messages so the wait cursor can show before the request
                // blocks.
                global::System.Windows.Forms.Application.DoEvents();
                // The old entry is removed first so the name maps to the new request object.
                htControls.Remove("__main_request");
                __main_request = new HTTP.WebRequest("http://www.msss.com/msss_images/latest_weather.html");
                htControls.Add("__main_request", __main_request);
                // htObjectNames maps the object back to its field name; the check keeps the same
                // object from being added twice.
                if (!CEnhancedObject.htObjectNames.Contains(__main_request))
                {
                    CEnhancedObject.htObjectNames.Add(__main_request, "__main_request");
                }
                htControls.Remove("__main_response");
                __main_response = new HTTP.WebResponse();
                htControls.Add("__main_response", __main_response);
                if (!CEnhancedObject.htObjectNames.Contains(__main_response))
                {
                    CEnhancedObject.htObjectNames.Add(__main_response, "__main_response");
                }
                // The whole page is read into a string and the response closed before any parsing
                // starts.
                __main_response.Value = __main_request.GetResponse();
                page = __main_response.GetString();
                __main_response.Close();
                // The picture tag is taken with __main_getsection between the marker .mov"> and "
                // alt="; a closing > is appended so the tag ends.
                image = __main_getsection(page, ".mov" + '"'.ToString(cul) + ">", " alt=") + ">";
                title = __main_getsection(page, "Martian Weather Between ", ":</i>");
                // Replace changes every "and" in the title, not just the first.
                title = title.Replace("and", "to");
                // The summary is narrowed in two steps: first by one pair of markers, then to the
                // part between <p> and </p> inside that block.
                summary = __main_getsection(page, "The MARCI", "Earlier");
                summary = __main_getsection(summary, "<p>", "</p>");
                // Every period gets two line breaks after it, so each sentence shows as its own
                // paragraph.
                summary = summary.Replace(".", ".<br><br>");
                html = "<html>\r\n";
                html = html + "<body bgcolor = '#000000' leftmargin ='0' topmargin ='0'>\r\n";
                html = html + image + "<br>\r\n";
                html = html + "<font color = '#ffffff' size = '3'>\r\n";
                html = html + "<b>" + title + "</b><br><br>\r\n";
                html = html + summary + "</font><br>\r\n";
                html = html + "<img src='http://www.msss.com/babylogo.gif' width = '50' align='left'>";
                html = html + "<font color = '#c0c0c0' size = '2'>Provided by:<br>Malin Space Science Systems, Inc.<br>San Diego, California, U.S.A.</font><br><br>\r\n";
                html = html + "</body>\r\n";
                html = html + "</html>";
                // Setting DocumentText replaces whatever the browser control showed before.
                __main_web.DocumentText = html;
                global::System.Windows.Forms.Cursor.Current = global::System.Windows.Forms.Cursors.Default;
                return "";
            }
            catch (global::System.Exception ex)
            {
                // Only failures after err was set to 1 take the retry; earlier ones fall through
                // to ShowError.
                if (err > 0)
                {
                    // A failed read leaves the response open, so it is released here.
                    if (__main_response.Value != null)
                    {
                        __main_response.Close();
                    }
                    lastError = ex;
                    err__main_downloadweather = err;
                    // The locals are stored in the order the recovery pass reads them back.
                    localVars = new string[] { image, title, page, html, summary };
                    // The recursive call sees err__main_downloadweather equal to 1 and takes the
                    // message path, so it returns without another request.
                    return __main_downloadweather();
                }
                ShowError(ex, "__main_downloadweather");
                return "";
            }
        }

        /// <summary>
        /// Builds a day number from the year in var__main_yd and returns it as formatted by
        /// __main_jddatetime; ap chooses between a whole count and a count raised by a half.
        /// </summary>
        private string __main_passages(string var__main_ap)
        {
            string marsYears;
            try
            {
                // Example for yd = 2010: 0.53166 * (2010 + 1 - 2001.78) = 0.53166 * 9.22 ≈ 4.902.
                marsYears = ((0.53166) * ((var__main_yd == "" ? 0d : double.Parse(var__main_yd, cul)) + (1) - (2001.78))).ToString(cul);
                // LCompareEqual picks the branch: with ap equal to "0" the count is floored (4.902
                // gives 4), otherwise floored and raised by a half (4.5).
                marsYears = LCompareEqual(var__main_ap, "0") ? System.Math.Floor(marsYears == "" ? 0d : double.Parse(marsYears, cul)).ToString(cul) : System.Convert.ToString(System.Math.Floor(marsYears == "" ? 0d : double.Parse(marsYears, cul)) + (0.5), cul);
                // Day number = 2452195.026 + 686.9957843*n - 1.187E-07*n²; for n = 4 this is
                // 2452195.026 + 2747.9831372 - 0.0000019 ≈ 2454943.0091, and for n = 4.5 about
                // 2455286.5070.
                return __main_jddatetime(((2452195.026) + (((((686.9957843) * (marsYears == "" ? 0d : double.Parse(marsYears, cul)))) - ((((1.187E-07) * (marsYears == "" ? 0d : double.Parse(marsYears, cul)))) * (marsYears == "" ? 0d : double.Parse(marsYears, cul)))))).ToString(cul));
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_passages");
                return "";
            }
        }

        /// <summary>
        /// Opens the ecliptic window: __main_mnumarsearth_click runs first, timer1 is stopped while
        /// the window is up, and var__main_owlt is set to "true" so __main_kepler_orbit_mars
        /// applies its extra correction term. __main_frmecliptic_close starts the timer again.
        /// </summary>
        private string __main_mnuecliptic_click()
        {
            try
            {
                __main_mnumarsearth_click();
                __main_timer1.Enabled = false;
                var__main_owlt = "true";
                __main_frmecliptic.show();
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_mnuecliptic_click");
                return "";
            }
        }

        /// <summary>
        /// Places the body picked by sat, "1" or "2", on its orbit for the day in var__main_jd,
        /// storing the distance in var__main_rv and the angle node + periapsis + true anomaly in
        /// var__main_vbx. Kepler's equation E - e·sin E = M is solved by Newton's method, then E is
        /// turned into the true anomaly.
        /// </summary>
        private string __main_kepler_orbit_mars(string var__main_sat)
        {
            string eccentricAnomaly;
            string previousAnomaly;
            string axis;
            string change;
            string periapsis;
            string meanMotion;
            string eccentricity;
            string node;
            string trueAnomaly;
            string meanAnomaly;
            bool matched;
            string satellite;
            try
            {
                eccentricAnomaly = "";
                previousAnomaly = "";
                axis = "";
                change = "";
                periapsis = "";
                meanMotion = "";
                eccentricity = "";
                node = "";
                trueAnomaly = "";
                meanAnomaly = "";
                matched = false;
                satellite = var__main_sat;
                // The loop runs once for any non-empty sat; an empty sat is replaced by "0" and
                // makes a second pass. A value matching neither branch leaves every element empty,
                // so they all parse as 0 below.
                while (true)
                {
                    if (satellite == "1")
                    {
                        // The stored angles and rate are divided by var__main_rad before use; axis
                        // copies var__main_p_d, a value set elsewhere.
                        node = System.Convert.ToString((150.247) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), cul);
                        periapsis = System.Convert.ToString((164.931) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), cul);
                        meanMotion = System.Convert.ToString((1128.8444155) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), cul);
                        meanAnomaly = System.Convert.ToString((92.474) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), cul);
                        axis = var__main_p_d;
                        eccentricity = "0.0151";
                        matched = true;
                    }
                    else if (satellite == "2")
                    {
                        node = System.Convert.ToString((290.496) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), cul);
                        periapsis = System.Convert.ToString((339.6) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), cul);
                        meanMotion = System.Convert.ToString((285.1618919) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), cul);
                        meanAnomaly = System.Convert.ToString((296.23) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)), cul);
                        axis = var__main_d_d;
                        eccentricity = "0.0002";
                        matched = true;
                    }
                    if (matched || satellite != "")
                    {
                        break;
                    }
                    satellite = "0";
                }
                if (var__main_owlt.ToLower(cul) == "true")
                {
                    // With var__main_owlt true, 0.005775518 * var__main_re is subtracted from M0 +
                    // n * (jd - 2433282.5); otherwise that sum is used as it is. Either way the
                    // result passes through __main_pai.
                    meanAnomaly = __main_pai(System.Convert.ToString(((meanAnomaly == "" ? 0d : double.Parse(meanAnomaly, cul)) + (((meanMotion == "" ? 0d : double.Parse(meanMotion, cul)) * ((var__main_jd == "" ? 0d : double.Parse(var__main_jd, cul)) - (2433282.5)))) - ((0.005775518) * (var__main_re == "" ? 0d : double.Parse(var__main_re, cul)))), cul));
                }
                else
                {
                    meanAnomaly = __main_pai(System.Convert.ToString((meanAnomaly == "" ? 0d : double.Parse(meanAnomaly, cul)) + ((meanMotion == "" ? 0d : double.Parse(meanMotion, cul)) * ((var__main_jd == "" ? 0d : double.Parse(var__main_jd, cul)) - (2433282.5))), cul));
                }
                // Newton's method starts from the mean anomaly itself.
                previousAnomaly = meanAnomaly;
                do
                {
                    // One Newton step: E_next = E - (E - e·sin E - M) / (1 - e·cos E). With e = 0,
                    // as for an unmatched sat, the first step returns M exactly and the loop stops
                    // at once.
                    eccentricAnomaly = System.Convert.ToString(((previousAnomaly == "" ? 0d : double.Parse(previousAnomaly, cul)) - ((((previousAnomaly == "" ? 0d : double.Parse(previousAnomaly, cul)) - ((eccentricity == "" ? 0d : double.Parse(eccentricity, cul)) * System.Math.Sin(previousAnomaly == "" ? 0d : double.Parse(previousAnomaly, cul)))) - (meanAnomaly == "" ? 0d : double.Parse(meanAnomaly, cul))) / (1 - ((eccentricity == "" ? 0d : double.Parse(eccentricity, cul)) * System.Math.Cos(previousAnomaly == "" ? 0d : double.Parse(previousAnomaly, cul)))))), cul);
                    // The loop ends once a step changes E by less than 0.000001; with e at most
                    // 0.0151 the denominator stays between 0.9849 and 1.0151.
                    change = System.Convert.ToString(System.Math.Abs((eccentricAnomaly == "" ? 0d : double.Parse(eccentricAnomaly, cul)) - (previousAnomaly == "" ? 0d : double.Parse(previousAnomaly, cul))), cul);
                    previousAnomaly = eccentricAnomaly;
                }
                while (!((change == "" ? 0d : double.Parse(change, cul)) < 0.000001));
                // E - floor(E / 2π) * 2π, with var__main_pi as π, brings E into [0, 2π); for
                // example E = 7 with π = 3.14159 gives 7 - 6.28318 = 0.71682.
                eccentricAnomaly = System.Convert.ToString((eccentricAnomaly == "" ? 0d : double.Parse(eccentricAnomaly, cul)) - (System.Math.Floor((eccentricAnomaly == "" ? 0d : double.Parse(eccentricAnomaly, cul)) / (2 * (var__main_pi == "" ? 0d : double.Parse(var__main_pi, cul)))) * (2 * (var__main_pi == "" ? 0d : double.Parse(var__main_pi, cul)))), cul);
                // Distance r = a·(1 - e·cos E); for a = 1 and e = 0.0151 it runs from 0.9849 at E
                // = 0 to 1.0151 at E = π.
                var__main_rv = System.Convert.ToString((axis == "" ? 0d : double.Parse(axis, cul)) * (1 - ((eccentricity == "" ? 0d : double.Parse(eccentricity, cul)) * System.Math.Cos(eccentricAnomaly == "" ? 0d : double.Parse(eccentricAnomaly, cul)))), cul);
                // tan(acos(-e)/2) equals sqrt((1 + e) / (1 - e)), so this is v =
                // 2·atan(sqrt((1+e)/(1-e))·tan(E/2)). Atan returns within ±π/2, so v falls in (-π,
                // π).
                trueAnomaly = System.Convert.ToString((2 * System.Math.Atan((System.Math.Tan((0.5) * System.Math.Acos(0 - (eccentricity == "" ? 0d : double.Parse(eccentricity, cul)))) * System.Math.Tan((eccentricAnomaly == "" ? 0d : double.Parse(eccentricAnomaly, cul)) / 2)))), cul);
                // The sum passes through __main_pai, as the mean anomaly did, before it is stored.
                var__main_vbx = __main_pai(System.Convert.ToString(((node == "" ? 0d : double.Parse(node, cul)) + (periapsis == "" ? 0d : double.Parse(periapsis, cul)) + (trueAnomaly == "" ? 0d : double.Parse(trueAnomaly, cul))), cul));
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_kepler_orbit_mars");
                return "";
            }
        }

        /// <summary>
        /// Fills the site and moon tables and the date and time formats, draws the mission
        /// pictures, then reads saved settings through __main_reg into fields and controls. A
        /// failure while reading settings sets err__main_loadinifile and calls the method again;
        /// that pass only sets the zone from the clock, sets var__main_dst to "0" and selects the
        /// first site.
        /// </summary>
        private string __main_loadinifile()
        {
            int err = 0;
            try
            {
                // Recovery pass: the tables filled on the failed pass stay as they were, and only
                // these defaults are applied.
                if (err__main_loadinifile == 1)
                {
                    err__main_loadinifile = 0;
                    __main_txtzt.Text = __main_gettimezone();
                    var__main_zt = __main_txtzt.Text;
                    var__main_dst = "0";
                    __main_cmbmark.SelectedIndex = 0;
                    return "";
                }
                ((string[,])var__main_site)[0, 0] = "Airy";
                ((string[,])var__main_site)[0, 1] = "0";
                ((string[,])var__main_site)[0, 2] = System.Convert.ToString((-5.2), cul);
                ((string[,])var__main_site)[0, 3] = "19";
                ((string[,])var__main_site)[1, 0] = "BEA";
                ((string[,])var__main_site)[1, 1] = "269.5";
                ((string[,])var__main_site)[1, 2] = "11.6";
                ((string[,])var__main_site)[1, 3] = "14";
                ((string[,])var__main_site)[2, 0] = "MERA";
                ((string[,])var__main_site)[2, 1] = "184.5215";
                ((string[,])var__main_site)[2, 2] = System.Convert.ToString((-14.7542), cul);
                ((string[,])var__main_site)[2, 3] = "23";
                ((string[,])var__main_site)[3, 0] = "MERB";
                ((string[,])var__main_site)[3, 1] = "5.5258";
                ((string[,])var__main_site)[3, 2] = System.Convert.ToString((-1.9483), cul);
                ((string[,])var__main_site)[3, 3] = "19";
                ((string[,])var__main_site)[4, 0] = "MPF";
                ((string[,])var__main_site)[4, 1] = "33.2528";
                ((string[,])var__main_site)[4, 2] = "19.4724";
                ((string[,])var__main_site)[4, 3] = "11";
                ((string[,])var__main_site)[5, 0] = "MPL";
                ((string[,])var__main_site)[5, 1] = "195.3";
                ((string[,])var__main_site)[5, 2] = System.Convert.ToString((-76.1), cul);
                ((string[,])var__main_site)[5, 3] = "30";
                ((string[,])var__main_site)[6, 0] = "PHX";
                ((string[,])var__main_site)[6, 1] = "125.75155";
                ((string[,])var__main_site)[6, 2] = "68.21878";
                ((string[,])var__main_site)[6, 3] = "1";
                ((string[,])var__main_site)[7, 0] = "VIK1";
                ((string[,])var__main_site)[7, 1] = "47.9507";
                ((string[,])var__main_site)[7, 2] = "22.6969";
                ((string[,])var__main_site)[7, 3] = "10";
                ((string[,])var__main_site)[8, 0] = "VIK2";
                ((string[,])var__main_site)[8, 1] = "225.719";
                ((string[,])var__main_site)[8, 2] = "48.2688";
                ((string[,])var__main_site)[8, 3] = "7";
                ((string[,])var__main_site)[9, 0] = "Cas";
                ((string[,])var__main_site)[9, 1] = "328.2";
                ((string[,])var__main_site)[9, 2] = "23.8";
                ((string[,])var__main_site)[9, 3] = "12";
                ((string[,])var__main_site)[10, 0] = "Cyd";
                ((string[,])var__main_site)[10, 1] = "13";
                ((string[,])var__main_site)[10, 2] = "34";
                ((string[,])var__main_site)[10, 3] = "4";
                ((string[,])var__main_site)[11, 0] = "Ely";
                ((string[,])var__main_site)[11, 1] = "213.1";
                ((string[,])var__main_site)[11, 2] = "25";
                ((string[,])var__main_site)[11, 3] = "15";
                ((string[,])var__main_site)[12, 0] = "Hel";
                ((string[,])var__main_site)[12, 1] = "290";
                ((string[,])var__main_site)[12, 2] = System.Convert.ToString(-43d, cul);
                ((string[,])var__main_site)[12, 3] = "28";
                ((string[,])var__main_site)[13, 0] = "Huy";
                ((string[,])var__main_site)[13, 1] = "304.6";
                ((string[,])var__main_site)[13, 2] = System.Convert.ToString((-14.3), cul);
                ((string[,])var__main_site)[13, 3] = "20";
                ((string[,])var__main_site)[14, 0] = "Kep";
                ((string[,])var__main_site)[14, 1] = "219.1";
                ((string[,])var__main_site)[14, 2] = System.Convert.ToString((-47.1), cul);
                ((string[,])var__main_site)[14, 3] = "29";
                ((string[,])var__main_site)[15, 0] = "Low";
                ((string[,])var__main_site)[15, 1] = "81.4";
                ((string[,])var__main_site)[15, 2] = System.Convert.ToString((-52.3), cul);
                ((string[,])var__main_site)[15, 3] = "25";
                ((string[,])var__main_site)[16, 0] = "New";
                ((string[,])var__main_site)[16, 1] = "158.1";
                ((string[,])var__main_site)[16, 2] = System.Convert.ToString((-40.8), cul);
                ((string[,])var__main_site)[16, 3] = "24";
                ((string[,])var__main_site)[17, 0] = "Noc";
                ((string[,])var__main_site)[17, 1] = "102.2";
                ((string[,])var__main_site)[17, 2] = System.Convert.ToString(-7d, cul);
                ((string[,])var__main_site)[17, 3] = "17";
                ((string[,])var__main_site)[18, 0] = "Oly";
                ((string[,])var__main_site)[18, 1] = "134";
                ((string[,])var__main_site)[18, 2] = "18.6";
                ((string[,])var__main_site)[18, 3] = "9";
                ((string[,])var__main_site)[19, 0] = "Sol";
                ((string[,])var__main_site)[19, 1] = "86.5";
                ((string[,])var__main_site)[19, 2] = System.Convert.ToString((-25.5), cul);
                ((string[,])var__main_site)[19, 3] = "18";
                ((string[,])var__main_site)[20, 0] = "Syr";
                ((string[,])var__main_site)[20, 1] = "290.5";
                ((string[,])var__main_site)[20, 2] = "8.5";
                ((string[,])var__main_site)[20, 3] = "13";
                ((string[,])var__main_site)[21, 0] = "Mar";
                ((string[,])var__main_site)[21, 1] = "59.2";
                ((string[,])var__main_site)[21, 2] = System.Convert.ToString((-13.9), cul);
                ((string[,])var__main_site)[21, 3] = "18";
                ((string[,])var__main_site)[22, 0] = "Face";
                ((string[,])var__main_site)[22, 1] = "9.6";
                ((string[,])var__main_site)[22, 2] = "40.8";
                ((string[,])var__main_site)[22, 3] = "4";
                ((string[,])var__main_moon)[1, 0] = "Phobos";
                ((string[,])var__main_moon)[2, 0] = "Deimos";
                // "dd/mm/yyyy" is lowercased and each m turned to M, giving "dd/MM/yyyy", so the
                // month pattern is used rather than minutes.
                dateFormat = ("dd/mm/yyyy".ToLower(cul).ToString(cul)).Replace("m", "M");
                // None of the replaced capitals occur in "HH:mm:ss", so timeFormat becomes that
                // string unchanged; __main_gettimezone swaps it out and sets it back to the same
                // value.
                timeFormat = ("HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t"));
                var__main_mt_mer_a = "46215";
                var__main_mt_mer_b = "46235";
                var__main_mt_mpf = "43904";
                var__main_mt_phx = "47776";
                // Picture sizes scale with var__main_fg: with fg = 1.5 the four numbers for the
                // rover picture become 0, 165, 360 and 420.
                __main_frmmissions.drawImage(__main_frmmissions.graphics, this.Other.GetBitmapFromString("rover.jpg"), 0, (int)(110 * (var__main_fg == "" ? 0d : double.Parse(var__main_fg, cul))), (int)(240 * (var__main_fg == "" ? 0d : double.Parse(var__main_fg, cul))), (int)(280 * (var__main_fg == "" ? 0d : double.Parse(var__main_fg, cul))));
                __main_frmphoenix.drawImage(__main_frmphoenix.graphics, this.Other.GetBitmapFromString("lander.jpg"), 0, (int)(130 * (var__main_fg == "" ? 0d : double.Parse(var__main_fg, cul))), (int)(240 * (var__main_fg == "" ? 0d : double.Parse(var__main_fg, cul))), (int)(295 * (var__main_fg == "" ? 0d : double.Parse(var__main_fg, cul))));
                // Only failures from here on, in reading saved settings, take the retry path;
                // errors in the tables or pictures above go to ShowError.
                err = 1;
                // Each value below is read from var__main_regkey under this root.
                __main_reg.RootKey(2147483649u);
                var__main_zt = this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "ZT"));
                __main_txtzt.Text = var__main_zt;
                var__main_dst = this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "DST"));
                // Only "1" checks the box; any other stored value leaves it as it was.
                if (LCompareEqual(var__main_dst, "1"))
                {
                    __main_chkdst.Checked = true;
                }
                var__main_mzt = this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "MZT"));
                // bool.Parse accepts only "true" or "false"; any other text throws and sends the
                // method to the recovery pass, keeping settings applied before that point.
                __main_chkbkg.Checked = bool.Parse(this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "BKG")).ToLower(cul));
                // Called right after the box is set so colours and background match the saved
                // choice.
                __main_chkbkg_click();
                __main_chktray.Checked = bool.Parse(this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "Tray")).ToLower(cul));
                __main_chkmission.Checked = bool.Parse(this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "Mission")).ToLower(cul));
                // The stored number is truncated to int and used as the list index; an index
                // outside the list throws into the recovery pass.
                __main_cmbmark.SelectedIndex = (int)this.Other.GetDoubleFromObject(__main_reg.GetValue(var__main_regkey, "Last Site"));
                __main_chkoff.Checked = bool.Parse(this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "Today")).ToLower(cul));
                // The today timer follows the check box, as in __main_chkoff_click, but no tick is
                // forced here.
                __main_timertoday.Enabled = __main_chkoff.Checked;
                __main_cmbtoday.SelectedIndex = (int)this.Other.GetDoubleFromObject(__main_reg.GetValue(var__main_regkey, "TodayItem"));
                var__main_tt = __main_terrestialtime();
                return "";
            }
            catch (global::System.Exception ex)
            {
                if (err > 0)
                {
                    lastError = ex;
                    err__main_loadinifile = err;
                    // No locals need saving, so an empty array is stored.
                    localVars = new string[] { };
                    // The second call sees the flag equal to 1 and returns after setting defaults.
                    return __main_loadinifile();
                }
                ShowError(ex, "__main_loadinifile");
                return "";
            }
        }

        /// <summary>
        /// Reads the machine's UTC offset through the "zzz" format and returns it with the colon
        /// turned into a dot, for example "-05:00" becomes "-05.00"; the result is also stored in
        /// var__main_zt.
        /// </summary>
        private string __main_gettimezone()
        {
            try
            {
                // timeFormat is a shared field, so it is borrowed here and restored to "HH:mm:ss"
                // below.
                timeFormat = ("zzz".Replace("M", "m").Replace("S", "s").Replace("T", "t"));
                var__main_zt = new global::System.DateTime(global::System.DateTime.Now.Ticks).ToString(timeFormat, cul).Replace(":", ".");
                timeFormat = ("HH:mm:ss".Replace("M", "m").Replace("S", "s").Replace("T", "t"));
                return var__main_zt;
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_gettimezone");
                return "";
            }
        }

        /// <summary>
        /// Flips var__main_jdmd_on between "true" and "false"; any value other than "true", in any
        /// letter case, becomes "true". The immediate timer1 tick redraws without waiting for the
        /// next interval.
        /// </summary>
        private string __main_imgbuttmjd_click()
        {
            try
            {
                var__main_jdmd_on = (!(var__main_jdmd_on.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
                __main_timer1_tick();
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_imgbuttmjd_click");
                return "";
            }
        }

        /// <summary>
        /// Keeps the today timer in step with the check box. Turning it on runs one tick at once;
        /// turning it off clears the label and writes a fixed DisplayString value under
        /// var__main_regdisp.
        /// </summary>
        private string __main_chkoff_click()
        {
            try
            {
                __main_timertoday.Enabled = __main_chkoff.Checked;
                if (__main_timertoday.Enabled)
                {
                    __main_timertoday_tick();
                }
                else
                {
                    __main_labtoday.Text = "";
                    __main_reg.SetStringValue(var__main_regdisp, "DisplayString", "Start Kasei, Today Settings");
                }
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_chkoff_click");
                return "";
            }
        }

        /// <summary>
        /// Applies the background choice: var__main_back_on is set to "true" or "false" from the
        /// box within the if test. Checked draws the background picture scaled by var__main_fg and
        /// makes the seven buttons' text light grey; unchecked makes it dark grey.
        /// </summary>
        private string __main_chkbkg_click()
        {
            string a;
            try
            {
                a = "";
                if ((var__main_back_on = System.Convert.ToString(__main_chkbkg.Checked, cul).ToLower(cul)) == "true")
                {
                    // The colour travels as its ARGB integer in a string: 230,230,230 with full
                    // alpha is 0xFFE6E6E6, which as a signed int is -1644826, and FromArgb of that
                    // gives the same colour back.
                    a = System.Convert.ToString(global::System.Drawing.Color.FromArgb(230, 230, 230).ToArgb(), cul);
                    __main_frmmain.drawImage(__main_frmmain.graphics, this.Other.GetBitmapFromString("bkg.jpg"), 0, 0, (int)(240 * (var__main_fg == "" ? 0d : double.Parse(var__main_fg, cul))), (int)(320 * (var__main_fg == "" ? 0d : double.Parse(var__main_fg, cul))));
                    __main_imgbuttmtc.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttmsd.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttdist.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttlon.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttutc.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttdate.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttmjd.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                }
                else
                {
                    // Same round trip for 60,60,60: 0xFF3C3C3C, stored as -12829636.
                    a = System.Convert.ToString(global::System.Drawing.Color.FromArgb(60, 60, 60).ToArgb(), cul);
                    // No picture is drawn in this branch; BackColor is reassigned from its own
                    // ARGB value.
                    __main_frmmain.BackColor = global::System.Drawing.Color.FromArgb(__main_frmmain.BackColor.ToArgb());
                    __main_imgbuttmtc.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttmsd.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttdist.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttlon.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttutc.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttdate.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                    __main_imgbuttmjd.ForeColor = global::System.Drawing.Color.FromArgb(System.Convert.ToInt32(a == "" ? 0d : double.Parse(a, cul)));
                }
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_chkbkg_click");
                return "";
            }
        }

        /// <summary>
        /// The missions window is closed before __main_mnuphoenix_click runs, so only the newly
        /// opened window remains.
        /// </summary>
        private string __main_mnuphx_click()
        {
            try
            {
                __main_frmmissions.close();
                __main_mnuphoenix_click();
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_mnuphx_click");
                return "";
            }
        }

        /// <summary>
        /// Runs __main_imgfactsmars_click before showing the facts window, so the window opens on
        /// whatever that handler sets up.
        /// </summary>
        private string __main_mnufacts_click()
        {
            try
            {
                __main_imgfactsmars_click();
                __main_frmfacts.show();
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_mnufacts_click");
                return "";
            }
        }

        /// <summary>
        /// Shows the first entry of __main_imgdrc in __main_imganime before the window opens.
        /// </summary>
        private string __main_mnudrc_click()
        {
            try
            {
                __main_imganime.MyBitmap = this.Other.GetBitmapFromString(__main_imgdrc[0]);
                __main_frmaskdrc.show();
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_mnudrc_click");
                return "";
            }
        }

        /// <summary>
        /// Undoes the pause from __main_mnuecliptic_click: timer1 runs again and one tick is forced
        /// so the display updates at once. var__main_owlt is left as it is.
        /// </summary>
        private string __main_frmecliptic_close()
        {
            try
            {
                __main_frmecliptic.BackColor = global::System.Drawing.Color.FromArgb(__main_frmecliptic.BackColor.ToArgb());
                __main_timer1.Enabled = true;
                __main_timer1_tick();
                return "";
            }
            catch (global::System.Exception ex)
            {
                ShowError(ex, "__main_frmecliptic_close");
                return "";
            }
        }
    }
}
