using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Telnorel;
using Telnorel.EnhancedControls;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as mars.exe does, on a thread of its own, and drives it from the test as
/// its user would: clicks, menus and the answers to its dialogs. Every wait is bounded.
/// </summary>
sealed class App : IDisposable
{
	public const string SettingsKey = @"Software\ZalroVia\Kasei";
	public readonly b4p Program;
	public readonly Thread Thread;

	/// <summary>Starts the program; with fresh, the stored settings are removed first.</summary>
	public App(bool fresh = true)
	{
		if (fresh)
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
		Thread = new Thread(() => new b4p(new string[0])) { IsBackground = true };
		Thread.Start();
		Program = WaitFor(() => Find<CEnhancedForm>(form => form.Visible && form == form.program.mainForm && form.program.tdRunning == Thread)?.program, "the main window");
	}

	public static string Folder
	{
		get { return Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath); }
	}

	public static T WaitFor<T>(Func<T> probe, string what, int seconds = 30) where T : class
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		for (T found = null; ; Thread.Sleep(100))
		{
			try
			{
				found = probe();
			}
			catch (InvalidOperationException)
			{
				// The program's thread changed the list of forms while it was read.
			}
			if (found != null)
				return found;
			if (DateTime.Now > end)
				throw new TimeoutException("waited in vain for " + what);
		}
	}

	static T Find<T>(Func<T, bool> test) where T : Form
	{
		foreach (Form form in Application.OpenForms)
			if (form is T && test((T)form))
				return (T)form;
		return null;
	}

	/// <summary>The first control of type T on parent, such as a library object's control.</summary>
	public static T Child<T>(Control parent) where T : Control
	{
		foreach (Control control in parent.Controls)
			if (control is T)
				return (T)control;
		return null;
	}

	public T Control<T>(string name)
	{
		return (T)Program.htControls["__main_" + name];
	}

	/// <summary>Runs f on the program's thread and returns its result, within a minute.</summary>
	public T On<T>(Func<T> f)
	{
		if (!Program.mainForm.InvokeRequired)
			return f();
		IAsyncResult call = Program.mainForm.BeginInvoke(f);
		if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(1)))
			throw new TimeoutException("the program did not answer within a minute");
		return (T)Program.mainForm.EndInvoke(call);
	}

	public void On(Action f)
	{
		On(() => { f(); return ""; });
	}

	/// <summary>Starts f on the program's thread without waiting, for steps that open a dialog.</summary>
	public void Post(Action f)
	{
		Program.mainForm.BeginInvoke(f);
	}

	/// <summary>Runs one of the program's subs by its name.</summary>
	public string Sub(string name, params string[] args)
	{
		return On(() => (string)((Delegate)Program.htSubs["__main_" + name]).DynamicInvoke((object[])args));
	}

	/// <summary>Clicks the control or menu item as a tap would.</summary>
	public void Click(string name, bool wait = true)
	{
		object target = Program.htControls["__main_" + name];
		Action click = target is MenuItem ? (Action)((MenuItem)target).PerformClick
			: () => target.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { EventArgs.Empty });
		if (wait)
			On(click);
		else
			Post(click);
	}

	public string Text(string name)
	{
		return On(() => ((Control)Program.htControls["__main_" + name]).Text);
	}

	/// <summary>Waits for a message box, answers it, and returns its message.</summary>
	public static string Answer(DialogResult answer)
	{
		Form box = WaitFor(() => Find<Form>(form => form.GetType().Name == "MessageBoxForm" && form.Visible), "a message box");
		string message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
		box.Invoke(new Action(() => box.DialogResult = answer));
		WaitFor(() => box.Visible ? null : box, "the message box to close");
		return message;
	}

	/// <summary>True when a message box shows, or comes within half a second.</summary>
	public static bool MessageBoxShows()
	{
		Thread.Sleep(500);
		return Find<Form>(form => form.GetType().Name == "MessageBoxForm" && form.Visible) != null;
	}

	/// <summary>Waits for the input dialog with this title, types text and presses OK.</summary>
	public static void Enter(string title, string text)
	{
		Form dialog = WaitFor(() => Find<Form>(form => form.Text == title && form.Visible), "the " + title + " dialog");
		dialog.Invoke(new Action(() =>
		{
			foreach (Control control in dialog.Controls)
				if (control is TextBox)
					control.Text = text;
			dialog.DialogResult = DialogResult.OK;
		}));
	}

	/// <summary>True when the program has ended within the time.</summary>
	public bool Ended(int seconds = 20)
	{
		return Thread.Join(seconds * 1000);
	}

	/// <summary>Ends the program without its exit question, as a failed test leaves it.</summary>
	public void Dispose()
	{
		if (!Thread.IsAlive)
			return;
		On(() =>
		{
			foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				if (form.Modal)
					form.DialogResult = DialogResult.Cancel;
		});
		Post(() => { Program.quitFlag = true; Program.mainForm.Close(); });
		Ended();
	}
}
