/// <summary>
/// The spindle as the window drives it: the rotation direction chosen with the CW and CCW
/// buttons, which the spindle commands then send.
/// </summary>
public sealed class Drive
{
	private static readonly Drive instance = new Drive();

	private AxisMapper.RotationDirection rotation = AxisMapper.RotationDirection.CW;

	public static Drive GetInstance()
	{
		return instance;
	}

	public Drive GetSpindle()
	{
		return this;
	}

	public AxisMapper.RotationDirection GetRotation()
	{
		return this.rotation;
	}

	public void SetRotation(AxisMapper.RotationDirection value)
	{
		this.rotation = value;
	}

	public AxisMapper.RotationDirection GetDirection() { return GetRotation(); }
}
