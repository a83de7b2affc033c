/*
 * Starts the application fresh for each test and checks the main screen through its named
 * controls. It covers the clock texts and their formats, the switch each tap makes, the exit
 * question and the site stored in the registry for the next start, the registration reminder and
 * key dialog, the large-screen layout, and the question shown when a sub fails. App's helpers
 * block while a dialog is open, so any step that opens one is started with Click(..., false) or
 * Post and then answered with App.Answer or App.Enter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Telnorel.EnhancedControls;
using Xunit;

/// <summary>The start, the main screen's clocks, exit, registration, the screen size and errors.</summary>
public class MainScreenTests
{
	[Fact]
	public void FirstStartShowsTheClocksAndTheMenus()
	{
		using (App app = new App())
		{
			Assert.Equal("Airy Crater", app.Text("imgbutthead"));
			Assert.Matches(@"^\d\d:\d\d:\d\d$", app.Text("imgbuttmtc"));
			Assert.Matches(@"^MSD \d+\.\d{3}$", app.Text("imgbuttmsd"));
			Assert.Equal("Earth UTC", app.Text("imgbuttetime"));
			Assert.Matches(@"^\d\d:\d\d:\d\d$", app.Text("imgbuttutc"));
			Assert.Matches(@"^\w{3}, \d\d/\d\d/\d{4}$", app.Text("imgbuttdate"));
			Assert.Matches(@"^MJD \d+\.\d{5}$", app.Text("imgbuttmjd"));
			Assert.StartsWith("LMZT MTC", app.Text("imgbuttlon"));
			List<string> menus = app.On(() =>
			{
				List<string> texts = new List<string>();
				foreach (MenuItem menu in app.Program.mainForm.Menu.MenuItems)
					texts.Add(menu.Text + ":" + menu.MenuItems.Count);
				return texts;
			});
			Assert.Equal(new[] { "Program:11", "Data:15" }, menus);
			string before = app.Text("imgbuttmtc");
			// The Mars clock text must change within WaitFor's 30 seconds, which shows its timer
			// runs; the probe returns an empty string as its non-null success value.
			App.WaitFor(() => app.Text("imgbuttmtc") != before ? "" : null, "the Mars time to tick");
			// Every open form must be one of the application's CEnhancedForm screens, so no
			// message box or dialog is left open after the start.
			Assert.Equal(0, app.On(() => Application.OpenForms.Count - CountEnhancedForms()));
		}
	}

	static int CountEnhancedForms()
	{
		int count = 0;
		foreach (Form form in Application.OpenForms)
			if (form is CEnhancedForm)
				count++;
		return count;
	}

	[Fact]
	public void TappingTheClocksSwitchesTheirModes()
	{
		using (App app = new App())
		{
			app.Click("imgbuttetime");
			Assert.Equal("Earth Local Time", app.Text("imgbuttetime"));
			app.Click("imgbuttetime");
			Assert.Equal("Earth UTC", app.Text("imgbuttetime"));
			app.Click("imgbuttutc");
			Assert.Matches(@"^\d\d:\d\d [AP]M$", app.Text("imgbuttutc"));
			app.Click("imgbuttdate");
			string date = app.Text("imgbuttdate");
			app.Click("imgbuttdate");
			// The second tap puts the two date fields back in their other order: characters 5 to 9
			// of "Sun, 04/01/2004" become "01/04", giving "Sun, 01/04/2004".
			Assert.Equal(date.Substring(8, 2) + "/" + date.Substring(5, 2), app.Text("imgbuttdate").Substring(5, 5));
			app.Click("imgbuttmjd");
			Assert.Matches(@"^JD 24\d{5}\.\d{5}$", app.Text("imgbuttmjd"));
			app.Click("imgbuttmtc");
			// Tapping the Mars clock switches the longitude label from zone time to local mean
			// solar time at 0°, and a second tap switches it back.
			Assert.Equal("LMST Lon 0°", app.Text("imgbuttlon"));
			app.Click("imgbuttmtc");
			Assert.Equal("LMZT MTC+0", app.Text("imgbuttlon"));
		}
	}

	[Fact]
	public void ExitAsksAndKeepsTheSettingsForTheNextStart()
	{
		using (App app = new App())
		{
			app.On(() => app.Control<ComboBox>("cmbmark").SelectedIndex = 2);
			app.Click("mnuexit", false);
			// Answering No keeps the program running; closing the form directly asks the same
			// question again, so the question guards Close as well as the menu.
			Assert.Equal("Sure to close Kasei?", App.Answer(DialogResult.No));
			Assert.False(app.Ended(1));
			app.Post(() => app.Program.mainForm.Close());
			Assert.Equal("Sure to close Kasei?", App.Answer(DialogResult.Yes));
			Assert.True(app.Ended());
			// The site chosen as index 2 is stored as the string "2" under Last Site, and the next
			// start, which keeps the settings, shows that site's name.
			using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(App.SettingsKey))
				Assert.Equal("2", key.GetValue("Last Site"));
		}
		using (App again = new App(fresh: false))
			Assert.Equal("MER-A Spirit Site", again.Text("imgbutthead"));
	}

	[Fact]
	public void UnregisteredCopyKeepsRemindingAndRefusesAWrongKey()
	{
		using (App app = new App())
		{
			Timer reminder = app.Control<Timer>("timerreg");
			Assert.True(app.On(() => reminder.Enabled));
			// The reminder fires every 60000 ms; a 100 ms interval makes its box appear within the
			// test's wait, and the interval is put back afterwards so the box does not come up
			// again during the key dialog.
			Assert.Equal(60000, reminder.Interval);
			app.On(() => reminder.Interval = 100);
			Assert.StartsWith("Please register Kasei.", App.Answer(DialogResult.OK));
			app.On(() => reminder.Interval = 60000);
			app.Click("mnuregister", false);
			App.Enter("Registration", "not-the-key");
			Assert.Equal("Wrong registration key!", App.Answer(DialogResult.OK));
			Assert.True(app.On(() => reminder.Enabled));
			app.Click("mnuregister", false);
			// An empty key must bring no message box, only a restart of the reminder, and must
			// leave the register menu enabled.
			App.Enter("Registration", "");
			App.WaitFor(() => app.On(() => reminder.Enabled) ? "" : null, "the reminder to start again");
			Assert.True(app.On(() => app.Control<MenuItem>("mnuregister").Enabled));
		}
	}

	[Fact]
	public void DesktopModeAndTheLargeScreenLayout()
	{
		using (App app = new App())
		{
			Assert.False(app.On(() => app.Control<MenuItem>("mnuminimize").Enabled));
			Assert.False(app.On(() => app.Control<MenuItem>("mnubacklight").Enabled));
			app.Click("mnuabout");
			Assert.Contains("Kasei for Windows", app.Text("lababout"));
			Control head = app.Control<Control>("imgbutthead"), time = app.Control<Control>("imgbuttutc");
			int formWidth = app.On(() => app.Program.mainForm.Width);
			// The client area is 240 pixels wide at the start; after changetovga the controls are
			// laid out for a 480-wide screen, with the UTC clock at (0, 360) and sized 480×70,
			// while the form's own width does not change.
			Assert.Equal(240, app.On(() => app.Program.mainForm.ClientSize.Width));
			app.Sub("changetovga");
			Assert.Equal(new System.Drawing.Rectangle(0, 360, 480, 70), app.On(() => time.Bounds));
			Assert.Equal(480, app.On(() => head.Width));
			Assert.Equal(formWidth, app.On(() => app.Program.mainForm.Width));
		}
	}

	[Fact]
	public void AFailingSubAsksAndNoEndsTheProgram()
	{
		using (App app = new App())
		{
			// The sub gets a string that is not a number, so it fails; answering Yes to the error
			// question keeps the program running, and answering No ends its thread.
			app.Post(() => app.Sub("degreera", "not a number"));
			Assert.StartsWith("An error occurred on sub __main_degreera.", App.Answer(DialogResult.Yes));
			Assert.False(app.Ended(1));
			app.Post(() => app.Sub("degreera", "not a number"));
			App.Answer(DialogResult.No);
			Assert.True(app.Ended());
		}
	}
}
