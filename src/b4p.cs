/*
 * Runs a program's startup and holds its shared runtime state. The constructor builds helper
 * objects, sets the default date and time formats, finds the program's directory and a platform
 * flag, then calls initialize, _globals and __main_app_start in that order before starting the
 * message loop on shownForm. Controls and streams live in the htControls and htStreams tables,
 * which ShowError, CloseProgram and AddRuntimeEvent walk or look up by name. Program variables are
 * kept as strings in invariant-culture form, and quitFlag is the shared stop signal that
 * CloseProgram or a declined error prompt sets.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Net;
using System.Globalization;

namespace Telnorel
{
    public partial class b4p
    {
		/// <summary>
		/// Does all the work of a run, message loop included, so it returns only after the loop
		/// ends or startup fails.
		/// </summary>
		public b4p(string[] args)
		{
			// Any exception from setup, from the three startup calls or from Application.Run is
			// reported in a single message box, after which the constructor returns and Main
			// exits.
			try
			{
				CEnhancedObject = new Telnorel.EnhancedControls.CEnhancedObject(this);
				Other = new Other(this);

				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				// Records the thread that builds the object, which is the thread that later runs
				// the message loop.
				tdRunning = Thread.CurrentThread;
				// CodeBase is a URI, so GetDirectoryName on it keeps a "file:" prefix that the
				// lines below strip.
				b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				// Stays "true" unless the prefix below is found and the platform is not Windows
				// CE, so a CodeBase without either prefix leaves the flag "true" on any platform.
				cPPC = "true";
				// Windows gives "file:\C:\...", mono "file:/home/...".
				if (b4pdir.StartsWith("file:\\") || b4pdir.StartsWith("file:/"))
				{
					// Worked example: a Windows value "file:\C:\App" loses its first five
					// characters to give "\C:\App", and the trim turns it into "C:\App". A Mono
					// value "file:/home/app" becomes "/home/app", and its leading slash stays
					// because the trim only removes backslashes.
					b4pdir = b4pdir.Remove(0, 5).TrimStart('\\');
					if (Environment.OSVersion.Platform != PlatformID.WinCE)
						cPPC = "false";
				}
				// Stores the arguments before the startup calls so that those routines can read
				// them.
				var__main_args = args;
				// _globals runs after initialize and before __main_app_start, so the start routine
				// sees the defaults that _globals assigns.
				initialize();
				_globals();
				__main_app_start();
				// If no startup routine sets shownForm, no message loop starts and the program
				// ends as soon as the constructor returns.
				if (shownForm != null)
					Application.Run(shownForm);
			}
			catch(Exception e)
			{
				MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Every number-to-string and string-to-number conversion in this class uses this culture,
		/// so "1.5" parses the same way whatever the device's regional settings are.
		/// </summary>
		public static System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
        static void Main(string[] args)
        {
            new b4p(args);
        }
		/// <summary>
		/// The name is looked up in htControls. A control that implements IEnhancedControl
		/// registers the event itself. Any other value, including the null returned for an unknown
		/// name, is handed to CEnhancedObject along with its name.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName)
		{
			if (htControls[name] is IEnhancedControl)
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			else
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}
		/// <summary>
		/// Treats "" and "0" as equal in either order, so that an unset variable compares equal to
		/// zero. For example, ("", "0") and ("0", "") both give true, while ("", "0.0") is plain
		/// string equality and gives false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide)
		{
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// One-sided form of CompareEqual: only an empty left side matches "0" on the right, so
		/// ("0", "") falls through to plain equality and gives false.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide)
		{
			if (lSide == "" && rSide == "0")
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Mirror of LCompareEqual: only "0" on the left matches an empty right side.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide)
		{
			if (lSide == "0" && rSide == "")
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Returns true when the caller should stop, meaning the program is quitting or the user
		/// declined to continue, and false after the user chose to continue.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			Cursor.Current = Cursors.Default;
			// Once quitting has begun, further errors are dropped without a prompt, so teardown
			// cannot stack up dialogs.
			if (quitFlag)
				return true;
			// The modal message box still pumps messages, so enabled timers would keep ticking and
			// could raise more errors behind it. Only timers that were running are recorded, so
			// that timers already stopped stay stopped afterwards.
			ArrayList pausedTimers = new ArrayList();
			foreach (DictionaryEntry entry in htControls)
			{
				object control = entry.Value;
				if (control is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)control).Enabled)
				{
					((System.Windows.Forms.Timer)control).Enabled = false;
					pausedTimers.Add(control);
				}
			}
			// Yes is the default button, so pressing Enter continues the program.
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				// The flag is set before the main form is closed, so any error raised during
				// closing returns at once. On this path the paused timers are left disabled.
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();
				return true;
			}
			// Restores exactly the timers that were paused above and none of the others.
			foreach (System.Windows.Forms.Timer timer in pausedTimers)
				timer.Enabled = true;
			return false;
		}
		/// <summary>
		/// Tears down runtime state in a fixed order. quitFlag goes first so that ShowError stays
		/// silent during teardown, then streams are closed, then controls are closed, stopped and
		/// disposed, and both tables are cleared.
		/// </summary>
		public void CloseProgram()
		{
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htObjectNames != null)
				CEnhancedObject.htObjectNames.Clear();
			// Every value in htStreams must implement IStream, or the cast throws.
			foreach (DictionaryEntry entry in htStreams)
				((IStream)entry.Value).Close();
			htStreams.Clear();
			// Forms other than mainForm are closed and timers are stopped. Every IDisposable
			// value, mainForm included, is then disposed.
			foreach (DictionaryEntry entry in htControls)
			{
				object control = entry.Value;
				if (control is Telnorel.EnhancedControls.CEnhancedForm && control != (object)mainForm)
					((Telnorel.EnhancedControls.CEnhancedForm)control).Close();
				else if (control is System.Windows.Forms.Timer)
					((System.Windows.Forms.Timer)control).Enabled = false;
				// Dispose failures are swallowed, so one faulty control does not keep the
				// remaining entries from being disposed.
				try
				{
					if (control != null && control is IDisposable)
						((IDisposable)control).Dispose();
				}
				catch
				{
				}
			}
			// The table is cleared only after the loop, because changing a Hashtable while
			// enumerating it throws.
			htControls.Clear();
			GC.Collect();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Closed by ShowError when the user declines to continue, and skipped by CloseProgram's
		/// form-closing step.
		/// </summary>
		public Telnorel.EnhancedControls.CEnhancedForm mainForm;
		/// <summary>
		/// The form passed to Application.Run if it is non-null after startup. CloseProgram resets
		/// it to null.
		/// </summary>
		public Telnorel.EnhancedControls.CEnhancedForm shownForm;
		public System.Drawing.Color transColor = Color.Violet;
		public System.Drawing.SolidBrush foreBrush = new SolidBrush(Color.Violet);
		public Telnorel.EnhancedControls.CEnhancedObject CEnhancedObject;
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Maps control names to control objects. AddRuntimeEvent looks controls up here by name,
		/// and ShowError and CloseProgram walk every entry.
		/// </summary>
		public Hashtable htControls = new Hashtable();
		/// <summary>
		/// Shared stop signal, set by CloseProgram or by a No answer in ShowError.
		/// </summary>
		public bool quitFlag = false;
		public ASCIIEncoding ae = new ASCIIEncoding();
		private Other Other;
		public string sender = "";
		/// <summary>
		/// Open streams, each cast to IStream and closed by CloseProgram.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		Random rnd = new Random();
		string[] localVars;
		public string dateFormat;
		public string timeFormat;
		public string b4pdir;
		/// <summary>
		/// Holds "true" or "false" as text, set in the constructor from the CodeBase prefix and the
		/// platform.
		/// </summary>
		string cPPC;
		public Thread tdRunning;
		public Exception lastError;
		string var__main_rad = "";
		string var__main_backlight = "";
		string var__main_raz = "";
		string var__main_dm = "";
		string var__main_ras = "";
		string var__main_date_de = "";
		string var__main_utc = "";
		string var__main_geo_l = "";
		string var__main_slt = "";
		string var__main_l_p = "";
		string var__main_az = "";
		string var__main_ho = "";
		string var__main_jd = "";
		string var__main_mer_lmst = "";
		string var__main_mt_mer_b = "";
		string var__main_yd = "";
		string var__main_msd_on = "";
		string var__main_regdisp = "";
		string var__main_lt = "";
		string var__main_pi2 = "";
		string var__main_cm = "";
		string var__main_ph = "";
		string var__main_lmzt = "";
		string var__main_au = "";
		string var__main_sl = "";
		string var__main_mt_mpf = "";
		string var__main_sd = "";
		string var__main_sd0 = "";
		string var__main_vm = "";
		string var__main_mlt = "";
		string var__main_honyaku = "";
		string var__main_owlt = "";
		string var__main_geo_b = "";
		string var__main_back_on = "";
		string var__main_ls = "";
		string var__main_sur_map = "";
		string var__main_pi = "";
		string var__main_sol = "";
		string var__main_mzt = "";
		string var__main_msd = "";
		string var__main_b_p = "";
		string var__main_g_lat = "";
		string var__main_mv = "";
		string var__main_dez = "";
		string var__main_xc = "";
		string var__main_gl = "";
		string var__main_phx_lmst = "";
		string var__main_des = "";
		string var__main_g_lon = "";
		string var__main_mtc = "";
		string var__main_rot = "";
		string var__main_mt_mer_a = "";
		string var__main_vbx = "";
		string var__main_ep = "";
		string var__main_last_wn = "";
		string var__main_mjd = "";
		string var__main_m_r = "";
		string var__main_ha = "";
		string var__main_tt = "";
		string var__main_l_sun = "";
		string var__main_d_d = "";
		string var__main_p_d = "";
		string var__main_earth = "";
		string var__main_yc = "";
		string var__main_mer = "";
		string var__main_sl_d = "";
		string var__main_ele = "";
		string var__main_clk_lmst = "";
		string var__main_lon = "";
		string var__main_zt = "";
		string var__main_re = "";
		string var__main_dn = "";
		string var__main_da = "";
		string var__main_el = "";
		string var__main_jdmd_on = "";
		string var__main_fg = "";
		string var__main_gb = "";
		string var__main_dst = "";
		string var__main_rv = "";
		string var__main_regkey = "";
		string var__main_sl_p = "";
		string var__main_earthmap = "";
		string var__main_r_sun = "";
		string var__main_mit = "";
		string var__main_time_ut = "";
		string var__main_sma = "";
		string var__main_pde = "";
		string var__main_sll = "";
		string var__main_time_de = "";
		string var__main_mt_phx = "";
		string var__main_r_p = "";
		string var__main_mst = "";
		string[] var__main_args;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmpasadena;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imagebutton47;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgnasaeducation;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgnasamedia;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgnasapublic;
		Telnorel.EnhancedControls.CEnhancedListBox __main_lstwea;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imagebutton43;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmweather;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttweather;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuweatherclose;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmorbit;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttmonitor;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmabout;
		Telnorel.EnhancedControls.CEnhancedLabel __main_lababout;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imagebutton15;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuclose;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmfacts;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttfactshead;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgfactsdeimos;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgfactsphobos;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgfactsmars;
		Telnorel.EnhancedControls.CEnhancedTextBox __main_txtfacts;
		ArrayList __main_ilfacts;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnufactsexpand;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnufactscollapse;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmsettings;
		Telnorel.EnhancedControls.CEnhancedCheckBox __main_chkbkg;
		Telnorel.EnhancedControls.CEnhancedCheckBox __main_chktray;
		Telnorel.EnhancedControls.CEnhancedCheckBox __main_chkmission;
		Telnorel.EnhancedControls.CEnhancedTextBox __main_txtzt;
		Telnorel.EnhancedControls.CEnhancedButton __main_buttrefresh;
		Telnorel.EnhancedControls.CEnhancedLabel __main_labearthset;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgearth;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgmars;
		Telnorel.EnhancedControls.CEnhancedLabel __main_labmarsset;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imagebutton1;
		Telnorel.EnhancedControls.CEnhancedLabel __main_label9;
		Telnorel.EnhancedControls.CEnhancedButton __main_buttnow;
		Telnorel.EnhancedControls.CEnhancedCheckBox __main_chkephem;
		Telnorel.EnhancedControls.CEnhancedButton __main_buttgetzt;
		Telnorel.EnhancedControls.CEnhancedCheckBox __main_chkdst;
		Telnorel.EnhancedControls.CEnhancedCombo __main_cmbmark;
		Telnorel.EnhancedControls.CEnhancedLabel __main_label1;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnudone;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmmoons;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttlight2;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imagebutton62;
		Telnorel.EnhancedControls.CEnhancedLabel __main_laborbits;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timermoons;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttpole;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumoonsdata;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumoonowlt;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmsim;
		Telnorel.EnhancedControls.CEnhancedButton __main_button8;
		Telnorel.EnhancedControls.CEnhancedCombo __main_cmbto;
		Telnorel.EnhancedControls.CEnhancedCombo __main_cmbfrom;
		Telnorel.EnhancedControls.CEnhancedPanel __main_pansim;
		Telnorel.EnhancedControls.CEnhancedImage __main_imgsim;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusimdone;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnugo;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmmissionclock;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttmission;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnurovers;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumissionspirit;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumissionopportunity;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumissionboth;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuflashminimize;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmmissions;
		Telnorel.EnhancedControls.CEnhancedButton __main_buttzonemer;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttopportunity1;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttspirit1;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timeravail;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttmeravail;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttopportunity;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttspirit;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timermission;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgmissionb;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgmissiona;
		Telnorel.EnhancedControls.CEnhancedImage __main_imgmerb;
		Telnorel.EnhancedControls.CEnhancedImage __main_imgmera;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuphx;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumissionminimize;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmphoenix;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttaltaz;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timerphxdata;
		Telnorel.EnhancedControls.CEnhancedButton __main_buttzonephx;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttavail;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timerphoenix;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttphoenix;
		Telnorel.EnhancedControls.CEnhancedImage __main_imgphx;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imagebutton41;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumer;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuphoenixminimize;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmephem;
		ArrayList __main_ilrotation;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttlight1;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timerephem;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imagebutton34;
		Telnorel.EnhancedControls.CEnhancedImage __main_imgrot;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuearthview;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuephemdata;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuowlt;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuexpand;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnucollapse;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusep10;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumapsurface;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumaptopocol;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumaptopogray;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmtoday;
		Telnorel.EnhancedControls.CEnhancedImage __main_image10;
		Telnorel.EnhancedControls.CEnhancedCheckBox __main_chkoff;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timertoday;
		Telnorel.EnhancedControls.CEnhancedLabel __main_labtoday;
		Telnorel.EnhancedControls.CEnhancedCombo __main_cmbtoday;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbutttoday;
		Telnorel.EnhancedControls.CEnhancedLabel __main_label21;
		Telnorel.EnhancedControls.CEnhancedLabel __main_label23;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnutodaydone;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmaskdrc;
		Telnorel.EnhancedControls.CEnhancedTextBox __main_txtquestion;
		ArrayList __main_imgdrc;
		Telnorel.EnhancedControls.CEnhancedImage __main_imganime;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttask;
		Telnorel.EnhancedControls.CEnhancedTextBox __main_txtanswer;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttdrc;
		Telnorel.EnhancedControls.CEnhancedCombo __main_cmbquestion;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmseasons;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttseasonhead;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttsh;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttnh;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmecliptic;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttecl;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnueclipticclose;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumarsearth;
		Telnorel.EnhancedControls.CEnhancedForm __main_frmmain;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttdist;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttlon;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttmtc;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttmjd;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttdate;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttutc;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttmsd;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbuttetime;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timerreg;
		Telnorel.EnhancedControls.CEnhancedTimer __main_timer1;
		ArrayList __main_ilfont;
		Telnorel.EnhancedControls.CEnhancedImageButton __main_imgbutthead;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnufile;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuabout;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuhelp;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuregister;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusep0;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusettings;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnutoday;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusep1;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnubacklight;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusep2;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuminimize;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuexit;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnudata;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuephem;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuecliptic;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuorbit;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumap;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumoons;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuseasons;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnufacts;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusep3;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnumissions;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuphoenix;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusep4;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnusim;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnuweather;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnunasatv;
		Telnorel.EnhancedControls.CEnhancedMenu __main_mnudrc;
		HTTP.WebResponse __main_response;
		BinaryFile.BinaryFile __main_writer;
		WebBrowser.WebBrowser __main_web;
		WebBrowser.WebBrowser __main_web1;
		NotifyIconNS.NotifyIcon __main_ni;
		ControlsExDevice.DateTimePicker __main_dtpick;
		ControlsExDevice.InputBox __main_input;
		System.Hardware __main_hard;
		BinaryFile.BinaryFile __main_reader;
		Door.Object __main_pnl1obj;
		HTTP.WebRequest __main_request;
		ListView.Listview __main_lv1;
		Registry.Registry __main_reg;
		object var__main_ax;
		object var__main_ay;
		object var__main_controls;
		object var__main_buffer;
		object var__main_data;
		object var__main_ss;
		object var__main_site;
		object var__main_moon;
		object var__main_fromto;
		int err__main_getsimimage = 0;
		int err__main_downloadweather = 0;
		int err__main_loadinifile = 0;
		int err__main_downloadpasadena = 0;
		int err__main_imgbuttask_click = 0;
		/// <summary>
		/// Assigns starting values to the program variables, holding flags as the strings "true"
		/// and "false" and numbers in invariant-culture text. It returns "" like the other
		/// routines.
		/// </summary>
		string _globals()
		{
			// Rounds the screen width divided by 240 to the nearest whole number. For example, a
			// width of 480 gives floor(2 + 0.5) = 2, and a width of 240 gives floor(1.5) = 1.
			var__main_fg = Math.Floor(Screen.PrimaryScreen.Bounds.Width / 240.0 + 0.5).ToString(cul);
			var__main_backlight = "false";
			var__main_honyaku = "E7A16F3C";
			var__main_regkey = "Software\\ZalroVia\\Kasei";
			var__main_regdisp = "Software\\RegDispPlugin";
			// An empty string counts as 0. With fg equal to "2", xc is "240" and yc (below) is
			// "276", so both scale with the screen factor.
			var__main_xc = (120.0 * ((var__main_fg == "") ? 0 : double.Parse(var__main_fg, cul))).ToString(cul);
			var__main_yc = (138.0 * ((var__main_fg == "") ? 0 : double.Parse(var__main_fg, cul))).ToString(cul);
			// These arrays are stored in object-typed fields, so readers have to cast them back to
			// string arrays. var__main_ss is two-dimensional, five rows by two columns.
			var__main_ax = new string[4];
			var__main_ay = new string[4];
			var__main_controls = new string[0];
			var__main_buffer = new string[0];
			var__main_data = new string[2];
			var__main_ss = new string[5,2];
			var__main_au = "149597870.691";
			// The value assigned equals 180 divided by π, and pi2 below equals twice pi.
			var__main_rad = 57.29577951308238.ToString(cul);
			var__main_pi = "3.14159265358979";
			var__main_pi2 = 6.28318530717958.ToString(cul);
			var__main_m_r = "3394";
			var__main_p_d = "9377.2";
			var__main_d_d = "23463.2";
			var__main_time_ut = "true";
			var__main_back_on = "false";
			var__main_date_de = "true";
			var__main_time_de = "true";
			var__main_jdmd_on = "true";
			var__main_msd_on = "false";
			var__main_mer_lmst = "false";
			var__main_phx_lmst = "false";
			var__main_clk_lmst = "false";
			var__main_owlt = "true";
			var__main_last_wn = "1";
			var__main_mer = "0";
			var__main_earth = "true";
			var__main_earthmap = "false";
			var__main_sur_map = "map.gif";
			// Two-dimensional arrays sized 23 by 4 for site and 3 by 3 for moon. All elements
			// start as null, not "".
			var__main_site = new string[23,4];
			var__main_moon = new string[3,3];
			var__main_fromto = new string[6];
			return "";
		}
		/// <summary>
		/// Stores the checkbox state in var__main_dst as "1" or "0", then calls
		/// __main_buttrefresh_click after that assignment so that routine reads the new value.
		/// </summary>
		private string __main_chkdst_click()
		{string _result=null;
			try{
				if(__main_chkdst.Checked)
					var__main_dst = "1";
				else
					var__main_dst = "0";
				__main_buttrefresh_click();
				_result = "";
			}
			catch(Exception e)
			{
				// The return value of ShowError is ignored here, so after an error the routine
				// returns "" whether the user chose to continue or to quit.
				ShowError(e, "__main_chkdst_click");
				_result = "";
			}
			return _result;
		}
	}
}
