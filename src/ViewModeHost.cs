using System;
using System.Windows.Forms;

/// <summary>
/// Switch of the main panel between the view (3D view and program list), the segment info and the
/// program summary. SetMode checks the mode's button and tells the form, which shows the panel.
/// </summary>
public sealed class ViewModeHost : ToolStrip
{
	public enum ViewMode
	{
		View,
		Script,
		Help
	}

	public delegate void ModeChangedHandler(ViewMode mode);

	public event ModeChangedHandler ModeChanged;

	private readonly ToolStripButton[] buttons;

	public ViewModeHost()
	{
		this.buttons = new ToolStripButton[]
		{
			new ToolStripButton("View"),
			new ToolStripButton("Info"),
			new ToolStripButton("Summary")
		};
		for (int index = 0; index < this.buttons.Length; index++)
		{
			ViewMode mode = (ViewMode)index;
			this.buttons[index].Click += delegate(object sender, EventArgs e) { this.SetMode(mode); };
			this.Items.Add(this.buttons[index]);
		}
	}

	public ViewMode GetMode()
	{
		return (ViewMode)Array.FindIndex(this.buttons, b => b.Checked);
	}

	public void SetMode(ViewMode mode)
	{
		for (int index = 0; index < this.buttons.Length; index++)
		{
			this.buttons[index].Checked = index == (int)mode;
		}
		if (this.ModeChanged != null)
		{
			this.ModeChanged(mode);
		}
	}
}
