/*
 * Draws a chart of an object's position on an ecliptic band and supplies the text, menu and layout
 * handlers of the main form. The drawing routine first runs the full position computation, which
 * fills shared string fields. It then turns right ascension and declination into pixel offsets and
 * draws a band image, a marker and labels, all scaled by var__main_fg. Throughout, numbers are
 * kept as culture-formatted strings, and an empty string is read as 0. Every handler catches its
 * own exceptions, reports them through ShowError and returns an empty string.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using Telnorel.EnhancedControls;


namespace Telnorel
{
    public partial class b4p
    {
		/// <summary>
		/// Always returns ""; its output is what it draws on the form. Any parse or drawing
		/// exception stops drawing partway, and ShowError reports it.
		/// </summary>
		string __main_draweclipticchart()
        {
            string ret = "";
            string var__main_py = "";			
			string var__main_pxm = "";
			string var__main_pym = "";
			string var__main_ey = "";			
			string var__main_exm = "";
			string var__main_ty = "";
            try
            {    							
                 // This must run first, because every value read below (raz, dez, rad, fg, l_sun,
                 // l_p, el, ph, re) is a shared field filled by that computation.
                 __main_computealldata();						
				 // The flag is a string compared case-insensitively with "true". In that mode raz
				 // is shifted by pi and passed through __main_pai, and dez is sign-flipped, before
				 // any pixel math uses them.
				 if (var__main_earth.ToLower(cul) == "true") {
				 var__main_raz = __main_pai(((var__main_raz == "" ? 0 : double.Parse(var__main_raz,cul)) + (var__main_pi == "" ? 0 : double.Parse(var__main_pi,cul))).ToString(cul));
				 var__main_dez = (0-(var__main_dez == "" ? 0 : double.Parse(var__main_dez,cul))).ToString(cul);
				 }
				 
				 
				 // exm is raz times rad. The "Right ascension" label prints this value with a
				 // degree sign, and the band placement below depends on it.
				 var__main_exm = ((var__main_raz == "" ? 0 : double.Parse(var__main_raz,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul))).ToString(cul);
				 
				 // pxm is the horizontal pixel offset, exm times 3.544444 times the scale fg. For
				 // example, fg=1 and exm=180 give pxm=638.0.
				 var__main_pxm = ((var__main_exm == "" ? 0 : double.Parse(var__main_exm,cul)) * 3.544444 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))).ToString(cul);
				 
				 // ey is dez times rad. It is printed as the declination and drives the marker's
				 // vertical offset.
				 var__main_ey = ((var__main_dez == "" ? 0 : double.Parse(var__main_dez,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul))).ToString(cul);
				 
				 var__main_pym = ((var__main_ey == "" ? 0 : double.Parse(var__main_ey,cul)) * 3.574 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))).ToString(cul);
				 
				 // py is the band image's left edge: -1276*fg + pxm + 120*fg. With fg=1 and
				 // exm=180 that is -1276+638+120 = -518, so the band starts off-screen to the
				 // left.
				 var__main_py = (0 - 1276 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)) + (var__main_pxm == "" ? 0 : double.Parse(var__main_pxm,cul)) + 120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))).ToString(cul);
				 
				 // ty is the band's top edge, 20 pixels times the scale.
				 var__main_ty = (20 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))).ToString(cul);
				
				
	// For small exm the default edge is shifted 1276*fg to the right. For example, fg=1 and exm=10
	// give pxm≈35.44, so py becomes 155.44 instead of about -1120.6.
	if ((var__main_exm == "" ? 0 : double.Parse(var__main_exm,cul)) < 35)
        {
            var__main_py = (120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)) + (var__main_pxm == "" ? 0 : double.Parse(var__main_pxm,cul))).ToString(cul);
        }
	if ((var__main_exm == "" ? 0 : double.Parse(var__main_exm,cul)) > 325)
        {
            var__main_py = (0 - 1276 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)) + (var__main_pxm == "" ? 0 : double.Parse(var__main_pxm,cul)) + 120 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))).ToString(cul);
        }
        
        // The band is drawn as the rectangle from (py, ty) to (py + 1277*fg, ty + 200*fg). The
        // right edge is computed from py, so the whole image moves with the object's right
        // ascension.
        __main_frmecliptic.drawImage(__main_frmecliptic.graphics,Other.GetBitmapFromString("eclpband.gif"),(int)(var__main_py == "" ? 0 : double.Parse(var__main_py,cul)),(int)(var__main_ty == "" ? 0 : double.Parse(var__main_ty,cul)),(int)((var__main_py == "" ? 0 : double.Parse(var__main_py,cul)) + 1277 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)((var__main_ty == "" ? 0 : double.Parse(var__main_ty,cul)) + 200 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))));
	
	__main_frmecliptic.drawString(__main_frmecliptic.graphics,"Equator",8,(int)(3 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(105 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),400,400,Color.FromArgb(-65536));
	
	// Every coordinate of this line and of the labels is a fixed number multiplied by fg, so the
	// layout scales as one unit.
	__main_frmecliptic.line(__main_frmecliptic.graphics,0,(int)(55 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(60 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(270 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),Color.FromArgb(-16777216),true,true);
            
            if (var__main_earth.ToLower(cul) == "true") {
            // The marker is centred at x = 120*fg and y = 120*fg - pym, with radius 4*fg. A larger
            // declination raises it. For example, fg=1 and ey=10 give pym=35.74 and y≈84.
            __main_frmecliptic.circle(__main_frmecliptic.graphics,(int)(30 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)((30 * 4) * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)) - (var__main_pym == "" ? 0 : double.Parse(var__main_pym,cul))),(int)(4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),Color.FromArgb(-16711681),true);
            
            // In the flag mode the ecliptic label is l_sun plus pi passed through __main_pai,
            // times rad, and rounded to one decimal. The elongation label uses ph here, while the
            // other branch uses l_p and el.
            __main_frmecliptic.drawString(__main_frmecliptic.graphics,"Ecliptic: " + System.Math.Round(double.Parse(__main_pai(((var__main_l_sun == "" ? 0 : double.Parse(var__main_l_sun,cul)) + (var__main_pi == "" ? 0 : double.Parse(var__main_pi,cul))).ToString(cul)),cul) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul)),1).ToString(cul) + '°'.ToString(cul),8,(int)(3 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(225 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),Color.FromArgb(-1));
            
            __main_frmecliptic.drawString(__main_frmecliptic.graphics,"Elong: " + System.Math.Round((var__main_ph == "" ? 0 : double.Parse(var__main_ph,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul)),1).ToString(cul) + '°'.ToString(cul),8,(int)(80 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(225 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),(int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),Color.FromArgb(-1));
            }else{ 
  
  // The other branch draws the marker at the same position and size, differing only in colour.
  __main_frmecliptic.circle(__main_frmecliptic.graphics,(int)(30 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
  (int)((30 * 4) * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul)) - (var__main_pym == "" ? 0 : double.Parse(var__main_pym,cul))),
  (int)(4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),Color.FromArgb(-23040),true);
	
	__main_frmecliptic.drawString(__main_frmecliptic.graphics,"Ecliptic: " + System.Math.Round((var__main_l_p == "" ? 0 : double.Parse(var__main_l_p,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul)),1).ToString(cul) + '°'.ToString(cul),
    8,
    (int)(3 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
    (int)(225 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
    (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
    (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
    Color.FromArgb(-1));
	
	__main_frmecliptic.drawString(__main_frmecliptic.graphics,"Elong: " + System.Math.Round((var__main_el == "" ? 0 : double.Parse(var__main_el,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul)),1).ToString(cul) + '°'.ToString(cul),
    8,
    (int)(80 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
    (int)(225 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
    (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
    (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
    Color.FromArgb(-1));
	
  }	
   
   // The distance is drawn for both branches, taken straight from re and rounded to five decimals.
   __main_frmecliptic.drawString(
   __main_frmecliptic.graphics,
   "Dist: " + System.Math.Round(var__main_re == "" ? 0 : double.Parse(var__main_re,cul),5).ToString(cul) + "AU",
   8,
   (int)(145 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(225 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   Color.FromArgb(-1));
   
   // The label shows the formatted form from __main_degreera next to exm rounded to three
   // decimals.
   __main_frmecliptic.drawString(
   __main_frmecliptic.graphics,
   "Right ascension: " + __main_degreera(var__main_exm) + " = " + System.Math.Round(var__main_exm == "" ? 0 : double.Parse(var__main_exm,cul),3).ToString(cul) + '°'.ToString(cul),
   8,
   (int)(3 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(238 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   Color.FromArgb(-1));
   
   __main_frmecliptic.drawString(
   __main_frmecliptic.graphics,
   "Declination: " + __main_degreede(var__main_ey) + " = " + System.Math.Round(var__main_ey == "" ? 0 : double.Parse(var__main_ey,cul),3).ToString(cul) + '°'.ToString(cul),
   8,
   (int)(3 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(250 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   Color.FromArgb(-1));
   
            // The phase label uses the opposite field from the elongation label in each mode: el
            // when the flag is set, ph otherwise.
            if (var__main_earth.ToLower(cul) == "true") {
   __main_frmecliptic.drawString(
   __main_frmecliptic.graphics,
   "Phase: " + System.Math.Round((var__main_el == "" ? 0 : double.Parse(var__main_el,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul)),1).ToString(cul) + '°'.ToString(cul),
   8,
   (int)(170 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(250 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   Color.FromArgb(-1));
   }else{
   
   __main_frmecliptic.drawString(
   __main_frmecliptic.graphics,
   "Phase: " + System.Math.Round((var__main_ph == "" ? 0 : double.Parse(var__main_ph,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul)),1).ToString(cul) + '°'.ToString(cul),
   8,
   (int)(170 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(250 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   (int)(100 * 4 * (var__main_fg == "" ? 0 : double.Parse(var__main_fg,cul))),
   Color.FromArgb(-1));
   
   }
   
   
                
            // The result is always empty. Callers get nothing back, and failures are surfaced only
            // through ShowError.
            ret = "";
        }
        catch (Exception error)
        {
            ShowError(error, "__main_draweclipticchart");
            ret = "";
        }
        return ret;
        }
		/// <summary>
		/// Returns a fixed block of text with lines joined by CRLF. The last line has no trailing
		/// line break.
		/// </summary>
		string __main_getmarsfacts()
        {
            string var__main_z = "";
            string ret = "";
            try
            {
				var__main_z = "Semi-major axis: 1.523679 AU\r\n";

var__main_z += "Perihelion distance: 1.381367 AU\r\n";

var__main_z += "Aphelion distance: 1.665992 AU\r\n";

var__main_z += "Sidereal period: 1.88081578 years\r\n";

var__main_z += "Equator diameter: 6,788 km\r\n";

var__main_z += "Eqt circumference: 21,347 km\r\n";

var__main_z += "Orbit length: 1,432 million km\r\n";

var__main_z += "Eccentricity: 0.09340650\r\n";

var__main_z += "Average orbit velocity: 24.1309 km/s\r\n";

var__main_z += "Axial rotation: 1.02596 days\r\n";

// Degree and superscript signs are appended as separate characters converted with the shared
// culture.
var__main_z += "Inclination Eqt-Orb: 25.19" + '°'.ToString(cul) + "\r\n";

var__main_z += "Inclination Orb-Ecl: 1.84969" + '°'.ToString(cul) + "\r\n";

var__main_z += "Obliquity: 0.0051813\r\n";

var__main_z += "Mass: 6.4185E+23g\r\n";

var__main_z += "Density: 3.933g/cm" + '³'.ToString(cul) + "\r\n";

var__main_z += "Gravitation: 3.69 m/s" + '²'.ToString(cul) + " (eqt)\r\n";

var__main_z += "Escape velocity: 5.027 km/s (eqt)\r\n";

var__main_z += "Rotation speed: 240.81 m/s (eqt)\r\n";

var__main_z += "Albedo: 0.15\r\n";

var__main_z += "Surface area: 144 mio km" + '²'.ToString(cul) + "\r\n";

var__main_z += "Sun energy: 43.1% of Earth\r\n";

var__main_z += "Known moons: Phobos & Deimos\r\n";

var__main_z += "Minimum surface temperature -140" + '°'.ToString(cul) + "C\r\n";

var__main_z += "Mean surface temperature -55" + '°'.ToString(cul) + "C\r\n";

var__main_z += "Maximum surface temperature: 27" + '°'.ToString(cul) + "C\r\n";

var__main_z += "Atmospheric pressure: 6.35 mbar\r\n";

var__main_z += "Atmospheric composition:\r\n";

var__main_z += "   Carbon Dioxide 95.32%\r\n";

var__main_z += "   Nitrogen 2.7%\r\n";

var__main_z += "   Argon 1.6%\r\n";

var__main_z += "   Oxygen 0.13%\r\n";

var__main_z += "   Carbon Monoxide 0.07%\r\n";

var__main_z += "   Water 0.03%\r\n";

var__main_z += "   Neon 0.00025%\r\n";

var__main_z += "   Krypton 0.00003%\r\n";

var__main_z += "   Xenon 0.000008%\r\n";

var__main_z += "   Ozone 0.000003%\r\n";

var__main_z += "Surface winds up to 40 meters/sec\r\n";

var__main_z += "Martian day (sol) 24 h 37 m 22 s\r\n";

var__main_z += "Martian year 668.6 sols, 686.98 days";
// The text is returned from inside the try. The empty-string path after the catch is reached only
// when building the text throws.
ret = (var__main_z);
return (ret);
            }
            catch (Exception error)
            {
                ShowError(error, "__main_getmarsfacts");
                ret = "";
            }
            return ret;
        }
		/// <summary>
		/// Builds a fixed CRLF-joined fact list the same way, with no break after the last entry.
		/// </summary>
		string __main_getdeimosfacts()
        {
            string var__main_z = "";
            string ret = "";
            try
            {
				var__main_z = "Mass: 1.8E+15 kg\r\n";

var__main_z += "Diameter: 15.2x12x10.2 km\r\n";

var__main_z += "Mean density: 1.76 g/cm" + '³'.ToString(cul) + "\r\n";

var__main_z += "Mean distance: 23,463.2 km (6.91 radii)\r\n";

var__main_z += "Rotational period: 1.262441 days\r\n";

var__main_z += "Orbital period: 1.262441 days\r\n";

var__main_z += "Mean orbital velocity: 1.36 m/s\r\n";

var__main_z += "Orbital eccentricity: 0.0002\r\n";

var__main_z += "Orbital inclination: 1.791" + '°'.ToString(cul) + "\r\n";

var__main_z += "Escape velocity: 0.0057 km/s\r\n";

var__main_z += "Visual geometric albedo: 0.06\r\n";

var__main_z += "Magnitude from Earth: 12.89\r\n";

var__main_z += "Size of Mars: 16.7" + '°'.ToString(cul);
ret = (var__main_z);
return (ret);            }
            catch (Exception error)
            {
                ShowError(error, "__main_getdeimosfacts");
                ret = "";
            }
            return ret;
        }
		/// <summary>
		/// Fills the shared state the drawing routine reads, in dependency order. First a date
		/// value goes to __main_juliandate, then the sun and Mars positions are computed, then
		/// their coordinates are converted, then __main_physephem runs. Reordering would feed later
		/// steps stale fields.
		/// </summary>
		string __main_computealldata()
        {
            string ret = "";
            try
            {
				// When the checkbox is set, the picker's value is used. Otherwise the current time
				// in ticks is used, so both paths pass a numeric string to __main_juliandate.
				if (__main_chkephem.Checked) {
		__main_juliandate(__main_dtpick.Value.ToString(cul));
	}else{
		__main_juliandate(System.DateTime.Now.Ticks.ToString(cul));
	}
	__main_sunposition();
	
	__main_marsposition();
	// var__main_geo_l and var__main_geo_b are read only after __main_marsposition has run.
	__main_ecliptic2equator(var__main_geo_l,var__main_geo_b);
	
	// Receives raz and dez as they stand after the conversion step. The drawing routine later
	// adjusts those same fields in its flag mode.
	__main_physephem(var__main_raz,var__main_dez);

ret = ("");
            }
            catch (Exception error)
            {
                ShowError(error, "__main_computealldata");
                ret = "";
            }
            return ret;
        }
		/// <summary>
		/// Closes the main form if one exists, and otherwise calls CloseProgram.
		/// </summary>
		string __main_mnuexit_click()
        {
            try
            {
				if (mainForm!=null) {
    mainForm.Close();
}else{
    CloseProgram();
}

return "";
            }
            catch (Exception error)
            {
                ShowError(error, "__main_mnuexit_click");
                return "";
            }
        }
		/// <summary>
		/// Runs the timer's tick handler at once, so the display refreshes without waiting for the
		/// next timer interval.
		/// </summary>
		string __main_imgbuttdist_click()
        {
            string __main_y = "";
            string ret = "";
            try
            {
				__main_y = (!(__main_y.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
	                __main_timer1_tick();
ret = ("");
            }
            catch (Exception error)
            {
                ShowError(error, "__main_imgbuttdist_click");
                ret = "";
            }
            return ret;
        }
		/// <summary>
		/// Builds help text as paragraphs separated by blank lines, using CRLF pairs.
		/// </summary>
		string __main_helptext()
        {
            string ret = "";
            try
            {
				ret += "Dr. C. does not have a spell checker, so please spell correctly.\r\n\r\n"; 

ret += "Dr. C. knows a lot about Mars but does not have answers about specific images or data.\r\n\r\n"; 

ret += "If Dr. C. is having problems with your question, try making your question simpler, rephrasing it, or just using keywords.\r\n\r\n"; 

ret += "Dr. C. is based on a very simple matching algorithm that makes the best match possible between a user's question and the Dr. C. database. Dr. C.'s database contains around 1500 questions and question variants, including questions about Mars and about himself (these personal questions were answered by the real Dr. Christensen).\r\n\r\n"; 

ret += "Depending on the success of the match, Dr. C. responds in one of four ways: He either provides the answer directly, rephrases your question and provides the answer, provides two similar questions from his database that are hyperlinked to answers, or says he doesn't know.\r\n\r\n"; 

ret += "Dr. C. is based on a real Mars scientist, Dr. Phil Christensen. Further reading:\r\n\r\n"; 


ret += "http://marsdata1.jpl.nasa.gov/DrC/\r\n"; 


return (ret);
            }
            catch (Exception error)
            {
                ShowError(error, "__main_helptext");
                return "";
            }
        }
		/// <summary>
		/// Stores the map image name in a shared field and then calls the meridian drawing routine.
		/// The name is not passed as an argument.
		/// </summary>
		string __main_mnumaptopocol_click()
        {
            try
            {
				var__main_sur_map = "maptopo.gif";
	__main_drawcentralmeridian();
return "";
            }
            catch (Exception error)
            {
                ShowError(error, "__main_mnumaptopocol_click");
                return "";
            }
        }
        /// <summary>
        /// Converts an angle to a minutes:seconds string and drops the whole hours. h = x*rad/15.
        /// mn is the fractional part of h times 60, and sec is the fractional part of mn times 60.
        /// </summary>
        string __main_degreetimemmss(string var__main_x)
        {
            string var__main_h = "";
            string var__main_dec = "";
            string var__main_mn = "";
            string var__main_format = "";
            string var__main_sec = "";
            string var__main_dummyb = "";
            string ret = "";
            try
            {
				var__main_h = ((var__main_x == "" ? 0 : double.Parse(var__main_x,cul)) * (var__main_rad == "" ? 0 : double.Parse(var__main_rad,cul)) / 15).ToString(cul);
 
// The floor keeps only whole hours, so mn is always below 60 for a non-negative h.
var__main_dec = System.Math.Floor(var__main_h == "" ? 0 : double.Parse(var__main_h,cul)).ToString(cul);

var__main_mn = (((var__main_h == "" ? 0 : double.Parse(var__main_h,cul)) - (var__main_dec == "" ? 0 : double.Parse(var__main_dec,cul))) * 60).ToString(cul);

// The fraction of a minute, below 1, times 60 keeps the truncated seconds at 59 or below.
var__main_sec = (((var__main_mn == "" ? 0 : double.Parse(var__main_mn,cul)) - System.Math.Floor(var__main_mn == "" ? 0 : double.Parse(var__main_mn,cul))) * 60).ToString(cul);

// The format "D2" is lowercased to "d2", so the 'd' test always selects integer formatting. Both
// parts are truncated to int and padded to two digits. Example: x*rad = 37.5 gives h=2.5, mn=30,
// sec=0, and the result "30:00".
ret = ((var__main_format = "D2".ToLower(cul))[0] == 'd' ? ((int)(var__main_mn == "" ? 0 : double.Parse(var__main_mn,cul))).ToString(var__main_format,cul) : (var__main_mn == "" ? 0 : double.Parse(var__main_mn,cul)).ToString(var__main_format,cul)) + ":" + ((var__main_dummyb = "D2".ToLower(cul))[0] == 'd' ? ((int)(var__main_sec == "" ? 0 : double.Parse(var__main_sec,cul))).ToString(var__main_dummyb,cul) : (var__main_sec == "" ? 0 : double.Parse(var__main_sec,cul)).ToString(var__main_dummyb,cul));
return (ret);            }
            catch (Exception error)
            {
                ShowError(error, "__main_degreetimemmss");
                ret = "";
            }
            return ret;
        }
		/// <summary>
		/// Sets the date picker to the current time. The value is given in ticks, the same unit the
		/// computation uses when the checkbox is clear.
		/// </summary>
		string __main_buttnow_click()
        {
            string ret = "";
            try
            {
				__main_dtpick.Value = System.DateTime.Now.Ticks;
	
ret = ("");
            }
            catch (Exception error)
            {
                ShowError(error, "__main_buttnow_click");
                ret = "";
            }
            return ret;
        }
		/// <summary>
		/// Doubles the position and size of each main-form control of a listed type. Other types
		/// are left unchanged. Calling it twice multiplies by four.
		/// </summary>
		string __main_changetovga()
        {
            string var__main_key = "";
            string var__main_name = "";
            string ret = "";
            double limit;
            double counter;
            System.Windows.Forms.Control ctrl;
			try
            {
				var__main_controls = Other.GetControls("main","");
				
	var__main_key = "0";
	// The loop runs counter from 0 to the last index. var__main_key holds the same index as a
	// string and is used to read each name.
	limit = (((string[])var__main_controls).Length -1);
	counter = double.Parse(var__main_key,Telnorel.b4p.cul);
	while (counter<=limit)
	{
		var__main_name = ((string[])var__main_controls)[(int)(var__main_key == "" ? 0 : double.Parse(var__main_key,cul))];
		// A null name becomes "" before the type lookup.
		if (var__main_name == null) var__main_name = "";
		switch (Other.ControlType("main",var__main_name))
		{
			case "ListBox": case "NumUpDown": case "Button": case "TextBox": case "Label": case "ComboBox": case "Panel": case "RadioBtn": case "Table": case "ImageButton": case "CheckBox": case "Image":
				// The control is looked up in htControls under an underscore plus the fixed-up
				// lowercase name. If the lookup returns null, the next line throws, the catch ends
				// the loop, and the remaining controls keep their old size.
				ctrl = (System.Windows.Forms.Control)htControls["_" + Telnorel.Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul)];
				ctrl.Left = (int)(2 * ctrl.Left);
				ctrl.Top = (int)(2 * ctrl.Top);
				ctrl.Height = (int)(2 * ctrl.Height);
				ctrl.Width = (int)(2 * ctrl.Width);
				break;
		}

		// The counter and its string copy advance together, so the next pass reads the next name.
		counter = counter + 1;
		var__main_key = (counter).ToString(cul);
	}
	
 ret = ("");
            }
            catch (Exception error)
            {
                ShowError(error, "__main_changetovga");
                ret = "";
            }
            return ret;
        }
		/// <summary>
		/// Stores "3" in var__main_last_wn before calling ShowTodayScreen.
		/// </summary>
		string __main_mnuphoenixminimize_click()
        {
            try
            {
				var__main_last_wn = "3";
	__main_hard.ShowTodayScreen();
return "";
            }
            catch (Exception error)
            {
                ShowError(error, "__main_mnuphoenixminimize_click");
                return "";
            }
        }
		/// <summary>
		/// Shows the missions form and lets pending window messages run, so it can paint before the
		/// timers start.
		/// </summary>
		string __main_mnumissions_click()
        {
            try
            {
				__main_frmmissions.show();
		System.Windows.Forms.Application.DoEvents();
	// Each timer is enabled and its tick handler is called once directly. The first update
	// therefore appears at once rather than after one interval.
	__main_timermission.Enabled = true;
	__main_timermission_tick();
	
	__main_timeravail.Enabled = true;
	__main_timeravail_tick();
	
return "";
            }
            catch (Exception error)
            {
                ShowError(error, "__main_mnumissions_click");
                return "";
            }
        }
    }
}
