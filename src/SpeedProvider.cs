using System.Windows.Forms;

/// <summary>
/// The spindle speed bar of the main window; the spindle commands read its value.
/// </summary>
public sealed class SpeedProvider
{
	private static SpeedProvider current;

	private readonly ScrollBar speedBar;

	public SpeedProvider(ScrollBar speedBar)
	{
		this.speedBar = speedBar;
		current = this;
	}

	public ScrollBar GetSpeedBar()
	{
		return this.speedBar;
	}

	public static ScrollBar GetSpeed()
	{
		return current.speedBar;
	}
}
