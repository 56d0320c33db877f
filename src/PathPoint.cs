/// <summary>
/// A point of a move's path as the sequencer sends it, with the index of the move it belongs to.
/// </summary>
public sealed class PathPoint
{
    public AxisMapper.AxisMotion Position;
    public int SegmentIndex;

    public PathPoint(AxisMapper.AxisMotion position)
    {
        Position = position;
    }
}
