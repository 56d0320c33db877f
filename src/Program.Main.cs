using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// Starts the program: the main window runs the message loop until it closes.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new MainForm());
	}
}
