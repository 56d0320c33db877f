using System;
using System.Text;
using static AxisMapper;
using CncMachine;

/// <summary>
/// A command that belongs to a program segment, and the straight move (CNCMove) itself. The move
/// packet holds the flags at byte 5 (0x01 start of a path, 0x02 end of a path, 0x04 linked to the
/// previous move), nine relative step counts for hardware axes A to I at 6 to 38, the feed in
/// 0.001 mm/min at 42, the segment (sync) index at 46, the chain id at 50 and the primary axis at
/// 54; the sync line is in the header.
/// </summary>
public partial class CommandBase : Command
{
    public bool IsMotion;
    public bool IsQueued;
    public int SourceLine;
    public VALUE Speed;
    protected bool FIsSetupHardware;
    protected bool FIsStateChange;
    protected bool FIsCalibrate;
    protected Segment3 segment;
    protected AxisDirection direction = AxisDirection.Linear;
    protected AxisMotion from;
    protected AxisMotion to;
    protected bool hasMove;
    protected bool isStart;
    protected bool isEnd;
    protected uint chainId;
    protected int segmentIndex;

    public CommandBase(CncCommand command)
        : base(command)
    {
    }

    public CommandBase(Segment3 segment, CncCommand command, bool queued)
        : base(command, false, segment.SyncLine)
    {
        this.segment = segment;
        this.IsQueued = queued;
        this.SourceLine = segment.LineNumber;
    }

    /// <summary>The straight move for one piece of a segment; SetMove gives its ends.</summary>
    public static CommandBase Create(Segment3 segment)
    {
        CommandBase move = new CommandBase(segment, CncCommand.CNCMove, true);
        move.IsMotion = true;
        move.Speed = segment.FeedRate;
        return move;
    }

    /// <summary>A straight move outside a program (go to, calibration test move).</summary>
    public static CommandBase Create(AxisDirection direction, AxisMotion from, AxisMotion to, VALUE speed)
    {
        CommandBase move = new CommandBase(CncCommand.CNCMove);
        move.IsMotion = true;
        move.IsQueued = true;
        move.direction = direction;
        move.Speed = speed;
        move.SetMove(from, to);
        return move;
    }


    public void SetMove(AxisMotion from, AxisMotion to)
    {
        this.from = from;
        this.to = to;
        this.hasMove = true;
    }

    public AxisMotion GetTarget() { return to; }
    public AxisDirection GetDirection() { return direction; }
    public void SetStart() { isStart = true; }
    public void SetEnd() { isEnd = true; }
    public void SetChainId(uint id) { chainId = id; }
    public uint GetChainId() { return chainId; }
    public void SetSegmentIndex(int index) { segmentIndex = index; }
    public bool IsLinked() { return !isStart && chainId != 0; }
    public bool IsExact() { return isEnd; }
    public bool EndsPath() { return isEnd; }
    public bool IsBlocking() { return FIsStateChange; }

    public AxisMapper.Plane GetPlane()
    {
        return segment != null ? segment.Plane : AxisMapper.Plane.XY;
    }

    /// <summary>Steps of each hardware axis from the start to the end of the move.</summary>
    public int[] GetSteps()
    {
        int[] steps = new int[9];
        if (!hasMove)
            return steps;
        AxisMotion a = (AppSettings.Current().AxisStepsPerUnit * from).WithUnits(UNITS.Steps);
        AxisMotion b = (AppSettings.Current().AxisStepsPerUnit * to).WithUnits(UNITS.Steps);
        for (int i = 0; i < 9; i++)
        {
            HWAxis axis = (HWAxis)(1 << i);
            steps[i] = (int)Math.Round((double)b.HwAxisToValue(axis)) - (int)Math.Round((double)a.HwAxisToValue(axis));
        }
        return steps;
    }

    public bool HasMotion()
    {
        foreach (int s in GetSteps())
            if (s != 0)
                return true;
        return false;
    }

    /// <summary>The hardware axis with the most steps leads; speed is the feed in mm/min.</summary>
    protected virtual AxisFlags GetPrimaryAxis(out int axisIndex, out double speed)
    {
        int[] steps = GetSteps();
        axisIndex = 0;
        for (int i = 1; i < 9; i++)
            if (Math.Abs(steps[i]) > Math.Abs(steps[axisIndex]))
                axisIndex = i;
        speed = Speed.ToVALUE(UNITS.Millimeters).Number;
        return AxisFlags.None;
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        if (commandType == CncCommand.CNCMove || commandType == CncCommand.CNCHelix)
        {
            byte flags = 0;
            if (isStart) flags |= 0x01;
            if (isEnd) flags |= 0x02;
            if (IsLinked()) flags |= 0x04;
            data[5] = flags;
            int[] steps = GetSteps();
            for (int i = 0; i < 9; i++)
                WriteValue(ref data, 6 + 4 * i, steps[i]);
            int axisIndex;
            double speed;
            GetPrimaryAxis(out axisIndex, out speed);
            WriteValue(ref data, 42, (int)Math.Round(speed * 1000.0));
            WriteValue(ref data, 46, segmentIndex);
            WriteValue(ref data, 50, chainId);
            data[54] = (byte)axisIndex;
        }
        return data;
    }

    public override string FromBytes(byte[] packet)
    {
        StringBuilder sb = new StringBuilder(base.FromBytes(packet));
        if ((CncCommand)packet[0] == CncCommand.CNCMove)
        {
            for (int i = 0; i < 9; i++)
                sb.AppendLine(string.Format("{0}: {1} step", (char)('A' + i), BitConverter.ToInt32(packet, 6 + 4 * i)));
        }
        return sb.ToString();
    }
}
