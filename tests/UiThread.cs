using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[Xunit.CollectionDefinition("Windows", DisableParallelization = true)]
public class WindowsCollection { }

/// <summary>
/// The one thread that every window test runs its windows on. Mono's Windows Forms runs the work
/// any of its synchronization contexts posts on the thread that made the first one, and fails
/// with two UI threads at once, so all windows of a test run live on this thread, which runs a
/// message loop. Needs a display (xvfb-run -a).
/// </summary>
static class UiThread
{
	static Exception thrown;

	static readonly Lazy<Control> loop = new Lazy<Control>(() =>
	{
		Control ui = null;
		var ready = new ManualResetEvent(false);
		var thread = new Thread(() =>
		{
			// An exception in a window's handler fails the test instead of opening a dialog.
			Application.ThreadException += (s, e) => thrown = thrown ?? e.Exception;
			ui = new Control();
			ui.CreateControl();
			ready.Set();
			Application.Run();
		}) { IsBackground = true };
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		ready.WaitOne();
		return ui;
	});

	/// <summary>Runs the body on the UI thread, and throws what it or a window handler threw.</summary>
	public static void Run(Action body)
	{
		Exception error = null;
		loop.Value.Invoke((Action)(() =>
		{
			try { body(); } catch (Exception e) { error = e; }
		}));
		error = Interlocked.Exchange(ref thrown, null) ?? error;
		if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
	}
}
