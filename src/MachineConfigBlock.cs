using System;

using CncMachine;
using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;

/// <summary>
/// Builds the machine settings block from the current AppSettings.GetSettings() values, writing each field
/// at a fixed byte offset inside dataBytes.
/// </summary>
public sealed class MachineConfigBlock : Command
{
    public override byte[] BuildBytes()
    {
        // Must run first, because dataBytes is the buffer every later write lands in.
        base.BuildBytes();

        // Common Settings:
        byte settings = 0;
        if (AppSettings.GetSettings().OutMotorEnable_Output) settings |= (0x01);
        if (AppSettings.GetSettings().ToolSensor_Enabled) settings |= (0x02);
        // Both 0x02 and 0x04 are set by ToolSensor_Enabled, so the two bits are always equal.
        if (AppSettings.GetSettings().ToolSensor_Enabled) settings |= (0x04);
        if (AppSettings.GetSettings().LimitKeysSingleInput) settings |= (0x08);
        if (AppSettings.GetSettings().PauseDecelerate) settings |= (0x10);
        if (AppSettings.GetSettings().DoReadWritePosition) settings |= (0x20);
        if (AppSettings.GetSettings().LimitKeysSingleInputShift) settings |= (0x40);
        if (AppSettings.GetSettings().StopDecelerate) settings |= (0x80);
        // The flags byte is written with SetUShortLi at 0x05, so the next field begins at 0x06.
        Command.SetUShortLi(ref dataBytes, 0x05, settings);

        // Axis Steps, Backlashes:
        AxisMotion steps = AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit).WithUnits(UNITS.Millimeters);

        // Each step count takes four bytes (0x06, 0x0A, ... 0x26). The values are rounded first,
        // so the int cast drops no fraction.
        Command.SetIntLi(ref dataBytes, 0x06, (int)(double)steps.HwAxisToValue(HWAxis.A));
        Command.SetIntLi(ref dataBytes, 0x0A, (int)(double)steps.HwAxisToValue(HWAxis.B));
        Command.SetIntLi(ref dataBytes, 0x0E, (int)(double)steps.HwAxisToValue(HWAxis.C));
        Command.SetIntLi(ref dataBytes, 0x12, (int)(double)steps.HwAxisToValue(HWAxis.D));
        Command.SetIntLi(ref dataBytes, 0x16, (int)(double)steps.HwAxisToValue(HWAxis.E));
        Command.SetIntLi(ref dataBytes, 0x1a, (int)(double)steps.HwAxisToValue(HWAxis.F));
        Command.SetIntLi(ref dataBytes, 0x1e, (int)(double)steps.HwAxisToValue(HWAxis.G));
        Command.SetIntLi(ref dataBytes, 0x22, (int)(double)steps.HwAxisToValue(HWAxis.H));
        Command.SetIntLi(ref dataBytes, 0x26, (int)(double)steps.HwAxisToValue(HWAxis.I));

        // The backlash in steps is |steps per unit| times the backlash distance. For example, 200
        // steps/mm times 0.05 mm gives 10 steps.
        AxisMotion backlash = AxisMotion.Round(AxisMotion.AbsoluteValue(AppSettings.GetSettings().AxisStepsPerUnit) * AppSettings.GetSettings().AxisBacklash).WithUnits(UNITS.Millimeters);

        // Each value is forced non-negative and stored in two bytes (0x2a to 0x3a). A value above
        // 65535 does not fit in a UInt16.
        Command.SetUShortLi(ref dataBytes, 0x2a, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.A)));
        Command.SetUShortLi(ref dataBytes, 0x2c, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.B)));
        Command.SetUShortLi(ref dataBytes, 0x2e, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.C)));
        Command.SetUShortLi(ref dataBytes, 0x30, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.D)));
        Command.SetUShortLi(ref dataBytes, 0x32, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.E)));
        Command.SetUShortLi(ref dataBytes, 0x34, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.F)));
        Command.SetUShortLi(ref dataBytes, 0x36, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.G)));
        Command.SetUShortLi(ref dataBytes, 0x38, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.H)));
        Command.SetUShortLi(ref dataBytes, 0x3a, (UInt16)Math.Abs((double)backlash.HwAxisToValue(HWAxis.I)));

        return dataBytes;
    }
}
