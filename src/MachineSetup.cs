/// <summary>
/// What the window stores about the machine besides the settings: the two reference points set
/// from the current position, the table of work offsets chosen in the axis-offset menu (index 0
/// is no offset), and the active tool.
/// </summary>
public sealed partial class MachineSetup
{
	private AxisMapper.AxisMotion refPoint1 = AxisMapper.AxisMotion.ZeroOffset;
	private AxisMapper.AxisMotion refPoint2 = AxisMapper.AxisMotion.ZeroOffset;
	private readonly AxisMapper.AxisMotion[] workOffsets = new AxisMapper.AxisMotion[10];

	public MachineSetup()
	{
		for (int index = 0; index < this.workOffsets.Length; index++)
		{
			this.workOffsets[index] = AxisMapper.AxisMotion.ZeroOffset;
		}
	}

	public AxisMapper.AxisMotion GetRefPoint1()
	{
		return this.refPoint1;
	}

	public AxisMapper.AxisMotion GetRefPoint2()
	{
		return this.refPoint2;
	}

	public void SetRefPoint1(AxisMapper.AxisMotion position)
	{
		this.refPoint1 = position;
	}

	public void SetRefPoint2(AxisMapper.AxisMotion position)
	{
		this.refPoint2 = position;
	}

	public AxisMapper.AxisMotion GetWorkOffset(int index)
	{
		return this.workOffsets[index];
	}

	public int GetToolNumber()
	{
		return AppSettings.GetToolNumber();
	}

}
