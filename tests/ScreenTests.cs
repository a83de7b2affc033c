/*
 * Opens each screen from the menus on a fresh start and checks its controls, timers and drawing.
 * Drawn samples every second pixel in both directions of a form's surface bitmap and counts those
 * that differ from BackColor, so a count of zero means a blank surface. Visible and Enabled read a
 * control's or a timer's state on the program's thread. Several tests also check that closing a
 * screen stops its own timers and leaves timer1 running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

/// <summary>The screens that the Program and Data menus open.</summary>
public class ScreenTests
{
	static CEnhancedForm Form(App app, string name)
	{
		return app.Control<CEnhancedForm>(name);
	}

	/// <summary>The number of pixels of the form's drawing surface that differ from its colour.</summary>
	static int Drawn(App app, string form)
	{
		return app.On(() =>
		{
			CEnhancedForm f = Form(app, form);
			int count = 0;
			// A step of 2 each way samples a quarter of the pixels; thresholds such as > 100 are
			// counts of these samples.
			for (int x = 0; x < f.surface.Width; x += 2)
				for (int y = 0; y < f.surface.Height; y += 2)
					if (f.surface.GetPixel(x, y).ToArgb() != f.BackColor.ToArgb())
						count++;
			return count;
		});
	}

	static bool Visible(App app, string name)
	{
		return app.On(() => app.Control<Control>(name).Visible);
	}

	static bool Enabled(App app, string timer)
	{
		return app.On(() => app.Control<Timer>(timer).Enabled);
	}

	[Fact]
	public void ProgramSettingsRecomputeAndPaintTheArtwork()
	{
		using (App app = new App())
		{
			app.Click("mnusettings");
			Assert.True(Visible(app, "frmsettings"));
			DateTimePicker picker = app.On(() => App.Child<DateTimePicker>(Form(app, "frmsettings")));
			Assert.Equal("MMM dd, yyyy HH:mm:ss", app.On(() => picker.CustomFormat));
			Assert.Equal(22, app.On(() => app.Control<ComboBox>("cmbmark").Items.Count));
			// The date 4 January 2004 at 12:00 gives a Mars sol date starting 46216; buttnow later
			// sets the picker back to within a minute of now.
			app.On(() => picker.Value = new DateTime(2004, 1, 4, 12, 0, 0));
			Assert.Contains("MSD: 46216.", app.Text("labmarsset"));
			app.On(() => app.Control<CheckBox>("chkephem").Checked = true);
			app.Click("mnuephem");
			// With chkephem checked, the ephemeris screen takes its date from the picker, so the
			// first row reads 04/01/2004, day first.
			Assert.Equal("04/01/2004", app.On(() => App.Child<System.Windows.Forms.ListView>(Form(app, "frmephem")).Items[0].SubItems[1].Text));
			app.On(() => Form(app, "frmephem").Close());
			app.Click("buttnow");
			Assert.True(app.On(() => Math.Abs((picker.Value - DateTime.Now).TotalMinutes) < 1));
			Assert.DoesNotContain("MSD: 46216.", app.Text("labmarsset"));
			app.On(() => app.Control<ComboBox>("cmbmark").SelectedIndex = 6);
			// Site index 6 shows its name in the heading and sets the zone to MTC-8.
			Assert.Equal("PHX Phoenix Site", app.Text("imgbutthead"));
			Assert.Equal("LMZT MTC-8", app.Text("imgbuttlon"));
			string utc = app.Text("labearthset");
			// A zone of 5 typed into txtzt changes the Earth time text once buttrefresh is tapped.
			app.On(() => app.Control<TextBox>("txtzt").Text = "5");
			app.Click("buttrefresh");
			Assert.NotEqual(utc, app.Text("labearthset"));

			app.Click("chkbkg");
			// chkbkg switches the artwork: while it is on, the clock text is light grey (230, 230,
			// 230) and over 1000 samples are drawn; after a second tap the surface is blank.
			Assert.Equal(Color.FromArgb(230, 230, 230).ToArgb(), app.On(() => app.Control<Control>("imgbuttmtc").ForeColor.ToArgb()));
			Assert.True(Drawn(app, "frmmain") > 1000);
			app.Click("chkbkg");
			Assert.Equal(0, Drawn(app, "frmmain"));

			app.Click("buttgetzt");
			// buttgetzt writes the zone into txtzt in the form +00.00.
			Assert.Equal("+00.00", app.On(() => app.Control<TextBox>("txtzt").Text));
			app.Click("mnudone");
			Assert.False(Visible(app, "frmsettings"));
		}
	}

	[Fact]
	public void TodaySettingsShowAndStoreTheMissionTime()
	{
		using (App app = new App())
		{
			app.Click("mnutoday");
			app.On(() => app.Control<ComboBox>("cmbtoday").SelectedIndex = 2);
			// chkoff switches the display on: the label shows the Phoenix sol and time, timertoday
			// runs, and the same text is stored as DisplayString under Software\RegDispPlugin; a
			// second click empties the label.
			app.Click("chkoff");
			Assert.Matches(@"^Phoenix Sol \d+ +\d\d:\d\d:\d\d$", app.Text("labtoday"));
			Assert.True(Enabled(app, "timertoday"));
			using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\RegDispPlugin"))
				Assert.Equal(app.Text("labtoday"), key.GetValue("DisplayString"));
			app.Click("chkoff");
			Assert.Equal("", app.Text("labtoday"));
			app.Click("mnutodaydone");
			Assert.False(Visible(app, "frmtoday"));
		}
	}

	[Fact]
	public void EphemeridesListMapAndMenus()
	{
		using (App app = new App())
		{
			app.Click("mnuephem");
			// Opening the ephemeris screen stops timer1, and closing it starts timer1 again.
			Assert.False(Enabled(app, "timer1"));
			System.Windows.Forms.ListView list = app.On(() => App.Child<System.Windows.Forms.ListView>(Form(app, "frmephem")));
			Func<List<string>> rows = () => app.On(() =>
			{
				List<string> texts = new List<string>();
				foreach (ListViewItem row in list.Items)
					texts.Add(row.SubItems[0].Text + "=" + row.SubItems[1].Text);
				return texts;
			});
			List<string> corrected = rows();
			Assert.StartsWith("Local Date=", corrected[0]);
			Assert.Contains("As observed on Earth:=", corrected);
			Assert.Equal(new[] { "Parameter", "Value" }, app.On(() => new[] { list.Columns[0].Text, list.Columns[1].Text }));
			// Rows alternate between dark red (80, 0, 0) and black backgrounds.
			Assert.Equal(Color.FromArgb(80, 0, 0), app.On(() => list.Items[1].BackColor));
			Assert.Equal(Color.FromArgb(0, 0, 0), app.On(() => list.Items[2].BackColor));
			Assert.True(Drawn(app, "frmephem") > 50);

			// mnuowlt must change the text of at least one row.
			app.Click("mnuowlt");
			Assert.NotEqual(corrected, rows());
			app.Click("mnuexpand");
			// Expanding moves the list up to 20 pixels from the top, and collapsing moves it back
			// to 140.
			Assert.Equal(20, app.On(() => list.Top));
			app.Click("mnucollapse");
			Assert.Equal(140, app.On(() => list.Top));
			app.Click("mnumaptopocol");
			app.Click("mnuearthview");
			Assert.Equal("Show Mars", app.On(() => app.Control<MenuItem>("mnuearthview").Text));
			app.Click("mnuearthview");
			// A press at (60, 70), passed to the sub as strings, must show imgrot.
			app.Sub("frmephem_mousedown", "60", "70");
			Assert.True(Visible(app, "imgrot"));
			app.On(() => Form(app, "frmephem").Close());
			Assert.False(Visible(app, "frmephem"));
			Assert.True(Enabled(app, "timer1"));
		}
	}

	[Fact]
	public void EclipticChartSwitchesItsView()
	{
		using (App app = new App())
		{
			app.Click("mnuecliptic");
			Assert.Equal("Position of Mars from Earth", app.Text("imgbuttecl"));
			Assert.True(Drawn(app, "frmecliptic") > 100);
			app.Click("mnumarsearth");
			Assert.Equal("Position of Earth from Mars", app.Text("imgbuttecl"));
			app.Click("mnueclipticclose");
			Assert.False(Visible(app, "frmecliptic"));
			// Closing the chart leaves its surface blank and timer1 running.
			Assert.Equal(0, Drawn(app, "frmecliptic"));
			Assert.True(Enabled(app, "timer1"));
		}
	}

	[Fact]
	public void OrbitIsDrawn()
	{
		using (App app = new App())
		{
			app.Click("mnuorbit");
			Assert.True(Drawn(app, "frmorbit") > 100);
		}
	}

	[Fact]
	public void MoonsRedrawWithoutTheirOldDrawings()
	{
		using (App app = new App())
		{
			app.Click("mnumoons");
			Assert.Contains("Phobos", app.Text("laborbits"));
			Assert.True(Enabled(app, "timermoons"));
			app.Click("mnumoonsdata");
			Assert.True(Visible(app, "laborbits"));
			app.Click("mnumoonsdata");
			int drawn = Drawn(app, "frmmoons");
			app.Sub("timermoons_tick");
			// A tick redraws the moons; a count within 20 samples of the one before shows the old
			// positions were cleared rather than drawn over.
			Assert.InRange(Drawn(app, "frmmoons"), drawn - 20, drawn + 20);
			app.On(() => Form(app, "frmmoons").Close());
			Assert.False(Enabled(app, "timermoons"));
			Assert.True(Enabled(app, "timer1"));
		}
	}

	[Fact]
	public void SeasonsNameBothHemispheres()
	{
		using (App app = new App())
		{
			app.Click("mnuseasons");
			string[] seasons = { "Spring", "Summer", "Autumn", "Winter" };
			Assert.Contains(app.Text("imgbuttnh"), seasons);
			Assert.Contains(app.Text("imgbuttsh"), seasons);
			// The two hemispheres must show different seasons.
			Assert.NotEqual(app.Text("imgbuttnh"), app.Text("imgbuttsh"));
			Assert.True(Drawn(app, "frmseasons") > 100);
		}
	}

	[Fact]
	public void FactSheetsForMarsAndItsMoons()
	{
		using (App app = new App())
		{
			app.Click("mnufacts");
			Assert.Contains("Semi-major axis", app.Text("txtfacts"));
			app.Click("imgfactsphobos");
			string phobos = app.Text("txtfacts");
			app.Click("imgfactsdeimos");
			Assert.NotEqual(phobos, app.Text("txtfacts"));
			app.Click("mnufactsexpand");
			// Expanding moves the facts box to 20 pixels from the top, and collapsing moves it
			// back to 120.
			Assert.Equal(20, app.On(() => app.Control<Control>("txtfacts").Top));
			app.Click("mnufactscollapse");
			Assert.Equal(120, app.On(() => app.Control<Control>("txtfacts").Top));
		}
	}

	[Fact]
	public void AboutNamesTheRuntime()
	{
		using (App app = new App())
		{
			app.Click("mnuabout");
			// The About text must contain the version of the runtime the tests run on.
			Assert.Contains(Environment.Version.ToString(), app.Text("lababout"));
			app.Click("mnuclose");
			Assert.False(Visible(app, "frmabout"));
		}
	}

	[Fact]
	public void MerMissionsRunTheirClocksWhileShown()
	{
		using (App app = new App())
		{
			app.Click("mnumissions");
			Assert.Matches(@"^Sol \d+", app.Text("imgbuttspirit"));
			Assert.True(Enabled(app, "timermission") && Enabled(app, "timeravail"));
			string spirit = app.Text("imgbuttmeravail");
			// One tick of timeravail must change the availability text.
			app.Sub("timeravail_tick");
			Assert.NotEqual(spirit, app.Text("imgbuttmeravail"));
			app.Click("buttzonemer");
			// One tap turns the zone button's text to Mission.
			Assert.Equal("Mission", app.Text("buttzonemer"));
			app.Click("mnuphx");
			// Switching to the Phoenix screen stops both of these timers and shows frmphoenix; the
			// next test checks the same for timerphoenix and mnumer.
			Assert.False(Enabled(app, "timermission") || Enabled(app, "timeravail"));
			Assert.True(Visible(app, "frmphoenix"));
		}
	}

	[Fact]
	public void PhoenixMissionRunsItsClockWhileShown()
	{
		using (App app = new App())
		{
			app.Click("mnuphoenix");
			Assert.Matches(@"^Sol \d+", app.Text("imgbuttphoenix"));
			Assert.True(Enabled(app, "timerphoenix"));
			app.Click("buttzonephx");
			// buttzonephx switches the clock text to a form that ends with the longitude
			// 125.75155°W.
			Assert.EndsWith("125.75155°W", app.Text("imgbuttphoenix"));
			app.Click("mnumer");
			Assert.False(Enabled(app, "timerphoenix"));
			Assert.True(Visible(app, "frmmissions"));
		}
	}

	[Fact]
	public void MissionPageFirstIsKeptForTheNextStart()
	{
		using (App app = new App())
		{
			// chkmission is checked before a confirmed close, so the next start, which keeps the
			// settings, opens frmphoenix first, and closing frmphoenix shows frmmain.
			app.On(() => app.Control<CheckBox>("chkmission").Checked = true);
			app.Post(() => app.Program.mainForm.Close());
			App.Answer(DialogResult.Yes);
			Assert.True(app.Ended());
		}
		using (App again = new App(fresh: false))
		{
			Assert.True(Visible(again, "frmphoenix"));
			again.On(() => Form(again, "frmphoenix").Close());
			Assert.True(Visible(again, "frmmain"));
		}
	}
}
