using System;
using System.Windows.Forms;

/// <summary>
/// The floating jog window: a tool window holding a second on-screen jog pad. The main window
/// shows it from its menu and keeps its place in the settings.
/// </summary>
public sealed class JogWindow
{
	private readonly Form window;
	private readonly JoystickPad pad;

	public JogWindow()
	{
		this.window = new Form();
		this.window.FormBorderStyle = FormBorderStyle.SizableToolWindow;
		this.window.ShowInTaskbar = false;
		this.window.StartPosition = FormStartPosition.Manual;
		this.window.Text = "Jog";
		this.window.ClientSize = new System.Drawing.Size(240, 240);
		this.pad = new JoystickPad();
		this.pad.Dock = DockStyle.Fill;
		this.window.Controls.Add(this.pad);
		// Closing only hides the window, so the same one is shown again from the menu.
		this.window.FormClosing += delegate(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.window.Hide();
			}
		};
	}

	public Form GetWindow()
	{
		return this.window;
	}

	public Form GetForm() { return GetWindow(); }

	public JoystickPad GetPad()
	{
		return this.pad;
	}

	/// <summary>
	/// The handler runs whenever the window is moved or resized.
	/// </summary>
	public void SetChangedHandler(EventHandler handler)
	{
		this.window.LocationChanged += handler;
		this.window.SizeChanged += handler;
	}
}
