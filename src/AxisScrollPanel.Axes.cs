using CncMachine;

public sealed partial class AxisScrollPanel
{
	public AxisScrollPanel()
	{
		this.InitializeComponent();
		// The readouts show the hardware axes in order from the top, as many as the machine has.
		AxisControl[] readouts = { this.topAxis, this.secondAxis, this.thirdAxis, this.fourthAxis, this.fifthAxis, this.sixthAxis, this.seventhAxis, this.eighthAxis, this.bottomAxis };
		HWAxis[] axes = { HWAxis.A, HWAxis.B, HWAxis.C, HWAxis.D, HWAxis.E, HWAxis.F, HWAxis.G, HWAxis.H, HWAxis.I };
		int count = AppSettings.Current().NumberOfAxes;
		for (int index = 0; index < readouts.Length; index++)
		{
			readouts[index].SetAxis(index < count ? axes[index] : HWAxis.None);
			readouts[index].ValueChanged += this.RaiseValueChanged;
			readouts[index].Click += this.RaiseClicked;
		}
		this.axisPanel.Click += this.AxisScrollPanel_Click;
	}

}
