using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// Starts the program: a copy that finds another one running brings that one's window to the front and ends. Else
	/// the main window runs the message loop until it closes. An exception in a handler shows the
	/// thread-exception dialog, as WinForms does on Windows, and the window goes on (Abort ends the program).
	/// </summary>
	[STAThread]
	private static void Main()
	{
		if (SingleInstance.IsAnotherInstanceRunning())
		{
			SingleInstance.ActivateExistingInstance();
			return;
		}
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
			{
				if (dialog.ShowDialog() == DialogResult.Abort)
				{
					Application.Exit();
				}
			}
		};
		Application.Run(new MainForm());
	}
}
