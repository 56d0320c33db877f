/*
 * A WinForms user control that stacks nine AxisControl rows in a scrolling panel and pushes one
 * AxisMotion to all of them through ApplyAxisState. Each row is read or replaced through a pair of
 * overloaded methods rather than a property. Size changes are posted back to the message queue
 * before the base handler runs. Value-changed and click handlers are kept in delegate fields with
 * locked add and remove methods.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using static AxisMapper;
using System.Windows.Forms;
using System.Drawing;
using CncMachine;

public sealed partial class AxisScrollPanel : UserControl
{
	protected override void OnSizeChanged(EventArgs e)
	{
		// Reading Handle creates the window handle if needed, because BeginInvoke throws when no
		// handle exists yet.
		IntPtr handle = this.Handle;
		// Posts the call, so base.OnSizeChanged and the SizeChanged subscribers run after the
		// current resize message has been handled, not inside it.
		this.BeginInvoke(new EventHandler(AxisScrollPanel_SizeChanged), new object[] { this, e });
	}

	private void AxisScrollPanel_SizeChanged(object sender, EventArgs e)
	{
		base.OnSizeChanged(e);
	}

	private void AxisScrollPanel_Click(object sender, EventArgs e)
	{
		this.OnClick(e);
	}

	private InputBox.ValueChangedHandler valueChanged;

	/// <summary>
	/// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
	/// handler from the combined delegate.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddValueChanged(InputBox.ValueChangedHandler handler)
	{
		valueChanged += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveValueChanged(InputBox.ValueChangedHandler handler)
	{
		valueChanged -= handler;
	}

	private void RaiseValueChanged(object sender, double t)
	{
		if (valueChanged != null)
		{
			valueChanged(sender, t);
		}
	}

	private EventHandler clicked;

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddClicked(EventHandler handler)
	{
		clicked += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveClicked(EventHandler handler)
	{
		clicked -= handler;
	}

	private void RaiseClicked(object sender, EventArgs e)
	{
		if (clicked != null)
		{
			clicked(sender, e);
		}
	}

	public AxisControl TopAxis()
	{
		return topAxis;
	}

	/// <summary>
	/// Only replaces the field; the control added to axisPanel in InitializeComponent stays in the
	/// panel, while ApplyAxisState then updates the new object.
	/// </summary>
	public void TopAxis(AxisControl value)
	{
		topAxis = value;
	}

	public AxisControl SecondAxis()
	{
		return secondAxis;
	}

	public void SecondAxis(AxisControl value)
	{
		secondAxis = value;
	}

	public AxisControl ThirdAxis()
	{
		return thirdAxis;
	}

	public void ThirdAxis(AxisControl value)
	{
		thirdAxis = value;
	}

	public AxisControl FourthAxis()
	{
		return fourthAxis;
	}

	public void FourthAxis(AxisControl value)
	{
		fourthAxis = value;
	}

	public AxisControl FifthAxis()
	{
		return fifthAxis;
	}

	public void FifthAxis(AxisControl value)
	{
		fifthAxis = value;
	}

	public AxisControl SixthAxis()
	{
		return sixthAxis;
	}

	public void SixthAxis(AxisControl value)
	{
		sixthAxis = value;
	}

	public AxisControl SeventhAxis()
	{
		return seventhAxis;
	}

	public void SeventhAxis(AxisControl value)
	{
		seventhAxis = value;
	}

	public AxisControl EighthAxis()
	{
		return eighthAxis;
	}

	public void EighthAxis(AxisControl value)
	{
		eighthAxis = value;
	}

	public AxisControl BottomAxis()
	{
		return bottomAxis;
	}

	public void BottomAxis(AxisControl value)
	{
		bottomAxis = value;
	}

	/// <summary>
	/// Every axis field must be non-null, or the matching call throws.
	/// </summary>
	public void ApplyAxisState(AxisMotion s)
	{
		TopAxis().SetMachineState(s);
		SecondAxis().SetMachineState(s);
		ThirdAxis().SetMachineState(s);
		FourthAxis().SetMachineState(s);
		FifthAxis().SetMachineState(s);
		SixthAxis().SetMachineState(s);
		SeventhAxis().SetMachineState(s);
		EighthAxis().SetMachineState(s);
		BottomAxis().SetMachineState(s);
		// Example: with rows seven, eight and bottom hidden and Height 286, scrolling is off; at
		// Height 180 it turns on.
		axisPanel.AutoScroll = SeventhAxis().Visible || EighthAxis().Visible || BottomAxis().Visible || this.Height < 192;
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Lays out the rows as 212 by 27 pixels at 31-pixel steps from y=3 down to y=251, with the
	/// last three hidden.
	/// </summary>
	private void InitializeComponent()
	{
			axisPanel = new System.Windows.Forms.Panel();
			bottomAxis = new AxisControl();
			seventhAxis = new AxisControl();
			eighthAxis = new AxisControl();
			secondAxis = new AxisControl();
			sixthAxis = new AxisControl();
			topAxis = new AxisControl();
			thirdAxis = new AxisControl();
			fourthAxis = new AxisControl();
			fifthAxis = new AxisControl();
			axisPanel.SuspendLayout();
			this.SuspendLayout();
			axisPanel.AutoScroll = true;
			axisPanel.Controls.Add(bottomAxis);
			axisPanel.Controls.Add(seventhAxis);
			axisPanel.Controls.Add(eighthAxis);
			axisPanel.Controls.Add(secondAxis);
			axisPanel.Controls.Add(sixthAxis);
			axisPanel.Controls.Add(topAxis);
			axisPanel.Controls.Add(thirdAxis);
			axisPanel.Controls.Add(fourthAxis);
			axisPanel.Controls.Add(fifthAxis);
			axisPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			axisPanel.Location = new System.Drawing.Point(0, 0);
			axisPanel.Name = "StatusPanel";
			axisPanel.Size = new System.Drawing.Size(215, 286);
			axisPanel.TabIndex = 0;
			bottomAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			bottomAxis.SetAxis(HWAxis.None);
			bottomAxis.BackColor = System.Drawing.Color.Transparent;
			bottomAxis.Location = new System.Drawing.Point(0, 251);
			bottomAxis.Name = "wbt";
			bottomAxis.Size = new System.Drawing.Size(212, 27);
			bottomAxis.TabIndex = 19;
			bottomAxis.Visible = false;
			seventhAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			seventhAxis.SetAxis(HWAxis.None);
			seventhAxis.BackColor = System.Drawing.Color.Transparent;
			seventhAxis.Location = new System.Drawing.Point(0, 189);
			seventhAxis.Name = "x";
			seventhAxis.Size = new System.Drawing.Size(212, 27);
			seventhAxis.TabIndex = 17;
			seventhAxis.Visible = false;
			eighthAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			eighthAxis.SetAxis(HWAxis.None);
			eighthAxis.BackColor = System.Drawing.Color.Transparent;
			eighthAxis.Location = new System.Drawing.Point(0, 220);
			eighthAxis.Name = "E";
			eighthAxis.Size = new System.Drawing.Size(212, 27);
			eighthAxis.TabIndex = 18;
			eighthAxis.Visible = false;
			secondAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			secondAxis.SetAxis(HWAxis.None);
			secondAxis.BackColor = System.Drawing.Color.Transparent;
			secondAxis.Location = new System.Drawing.Point(0, 34);
			secondAxis.Name = "c";
			secondAxis.Size = new System.Drawing.Size(212, 27);
			secondAxis.TabIndex = 12;
			sixthAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			sixthAxis.SetAxis(HWAxis.None);
			sixthAxis.BackColor = System.Drawing.Color.Transparent;
			sixthAxis.Location = new System.Drawing.Point(0, 158);
			sixthAxis.Name = "y";
			sixthAxis.Size = new System.Drawing.Size(212, 27);
			sixthAxis.TabIndex = 16;
			topAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			topAxis.SetAxis(HWAxis.None);
			topAxis.BackColor = System.Drawing.Color.Transparent;
			topAxis.Location = new System.Drawing.Point(0, 3);
			topAxis.Name = "axisx";
			topAxis.Size = new System.Drawing.Size(212, 27);
			topAxis.TabIndex = 11;
			thirdAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			thirdAxis.SetAxis(HWAxis.None);
			thirdAxis.BackColor = System.Drawing.Color.Transparent;
			thirdAxis.Location = new System.Drawing.Point(0, 65);
			thirdAxis.Name = "b";
			thirdAxis.Size = new System.Drawing.Size(212, 27);
			thirdAxis.TabIndex = 13;
			fourthAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			fourthAxis.SetAxis(HWAxis.None);
			fourthAxis.BackColor = System.Drawing.Color.Transparent;
			fourthAxis.Location = new System.Drawing.Point(0, 96);
			fourthAxis.Name = "w";
			fourthAxis.Size = new System.Drawing.Size(212, 27);
			fourthAxis.TabIndex = 14;
			fifthAxis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			fifthAxis.SetAxis(HWAxis.None);
			fifthAxis.BackColor = System.Drawing.Color.Transparent;
			fifthAxis.Location = new System.Drawing.Point(0, 127);
			fifthAxis.Name = "p";
			fifthAxis.Size = new System.Drawing.Size(212, 27);
			fifthAxis.TabIndex = 15;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(axisPanel);
			this.Name = "CNCStatusControl";
			this.Size = new System.Drawing.Size(215, 286);
			axisPanel.ResumeLayout(false);
			this.ResumeLayout(false);
	}
	private IContainer components;
	private System.Windows.Forms.Panel axisPanel;
	private AxisControl bottomAxis;
	private AxisControl seventhAxis;
	private AxisControl eighthAxis;
	private AxisControl secondAxis;
	private AxisControl sixthAxis;
	private AxisControl topAxis;
	private AxisControl thirdAxis;
	private AxisControl fourthAxis;
	private AxisControl fifthAxis;
}
