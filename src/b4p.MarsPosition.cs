/*
 * Computes three position values (var__main_l_p, var__main_b_p, var__main_r_p) from a Julian day
 * and a time offset by summing fixed periodic sine and cosine series. It also handles a timer tick
 * that recomputes all data, and a menu click that checks a registration key. Numbers are kept as
 * strings in shared var__main_ fields. Each read parses the text with the culture cul and treats
 * an empty string as 0, and each result is written back with ToString(cul). Each handler catches
 * every exception, reports it through ShowError and returns an empty string.
 */
using System;
using System.Windows.Forms;


using Telnorel.BasicSupport;
using Telnorel.BasicTypes;
using Telnorel.EnhancedControls;
using Telnorel.BasicFunctions;
using Telnorel.Dialogs;
using Telnorel.ExtraFunctions;
using Telnorel.BasicIO;

using Telnorel.DeviceAPI.FileIO;
using Telnorel.DeviceAPI.CommonDialogs;
using Telnorel.DeviceAPI.DevFuncs;
using Telnorel.DeviceAPI.CommDevices;
using ControlsExDevice;

namespace Telnorel
{
public partial class b4p
{

/// <summary>
/// Fills var__main_l_p, var__main_b_p and var__main_r_p, then calls __main_planetphysdata. It reads
/// var__main_jd, var__main_tt, var__main_rad and var__main_pi2 as inputs. It always returns an
/// empty string, so callers learn of a failure only through ShowError. Fields assigned before an
/// exception keep their new values.
/// </summary>
private string 
__main_marsposition()
{string rstr;
// These locals hold intermediate numbers as text, just like the shared fields. f is the elapsed
// time in years, zp is the periodic sum and kp is the base value it is added to.
string f="", zp="", kp="";
try {
// Elapsed time in years from the fixed Julian-day epoch, using 365.25-day years. For example, jd =
// 2442777.75 and tt = 0 give f = 365.25 / 365.25 = 1. The tt offset is added in days before
// dividing.
f=((((var__main_jd).CompareTo("") == 0 ? 0 : double.Parse((var__main_jd), cul)) - 2442412.5 + ((var__main_tt).CompareTo("") == 0 ? 0 : double.Parse((var__main_tt), cul))) / 365.25).ToString(cul);
// These two fields are set as text for later use; nothing in this method reads them again.
var__main_sd0="4.68";
var__main_sma="1.52366231";
// Starts the series for zp. Its first amplitude shrinks by 0.0001 per year of f. Every angle
// argument is divided by var__main_rad before Math.Sin, which takes radians. If var__main_rad were
// empty, the divisor would read as 0.
zp=((10.6886 - 0.0001 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul))) * Math.Sin((191.399 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 273.768) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
// Each following line adds one term, amplitude × sin((rate × f + phase) / var__main_rad). Because
// zp is re-parsed from text each time, the order of the terms only affects rounding in the string
// round-trip.
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.6225 * Math.Sin((382.797 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 187.54) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0503 * Math.Sin((574.196 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 101.31) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0146 * Math.Sin((0.198 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 62.31) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0071 * Math.Sin((161.05 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 71.8) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0061 * Math.Sin((130.71 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 230.2) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0046 * Math.Sin((765.59 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 15.1) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0045 * Math.Sin((322.11 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 147.5) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
// A negative rate such as -22.81 makes this term's angle run backward as f grows.
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0039 * Math.Sin((-(22.81)* ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 279.3) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0024 * Math.Sin((168.59 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 207.7) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.002 * Math.Sin((145.78 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 140.1) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0018 * Math.Sin((10.98 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 224.7) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0014 * Math.Sin((-(45.62)* ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 221.8) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0010 * Math.Sin((-(30.34)* ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 91.4) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0009 * Math.Sin((100.4 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 268) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0009 * Math.Sin((352.5 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 343) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0007 * Math.Sin((123 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 71) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0007 * Math.Sin((291.8 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 203) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0006 * Math.Sin((513.5 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 62) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0005 * Math.Sin((957 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 289) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0005 * Math.Sin((167 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 13) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0004 * Math.Sin((-(60.7)* ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 318) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0004 * Math.Sin((179.2 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 318) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0004 * Math.Sin((8.9 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 85) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0004 * Math.Sin((483.2 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 57) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0004 * Math.Sin((-214.2 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 7) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
zp=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 0.0003 * Math.Sin((100.2 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 1) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
// The base value kp grows linearly, by 191.41696 per year of f, starting from 249.3542 at f = 0.
kp=((249.3542 + 191.41696 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)))).ToString(cul);
// This correction uses zp, so the zp series above must be complete before this line runs.
kp=(((kp).CompareTo("") == 0 ? 0 : double.Parse((kp), cul)) - (0.0149) * (Math.Sin((382.819 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + (2) * ((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 40.01) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul))))).ToString(cul);
kp=(((kp).CompareTo("") == 0 ? 0 : double.Parse((kp), cul)) - (0.0048) * (Math.Sin((-19.34* ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 248.6) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul))))).ToString(cul);
kp=(((kp).CompareTo("") == 0 ? 0 : double.Parse((kp), cul)) - (0.0004) * (Math.Sin((720 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 198) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul))))).ToString(cul);
// kp is replaced by the text that __main_ang returns, and later lines parse that text.
kp=__main_ang((kp));
// Combines the periodic sum and the base value into var__main_l_p before the same __main_ang step
// and the division by var__main_rad.
var__main_l_p=(((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + ((kp).CompareTo("") == 0 ? 0 : double.Parse((kp), cul))).ToString(cul);
var__main_l_p=(double.Parse((__main_ang((var__main_l_p))), cul) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul))).ToString(cul);
// Only one wrap is applied: a negative value has var__main_pi2 added once. A value more negative
// than -var__main_pi2 would stay negative.
if (((var__main_l_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_l_p), cul)) < 0)
{
var__main_l_p=(((var__main_l_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_l_p), cul)) + ((var__main_pi2).CompareTo("") == 0 ? 0 : double.Parse((var__main_pi2), cul))).ToString(cul);
}
// The sine is scaled by 0.03227, so the value stays within ±0.03227. That keeps the Math.Asin on
// the next line inside its valid range of -1 to 1.
var__main_b_p=(0.03227 * Math.Sin((191.409 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + ((zp).CompareTo("") == 0 ? 0 : double.Parse((zp), cul)) + 200) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
// Math.Asin returns radians, so var__main_b_p is an angle in radians, not the sine stored on the
// previous line.
var__main_b_p=(Math.Asin((var__main_b_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_b_p), cul))).ToString(cul);
// Starts var__main_r_p with a cosine term whose amplitude is -(3.9E-07 × f + 0.040421). It uses
// the same rate and phase as the first zp term.
var__main_r_p=(-(3.9E-07 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 0.040421) * Math.Cos((191.399 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 273.768) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
// The constant 0.183844 is added here once, alongside the second cosine term.
var__main_r_p=(((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul)) + 0.183844 - 0.002825 * Math.Cos((382.797 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 187.54) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
var__main_r_p=(((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul)) - 0.000249 * Math.Cos((574.196 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 101.31) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
var__main_r_p=(((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul)) - 2.4E-05 * Math.Cos((765.59 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 15.1) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
var__main_r_p=(((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul)) - 2.3E-05 * Math.Cos((161.05 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 251.7) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
var__main_r_p=(((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul)) - 2.2E-05 * Math.Cos((322.11 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 327.6) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
var__main_r_p=(((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul)) - 1.7E-05 * Math.Cos((130.71 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 50.2) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
var__main_r_p=(((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul)) - 7E-06 * Math.Cos((168.6 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 27) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
var__main_r_p=(((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul)) - 6E-06 * Math.Cos((145.8 * ((f).CompareTo("") == 0 ? 0 : double.Parse((f), cul)) + 320) / ((var__main_rad).CompareTo("") == 0 ? 0 : double.Parse((var__main_rad), cul)))).ToString(cul);
// The summed series is multiplied by 10 through DDouble, and that result's ToString(cul) becomes
// the stored text. For example, a sum of 0.15 becomes "1.5".
var__main_r_p=(10d * new DDouble((var__main_r_p).CompareTo("") == 0 ? 0 : double.Parse((var__main_r_p), cul))).ToString(cul);
// This runs last, after all three result fields and the two fields set at the start have their new
// values.
this.__main_planetphysdata();
rstr="";
}catch (Exception _e0) {
ShowError(_e0,"__main_marsposition");
rstr="";
}
return rstr;
}

/// <summary>
/// On each tick, var__main_owlt is set to "false" before __main_computealldata runs, so that
/// computation always starts with that flag cleared.
/// </summary>
private string 
__main_timerphxdata_tick()
{try {
var__main_owlt="false";
this.__main_computealldata();
return "";
}catch (Exception _e0) {
ShowError(_e0,"__main_timerphxdata_tick");
}
return "";
}

/// <summary>
/// Pauses __main_timerreg while the input dialog is open. The typed text is then compared exactly,
/// including case, with var__main_honyaku.
/// </summary>
private string 
__main_mnuregister_click()
{try {
// bool.Parse of the lowercased literal yields false, so this simply disables the timer.
this.__main_timerreg.Enabled = bool.Parse(("false").ToLower(cul));
string temps;
// The dialog starts with an empty default value. The text it returns decides which branch below
// runs.
temps=this.__main_input.Show("Please enter your registration key\r\nand press the [OK] button.", "Registration", "", -1, -1);
string _sw=temps;
// On a match, the key is stored, confirmed and the menu item disabled. The method then returns
// early, so __main_timerreg stays disabled.
if (_sw == var__main_honyaku)
{
// HKEY_CURRENT_USER
this.__main_reg.RootKey(2147483649u);
// The typed key is written under var__main_regkey as the "Owner" string value, in the root key
// selected on the previous line.
this.__main_reg.SetStringValue(var__main_regkey,"Owner",var__main_honyaku);
System.Windows.Forms.MessageBox.Show("The software is now registered. Thank you!"," Confirmation",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk,System.Windows.Forms.MessageBoxDefaultButton.Button1);
this.__main_mnuregister.Enabled = bool.Parse(("false").ToLower(cul));
return "";
}
else if (_sw != "")
{
// Only non-empty text that does not match gets an error message. Empty text skips both branches
// silently.
System.Windows.Forms.MessageBox.Show("Wrong registration key!"," Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand,System.Windows.Forms.MessageBoxDefaultButton.Button1);
}
// Reached on a mismatch or on empty input, this restarts __main_timerreg, which the successful
// branch leaves stopped.
this.__main_timerreg.Enabled = bool.Parse(("true").ToLower(cul));
return "";
}catch (Exception _e0) {
// If an exception occurs after the timer was disabled, the catch does not re-enable it.
ShowError(_e0,"__main_mnuregister_click");
}
return "";
}
}
}
