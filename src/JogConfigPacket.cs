/*
 * Fills a command packet with pendant and jog settings. It writes a control byte at offset 5, nine
 * per-axis limit positions in steps at 6 through 38, four pendant step distances at 42 through 54
 * and one speed-derived value at 58. Limits and distances are converted to steps by multiplying
 * millimetre values by the steps-per-unit setting and rounding. Init calls base.Init first and
 * returns the filled hdata.
 */
using System;
using CncMachine;
using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;

public sealed class JogConfigPacket : Command
{
    public override byte[] Init()
    {
        base.Init();
        // Each of bits 0 to 7 follows one setting: all enabled gives 0xFF, and only refresh plus
        // encoder gives 0x11. Bit 6 follows JogShiftIsStep and bit 7 follows
        // LimitKeysLockOtherAxes.
        byte machine_ctrl = 0;
        if(AppSettings.GetSettings().DisplayFastUpdate) machine_ctrl |= (byte) 0x01; //ctrl screen refresh enable
        if(AppSettings.GetSettings().CtrlPendantUseEStop) machine_ctrl |= (byte)(0x1 << 1); //estop function enable
        if(AppSettings.GetSettings().CtrlPendantUseAxis) machine_ctrl |= (byte)(0x1 << 2); //select the axis enable
        if(AppSettings.GetSettings().CtrlPendantUseDistance) machine_ctrl |= (byte)(0x1 << 3); //select the distance enable
        if(AppSettings.GetSettings().CtrlPendantUseEncoder) machine_ctrl |= (byte)(0x1 << 4); //encoder enable
        if(AppSettings.GetSettings().CtrlPendantUseButton) machine_ctrl |= (byte)(0x1 << 5); //button enable
        if(AppSettings.GetSettings().JogShiftIsStep) machine_ctrl |= (byte)(0x1 << 6);
        if(AppSettings.GetSettings().LimitKeysLockOtherAxes) machine_ctrl |= (byte) (0x1 << 7);
        Command.WriteByte(ref hdata, 5, machine_ctrl);

        // Taking the absolute value of steps per unit keeps a negative setting from flipping the
        // limit's sign; for example, -200 steps/mm with a 300 mm limit gives 60000 steps.
        var fhiw_x_max = AxisMotion.Round(AxisMotion.AbsoluteValue(AppSettings.GetSettings().AxisStepsPerUnit) * AppSettings.GetSettings().AxisLimit1).WithUnits(UNITS.Millimeters); //轴限位1折算为步数

        Command.WriteValue(ref hdata, 6, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.A));
        Command.WriteValue(ref hdata, 10, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.B));
        Command.WriteValue(ref hdata, 14, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.C));
        Command.WriteValue(ref hdata, 18, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.D));
        Command.WriteValue(ref hdata, 22, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.E));
        Command.WriteValue(ref hdata, 26, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.F));
        Command.WriteValue(ref hdata, 30, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.G));
        Command.WriteValue(ref hdata, 34, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.H));
        Command.WriteValue(ref hdata, 38, (int) (double) fhiw_x_max.HwAxisToValue(HWAxis.I));

        // Each of the four pendant distances starts from one LayerMask and 1000 times
        // CtrlPendantDistance. It is converted to millimetres and then to steps, and ReduceRowsMax
        // collapses it to one number. The four results land at offsets 42, 46, 50 and 54.
        var pendant_distance = AxisMotion.FromButtons(LayerMask.A2, 1000d * AppSettings.GetSettings().CtrlPendantDistance);
        var pendant_distance_mm = pendant_distance.WithUnits(UNITS.Millimeters);
        var pendant_distance_mm_steps = AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * pendant_distance_mm).WithUnits(UNITS.Millimeters);
        // Math.Round defaults to round-half-to-even, so 2.5 becomes 2 and 3.5 becomes 4.
        var pendant_distance_mm_steps_int = (int) Math.Round(pendant_distance_mm_steps.ReduceRowsMax());
        Command.WriteValue(ref hdata, 42, pendant_distance_mm_steps_int);

        pendant_distance = AxisMotion.FromButtons(LayerMask.B2, 1000d * AppSettings.GetSettings().CtrlPendantDistance);
        pendant_distance_mm = pendant_distance.WithUnits(UNITS.Millimeters);
        pendant_distance_mm_steps = AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * pendant_distance_mm).WithUnits(UNITS.Millimeters);
        pendant_distance_mm_steps_int = (int) Math.Round(pendant_distance_mm_steps.ReduceRowsMax());
        Command.WriteValue(ref hdata, 46, pendant_distance_mm_steps_int);

        pendant_distance = AxisMotion.FromButtons(LayerMask.C2, 1000d * AppSettings.GetSettings().CtrlPendantDistance);
        pendant_distance_mm = pendant_distance.WithUnits(UNITS.Millimeters);
        pendant_distance_mm_steps = AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * pendant_distance_mm).WithUnits(UNITS.Millimeters);
        pendant_distance_mm_steps_int = (int) Math.Round(pendant_distance_mm_steps.ReduceRowsMax());
        Command.WriteValue(ref hdata, 50, pendant_distance_mm_steps_int);

        pendant_distance = AxisMotion.FromButtons(LayerMask.D2, 1000d * AppSettings.GetSettings().CtrlPendantDistance);
        pendant_distance_mm = pendant_distance.WithUnits(UNITS.Millimeters);
        pendant_distance_mm_steps = AxisMotion.Round(AppSettings.GetSettings().AxisStepsPerUnit * pendant_distance_mm).WithUnits(UNITS.Millimeters);
        pendant_distance_mm_steps_int = (int) Math.Round(pendant_distance_mm_steps.ReduceRowsMax());
        Command.WriteValue(ref hdata, 54, pendant_distance_mm_steps_int);

        var axis_name = HWAxis.A;
        // Only axis A's steps per unit feeds the speed value, truncated to an int; for example,
        // 200.7 becomes 200.
        var v = (int) (double) AppSettings.GetSettings().AxisStepsPerUnit.WithUnits(UNITS.Millimeters).HwAxisToValue(axis_name);
        var r = AppSettings.GetSettings().CtrlPendantMaxSpeed.ToVALUE(UNITS.Millimeters).Number;
        // The maximum pendant speed is divided by 60 before use (1200 becomes 20) and combined
        // with the hardware frequency to give the value written at offset 58.
        var j = AxisMath.EstimateLengthRatio(v, r / 60.0, AppSettings.HardwareFrequency());
        Command.WriteValue(ref hdata, 58, j);
        return hdata;
    }
}
