/*
 * Checks the programs and pages the application hands to the operating system. A copy of the file
 * at stubs/host/standin is placed under each name the application launches, and each test reads
 * back the lines in the shared log to see what was started and with which arguments. The static
 * fields run StandIn once, before the first test; it also puts a temporary folder holding an
 * xdg-open copy at the front of PATH, so pages open through that copy. Each test instance deletes
 * the log first and removes the marsmap.exe copy on Dispose, so every test starts with no launches
 * and no map viewer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The programs that the program launches, through the stand-in in stubs/host, put in place as
/// start.sh does, and the local pages.
/// </summary>
public class HostTests : IDisposable
{
	static readonly string standIn = StandIn();
	static readonly string log = Path.Combine(Path.GetTempPath(), "kasei-standin.log");
	static readonly string mapViewer = Path.Combine(App.Folder, "marsmap.exe");

	static string StandIn()
	{
		string folder = App.Folder;
		// Walks up from the build folder until a parent holds stubs/host/standin; if there is no
		// such parent, Path.GetDirectoryName ends at null and Path.Combine then throws.
		while (!File.Exists(Path.Combine(folder, "stubs/host/standin")))
			folder = Path.GetDirectoryName(folder);
		string viewers = Path.Combine(Path.GetTempPath(), "kasei-tests-host");
		Directory.CreateDirectory(viewers);
		File.Copy(Path.Combine(folder, "stubs/host/standin"), Path.Combine(viewers, "xdg-open"), true);
		// The folder goes first, so its xdg-open is found before any other on the search path; the
		// ':' separator is the Unix form of PATH.
		Environment.SetEnvironmentVariable("PATH", viewers + ":" + Environment.GetEnvironmentVariable("PATH"));
		return Path.Combine(folder, "stubs/host/standin");
	}

	public HostTests()
	{
		File.Delete(log);
	}

	public void Dispose()
	{
		File.Delete(mapViewer);
	}

	/// <summary>The text of the page that the mission clock shows.</summary>
	static string Page(App app)
	{
		return app.On(() => App.Child<TextBox>(app.Control<Control>("frmmissionclock")).Text);
	}

	/// <summary>The lines that the stand-ins have written, once there are count of them.</summary>
	static string[] Launched(int count)
	{
		// Re-reads the whole log on each probe and returns null until it has at least count lines,
		// so WaitFor keeps polling; a later launch is read by asking for a larger count, as in
		// Launched(2)[1].
		return App.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length >= count ? File.ReadAllLines(log) : null, "the stand-in to run");
	}

	[Fact]
	public void SurfaceMapStartsWhenItsViewerIsThere()
	{
		// Without marsmap.exe beside the application, the first start must leave the map menu and
		// the heading button disabled; the second App starts after the copy is made and must find
		// them enabled.
		File.Delete(mapViewer);
		using (App app = new App())
		{
			Assert.False(app.On(() => app.Control<MenuItem>("mnumap").Enabled));
			Assert.False(app.On(() => app.Control<Control>("imgbutthead").Enabled));
		}
		File.Copy(standIn, mapViewer);
		using (App app = new App())
		{
			Assert.True(app.On(() => app.Control<MenuItem>("mnumap").Enabled));
			// Index 2 of cmbmark is chosen before the click: the heading button then passes 23 as
			// its argument, while the map menu passes an empty argument.
			app.On(() => app.Control<ComboBox>("cmbmark").SelectedIndex = 2);
			app.Click("imgbutthead");
			Assert.Equal("marsmap.exe 23", Launched(1)[0]);
			app.Click("mnumap");
			Assert.Equal("marsmap.exe ", Launched(2)[1]);
		}
	}

	[Fact]
	public void HelpOpensThePageBesideTheProgram()
	{
		using (App app = new App())
		{
			app.Click("mnuhelp");
			string page = Launched(1)[0].Substring("xdg-open ".Length);
			Assert.Equal(Path.Combine(App.Folder, "mars.htm"), page);
			Assert.Contains("<title>Kasei help</title>", File.ReadAllText(page));
		}
	}

	[Fact]
	public void NasaTvButtonsStartThePlayerWithTheirStreams()
	{
		// The player is looked up at /windows/wmplayer.exe, so the copy goes there and is
		// overwritten on each run.
		Directory.CreateDirectory("/windows");
		File.Copy(standIn, "/windows/wmplayer.exe", true);
		using (App app = new App())
		{
			app.On(() => app.Control<Form>("frmpasadena").Show());
			app.Click("imgnasapublic");
			app.Click("imgnasamedia");
			app.Click("imgnasaeducation");
			string[] streams = Launched(3);
			Assert.All(streams, line => Assert.StartsWith("wmplayer.exe http://", line));
			// Three distinct lines show that each button passes its own stream.
			Assert.Equal(3, new HashSet<string>(streams).Count);
		}
	}

	[Fact]
	public void MissionClockShowsEachRoversPage()
	{
		using (App app = new App())
		{
			app.Click("mnumissions");
			app.Click("imgmera");
			Assert.True(app.On(() => app.Control<Control>("frmmissionclock").Visible));
			Assert.Equal("MER-A Mission Time", app.Text("imgbuttmission"));
			Assert.Contains("Gusev Crater", Page(app));
			app.Click("mnumissionopportunity");
			Assert.Equal("MER-B Mission Time", app.Text("imgbuttmission"));
			Assert.Contains("Meridiani Planum", Page(app));
			Assert.DoesNotContain("Gusev", Page(app));
			app.Click("mnumissionboth");
			Assert.Equal("MERA & MERB Mission Times", app.Text("imgbuttmission"));
			Assert.Contains("Gusev Crater", Page(app));
			Assert.Contains("Meridiani Planum", Page(app));
		}
	}
}
