using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A captioned value box of the main window (the feed and the tool readouts). The box is reached
/// through GetValueBox(); a jog pad placed inside the panel is reached
/// through GetJogPanel().
/// </summary>
public sealed class ValuePanel : UserControl
{
	private readonly Label caption;
	private readonly ValueBox box;

	public ValuePanel(string captionText)
	{
		this.caption = new Label();
		this.box = new ValueBox();
		this.caption.Text = captionText;
		this.caption.Dock = DockStyle.Left;
		this.caption.Width = 60;
		this.caption.TextAlign = ContentAlignment.MiddleLeft;
		this.box.Dock = DockStyle.Fill;
		this.Controls.Add(this.box);
		this.Controls.Add(this.caption);
		this.Height = this.box.Height + 4;
			}

	public ValueBox GetValueBox()
	{
		return this.box;
	}

	public override string Text
	{
		get { return this.box.Text; }
		set { this.box.Text = value; }
	}

	/// <summary>
	/// Shows the caption beside the box, or the box alone.
	/// </summary>
	public void SetExpanded(bool expanded)
	{
		this.caption.Visible = expanded;
	}

	public JoystickPad GetJogPanel()
	{
		foreach (Control control in this.Parent.Controls)
		{
			JoystickPad pad = control as JoystickPad;
			if (pad != null)
			{
				return pad;
			}
		}
		return null;
	}
}

/// <summary>
/// The box of a value panel; GetNormalBackColor() is its normal colour, which a highlight goes back to.
/// </summary>
public sealed class ValueBox : TextBox
{
	private readonly Color normalBackColor;

	public ValueBox()
	{
		this.normalBackColor = this.BackColor;
	}

	public Color GetNormalBackColor()
	{
		return this.normalBackColor;
	}
}
