/*
 * Turns the current time into a sol count, clock strings and a seasonal longitude, works out the
 * sun's elevation and azimuth for a row of var__main_site, and shows them on buttons. It also
 * holds menu and button handlers and an HTTP image download. State passes through shared string
 * fields that are converted with the culture cul, and an empty numeric string is read as 0.
 * __main_getmarszonetime fills var__main_msd, var__main_mtc, var__main_mlt, var__main_mit,
 * var__main_jd and var__main_mjd, and __main_seasonallongitude reads var__main_jd, so it must run
 * afterwards to use the same instant. Each method wraps its body in try/catch and reports failures
 * through ShowError, or a message box in the download, instead of letting them propagate.
 */
using System;
using Telnorel.EnhancedControls;
using System.Data;
using System.IO;
using System.Windows.Forms;
namespace Telnorel{
public partial class b4p{

/// <summary>
/// Writes its result to var__main_ls and always returns an empty string. var__main_rad is used as
/// degrees per radian: degree quantities are divided by it before Math.Sin and Math.Cos.
/// </summary>
private String __main_seasonallongitude()
	{ 
	double value; String meanSun, days, perturbations, rate, centerEq, anomaly, res;
	try
		{
		// Counts days from JD 2451545.0, so that date gives days = 0. An empty var__main_jd counts
		// as 0, which gives -2451545 days.
		days = Convert.ToString(((Convert.ToDouble((var__main_jd=="" ? 0 : Convert.ToDouble(var__main_jd, cul)),cul)) - 2451545.0),cul);
		// The angle grows 0.52402075 degrees per day from 19.387 and passes through __main_ang. It
		// is then divided into radians for Math.Sin, so at days = 0 it is __main_ang(19.387) /
		// var__main_rad.
		value = ((Convert.ToDouble(__main_ang((19.387 + (0.52402075 * (days=="" ? 0 : Convert.ToDouble(days, cul)))).ToString(cul)),cul)) / Convert.ToDouble((var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul)),cul));
		anomaly = Convert.ToString(value,cul);
		meanSun = __main_ang((270.3863 + (0.5240384 * (days=="" ? 0 : Convert.ToDouble(days, cul)))).ToString(cul));
		// The 0.985626-per-day rate in radians is shared by all seven cosine terms below.
		rate = Convert.ToString((0.985626 / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))),cul);
		// Each of the seven terms adds amplitude * cos(rate * days / period + phase /
		// var__main_rad), in degrees. The running sum is kept as a string and read back at each
		// step.
		perturbations = Convert.ToString((0.0071 * Math.Cos((((rate=="" ? 0 : Convert.ToDouble(rate, cul)) * ((days=="" ? 0 : Convert.ToDouble(days, cul))) / 2.2353) + (49.409 / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul)))))),cul);
		perturbations = Convert.ToString((Convert.ToDouble((perturbations=="" ? 0 : Convert.ToDouble(perturbations, cul)),cul) + (0.0057 * Math.Cos((((rate=="" ? 0 : Convert.ToDouble(rate, cul)) * ((days=="" ? 0 : Convert.ToDouble(days, cul))) / 2.7543) + (168.173 / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))))))),cul);
		perturbations = Convert.ToString((Convert.ToDouble((perturbations=="" ? 0 : Convert.ToDouble(perturbations, cul)),cul) + (0.0039 * Math.Cos((((rate=="" ? 0 : Convert.ToDouble(rate, cul)) * ((days=="" ? 0 : Convert.ToDouble(days, cul))) / 1.1177) + (191.837 / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))))))),cul);
		perturbations = Convert.ToString((Convert.ToDouble((perturbations=="" ? 0 : Convert.ToDouble(perturbations, cul)),cul) + (0.0037 * Math.Cos((((rate=="" ? 0 : Convert.ToDouble(rate, cul)) * ((days=="" ? 0 : Convert.ToDouble(days, cul))) / 15.7866) + (21.736 / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))))))),cul);
		perturbations = Convert.ToString((Convert.ToDouble((perturbations=="" ? 0 : Convert.ToDouble(perturbations, cul)),cul) + (0.0021 * Math.Cos((((rate=="" ? 0 : Convert.ToDouble(rate, cul)) * ((days=="" ? 0 : Convert.ToDouble(days, cul))) / 2.1354) + (15.704 / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))))))),cul);
		perturbations = Convert.ToString((Convert.ToDouble((perturbations=="" ? 0 : Convert.ToDouble(perturbations, cul)),cul) + (0.002 * Math.Cos((((rate=="" ? 0 : Convert.ToDouble(rate, cul)) * ((days=="" ? 0 : Convert.ToDouble(days, cul))) / 2.4694) + (95.528 / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))))))),cul);
		perturbations = Convert.ToString((Convert.ToDouble((perturbations=="" ? 0 : Convert.ToDouble(perturbations, cul)),cul) + (0.0018 * Math.Cos((((rate=="" ? 0 : Convert.ToDouble(rate, cul)) * ((days=="" ? 0 : Convert.ToDouble(days, cul))) / 32.8493) + (49.095 / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))))))),cul);
		// Adds the sines of one to five times the anomaly to the perturbation total, giving a
		// correction in degrees. The first coefficient drifts by 0.000003 per day.
		centerEq = Convert.ToString((((10.691 + (0.000003 * (days=="" ? 0 : Convert.ToDouble(days, cul)))) * Math.Sin((anomaly=="" ? 0 : Convert.ToDouble(anomaly, cul)))) + (0.623 * Math.Sin((2.0 * (anomaly=="" ? 0 : Convert.ToDouble(anomaly, cul))))) + (0.05 * Math.Sin((3.0 * (anomaly=="" ? 0 : Convert.ToDouble(anomaly, cul))))) + (0.005 * Math.Sin((4.0 * (anomaly=="" ? 0 : Convert.ToDouble(anomaly, cul))))) + (0.0005 * Math.Sin((5.0 * (anomaly=="" ? 0 : Convert.ToDouble(anomaly, cul))))) + (perturbations=="" ? 0 : Convert.ToDouble(perturbations, cul))),cul);
		// __main_timerphoenix_tick shows this value after "Ls" with two decimals.
		var__main_ls = __main_ang(((Convert.ToDouble((meanSun=="" ? 0 : Convert.ToDouble(meanSun, cul)),cul) + Convert.ToDouble((centerEq=="" ? 0 : Convert.ToDouble(centerEq, cul)),cul))).ToString(cul));
		res = "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_seasonallongitude");
		res = "";
		};
	return res;
	}

private String __main_imgbuttutc_click()
	{ 
	String res;
	try
		{
		// Any value other than "true", including empty, becomes "true", and "true" becomes
		// "false". __main_timer1_tick then runs at once, so its work uses the new setting without
		// waiting for the timer.
		var__main_time_de = Convert.ToString((!((var__main_time_de.ToLower(cul) == "true"))),cul).ToLower(cul);
		__main_timer1_tick();
		res = "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_imgbuttutc_click");
		res = "";
		};
	return res;
	}

private String __main_mnufactscollapse_click()
	{ 
	double value;
	try
		{
		// Top is 120 and Height 130 times var__main_fg, truncated by the int cast. A value of 1.5
		// gives 180 and 195, and an empty var__main_fg gives 0 for both.
		value = (120.0 * (Convert.ToDouble((var__main_fg=="" ? 0 : Convert.ToDouble(var__main_fg, cul)),cul)));
		__main_txtfacts.Top = (int)value;
		value = (130.0 * (Convert.ToDouble((var__main_fg=="" ? 0 : Convert.ToDouble(var__main_fg, cul)),cul)));
		__main_txtfacts.Height = (int)value;
		return "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_mnufactscollapse_click");
		return "";
		};
	}

private String __main_frmephem_mousedown(String var__main_x, String var__main_y)
	{ 
	double value;
	try
		{
		// While var__main_earthmap is "true", the press is ignored and the image stays as it was.
		if(var__main_earthmap.ToLower(cul) == "true")
			{
			return "";
			};
		// Centres __main_imgrot on the pressed x. For example, x = 200 with a width of 64 gives
		// Left 168.
		value = ((Convert.ToDouble((var__main_x=="" ? 0 : Convert.ToDouble(var__main_x, cul)),cul)) - ((Convert.ToDouble(__main_imgrot.Width,cul)) / 2.0));
		__main_imgrot.Left = (int)value;
		// The entry is floor(var__main_cm * var__main_rad / 15), so a product of 100 selects entry
		// 6. If the lookup or the bitmap load throws, the catch reports it and the image is not
		// made visible in this call.
		__main_imgrot.MyBitmap =Other.GetBitmapFromString(__main_ilrotation[Convert.ToInt32(Math.Floor((Convert.ToDouble(((var__main_cm=="" ? 0 : Convert.ToDouble(var__main_cm, cul)) * (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul)) / 15.0),cul))),cul)]);
		__main_imgrot.Visible = true;
		return "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_frmephem_mousedown");
		return "";
		};
	}

/// <summary>
/// Converts degrees to an "HHhMMmSSs" string at 15 degrees per hour. For example, 37.5 gives 2.5 h,
/// then 30 min and 0 s, which displays as "02h30m00s". Fractions below 1, times 60, keep the
/// minutes and seconds below 60 once they are truncated.
/// </summary>
private String __main_degreera(String var__main_x)
	{ 
	double value;String wholeHours, hours, minutes, seconds, res;
	try
		{
		value = ((Convert.ToDouble((var__main_x=="" ? 0 : Convert.ToDouble(var__main_x, cul)),cul)) / 15.0);
		hours = Convert.ToString(value,cul);
		value = Math.Floor((Convert.ToDouble((hours=="" ? 0 : Convert.ToDouble(hours, cul)),cul)));
		wholeHours = Convert.ToString(value,cul);
		value = (((Convert.ToDouble((hours=="" ? 0 : Convert.ToDouble(hours, cul)),cul)) - (Convert.ToDouble((wholeHours=="" ? 0 : Convert.ToDouble(wholeHours, cul)),cul))) * 60.0);
		minutes = Convert.ToString(value,cul);
		value = (((Convert.ToDouble((minutes=="" ? 0 : Convert.ToDouble(minutes, cul)),cul)) - (Convert.ToDouble(Math.Floor((Convert.ToDouble((minutes=="" ? 0 : Convert.ToDouble(minutes, cul)),cul))),cul))) * 60.0);
		seconds = Convert.ToString(value,cul);
		// "D2" lower-cases to "d2", whose first letter is 'd', so every part takes the int branch:
		// the cast truncates toward zero and at least two digits print. For negative input, floor
		// takes effect: -7.5 degrees gives -0.5 h, whole hours -1, then 30 minutes, which displays
		// as "-01h30m00s".
		res = ((("D2".ToLower(cul))[0]=='d') ? ((int)(wholeHours=="" ? 0 : Convert.ToDouble(wholeHours, cul))).ToString("D2".ToLower(cul),cul) : (wholeHours=="" ? 0 : Convert.ToDouble(wholeHours, cul)).ToString("D2".ToLower(cul),cul)) + "h"
			+ ((("D2".ToLower(cul))[0]=='d') ? ((int)(minutes=="" ? 0 : Convert.ToDouble(minutes, cul))).ToString("D2".ToLower(cul),cul) : (minutes=="" ? 0 : Convert.ToDouble(minutes, cul)).ToString("D2".ToLower(cul),cul)) + "m"
			+ ((("D2".ToLower(cul))[0]=='d') ? ((int)(seconds=="" ? 0 : Convert.ToDouble(seconds, cul))).ToString("D2".ToLower(cul),cul) : (seconds=="" ? 0 : Convert.ToDouble(seconds, cul)).ToString("D2".ToLower(cul),cul)) + "s";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_degreera");
		res = "";
		};
	return res;
	}

private String __main_imgmerb_click()
	{ 
	try
		{
		__main_frmmissionclock.show();
		// DoEvents lets the shown form handle pending messages before
		// __main_mnumissionopportunity_click runs on the same thread.
		Application.DoEvents();
		__main_mnumissionopportunity_click();
		return "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_imgmerb_click");
		return "";
		};
	}

/// <summary>
/// Downloads URL var__main_u into the file var__main_f under b4pdir in 4096-byte chunks, then loads
/// that file into __main_imgsim. errIndex marks the stage reached. The catch stores that stage in
/// err__main_getsimimage and calls the method again, and that second call reports the failure and
/// resets the marker to 0, so the following call starts a fresh download.
/// </summary>
private String __main_getsimimage(String var__main_u, String var__main_f)
	{ 
	int errIndex = 0; String count = "", res;
	try
		{
		// A positive err__main_getsimimage means this is the call made from the catch, and the
		// saved stage decides which report is shown.
		if(err__main_getsimimage > 0)
			{
			count = localVars[0];
			// Stage 1 covers building the request, getting the response and opening its stream, so
			// a failure there is reported as the device being offline.
			if(err__main_getsimimage == 1)
				{
				err__main_getsimimage = 0;
				Cursor.Current = Cursors.Default;
				MessageBox.Show("Device is offline.", " Kasei", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				return "";
				};
			// Step 2 covers the download into the file, and a failure there is shown as an error.
			if(err__main_getsimimage == 2)
				{
				err__main_getsimimage = 0;
				ShowError(lastError, "__main_getsimimage");
				return "";
				}
			};
		// An exception before this point leaves errIndex at 0 and goes straight to ShowError
		// without a second call.
		errIndex = 1;
		Cursor.Current = Cursors.WaitCursor;
		// Each helper object is removed from htControls and added again under the same key, so a
		// repeated download replaces the entry from the previous call. It is registered in
		// CEnhancedObject.htObjectNames only when it is not already there.
		htControls.Remove("__main_response");
		__main_response = new HTTP.WebResponse();
		htControls.Add("__main_response", __main_response);
		if(!CEnhancedObject.htObjectNames.Contains(__main_response))
			{
			CEnhancedObject.htObjectNames.Add(__main_response, "__main_response");
			};
		htControls.Remove("__main_request");
		__main_request = new HTTP.WebRequest(var__main_u);
		htControls.Add("__main_request", __main_request);
		if(!CEnhancedObject.htObjectNames.Contains(__main_request))
			{
			CEnhancedObject.htObjectNames.Add(__main_request, "__main_request");
			};
		__main_request.TimeOut = 240000;
		__main_response.Value = __main_request.GetResponse();
		htControls.Remove("__main_reader");
		__main_reader = new BinaryFile.BinaryFile(__main_response.GetStream(),true);
		htControls.Add("__main_reader", __main_reader);
		if(!CEnhancedObject.htObjectNames.Contains(__main_reader))
			{
			CEnhancedObject.htObjectNames.Add(__main_reader, "__main_reader");
			};
		// From here on, a failure counts as stage 2 and is reported as an error rather than as
		// offline.
		errIndex = 2;
		// Create empties an older file, so none of its bytes stay after the new data.
		htStreams.Add("_main_c1", new CStreamRandom(Path.Combine(b4pdir,var__main_f),FileMode.Create,FileAccess.ReadWrite));
		htControls.Remove("__main_writer");
		__main_writer = new BinaryFile.BinaryFile(((System.IO.Stream)htStreams["_main_c1"]),false);
		htControls.Add("__main_writer", __main_writer);
		if(!CEnhancedObject.htObjectNames.Contains(__main_writer))
			{
			CEnhancedObject.htObjectNames.Add(__main_writer, "__main_writer");
			};
		var__main_buffer = new byte[4096];
		// The loop writes exactly the count that ReadBytes returns, so a short final chunk is
		// copied without leftover buffer bytes. It stops once a read returns 0 or less.
		count = Convert.ToString((__main_reader.ReadBytes(((byte[])var__main_buffer), 4096)),cul);
		while(((count=="" ? 0 : Convert.ToDouble(count, cul)) > 0))
			{
			__main_writer.WriteBytes(((byte[])var__main_buffer), 0, (int)(count=="" ? 0 : Convert.ToDouble(count, cul)));
			count = Convert.ToString((__main_reader.ReadBytes(((byte[])var__main_buffer), 4096)),cul);
			};
		// The file is closed before __main_imgsim loads the bitmap from var__main_f, so all
		// writing has finished by then.
		if(htStreams.Contains("_main_c1"))
			{
			((IStream)htStreams["_main_c1"]).Close();
			htStreams.Remove("_main_c1");
			GC.Collect();
			};
		__main_response.Close();
		__main_imgsim.MyBitmap = Other.GetBitmapFromString(var__main_f);
		Cursor.Current = Cursors.Default;
		res = "";
		}
	catch(Exception ex)
		{
		if(errIndex > 0)
			{
			// The file and the response are released, so the next download can open them again.
			if(htStreams.Contains("_main_c1"))
				{
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				};
			if(__main_response.Value != null)
				{
				__main_response.Close();
				};
			// lastError keeps the exception for the stage 2 report, and count is saved in
			// localVars before the second call, whose empty result is returned.
			lastError = ex;
			err__main_getsimimage = errIndex;
			localVars = new String[]{count};
			return __main_getsimimage(var__main_u, var__main_f);
			};
		ShowError(ex, "__main_getsimimage");
		res = "";
		};
	return res;
	}

/// <summary>
/// Converts a tick count var__main_x (8.64E+11 per day) into several time fields and returns only
/// an empty string. var__main_msd is the day count since var__main_dm, scaled by a fixed factor and
/// shifted by a fixed offset. var__main_jd and var__main_mjd come from the raw ticks.
/// </summary>
private String __main_getmarszonetime(String var__main_x, String var__main_tz, String var__main_ll, String var__main_off)
	{ 
	double value; String res;
	try
		{
	 	// Each Replace lowers M, S or T, and none of these appear in "HH:mm:ss", so the format
	 	// stays 24-hour hours with minutes and seconds.
	 	timeFormat = "HH:mm:ss"
					.Replace("M","m")
					.Replace("S","s")
					.Replace("T","t");
		value = ((((Convert.ToDouble((var__main_x=="" ? 0 : Convert.ToDouble(var__main_x, cul)),cul)) - (Convert.ToDouble((var__main_dm=="" ? 0 : Convert.ToDouble(var__main_dm, cul)),cul))) / 8.64E+11) * 0.9732442967141608) + 44795.9998;
		var__main_msd = Convert.ToString(value,cul);
		// var__main_tz is in hours, so dividing by 24 shifts the day count by that fraction of a
		// day.
		value = ((Convert.ToDouble((var__main_msd=="" ? 0 : Convert.ToDouble(var__main_msd, cul)),cul)) + ((Convert.ToDouble((var__main_tz=="" ? 0 : Convert.ToDouble(var__main_tz, cul)),cul)) / 24.0));
		var__main_mtc = Convert.ToString(value,cul);
		// Only the fractional day is kept and turned into ticks, so the DateTime stays within its
		// first day and prints as a clock time. For example, a fraction of 0.5 gives 4.32E+11
		// ticks, shown as "12:00:00". Subtracting the floor keeps the fraction in [0,1) even for
		// negative values.
		var__main_mtc = (new DateTime((long)(((Convert.ToDouble((var__main_mtc=="" ? 0 : Convert.ToDouble(var__main_mtc, cul)),cul)) - (Math.Floor((Convert.ToDouble((var__main_mtc=="" ? 0 : Convert.ToDouble(var__main_mtc, cul)),cul))))) * 24.0 * 60.0 * 60.0 * 1.0E7))).ToString(timeFormat,cul);
		// The two tests cover each numeric ll exactly once. For ll = 90 the result is msd - 0.25 -
		// off, for ll = 270 it is msd + 0.25 - off, and an empty ll counts as 0.
		if(((Convert.ToDouble((var__main_ll=="" ? 0 : Convert.ToDouble(var__main_ll, cul)),cul)) < 180.0))
			{
			value = (((Convert.ToDouble((var__main_msd=="" ? 0 : Convert.ToDouble(var__main_msd, cul)),cul)) - ((Convert.ToDouble((var__main_ll=="" ? 0 : Convert.ToDouble(var__main_ll, cul)),cul)) / 360.0)) - (Convert.ToDouble((var__main_off=="" ? 0 : Convert.ToDouble(var__main_off, cul)),cul)));
			var__main_mlt = Convert.ToString(value,cul);
			};
		if(((Convert.ToDouble((var__main_ll=="" ? 0 : Convert.ToDouble(var__main_ll, cul)),cul)) >= 180.0))
			{
			value = (((Convert.ToDouble((var__main_msd=="" ? 0 : Convert.ToDouble(var__main_msd, cul)),cul)) + ((360.0 - (Convert.ToDouble((var__main_ll=="" ? 0 : Convert.ToDouble(var__main_ll, cul)),cul))) / 360.0)) - (Convert.ToDouble((var__main_off=="" ? 0 : Convert.ToDouble(var__main_off, cul)),cul)));
			var__main_mlt = Convert.ToString(value,cul);
			};
		// Takes the time of day from var__main_mlt the same way var__main_mtc is formatted above.
		var__main_mit = (new DateTime((long)(((Convert.ToDouble((var__main_mlt=="" ? 0 : Convert.ToDouble(var__main_mlt, cul)),cul)) - (Math.Floor((Convert.ToDouble((var__main_mlt=="" ? 0 : Convert.ToDouble(var__main_mlt, cul)),cul))))) * 24.0 * 60.0 * 60.0 * 1.0E7))).ToString(timeFormat,cul);
		// Whole days from the ticks plus 1721425.5, less var__main_zt + var__main_dst hours
		// converted to days. __main_seasonallongitude reads this var__main_jd.
		value = ((((((Convert.ToDouble((var__main_x=="" ? 0 : Convert.ToDouble(var__main_x, cul)),cul)) / 8.64E+11) + 1721425.5) - (((Convert.ToDouble((var__main_zt=="" ? 0 : Convert.ToDouble(var__main_zt, cul)),cul)) + (Convert.ToDouble((var__main_dst=="" ? 0 : Convert.ToDouble(var__main_dst, cul)),cul))) / 24.0))));
		var__main_jd = Convert.ToString(value,cul);
		// Subtracting 2400000.5 gives the day count stored in var__main_mjd.
		value = ((Convert.ToDouble((var__main_jd=="" ? 0 : Convert.ToDouble(var__main_jd, cul)),cul)) - 2400000.5);
		var__main_mjd = Convert.ToString(value,cul);
		res = "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_getmarszonetime");
		res = "";
		};
	return res;
	}

private String __main_mnuowlt_click()
	{ 
	String res;
	try
		{
		// The stored text stays "true" or "false", which Convert.ToBoolean parses for both the
		// button visibility and the menu check.
		var__main_owlt = Convert.ToString((!((var__main_owlt.ToLower(cul) == "true"))),cul).ToLower(cul);
		__main_imgbuttlight1.Visible = Convert.ToBoolean(var__main_owlt.ToLower(cul));
		__main_mnuowlt.Checked = Convert.ToBoolean(var__main_owlt.ToLower(cul));
		__main_selectdate();
		// After __main_selectdate has run, selects the row second from the end of __main_lv1.
		__main_lv1.SelectRow(Convert.ToInt32((__main_lv1.RowCount - 2.0),cul));
		res = "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_mnuowlt_click");
		res = "";
		};
	return res;
	}

/// <summary>
/// Refreshes three button texts for site row 6 on each tick. The sun position is computed first
/// from the current var__main_sll and var__main_slt. After that, __main_getmarszonetime updates the
/// time fields for a zone of -8 hours, the site longitude and a fixed offset.
/// </summary>
private String __main_timerphoenix_tick()
	{ 
	String ticks, zone, longitude, offset, clock, text, latitude, res;
	try
		{
		__main_sunazimuthelevation("6");
		ticks = DateTime.Now.Ticks.ToString(cul);
		zone = Convert.ToString((-8.0),cul);
		longitude = (((String[,])var__main_site)[6,1]);
		// A missing longitude becomes empty, which __main_getmarszonetime reads as 0, so it takes
		// the below-180 branch.
		if(longitude == null)
			{
			longitude = "";
			};
		offset = Convert.ToString((0.0024956944444444445),cul);
		__main_getmarszonetime(ticks, zone, longitude, offset);
		// "d4" starts with 'd', so the int branch runs: the sol is floor(var__main_mlt -
		// var__main_mt_phx) padded to four digits. For example, 12.7 gives "0012".
		var__main_sol = ((("D4".ToLower(cul))[0]=='d') ? (Convert.ToInt32(Math.Floor((Convert.ToDouble((var__main_mlt=="" ? 0 : Convert.ToDouble(var__main_mlt, cul)),cul)) - (Convert.ToDouble((var__main_mt_phx=="" ? 0 : Convert.ToDouble(var__main_mt_phx, cul)),cul))),cul)).ToString("D4".ToLower(cul),cul) : (Math.Floor((Convert.ToDouble((var__main_mlt=="" ? 0 : Convert.ToDouble(var__main_mlt, cul)),cul)) - (Convert.ToDouble((var__main_mt_phx=="" ? 0 : Convert.ToDouble(var__main_mt_phx, cul)),cul)))).ToString("D4".ToLower(cul),cul));
		// Chooses between the local clock var__main_mit with the site longitude and "W", and the
		// zone clock var__main_mtc labelled MTC-8, which matches the -8 passed as the zone.
		if((var__main_phx_lmst.ToLower(cul) == "true"))
			{
			clock = Convert.ToString(var__main_mit,cul);
			text = (((("Sol " + var__main_sol) + "\r\n") + clock) + "\r\n") + longitude + Convert.ToString('°',cul) + "W";
			__main_imgbuttphoenix.Text = text;
			}else
			{
			clock = Convert.ToString(var__main_mtc,cul);
			text = (((("Sol " + var__main_sol) + "\r\n") + clock) + "\r\n") + "MTC-8";
			__main_imgbuttphoenix.Text = text;
			};
		// "n1" starts with 'n', so the double branch runs and prints one decimal with the
		// culture's group separator. var__main_ha holds the text that __main_sunazimuthelevation
		// left there.
		text = "SUN: Azm " + ((("N1".ToLower(cul))[0]=='d') ? ((int)(var__main_da=="" ? 0 : Convert.ToDouble(var__main_da, cul))).ToString("N1".ToLower(cul),cul) : (var__main_da=="" ? 0 : Convert.ToDouble(var__main_da, cul)).ToString("N1".ToLower(cul),cul)) + Convert.ToString('°',cul) + "  Elv " + ((("N1".ToLower(cul))[0]=='d') ? ((int)(var__main_dn=="" ? 0 : Convert.ToDouble(var__main_dn, cul))).ToString("N1".ToLower(cul),cul) : (var__main_dn=="" ? 0 : Convert.ToDouble(var__main_dn, cul)).ToString("N1".ToLower(cul),cul)) + Convert.ToString('°',cul) + " HA " + var__main_ha;
		__main_imgbuttaltaz.Text = text;
		latitude = (((String[,])var__main_site)[6,2]);
		// Latitude is checked for both null and empty before it is converted to radians.
		// var__main_ls is not recomputed here, so it shows the value from the last
		// __main_seasonallongitude run.
		__main_imgbuttavail.Text = __main_lightavailability(((latitude==null ? 0 : Convert.ToDouble((latitude=="" ? "0" : latitude), cul)) / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))).ToString(cul), var__main_slt) + "\r\nOWLT " + __main_degreetimemmss(var__main_lt) + "  Ls " + ((("N2".ToLower(cul))[0]=='d') ? ((int)(var__main_ls=="" ? 0 : Convert.ToDouble(var__main_ls, cul))).ToString("N2".ToLower(cul),cul) : (var__main_ls=="" ? 0 : Convert.ToDouble(var__main_ls, cul)).ToString("N2".ToLower(cul),cul)) + Convert.ToString('°',cul);
		res = "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_timerphoenix_tick");
		res = "";
		};
	return res;
	}

private String __main_mnuweatherclose_click()
	{ 
	try
		{
		__main_frmweather.close();
		return "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_mnuweatherclose_click");
		return "";
		};
	}

/// <summary>
/// Computes the sun's elevation and azimuth in degrees for row var__main_x of var__main_site, whose
/// columns 1 and 2 hold degree values. It uses var__main_sll and var__main_slt as radians and
/// stores the results in var__main_dn and var__main_da.
/// </summary>
private String __main_sunazimuthelevation(String var__main_x)
	{ 
	String elevation, latitude, longitude, azimuth; String res;
	try
		{
		longitude = (((String[,])var__main_site)[(int)(var__main_x=="" ? 0 : Convert.ToDouble(var__main_x, cul)),1]);
		// The hour angle is the column 1 value in radians minus var__main_sll.
		var__main_ha = Convert.ToString((((((longitude=="" ? 0 : Convert.ToDouble(longitude, cul)) / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))) - (var__main_sll=="" ? 0 : Convert.ToDouble(var__main_sll, cul))))),cul);
		latitude = (((String[,])var__main_site)[(int)(var__main_x=="" ? 0 : Convert.ToDouble(var__main_x, cul)),2]);
		// Finds the angle from the zenith with the spherical law of cosines, converts it to
		// degrees and subtracts it from 90. When var__main_slt equals the latitude in radians and
		// the hour angle is 0, the argument is sin² + cos² = 1, Acos gives 0 and the elevation is
		// 90.
		elevation = Convert.ToString((90.0 - (Math.Acos((Math.Sin((var__main_slt=="" ? 0 : Convert.ToDouble(var__main_slt, cul))) * Math.Sin((latitude=="" ? 0 : Convert.ToDouble(latitude, cul)) / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul)))) + (Math.Cos((var__main_slt=="" ? 0 : Convert.ToDouble(var__main_slt, cul))) * Math.Cos((latitude=="" ? 0 : Convert.ToDouble(latitude, cul)) / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))) * Math.Cos((var__main_ha=="" ? 0 : Convert.ToDouble(var__main_ha, cul))))) * (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul)))),cul);
		// Passes sin(ha) and cos(lat)·tan(slt) − sin(lat)·cos(ha) to __main_atnq, then scales the
		// result to degrees with var__main_rad.
		azimuth = Convert.ToString((Convert.ToDouble(__main_atnq(Convert.ToString(Math.Sin((var__main_ha=="" ? 0 : Convert.ToDouble(var__main_ha, cul))),cul), Convert.ToString(((Math.Cos((latitude=="" ? 0 : Convert.ToDouble(latitude, cul)) / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))) * Math.Tan((var__main_slt=="" ? 0 : Convert.ToDouble(var__main_slt, cul)))) - (Math.Sin((latitude=="" ? 0 : Convert.ToDouble(latitude, cul)) / (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))) * Math.Cos((var__main_ha=="" ? 0 : Convert.ToDouble(var__main_ha, cul))))),cul)),cul) * (var__main_rad=="" ? 0 : Convert.ToDouble(var__main_rad, cul))),cul);
		var__main_dn = Convert.ToString((elevation),cul);
		var__main_da = Convert.ToString((azimuth),cul);
		// var__main_ha is replaced by the text from __main_degreetimehhmm, so after this call it
		// no longer holds the radian value used above.
		var__main_ha = __main_degreetimehhmm(var__main_ha);
		res = "";
		}
	catch(Exception ex)
		{
		ShowError(ex, "__main_sunazimuthelevation");
		res = "";
		};
	return res;
	}
}}
