using CncMachine;

/// <summary>
/// An arc segment as the board's helix command takes it: direction, sweep, speed and the
/// in-plane step positions of start, end and centre with the radius in steps.
/// </summary>
public sealed class HelixPath
{
    private readonly Segment3 segment;
    private readonly ArcPath arc;

    public HelixPath(Segment3 segment)
    {
        this.segment = segment;
        arc = segment.GetArc();
    }

    public sbyte Direction() { return arc.Direction(); }
    /// <summary>Sweep in radians.</summary>
    public double Turns() { return arc.Sweep(); }
    public VALUE Feed() { return LinearMove.SelectValue(segment); }
    public int Radius() { return arc.RadiusSteps(); }
    public int StartX() { return arc.StartXSteps(); }
    public int StartY() { return arc.StartYSteps(); }
    public int StartZ() { return arc.StartZSteps(); }
    public int EndX() { return arc.EndXSteps(); }
    public int EndY() { return arc.EndYSteps(); }
    public int EndZ() { return arc.EndZSteps(); }
    public int CenterX() { return arc.OriginXSteps(); }
    public int CenterY() { return arc.OriginYSteps(); }
}
