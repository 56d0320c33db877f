/// <summary>
/// One row of the settings dialog's position table: a nine-axis position and the row's index,
/// which tells what it is (axis offset, stored position, work offset, top or centre offset).
/// </summary>
internal sealed class AxisPositionEntry
{
    public AxisMapper.AxisMotion Position;
    public int Index;

    public AxisMapper.AxisMotion position { get { return Position; } }
}
