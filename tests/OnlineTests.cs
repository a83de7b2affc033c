/*
 * Runs the online screens against a local stub web server process, which StubServer starts as a
 * shared xUnit class fixture and whose output lines it collects as the request log. FreePort picks
 * a loopback port once and points the default web proxy at it, so requests from the application,
 * which runs in this same process, reach the stub. OnlineTests starts the server in its
 * constructor, and tests that stop it or replace it through DropNext start it again, so the next
 * test finds it running. Each test drives one feature and checks what it showed and, through
 * LastRequest, what it asked for.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The stub web server on a free loopback port, with http_proxy pointing the program at it as
/// the start does. It can be stopped, to see the program offline, and started again.
/// </summary>
public sealed class StubServer : IDisposable
{
	/// <summary>
	/// Static, so the port and the proxy setting are fixed once for every StubServer.
	/// </summary>
	static readonly int port = FreePort();
	Process server;
	public readonly List<string> Requests = new List<string>();

	static int FreePort()
	{
		// Port 0 lets the system choose a free port; the listener is stopped at once so the server
		// process can bind that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int free = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		// What http_proxy does for the started program: the requests go to the stub server.
		WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + free);
		return free;
	}

	public void Start()
	{
		// Start does nothing while a server is running; a fresh start clears the requests logged
		// before.
		if (server != null)
			return;
		lock (Requests)
			Requests.Clear();
		server = Process.Start(new ProcessStartInfo("mono", Path.Combine(App.Folder, "stubserver.exe") + " " + port) { WorkingDirectory = App.Folder, UseShellExecute = false, RedirectStandardOutput = true });
		// Output lines arrive on another thread, so every access to Requests is locked; a null
		// Data marks the end of output and is skipped.
		server.OutputDataReceived += (sender, line) => { lock (Requests) if (line.Data != null) Requests.Add(line.Data); };
		server.BeginOutputReadLine();
		// Start returns only once the server has printed a line beginning with "stub web server".
		App.WaitFor(() => { lock (Requests) return Requests.Find(line => line.StartsWith("stub web server")); }, "the stub web server");
	}

	public void Stop()
	{
		// Kill is followed by WaitForExit so the process has ended before DropNext binds the same
		// port.
		server.Kill();
		server.WaitForExit();
		server = null;
	}

	/// <summary>
	/// In the server's place, answers the next request with the start of a long body and then
	/// drops the connection, as a failing network does mid-transfer.
	/// </summary>
	public void DropNext()
	{
		Stop();
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(() =>
		{
			using (Socket client = listener.AcceptSocket())
			{
				// Only one connection is taken: the listener stops right after accepting it, so
				// later connections are refused until Start runs again.
				listener.Stop();
				byte[] request = new byte[4096];
				client.Receive(request);
				// The header promises 100000 bytes but only 2000 follow, so the reader gets a body
				// that breaks off.
				byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 100000\r\n\r\n" + new string('x', 2000));
				client.Send(answer);
				Thread.Sleep(500);
				// A linger time of zero makes disposing the socket reset the connection, half a
				// second after the partial answer, instead of closing it in order.
				client.LingerState = new LingerOption(true, 0);
			}
		}) { IsBackground = true }.Start();
	}

	public string LastRequest()
	{
		// Throws when nothing has been logged; after Start there is at least the ready line.
		lock (Requests)
			return Requests[Requests.Count - 1];
	}

	public void Dispose()
	{
		if (server != null)
			Stop();
	}
}

/// <summary>The four online features, through the stub web server, and offline.</summary>
public class OnlineTests : IClassFixture<StubServer>
{
	readonly StubServer stub;

	public OnlineTests(StubServer stub)
	{
		this.stub = stub;
		stub.Start();
	}

	[Fact]
	public void SimulatorSavesAndShowsTheView()
	{
		string saved = Path.Combine(App.Folder, "sim.jpg");
		File.Delete(saved);
		using (App app = new App())
		{
			app.Click("mnusim");
			app.On(() => { app.Control<ComboBox>("cmbto").SelectedIndex = 2; app.Control<ComboBox>("cmbfrom").SelectedIndex = 1; });
			app.Click("mnugo");
			// The two list choices are sent as tbody=499 and vbody=399 in the request.
			Assert.Contains("wspace?tbody=499&vbody=399&month=", stub.LastRequest());
			Assert.Equal(new Size(800, 450), app.On(() => app.Control<PictureBox>("imgsim").Image.Size));
			using (Image image = Image.FromFile(saved))
				Assert.Equal(800, image.Width);

			// A download that breaks off is reported, and the next one still shows its view.
			Image shown = app.On(() => app.Control<PictureBox>("imgsim").Image);
			stub.DropNext();
			app.Click("mnugo", false);
			// Answering Yes to the error question keeps the program running, and the server is
			// started again for the next view.
			Assert.StartsWith("An error occurred on sub __main_getsimimage.", App.Answer(DialogResult.Yes));
			stub.Start();

			app.On(() => app.Control<CheckBox>("chkephem").Checked = true);
			DateTimePicker picker = app.On(() => App.Child<DateTimePicker>(app.Control<Control>("frmsettings")));
			// With chkephem checked, the picker's date and time are sent as month, day, year, hour
			// and minute.
			app.On(() => picker.Value = new DateTime(2008, 5, 25, 23, 38, 0));
			app.Click("mnugo");
			Assert.Contains("&month=5&day=25&year=2008&hour=23&minute=38&", stub.LastRequest());
			// A different Image object shows the view was replaced after the failed download.
			Assert.NotSame(shown, app.On(() => app.Control<PictureBox>("imgsim").Image));

			int sent = stub.Requests.Count;
			app.On(() => app.Control<ComboBox>("cmbfrom").SelectedIndex = 2);
			app.Click("mnugo", false);
			// Index 2 for both lists picks the same site and target, which is refused with a
			// message before any request is made, so the request count stays the same.
			Assert.Equal("Please select a different viewing site or target.", App.Answer(DialogResult.OK));
			Assert.Equal(sent, stub.Requests.Count);
		}
	}

	[Fact]
	public void MarsWeatherShowsTheSummary()
	{
		using (App app = new App())
		{
			app.Click("mnuweather");
			string page = app.On(() => App.Child<TextBox>(app.Control<Control>("frmweather")).Text);
			Assert.StartsWith("1 December to 7 December 2026", page);
			Assert.Contains("Dust storms stayed small this week.", page);
			Assert.Contains("Malin Space Science Systems", page);
		}
	}

	[Fact]
	public void PasadenaWeatherFillsTheList()
	{
		using (App app = new App())
		{
			app.Click("mnunasatv");
			List<string> lines = app.On(() =>
			{
				List<string> items = new List<string>();
				foreach (object item in app.Control<ListBox>("lstwea").Items)
					items.Add((string)item);
				return items;
			});
			// The list keeps each line's leading space; index 1 holds the station and index 3 the
			// time of the report.
			Assert.Equal(" Burbank, Pasadena Airport", lines[1]);
			Assert.Equal(" 2026.12.13 1253 UTC", lines[3]);
			Assert.Contains(" Temperature:57.0 °F (13.9 °C)", lines);
			Assert.Contains(" Wind:WNW (290°) at 6 MPH (5 KT)", lines);
			Assert.Contains(" Sky Conditions:clear", lines);
		}
	}

	[Fact]
	public void DrCAnswersTheQuestionsItKnows()
	{
		using (App app = new App())
		{
			app.Click("mnudrc");
			// Index 12 of the question list fills the question box with that question's text.
			app.On(() => app.Control<ComboBox>("cmbquestion").SelectedIndex = 12);
			Assert.Equal("How long is a day on Mars?", app.Text("txtquestion"));
			app.Click("imgbuttask");
			Assert.Equal("A day on Mars, called a sol, lasts 24 hours, 39 minutes and 35 seconds.", app.Text("txtanswer").Trim());
			// After a known answer, the animation shows the first image of the imgdrc list.
			Assert.Same(app.On(() => app.Control<System.Collections.ArrayList>("imgdrc")[0]), app.On(() => app.Control<PictureBox>("imganime").Image));
			app.On(() => app.Control<TextBox>("txtquestion").Text = "Can you sing?");
			app.Click("imgbuttask");
			Assert.StartsWith("I do not know that one yet.", app.Text("txtanswer").Trim());
			// Tapping the animation must leave a non-empty answer that is not the unknown-question
			// reply.
			app.Click("imganime");
			Assert.NotEqual("", app.Text("txtanswer"));
			Assert.DoesNotContain("do not know", app.Text("txtanswer"));
		}
	}

	[Fact]
	public void OfflineEachFeatureSaysSoOnce()
	{
		// The finally block starts the server again, even when an assertion fails, for the tests
		// that follow.
		stub.Stop();
		try
		{
			using (App app = new App())
			{
				app.Click("mnuweather", false);
				Assert.Equal("Device is offline or service is currently not available.", App.Answer(DialogResult.OK));
				app.Click("mnunasatv", false);
				Assert.Equal("Device is offline or service is currently not available.", App.Answer(DialogResult.OK));
				app.Click("mnusim");
				app.Click("mnugo", false);
				Assert.Equal("Device is offline.", App.Answer(DialogResult.OK));
				app.Click("mnudrc");
				app.Click("imgbuttask");
				// The question screen reports the failure in its answer box, and MessageBoxShows
				// confirms no box came with it.
				Assert.Equal("Reception error or device is offline.", app.Text("txtanswer"));
				Assert.False(App.MessageBoxShows());
			}
		}
		finally
		{
			stub.Start();
		}
	}
}
