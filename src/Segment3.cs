using System;
using CncMachine;

/// <summary>
/// One block of a program as the loader left it: the modal state in force at the block (units,
/// distance mode, plane, feed, spindle, tool, offsets), the command it carries and, for a move,
/// its straight or arc path. Other names used by some callers are one-line forwards.
/// </summary>
public class Segment3
{
    // Modal state at this block.
    public AxisMapper.UNITS Units = AxisMapper.UNITS.Millimeters;
    public AxisMapper.PositionMode PositionMode = AxisMapper.PositionMode.Absolute;
    public AxisMapper.Plane Plane = AxisMapper.Plane.XY;
    public VALUE feedValue = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    public VALUE rapidValue = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    /// <summary>Units the speed override is read in for this block.</summary>
    public AxisMapper.UNITS speedOverride = AxisMapper.UNITS.Millimeters;
    public AxisMapper.RotationDirection SpindleDirection = AxisMapper.RotationDirection.Stopped;
    public double SpindleSpeed;
    public int ActiveTool;
    public int SelectedTool;
    public VALUE ToolLength = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    public VALUE ToolRadius = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    public int ToolRadiusCompensation = 40;
    /// <summary>Index of the coordinate system (0 = G54 ... 5 = G59).</summary>
    public int CoordinateSystem;
    public AxisMapper.AxisMotion coordinateOffset = AxisMapper.AxisMotion.ZeroOffset;
    public bool UseOffset = true;
    public bool UseAxisMask;

    // Arc data of the block (centre format: centre and direction).
    public VALUE ArcDirection = new VALUE(0.0, AxisMapper.UNITS.None);
    public VALUE OriginU = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    public VALUE OriginV = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    public VALUE Radius = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
    public double ArcAngle;
    public bool CenterFormat;

    // What the block is.
    public int LineNumber;
    public int SyncLine;
    public int SegmentIndex;
    /// <summary>G-code motion mode of the block: 0 rapid, 1 feed, 2 arc CW, 3 arc CCW.</summary>
    public int MotionMode;
    public string Comment;
    public string Subprogram;
    public string CommandText;
    public string SourceLine;
    public LineEntry LineInfo;
    public AxisMapper.MachineCommand command;
    /// <summary>Numeric parameter of the command (P word of a dwell or pause, value of an output).</summary>
    public VALUE Parameter = new VALUE(0.0, AxisMapper.UNITS.None);
    public VALUE OutputNumber = new VALUE(0.0, AxisMapper.UNITS.None);
    public VALUE OutputValue = new VALUE(0.0, AxisMapper.UNITS.None);
    public object Data;
    public LayerMask Flags;
    public AxisMapper.AxisFlags Axes;
    /// <summary>Position after the block.</summary>
    public AxisMapper.AxisMotion Position = AxisMapper.AxisMotion.ZeroOffset;
    public StateBase State = new StateBase();
    public Segment3 Source;
    protected LinearMove motion;

    public AxisMapper.MachineCommand GetCommand()
    {
        return command;
    }

    public void SetCommand(AxisMapper.MachineCommand value)
    {
        command = value;
    }

    public LinearMove GetLinearMove()
    {
        return motion;
    }

    public ArcPath GetArc()
    {
        return motion as ArcPath;
    }

    /// <summary>
    /// Gives the block its path: an ArcPath for G2/G3, a LinearMove otherwise. The path takes the
    /// block's positions, then reads its arc data and settings in OnUpdate.
    /// </summary>
    public void SetMove(LinearMove move, AxisMapper.AxisMotion start, AxisMapper.AxisMotion end, AxisMapper.AxisFlags axes)
    {
        // The given axes (the words written) and any axis whose value changes, e.g. after a rotation.
        axes |= AxisMapper.AxisMotion.ChangedAxes(start, end);
        motion = move;
        Axes = axes;
        Position = end;
        if (move != null)
        {
            move.Initialize(start, end, axes, axes);
            move.OnUpdate(this);
        }
    }

    public bool HasMotion()
    {
        return command == AxisMapper.MachineCommand.TRAVERSE_STRAIGHT || command == AxisMapper.MachineCommand.FEED_STRAIGHT || command == AxisMapper.MachineCommand.FEED_ARC;
    }

    public bool IsFeed()
    {
        return command == AxisMapper.MachineCommand.FEED_STRAIGHT || command == AxisMapper.MachineCommand.FEED_ARC;
    }

    public bool IsTraverse()
    {
        return command == AxisMapper.MachineCommand.TRAVERSE_STRAIGHT;
    }

    public bool IsLine()
    {
        return GetArc() == null;
    }

    public bool HasLength()
    {
        return motion != null && motion.GetStartPosition() != motion.GetEndPosition();
    }

    public bool IsCenterFormat()
    {
        return CenterFormat;
    }

    /// <summary>Commands after which the next move starts from the machine's own position.</summary>
    public bool ResetsStart()
    {
        return command == AxisMapper.MachineCommand.SET_POSITION || command == AxisMapper.MachineCommand.SET_ORIGIN_OFFSET || command == AxisMapper.MachineCommand.SET_AXIS_OFFSET || command == AxisMapper.MachineCommand.SET_COORDINATE_OFFSET;
    }

    public AxisMapper.AxisMotion CoordinateOffset()
    {
        return coordinateOffset;
    }

    public AxisMapper.AxisMotion GetPosition()
    {
        return Position;
    }

    public Segment3 GetSource()
    {
        return Source;
    }

    /// <summary>
    /// Path length of a move (arc length for arcs), the time (P) of a dwell, zero for other
    /// blocks.
    /// </summary>
    public VALUE Length
    {
        get
        {
            if (command == AxisMapper.MachineCommand.DWELL)
            {
                return Parameter;
            }
            return motion == null ? VALUE.Empty(AxisMapper.UNITS.Millimeters) : motion.GetTravel();
        }
    }

    public VALUE FeedRate
    {
        get { return feedValue; }
        set { feedValue = value; }
    }

    public VALUE TraverseRate
    {
        get { return rapidValue; }
        set { rapidValue = value; }
    }

    /// <summary>The arc as the helix command reads it, or null for other blocks.</summary>
    public HelixPath Helix()
    {
        return GetArc() == null ? null : new HelixPath(this);
    }

    public Segment3 Clone()
    {
        return (Segment3)MemberwiseClone();
    }

    // Names used by other callers for the same members.
    public LinearMove Motion() { return GetLinearMove(); }
    public ArcPath Arc() { return GetArc(); }
    public ArcPath GetPath() { return GetArc(); }
    public AxisMapper.MachineCommand GetKind() { return GetCommand(); }
    public AxisMapper.MachineCommand BlockType { get { return GetCommand(); } }
    public bool IsCutting() { return IsFeed(); }
    public VALUE TotalLength { get { return Length; } }
    public AxisMapper.AxisMotion Travel { get { return Position; } }
}
