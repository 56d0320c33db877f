using System;
using System.Collections.Generic;
using static AxisMapper;
using CncMachine;

/// <summary>
/// Spindle packet (CNCSpindle): byte 5 the direction (0 stopped, 1 CW, 2 CCW), 6 the speed in
/// per mille of the configured maximum.
/// </summary>
public sealed class RotateCommand : Command
{
    private readonly RotationDirection direction;
    private readonly double speed;

    public RotateCommand(bool immediate, RotationDirection direction, double speed)
        : base(CncCommand.CNCSpindle, immediate)
    {
        this.direction = direction;
        this.speed = speed;
    }

    public RotateCommand(Segment3 segment)
        : base(CncCommand.CNCSpindle, false, segment.SyncLine)
    {
        this.direction = segment.SpindleDirection;
        this.speed = ToDeviceSpeed(segment.SpindleSpeed);
    }

    /// <summary>Spindle speed (rpm) as per mille of Spindle_SpeedMax, 0 to 1000.</summary>
    public static double ToDeviceSpeed(double rpm)
    {
        double max = AppSettings.Current().Spindle_SpeedMax;
        if (max <= 0d)
            return 0d;
        return Math.Max(0d, Math.Min(1000d, Math.Round(1000d * rpm / max)));
    }

    public static double SpeedToDegrees(double rpm) { return ToDeviceSpeed(rpm); }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        data[5] = (byte)(direction == RotationDirection.CW ? 1 : direction == RotationDirection.CCW ? 2 : 0);
        WriteValue(ref data, 6, (int)speed);
        return data;
    }
}

/// <summary>
/// Coolant packet (CNCCoolant): byte 5 flood (M8, output two), byte 6 mist (M7, output one); 0
/// unchanged, 1 on, 2 off.
/// </summary>
public sealed class AxisCommand : Command
{
    private readonly SwitchState first;
    private readonly SwitchState second;

    public AxisCommand(bool immediate, SwitchState first, SwitchState second)
        : base(CncCommand.CNCCoolant, immediate)
    {
        this.first = first;
        this.second = second;
    }

    public AxisCommand(Segment3 segment)
        : base(CncCommand.CNCCoolant, false, segment.SyncLine)
    {
        SwitchState state = segment.OutputValue.Number > 0d ? SwitchState.On : SwitchState.Off;
        this.first = segment.GetCommand() == MachineCommand.SET_FLOOD ? state : SwitchState.Unchanged;
        this.second = segment.GetCommand() == MachineCommand.SET_MIST ? state : SwitchState.Unchanged;
    }

    private static byte Code(SwitchState state)
    {
        return (byte)(state == SwitchState.On ? 1 : state == SwitchState.Off ? 2 : 0);
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        data[5] = Code(first);
        data[6] = Code(second);
        return data;
    }
}

/// <summary>Queued or immediate stop (CNCStop), or emergency stop (CNCEStop).</summary>
public sealed class ToggleCommand : Command
{
    public ToggleCommand(bool immediate, bool emergency)
        : base(emergency ? CncCommand.CNCEStop : CncCommand.CNCStop, immediate)
    {
    }

    public ToggleCommand(bool immediate, bool emergency, int syncLine)
        : base(emergency ? CncCommand.CNCEStop : CncCommand.CNCStop, immediate, syncLine)
    {
    }
}

/// <summary>Tool number packet (CNCToolNum): the tool at byte 6, the second number at 10.</summary>
public sealed class ToolSelectCommand : Command
{
    private readonly int tool;
    private readonly int next;

    public ToolSelectCommand(int tool, int next)
        : base(CncCommand.CNCToolNum)
    {
        this.tool = tool;
        this.next = next;
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        WriteValue(ref data, 6, tool);
        WriteValue(ref data, 10, next);
        return data;
    }
}

/// <summary>Speed override packet (CNCSpeedOverride): flags at byte 5, the override switch at 6.</summary>
public sealed class OverrideCommand : Command
{
    [Flags]
    public enum OverrideFlags : byte
    {
        None = 0,
        Feed = 1,
        Traverse = 2
    }

    private readonly OverrideFlags flags;
    private readonly bool active;

    public OverrideCommand(OverrideFlags flags, bool active)
        : base(CncCommand.CNCSpeedOverride)
    {
        this.flags = flags;
        this.active = active;
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        data[5] = (byte)flags;
        data[6] = (byte)(active ? 1 : 0);
        return data;
    }
}

/// <summary>Turns the speed override control on or off (CNCSpeedOverrideEnabled), byte 5.</summary>
public sealed class OverrideEnableCommand : Command
{
    private readonly bool enable;

    public OverrideEnableCommand(bool enable)
        : base(CncCommand.CNCSpeedOverrideEnabled)
    {
        this.enable = enable;
    }

    public OverrideEnableCommand(Segment3 segment)
        : base(CncCommand.CNCSpeedOverrideEnabled, false, segment.SyncLine)
    {
        this.enable = segment.OutputValue.Number > 0d;
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        data[5] = (byte)(enable ? 1 : 0);
        return data;
    }
}

/// <summary>
/// I2C write (CNCI2C): byte 5 the address with bit 0 as the low-speed flag, byte 6 bit 0 the
/// repeat-start flag, byte 7 the length, the data from byte 8.
/// </summary>
public class I2CCommand : Command
{
    protected byte address;
    protected bool lowSpeed;
    protected bool repeatStart;
    protected byte[] payload;

    public I2CCommand(bool immediate, byte address, bool lowSpeed, bool repeatStart, byte[] payload)
        : base(CncCommand.CNCI2C, immediate)
    {
        this.address = address;
        this.lowSpeed = lowSpeed;
        this.repeatStart = repeatStart;
        this.payload = payload;
    }

    protected I2CCommand(Segment3 segment, byte address, byte register, bool lowSpeed, params byte[] values)
        : base(CncCommand.CNCI2C, false, segment.SyncLine)
    {
        List<byte> bytes = new List<byte>();
        if (register > 0)
            bytes.Add(register);
        bytes.AddRange(values);
        this.address = address;
        this.lowSpeed = lowSpeed;
        this.payload = bytes.ToArray();
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        data[5] = (byte)((address & 0xfe) | (lowSpeed ? 1 : 0));
        data[6] = (byte)(repeatStart ? 1 : 0);
        int length = Math.Min(payload.Length, 52);
        data[7] = (byte)length;
        Array.Copy(payload, 0, data, 8, length);
        return data;
    }
}

/// <summary>Coolant state over I2C: one byte, bit 0 flood, bit 1 mist.</summary>
public sealed class CoolantI2CCommand : I2CCommand
{
    public CoolantI2CCommand(Segment3 segment)
        : base(segment, AppSettings.Current().Coolant_I2CAddress, AppSettings.Current().Coolant_I2CRegister, AppSettings.Current().Coolant_I2CLowSpeed,
            (byte)(segment.OutputValue.Number > 0d ? (segment.GetCommand() == MachineCommand.SET_FLOOD ? 1 : 2) : 0))
    {
    }
}

/// <summary>
/// Spindle speed over I2C: the speed scaled from Spindle_SpeedMin..Max onto
/// Spindle_I2CSpeedMin..Max, sent high byte first; a stopped spindle sends 0.
/// </summary>
public sealed class SpindleI2CCommand : I2CCommand
{
    public SpindleI2CCommand(Segment3 segment)
        : base(segment, AppSettings.Current().Spindle_I2CAddress, AppSettings.Current().Spindle_I2CRegister, AppSettings.Current().Spindle_I2CLowSpeed, Scale(segment))
    {
    }

    private static byte[] Scale(Segment3 segment)
    {
        int value = 0;
        if (segment.SpindleDirection != RotationDirection.Stopped)
        {
            double min = AppSettings.Current().Spindle_SpeedMin, max = AppSettings.Current().Spindle_SpeedMax;
            double outMin = AppSettings.Current().Spindle_I2CSpeedMin, outMax = AppSettings.Current().Spindle_I2CSpeedMax;
            double t = max > min ? (segment.SpindleSpeed - min) / (max - min) : 1d;
            value = (int)Math.Round(outMin + Math.Max(0d, Math.Min(1d, t)) * (outMax - outMin));
        }
        return new byte[] { (byte)(value >> 8), (byte)value };
    }
}

/// <summary>SD card job control: byte 5 bit 0 the simulation flag.</summary>
public sealed class SdCardCommand : Command
{
    private readonly bool simulation;

    public SdCardCommand(CncCommand command, bool immediate, bool simulation)
        : base(command, immediate)
    {
        this.simulation = simulation;
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        data[5] = (byte)(simulation ? 1 : 0);
        return data;
    }
}
