/*
 * Builds and wires the app's startup objects, then handles menu and button actions: fetching
 * weather text, opening a sky-simulation image, showing forms, and a few time and angle
 * conversions. Numbers are kept as culture-formatted strings that are parsed with `cul` on each
 * use, and an empty string is read as 0. var__main_fg acts as a scale factor for every control
 * size, so an empty or zero value collapses those sizes to 0. Each method catches its own
 * exceptions, reports them through ShowError with its own name, and returns "".
 */
using System;
using Telnorel;
using Telnorel.EnhancedControls;

namespace Telnorel {
	public partial class b4p {

		// main
		private string __main_app_start() {
			string ret = "";
			try {
				// The wait cursor stays on through object creation, ini loading and the first
				// timer tick. It is reset to Default only after the main form is shown.
				System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
				// Each object is first removed from htControls and then added. That way, running
				// this again does not throw on a duplicate key. htObjectNames maps the object
				// back to its name and is guarded by Contains for the same reason.
				htControls.Remove("__main_reg");
				__main_reg=(new Registry.Registry());
				htControls.Add("__main_reg",__main_reg);
				if (! CEnhancedObject.htObjectNames.Contains(__main_reg)) {
					CEnhancedObject.htObjectNames.Add(__main_reg,(object) "__main_reg");
				}
				__main_reg.RootKey((uint)2147483649u);
				// Creates the subkey named by var__main_regdisp under the chosen root and writes
				// its DisplayString value. No value is read back here.
				__main_reg.CreateSubKey("",var__main_regdisp);
				__main_reg.SetStringValue(var__main_regdisp,"DisplayString","Start Kasei, Today Settings");
				htControls.Remove("__main_input");
				__main_input=(new ControlsExDevice.InputBox());
				htControls.Add("__main_input",__main_input);
				if (! CEnhancedObject.htObjectNames.Contains(__main_input)) {
					CEnhancedObject.htObjectNames.Add(__main_input,(object) "__main_input");
				}
				__main_registration();
				htControls.Remove("__main_hard");
				__main_hard=(new System.Hardware());
				htControls.Add("__main_hard",__main_hard);
				if (! CEnhancedObject.htObjectNames.Contains(__main_hard)) {
					CEnhancedObject.htObjectNames.Add(__main_hard,(object) "__main_hard");
				}
				htControls.Remove("__main_pnl1obj");
				__main_pnl1obj=(new Door.Object(false));
				htControls.Add("__main_pnl1obj",__main_pnl1obj);
				if (! CEnhancedObject.htObjectNames.Contains(__main_pnl1obj)) {
					CEnhancedObject.htObjectNames.Add(__main_pnl1obj,(object) "__main_pnl1obj");
				}
				// Wraps the existing panSim control of the main form, so its AutoScroll property
				// can be switched on by name as a string.
				__main_pnl1obj.FromControl(CEnhancedObject.GetControlStringOrRef("main","panSim"));
				__main_pnl1obj.SetProperty("AutoScroll","true");
				// A scale factor above 1 switches the layout to VGA. With fg "1", or empty (read
				// as 0), __main_changetovga is not called.
				if ((var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)) > 1) {
					__main_changetovga();
				}
				htControls.Remove("__main_dtpick");
				// The picker's position and width are base sizes times fg. With fg "2", it is
				// placed at 40, 130 with width 300 on frmSettings.
				__main_dtpick=(new ControlsExDevice.DateTimePicker((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main","frmSettings"),(int) ((20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((65 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((150 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))) ));
				htControls.Add("__main_dtpick",__main_dtpick);
				if (! CEnhancedObject.htObjectNames.Contains(__main_dtpick)) {
					CEnhancedObject.htObjectNames.Add(__main_dtpick,(object) "__main_dtpick");
				}
				// ValueChanged, like the notify icon's Click below, goes through the shared
				// CEnhancedObject.HandleLibraryEvent dispatcher rather than a handler defined
				// here.
				__main_dtpick.ValueChanged+= new EventHandler(CEnhancedObject.HandleLibraryEvent);
				// The picker's own default height is scaled by fg, the same way as its position
				// and width.
				__main_dtpick.Height=((int) (__main_dtpick.Height * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))));
				__main_dtpick.Format=8;
				// Shows an abbreviated month, two-digit day, four-digit year and 24-hour time with
				// seconds.
				__main_dtpick.CustomFormat="MMM dd, yyyy HH:mm:ss";
				// cPPC is lower-cased first, so "True" also counts here. When it matches, a notify
				// icon is created; otherwise the four minimize and backlight menu items are
				// disabled instead.
				if (cPPC.ToLower(cul) == "true") {
					htControls.Remove("__main_ni");
					__main_ni=(new NotifyIconNS.NotifyIcon());
					htControls.Add("__main_ni",__main_ni);
					if (! CEnhancedObject.htObjectNames.Contains(__main_ni)) {
						CEnhancedObject.htObjectNames.Add(__main_ni,(object) "__main_ni");
					}
					__main_ni.Click+= new EventHandler(CEnhancedObject.HandleLibraryEvent);
					__main_hard.GCCollect();
				}
				else {
					__main_mnuminimize.Enabled=false;
					__main_mnumissionminimize.Enabled=false;
					__main_mnuphoenixminimize.Enabled=false;
					__main_mnubacklight.Enabled=false;
				}
				// The map menu item and the head image button are each enabled only if marsmap.exe
				// is found at this path.
				__main_mnumap.Enabled=System.IO.File.Exists(System.IO.Path.Combine(b4pdir,b4pdir + "\\marsmap.exe"));
				__main_imgbutthead.Enabled=System.IO.File.Exists(System.IO.Path.Combine(b4pdir,b4pdir + "\\marsmap.exe"));
				__main_loadinifile();
				__main_timer1.Enabled=true;
				// Calling the tick handler directly fills the display at once, instead of waiting
				// one timer interval for the first tick.
				__main_timer1_tick();
				__main_frmmain.show();
				System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
				// A checked chkmission box opens the Phoenix view as soon as the main form is up.
				if (__main_chkmission.Checked) {
					__main_mnuphoenix_click();
				}
				htControls.Remove("__main_lv1");
				// All four list view sizes are scaled by fg. With fg "2", this gives x -8, y 280,
				// width 488 and height 256.
				__main_lv1=(new ListView.Listview(CEnhancedObject.GetControlStringOrRef("main","frmEphem"),(int) ((0 - 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((140 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((244 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((128 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))) ));
				htControls.Add("__main_lv1",__main_lv1);
				if (! CEnhancedObject.htObjectNames.Contains(__main_lv1)) {
					CEnhancedObject.htObjectNames.Add(__main_lv1,(object) "__main_lv1");
				}
				__main_lv1.FullRowSelect=true;
				// An ARGB value of -1 is opaque white.
				__main_lv1.FontColor=System.Drawing.Color.FromArgb(-1);
				__main_lv1.FontSize=8;
				// Passes two colors built from RGB: black (0,0,0) and a dark red (80,0,0).
				__main_lv1.SetRowColor(System.Drawing.Color.FromArgb((int)( System.Drawing.Color.FromArgb(0,0,0).ToArgb())),System.Drawing.Color.FromArgb((int)( System.Drawing.Color.FromArgb(80,0,0).ToArgb())));
				htControls.Remove("__main_web");
				// web, on frmWeather, and web1, on frmMissionClock, use the same scaled geometry:
				// x 0, y 20·fg, width 240·fg, height 250·fg.
				__main_web=(new WebBrowser.WebBrowser(CEnhancedObject.GetControlStringOrRef("main","frmWeather"),0,(int) ((20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((240 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((250 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))) ));
				htControls.Add("__main_web",__main_web);
				if (! CEnhancedObject.htObjectNames.Contains(__main_web)) {
					CEnhancedObject.htObjectNames.Add(__main_web,(object) "__main_web");
				}
				htControls.Remove("__main_web1");
				__main_web1=(new WebBrowser.WebBrowser(CEnhancedObject.GetControlStringOrRef("main","frmMissionClock"),0,(int) ((20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((240 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((250 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))) ));
				htControls.Add("__main_web1",__main_web1);
				if (! CEnhancedObject.htObjectNames.Contains(__main_web1)) {
					CEnhancedObject.htObjectNames.Add(__main_web1,(object) "__main_web1");
				}
				// The table filled next pairs each season with its opposite: column 0 holds a
				// season and column 1 its counterpart, such as Spring with Autumn.
				__main_computealldata();
				((string[,])var__main_ss)[0,0]="Spring";
				((string[,])var__main_ss)[0,1]="Autumn";
				((string[,])var__main_ss)[1,0]="Summer";
				((string[,])var__main_ss)[1,1]="Winter";
				((string[,])var__main_ss)[2,0]="Autumn";
				((string[,])var__main_ss)[2,1]="Spring";
				((string[,])var__main_ss)[3,0]="Winter";
				((string[,])var__main_ss)[3,1]="Summer";
				ret="";
			}
			catch (Exception e){
				ShowError(e,"__main_app_start");
				ret="";
			}
			return ret;
		}
		private string __main_terrestialtime() {
			string ret = "";
			string var__main_jd = "";
			string var__main_t = "";
			string var__main_util = "";
			try {
				// Ticks are counted in units of 100 ns, so dividing by 864000000000 turns them
				// into days. The zone offset in hours (zt + dst) is divided by 24 and subtracted,
				// which moves local time to a Julian date.
				var__main_jd=((DateTime.Now.Ticks / 864000000000.0 + 1721425.5 - ((var__main_zt == "" ? 0 : double.Parse(var__main_zt,cul)) + (var__main_dst == "" ? 0 : double.Parse(var__main_dst,cul))) / 24)).ToString(cul);
				// t is the time in Julian centuries of 36525 days, counted from JD 2451545.0.
				var__main_t=((((var__main_jd == "" ? 0 : double.Parse(var__main_jd,cul)) - 2451545.0) / 36525)).ToString(cul);
				var__main_util=((64.184 + 59 * (var__main_t == "" ? 0 : double.Parse(var__main_t,cul)) - 51.2 * ((var__main_t == "" ? 0 : double.Parse(var__main_t,cul)) * new DDouble(2.0)) - 67.1 * ((var__main_t == "" ? 0 : double.Parse(var__main_t,cul)) * new DDouble(3.0)) - 16.4 * ((var__main_t == "" ? 0 : double.Parse(var__main_t,cul)) * new DDouble(4.0)))).ToString(cul);
				// The polynomial above gives a value in seconds, which is turned into a fraction
				// of a day. For example, 64.184 s / 86400 ≈ 0.000743.
				ret=(((var__main_util == "" ? 0 : double.Parse(var__main_util,cul)) / 86400)).ToString(cul);
			}
			catch (Exception e){
				ShowError(e,"__main_terrestialtime");
				ret="";
			}
			return ret;
		}
		private string __main_downloadpasadena() {
			string ret = "";
			string var__main_cityweather = "";
			string var__main_region = "";
			string var__main_temp = "";
			string var__main_windy = "";
			string var__main_windd = "";
			int err=0;
			try {
				// err__main_downloadpasadena is only non-zero on the re-entrant call made from the
				// catch block below. That call restores the saved locals, clears the flag, shows
				// the offline message and returns, so a failure ends in one message and not a
				// second download.
				if (err__main_downloadpasadena>0) {
					var__main_windd=localVars[4];
					var__main_windy=localVars[3];
					var__main_temp=localVars[2];
					var__main_region=localVars[1];
					var__main_cityweather=localVars[0];
					if (err__main_downloadpasadena==1) {
						err__main_downloadpasadena=0;
						System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
						System.Windows.Forms.MessageBox.Show("Device is offline or service is currently not available."," Kasei",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information,System.Windows.Forms.MessageBoxDefaultButton.Button1);
						return "";
					}
				}
				// From here on, any exception goes through the catch path that shows the offline
				// message, not through ShowError.
				err=1;
				System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
				// DoEvents lets the wait cursor show before the blocking request starts.
				System.Windows.Forms.Application.DoEvents();
				htControls.Remove("__main_request");
				__main_request=(new HTTP.WebRequest("http://www.webservicex.net/globalweather.asmx/GetWeather?CityName=Pasadena&CountryName=United States"));
				htControls.Add("__main_request",__main_request);
				if (! CEnhancedObject.htObjectNames.Contains(__main_request)) {
					CEnhancedObject.htObjectNames.Add(__main_request,(object) "__main_request");
				}
				// The request timeout is set to 60000, which means 60 seconds if the unit is
				// milliseconds.
				__main_request.TimeOut=60000;
				htControls.Remove("__main_response");
				__main_response=(new HTTP.WebResponse());
				htControls.Add("__main_response",__main_response);
				if (! CEnhancedObject.htObjectNames.Contains(__main_response)) {
					CEnhancedObject.htObjectNames.Add(__main_response,(object) "__main_response");
				}
				__main_response.Value = __main_request.GetResponse();
				var__main_cityweather=__main_response.GetString();
				__main_response.Close();
				// The service returns the weather document with its angle brackets escaped.
				// Unescaping them lets __main_getsection find tags such as <Temperature>.
				var__main_cityweather=(var__main_cityweather.Replace("&lt;","<"));
				var__main_cityweather=(var__main_cityweather.Replace("&gt;",">"));
				__main_lstwea.Items.Clear();
				__main_lstwea.Items.Add("");
				__main_lstwea.Items.Add(" Burbank, Pasadena Airport");
				// The <Time> text is split on "/". Index 0 becomes one line and index 1 the next.
				// If fewer than two parts exist, reading index 1 throws, which leads to the
				// offline message.
				var__main_data=(__main_getsection(var__main_cityweather,"<Time>","</Time>").Split("/".ToCharArray()));
				var__main_region=((string[])var__main_data)[0];
				__main_lstwea.Items.Add(" " + (var__main_region == null ? "" : var__main_region));
				var__main_temp=((string[])var__main_data)[1];
				var__main_windd=((string[])var__main_data)[1];
				__main_lstwea.Items.Add(" " + Other.SubString(var__main_temp == null ? "" : var__main_temp,1,(var__main_windd == null ? "" : var__main_windd).Length));
				__main_lstwea.Items.Add("");
				var__main_windy=__main_getsection(var__main_cityweather,"<Temperature>","</Temperature>");
				// Every "C" and "F" in the value gets a degree sign put before it. For example,
				// "75 F (24 C)" becomes "75 °F (24 °C)".
				var__main_windy=(var__main_windy.Replace("C",'°'.ToString(cul) + "C"));
				var__main_windy=(var__main_windy.Replace("F",'°'.ToString(cul) + "F"));
				__main_lstwea.Items.Add(" Temperature:" + var__main_windy);
				var__main_windy=__main_getsection(var__main_cityweather,"<DewPoint>","</DewPoint>");
				var__main_windy=(var__main_windy.Replace("C",'°'.ToString(cul) + "C"));
				var__main_windy=(var__main_windy.Replace("F",'°'.ToString(cul) + "F"));
				__main_lstwea.Items.Add(" Dew Point:" + var__main_windy);
				__main_lstwea.Items.Add(" Relative Humidity:" + __main_getsection(var__main_cityweather,"<RelativeHumidity>","</RelativeHumidity>"));
				var__main_windy=__main_getsection(var__main_cityweather,"<Wind>","</Wind>");
				// Shortens the wind text by removing "from the ", replacing " degrees" with "°",
				// and removing each ":0".
				var__main_windy=(var__main_windy.Replace("from the ",""));
				var__main_windy=(var__main_windy.Replace(" degrees",'°'.ToString(cul)));
				var__main_windy=(var__main_windy.Replace(":0",""));
				__main_lstwea.Items.Add(" Wind:" + var__main_windy);
				__main_lstwea.Items.Add(" Pressure:" + __main_getsection(var__main_cityweather,"<Pressure>","</Pressure>"));
				var__main_windy=__main_getsection(var__main_cityweather,"<Visibility>","</Visibility>");
				var__main_windy=(var__main_windy.Replace("(s)","s"));
				var__main_windy=(var__main_windy.Replace(":0",""));
				__main_lstwea.Items.Add(" Visibility:" + var__main_windy);
				__main_lstwea.Items.Add(" Sky Conditions:" + __main_getsection(var__main_cityweather,"<SkyConditions>","</SkyConditions>"));
				System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
				ret="";
			}
			catch (Exception e){
				// err is still 0 only if the failure came before the request was set up. Such an
				// error is reported normally; later errors take the retry-flag path.
				if (err>0) {
					// A failed read leaves the response open, so it is released here.
					if (__main_response.Value!=null) {
						__main_response.Close();
					}
					lastError=e;
					err__main_downloadpasadena=err;
					// The locals are saved in a fixed order, index 0 to 4, which must match the
					// order used to restore them at the top of the method.
					localVars=new string[]{var__main_cityweather,var__main_region,var__main_temp,var__main_windy,var__main_windd};
					ret=__main_downloadpasadena();
				}
				else {
					ShowError(e,"__main_downloadpasadena");
					ret="";
				}
			}
			return ret;
		}
		private string __main_imgbutthead_click() {
			string ret = "";
			string var__main_marker = "";
			try {
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,b4pdir + "\\marsmap.exe"))) {
					// Column 3 of the site row chosen in cmbmark is passed as the command-line
					// argument to marsmap.exe. A null value is passed as "".
					var__main_marker = ((string[,])var__main_site)[__main_cmbmark.SelectedIndex,3];
					Other.Shell(b4pdir + "\\marsmap.exe",var__main_marker == null ? "" : var__main_marker);
				}
				ret="";
			}
			catch (Exception e){
				ShowError(e,"__main_imgbutthead_click");
				ret="";
			}
			return ret;
		}
		private string __main_mnuseasons_click() {
			try {
				// The season data is computed before the form is shown, so the form opens with
				// current values.
				__main_computemarsseason();
				__main_frmseasons.show();
				return "";
			}
			catch (Exception e){
				ShowError(e,"__main_mnuseasons_click");
				return "";
			}
		}
		private string __main_ang(string var__main_x) {
			string ret = "";
			try {
				// Folds any angle into the range 0 up to, but not including, 360 by subtracting
				// whole turns. For example, 725 gives 5, and -30 gives -30 - (-1)·360 = 330.
				ret=(((var__main_x == "" ? 0 : double.Parse(var__main_x,cul)) - Math.Floor((var__main_x == "" ? 0 : double.Parse(var__main_x,cul)) / 360) * 360)).ToString(cul);
			}
			catch (Exception e){
				ShowError(e,"__main_ang");
				ret="";
			}
			return ret;
		}
		private string __main_mnuphoenix_click() {
			try {
				// With a scale factor above 1, the VGA version of the Phoenix image is loaded
				// before the form is shown.
				if ((var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)) > 1) {
					__main_imgphx.MyBitmap = Other.GetBitmapFromString("phxvga.jpg");
				}
				__main_frmphoenix.show();
				__main_timerphxdata.Enabled=true;
				__main_timerphoenix.Enabled=true;
				// Both timers are enabled and their handlers are then called once directly, so the
				// data and display appear at once.
				__main_timerphxdata_tick();
				__main_timerphoenix_tick();
				return "";
			}
			catch (Exception e){
				ShowError(e,"__main_mnuphoenix_click");
				return "";
			}
		}
		private string __main_mnugo_click() {
			string ret = "";
			string var__main_startdate = "";
			string var__main_url = "";
			string var__main_target = "";
			string var__main_viewingsite = "";
			try {
				// The same index in both lists means the viewing site and the target are the same
				// body, so the user is asked to choose again.
				if (Convert.ToDouble(__main_cmbto.SelectedIndex.ToString(cul)) == Convert.ToDouble(__main_cmbfrom.SelectedIndex.ToString(cul))) {
					System.Windows.Forms.MessageBox.Show("Please select a different viewing site or target."," Kasei",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information,System.Windows.Forms.MessageBoxDefaultButton.Button1);
					ret="";
				}else {
					if (__main_chkephem.Checked) {
						// The start time is either the picker value or now, in ticks. The zone
						// offset in hours times 36000000000 (ticks per hour) is subtracted, which
						// turns local time into UT.
						var__main_startdate=((Convert.ToDouble(__main_dtpick.Value) - ((var__main_zt == "" ? 0 : double.Parse(var__main_zt,cul)) + (var__main_dst == "" ? 0 : double.Parse(var__main_dst,cul))) * 36000000000)).ToString(cul);
					}
					else {
						var__main_startdate=((DateTime.Now.Ticks - ((var__main_zt == "" ? 0 : double.Parse(var__main_zt,cul)) + (var__main_dst == "" ? 0 : double.Parse(var__main_dst,cul))) * 36000000000)).ToString(cul);
					}
					var__main_url="http://space.jpl.nasa.gov/cgi-bin/wspace?";
					// Target and viewer names are looked up in var__main_fromto by their combo
					// indexes. Month, day, year, hour and minute are each taken from the UT ticks.
					// The bfov value is 20 times the scale factor.
					var__main_url=var__main_url
						+ "tbody="
						+ ((var__main_target = ((string[])var__main_fromto)[__main_cmbto.SelectedIndex]) == null ? "" : var__main_target)
						+ "&vbody="
						+ ((var__main_viewingsite = ((string[])var__main_fromto)[__main_cmbfrom.SelectedIndex]) == null ? "" : var__main_viewingsite)
						+ "&month="
						+ Convert.ToString(new DateTime((long)(var__main_startdate == "" ? 0 : double.Parse(var__main_startdate,cul))).Month,cul) 
						+ "&day="
						+ Convert.ToString(new DateTime((long)(var__main_startdate == "" ? 0 : double.Parse(var__main_startdate,cul))).Day,cul) 
						+ "&year="
						+ Convert.ToString(new DateTime((long)(var__main_startdate == "" ? 0 : double.Parse(var__main_startdate,cul))).Year,cul) 
						+ "&hour="
						+ Convert.ToString(new DateTime((long)(var__main_startdate == "" ? 0 : double.Parse(var__main_startdate,cul))).Hour,cul) 
						+ "&minute="
						+ Convert.ToString(new DateTime((long)(var__main_startdate == "" ? 0 : double.Parse(var__main_startdate,cul))).Minute,cul) 
						+ "&rfov=45&fovmul=-1&bfov="
						+ ((20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))).ToString(cul) 
						+ "&brite=1";
					// The built URL and the file name sim.jpg are handed to __main_getsimimage.
					__main_getsimimage(var__main_url,"sim.jpg");
					ret="";
				}
			}
			catch (Exception e){
				ShowError(e,"__main_mnugo_click");
				ret="";
			}
			return ret;
		}
		private string __main_getsection(string var__main_p, string var__main_t1, string var__main_t2) {
			string ret = "";
			string var__main_e2 = "";
			string var__main_l1 = "";
			string var__main_e1 = "";
			try {
				var__main_l1=(var__main_t1.Length.ToString(cul));
				// Returns the text between the end of the first t1 and the next t2. For example,
				// with p "<a>xy</a>", t1 "<a>" and t2 "</a>", e1 is 0, l1 is 3 and e2 is 5, so it
				// takes 2 characters from index 3, giving "xy".
				var__main_e1=((var__main_p.IndexOf(var__main_t1,0)).ToString(cul));
				if ((var__main_e1 == "" ? 0 : double.Parse(var__main_e1,cul)) > -1) {
					// The search for t2 starts one character after t1's start. If t2 is found, its
					// index is at least 1, so the check for a value above 0 means found. A missing
					// t1 or t2 gives "".
					var__main_e2=((var__main_p.IndexOf(var__main_t2,(int)((var__main_e1 == "" ? 0 : double.Parse(var__main_e1,cul)) + 1)) ).ToString(cul));
					if ((var__main_e2 == "" ? 0 : double.Parse(var__main_e2,cul)) > 0) {
						ret=(Other.SubString(var__main_p,(int)((var__main_e1 == "" ? 0 : double.Parse(var__main_e1,cul)) + (var__main_l1 == "" ? 0 : double.Parse(var__main_l1,cul))),(int)((var__main_e2 == "" ? 0 : double.Parse(var__main_e2,cul)) - (var__main_e1 == "" ? 0 : double.Parse(var__main_e1,cul)) - (var__main_l1 == "" ? 0 : double.Parse(var__main_l1,cul)))));
					}
					else {
						ret="";
					}
				}
				else {
					ret="";
				}
			}
			catch (Exception e){
				ShowError(e,"__main_getsection");
				ret="";
			}
			return ret;
		}
		private string __main_mnuminimize_click() {
			try {
				// "1" is recorded in var__main_last_wn before the device today screen is brought
				// up.
				var__main_last_wn="1";
				__main_hard.ShowTodayScreen();
				return "";
			}
			catch (Exception e){
				ShowError(e,"__main_mnuminimize_click");
				return "";
			}
		}
		private string __main_removestring(string var__main_x, string var__main_t1, string var__main_t2) {
			string var__main_running = "";
			string var__main_i1 = "";
			try {
				do {
					// Each pass removes the span from the first t1 through the end of the next t2,
					// and the loop ends once t1 is no longer found. For example, "a<b>c</b>d" with
					// "<b>" and "</b>" has i1 1 and running 4, so 4 - 1 + 4 = 7 characters are
					// removed, leaving "ad".
					var__main_i1=(var__main_x.IndexOf(var__main_t1,0).ToString(cul));
					if (!LCompareEqual(var__main_i1,(-1.0).ToString(cul))) {
						var__main_running=(var__main_x.IndexOf(var__main_t2,(int)(var__main_i1 == "" ? 0 : double.Parse(var__main_i1,cul))).ToString(cul));
						// A t1 with no t2 after it gives running -1, which makes the count
						// negative. Remove then throws, and the method returns "".
						var__main_x=var__main_x.Remove((int)(var__main_i1 == "" ? 0 : double.Parse(var__main_i1,cul)),(int)((var__main_running == "" ? 0 : double.Parse(var__main_running,cul)) - (var__main_i1 == "" ? 0 : double.Parse(var__main_i1,cul)) + var__main_t2.Length));
					}
				} while (!LCompareEqual(var__main_i1,(-1.0).ToString(cul)));
				return var__main_x;
			}
			catch (Exception e){
				ShowError(e,"__main_removestring");
				return "";
			}
		}
		private string __main_degreetimehhmm(string var__main_x) {
			string ret = "";
			string var__main_dt = "";
			string var__main_f = "";
			string var__main_h = "";
			string var__main_m = "";
			try {
				// The input is multiplied by var__main_rad and divided by 15, the number of
				// degrees in one hour. For example, a product of 37.5 gives 2.5 hours, which is
				// shown as "02:30".
				var__main_m=(((var__main_x == "" ? 0 : double.Parse(var__main_x,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul)) / 15)).ToString(cul);
				var__main_h=(Math.Floor((var__main_m == "" ? 0 : double.Parse(var__main_m,cul)))).ToString(cul);
				// The fraction of an hour, below 1, times 60 keeps the truncated minutes at 59 or
				// below, so the text never shows 60.
				var__main_dt=(((var__main_m == "" ? 0 : double.Parse(var__main_m,cul)) - (var__main_h == "" ? 0 : double.Parse(var__main_h,cul))) * 60).ToString(cul);
				ret=(((int)(var__main_h == "" ? 0 : double.Parse(var__main_h,cul))).ToString("D2".ToLower(cul),cul) + ":" + ((int)(var__main_dt == "" ? 0 : double.Parse(var__main_dt,cul))).ToString(var__main_f = "D2".ToLower(cul),cul));
			}
			catch (Exception e){
				ShowError(e,"__main_degreetimehhmm");
				ret="";
			}
			return ret;
		}
		private string __main_registerpath() {
			try {
				// Writes mars.exe's full path under b4pdir as the Path value of the
				// var__main_regkey subkey, creating that subkey if needed.
				__main_reg.CreateSubKey("",var__main_regkey);
				__main_reg.SetStringValue(var__main_regkey,"Path",b4pdir + "\\mars.exe");
				return "";
			}
			catch (Exception e){
				ShowError(e,"__main_registerpath");
				return "";
			}
		}
		private string __main_mnumissionboth_click() {
			try {
				__main_imgbuttmission.Text="MERA & MERB Mission Times";
				// The combined rover page is loaded from the local plugin folder, on the web1
				// browser created at startup.
				__main_web1.Navigate("File://" + b4pdir + "\\plugin\\rovers.htm");
				return "";
			}
			catch (Exception e){
				ShowError(e,"__main_mnumissionboth_click");
				return "";
			}
		}
		private string __main_mnuabout_click() {
			string ret = "";
			try {
				// This comparison is exact and case-sensitive, unlike the lower-cased test in
				// __main_app_start.
				if (cPPC == "true") {
					ret="Kasei for the Pocket PC\r\n";
				}
				else {
					ret="Kasei for Windows\r\n";
				}
				ret+= "Ver 0.80 (provided as-is)\r\n";
				ret+= "Jane Sample, Example Is.\r\n";
				ret+= "www.kasei-author.example/\r\n";
				ret+= "author@kasei-author.example\r\n\r\n";
				ret+= "Basic4PPC Ver 6.50\r\n";
				ret+= ".NET Ver " + __main_hard.NetVersion + "\r\n\r\n";
				ret+= "Mars Map: MGS/MOLA\r\n";
				ret+= "Images: NASA/JPL\r\n\r\n";
				ret+= "Ecliptical chart generated\r\n";
				ret+= "with StellaNavigator 6\r\n";
				ret+= "www.astroarts.co.jp\r\n";
				// The mars.gif image is drawn at 20, 40 with size 52 by 72, each multiplied by the
				// scale factor, before the text is set and the form is shown.
				__main_frmabout.drawImage(__main_frmabout.graphics,Other.GetBitmapFromString("mars.gif"),(int) ((20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((40 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((52 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))),(int) ((72 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)))));
				__main_lababout.Text=ret;
				__main_frmabout.show();
				return "";
			}
			catch (Exception e){
				ShowError(e,"__main_mnuabout_click");
				return "";
			}
		}
		private string __main_imgbuttetime_click() {
			string ret = "";
			try {
				// Flips the string flag: "true" becomes "false", and any other value becomes
				// "true". The tick handler is then called at once so the display switches without
				// waiting for the timer.
				var__main_time_ut=(!(var__main_time_ut.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
				__main_timer1_tick();
				ret="";
			}
			catch (Exception e){
				ShowError(e,"__main_imgbuttetime_click");
				ret="";
			}
			return ret;
		}
		private string __main_imgmera_click() {
			try {
				__main_frmmissionclock.show();
				// DoEvents lets the mission clock form show before the Spirit handler runs.
				System.Windows.Forms.Application.DoEvents();
				__main_mnumissionspirit_click();
				return "";
			}
			catch (Exception e){
				ShowError(e,"__main_imgmera_click");
				return "";
			}
		}
		private string __main_mnumap_click() {
			try {
				// Starts marsmap.exe with no arguments. Unlike the head image button, this does
				// not check that the file exists first.
				Other.Shell(b4pdir + "\\marsmap.exe","");
				return "";
			}
			catch (Exception e){
				ShowError(e,"__main_mnumap_click");
				return "";
			}
		}
	}
}
