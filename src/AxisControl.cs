using System;
using System.Globalization;
using System.Windows.Forms;
using CncMachine;

/// <summary>
/// The position readout of one hardware axis: its name and its position in the display units. A
/// number typed into the box is reported through ValueChanged; a click on the name through Click.
/// </summary>
public sealed class AxisControl : UserControl
{
	private readonly Label nameLabel;
	private readonly InputBox valueBox;
	private HWAxis axis;

	public event InputBox.ValueChangedHandler ValueChanged;

	public AxisControl()
	{
		this.nameLabel = new Label();
		this.valueBox = new InputBox();
		this.nameLabel.Dock = DockStyle.Left;
		this.nameLabel.Width = 40;
		this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.nameLabel.Click += delegate(object sender, EventArgs e) { this.OnClick(e); };
		this.valueBox.Dock = DockStyle.Fill;
		this.valueBox.TextAlign = HorizontalAlignment.Right;
		this.valueBox.ValueChanged += delegate(object sender, double value)
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, value);
			}
		};
		this.Controls.Add(this.valueBox);
		this.Controls.Add(this.nameLabel);
	}

	public HWAxis GetAxis()
	{
		return this.axis;
	}

	public void SetAxis(HWAxis value)
	{
		this.axis = value;
		this.nameLabel.Text = value == HWAxis.None ? string.Empty : AxisMapper.AxisMotion.AxisName(value);
	}

	/// <summary>
	/// Shows the axis's position in the display units; a control with no axis hides itself.
	/// </summary>
	public void SetMachineState(AxisMapper.AxisMotion position)
	{
		this.Visible = this.axis != HWAxis.None;
		if (!this.Visible || this.valueBox.Focused)
		{
			return;
		}
		double number = position.HwAxisToValue(this.axis).ToVALUE(AppSettings.GetUnits()).Number;
		this.valueBox.Text = number.ToString("F3", CultureInfo.InvariantCulture);
	}
}
