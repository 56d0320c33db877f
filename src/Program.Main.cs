using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// Starts the program: the main window runs the message loop until it closes. An exception in a handler shows the
	/// thread-exception dialog, as WinForms does on Windows, and the window goes on (Abort ends the program).
	/// </summary>
	[STAThread]
	private static void Main()
	{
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
