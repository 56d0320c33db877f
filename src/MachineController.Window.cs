using System;
using System.Collections.Generic;
using static AxisMapper;
using CncMachine;

/// <summary>
/// What the main window and the transformation dialogs ask of the controller: the point sets
/// (points kept per jog direction: recorded edge points and the points of a submitted file),
/// the tool sensor moves, homing all axes and the program extents for the view.
/// </summary>
internal sealed partial class MachineController
{
    /// <summary>Record point A..D keep the current position as a point of the left, bottom, right and top edge.</summary>
    private static readonly CompareFlags[] RecordEdges = { CompareFlags.Left, CompareFlags.Bottom, CompareFlags.Right, CompareFlags.Top };

    /// <summary>The single-axis directions a move is sorted by: minus then plus flag of X, Y, Z, A, B, C.</summary>
    private static readonly AxisFlags[] MoveAxes = { AxisFlags.X, AxisFlags.Y, AxisFlags.Z, AxisFlags.A, AxisFlags.B, AxisFlags.C };
    private static readonly CompareFlags[] MoveDirections = { CompareFlags.X1, CompareFlags.X2, CompareFlags.Y1, CompareFlags.Y2, CompareFlags.Z1, CompareFlags.Z2, CompareFlags.A1, CompareFlags.A2, CompareFlags.B1, CompareFlags.B2, CompareFlags.C1, CompareFlags.C2 };

    // ---- point sets ----

    public int CountLayer(LayerMask direction) { return CountPoints(direction); }

    /// <summary>
    /// Number of points kept for the directions of an axis: every set whose buttons lie inside
    /// the mask; an empty mask counts the points kept without a direction.
    /// </summary>
    public int GetCounter(LayerMask axis)
    {
        int count = 0;
        foreach (KeyValuePair<LayerMask, List<Element>> set in pointSets)
        {
            if (set.Key == axis || (set.Key != LayerMask.None && (set.Key & ~axis) == LayerMask.None))
                count += set.Value.Count;
        }
        return count;
    }

    public void RecordPointA(AxisMotion position) { AddProbePoint(AxisMotion.ToButtons(RecordEdges[0]), position); }
    public void RecordPointB(AxisMotion position) { AddProbePoint(AxisMotion.ToButtons(RecordEdges[1]), position); }
    public void RecordPointC(AxisMotion position) { AddProbePoint(AxisMotion.ToButtons(RecordEdges[2]), position); }
    public void RecordPointD(AxisMotion position) { AddProbePoint(AxisMotion.ToButtons(RecordEdges[3]), position); }

    /// <summary>
    /// Angle in degrees of the line from the last point A to the last point B (one edge of the
    /// material); 0 until both are recorded.
    /// </summary>
    public double GetAngle()
    {
        List<Element> a, b;
        if (!pointSets.TryGetValue(AxisMotion.ToButtons(RecordEdges[0]), out a) || a.Count == 0 || !pointSets.TryGetValue(AxisMotion.ToButtons(RecordEdges[1]), out b) || b.Count == 0)
            return 0d;
        AxisScalar from = a[a.Count - 1].Position, to = b[b.Count - 1].Position;
        return Math.Atan2(to.Y - from.Y, to.X - from.X) * 180d / Math.PI;
    }

    /// <summary>
    /// Loads a program file and keeps its points in place of the old ones: the end of every move
    /// along one axis goes to the set of that axis and direction (moves down in Z give the drill
    /// points, moves up the mill points), the ends of other moves to the set without direction.
    /// </summary>
    public void Submit(string path)
    {
        MotionPlan plan = new MotionPlan();
        EncodingMode mode = EncodingMode.Default;
        new ProgramLoader(new ProgramParser()).Load(path, null, new LineDocument(), plan, false, ref mode, null);
        Submit(plan);
    }

    public void Submit(MotionPlan plan)
    {
        ClearProbePoints();
        AxisMotion previous = new AxisMotion(UNITS.Millimeters);
        for (int i = 0; i < plan.Count(); i++)
        {
            Segment3 move = plan.GetMove(i);
            if (!move.HasMotion())
                continue;
            AxisMotion end = move.Position.ToUnits(UNITS.Millimeters);
            AddProbePoint(MoveDirection(previous, end), end);
            previous = end;
        }
    }

    private static LayerMask MoveDirection(AxisMotion start, AxisMotion end)
    {
        AxisFlags changed = AxisMotion.ChangedAxes(start, end);
        int index = Array.IndexOf(MoveAxes, changed);
        if (index < 0)
            return LayerMask.None;
        double delta = (end - start).AxisFlagsToValue(changed).Number;
        return AxisMotion.ToButtons(MoveDirections[2 * index + (delta < 0d ? 0 : 1)]);
    }

    // ---- tool sensor ----

    /// <summary>
    /// The tool sensor move: optionally up to the safe height, over the sensor and down to the
    /// sensor approach height, then the touch (the board drives toward the sensor until it
    /// switches and backs off by the return distance), then optionally back over the start. With
    /// setPosition the board takes the sensor height as the Z position at the touch; a measuring
    /// touch (measure) leaves the position as it is, and the caller reads the tool length from the
    /// machine position after it.
    /// </summary>
    public List<Command> BuildSensorMove(AxisMotion start, AxisMotion end, bool returnToStart, bool raise, bool moveOver, bool lower, bool setPosition, bool measure, int syncLine, out AxisMotion endPosition)
    {
        Setting s = AppSettings.Current();
        List<Command> commands = new List<Command>();
        AxisMotion position = start.ToUnits(UNITS.Millimeters);
        AxisMotion target = position;
        if (raise)
        {
            target.SetZ(s.ToolSensor_SafeHeight.ToVALUE(UNITS.Millimeters).Number);
            position = AddMove(commands, position, target, syncLine);
        }
        if (moveOver)
        {
            target.SetX(s.ToolSensor_LocationX.ToVALUE(UNITS.Millimeters).Number);
            target.SetY(s.ToolSensor_LocationY.ToVALUE(UNITS.Millimeters).Number);
            position = AddMove(commands, position, target, syncLine);
        }
        if (lower)
        {
            target.SetZ(s.ToolSensor_PositionZ.ToVALUE(UNITS.Millimeters).Number);
            position = AddMove(commands, position, target, syncLine);
        }
        AxisMotion touch = position;
        touch.SetZ(s.ToolSensor_Movable_Height.ToVALUE(UNITS.Millimeters).Number);
        LayerMask toward = AxisMotion.ToButtons(s.ToolSensor_Dir < 0 ? CompareFlags.Z1 : CompareFlags.Z2);
        HomeCommand probe = new HomeCommand(toward, s.ToolSensor_Speed, s.ToolSensor_ReturnDistance, new VALUE(0d, UNITS.Millimeters), touch, setPosition);
        probe.SetSyncLine(syncLine);
        commands.Add(probe);
        // With the position set at the touch the board stands the return distance off the sensor
        // height; otherwise the return is planned from the approach position.
        if (setPosition)
            position.SetZ(touch.GetZ(UNITS.Millimeters) - s.ToolSensor_Dir * s.ToolSensor_ReturnDistance.ToVALUE(UNITS.Millimeters).Number);
        if (returnToStart)
        {
            AxisMotion back = end.ToUnits(UNITS.Millimeters);
            target = position;
            target.SetZ(s.ToolSensor_SafeHeight.ToVALUE(UNITS.Millimeters).Number);
            position = AddMove(commands, position, target, syncLine);
            target.SetX(back.GetX(UNITS.Millimeters));
            target.SetY(back.GetY(UNITS.Millimeters));
            position = AddMove(commands, position, target, syncLine);
            position = AddMove(commands, position, back, syncLine);
        }
        endPosition = position;
        return commands;
    }

    private static AxisMotion AddMove(List<Command> commands, AxisMotion from, AxisMotion to, int syncLine)
    {
        CommandBase move = CommandBase.Create(AxisDirection.Linear, from, to, AppSettings.Current().ToolSensor_Speed);
        move.SetStart();
        move.SetEnd();
        move.SetSyncLine(syncLine);
        commands.Add(move);
        return to;
    }

    /// <summary>
    /// Starts a sensor cycle at the position: for the movable sensor the touch down from where
    /// the tool stands; the sensor is then armed for the second call that takes the result.
    /// </summary>
    public void StartSensor(AxisMotion position, SensorMode mode)
    {
        AxisMotion endPosition;
        Execute(BuildSensorMove(position, position, false, false, false, false, false, true, 0, out endPosition));
        SensorArmed = IsConnected();
    }

    /// <summary>
    /// Homes every axis in use that has a home direction: one home packet with the home direction
    /// buttons, the first axis' home speed and the home return distance.
    /// </summary>
    public Command CreateClearCommand()
    {
        Setting s = AppSettings.Current();
        AxisEnum[] used = { s.Axis1, s.Axis2, s.Axis3, s.Axis4, s.Axis5, s.Axis6, s.Axis7, s.Axis8, s.Axis9 };
        int[] directions = { s.Axis1HomeDir, s.Axis2HomeDir, s.Axis3HomeDir, s.Axis4HomeDir, s.Axis5HomeDir, s.Axis6HomeDir, s.Axis7HomeDir, s.Axis8HomeDir, s.Axis9HomeDir };
        LayerMask axes = LayerMask.None;
        for (int i = 0; i < directions.Length; i++)
        {
            if (used[i] != AxisEnum.None && directions[i] != 0)
                axes |= AxisMotion.FromHwAxes((HWAxis)(1 << i), directions[i]);
        }
        return new HomeCommand(axes, s.Axis1HomeSpeed, s.AxisHomeReturnDistance, new VALUE(0d, UNITS.Millimeters), AxisMotion.ZeroOffset, false);
    }

    // ---- view and dialogs ----

    /// <summary>The extents of the loaded program in its own (work) coordinates.</summary>
    public AxisMotion GetPreviewMaximumWcs() { return AppContext.GetProgram().GetMaximum(); }
    public AxisMotion GetPreviewMinimumWcs() { return AppContext.GetProgram().GetMinimum(); }

    /// <summary>The extents of the program's work (feed) moves.</summary>
    public AxisMotion GetPreviewMaximumJob() { return AppContext.GetProgram().GetWorkMaximum(); }
    public AxisMotion GetPreviewMinimumJob() { return AppContext.GetProgram().GetWorkMinimum(); }

    /// <summary>Number of lines of the loaded program.</summary>
    public int GetLinesActual() { return AppContext.GetLines().Count; }

    /// <summary>Debug status figure: commands waiting to be sent.</summary>
}
