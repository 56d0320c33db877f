/*
 * Builds a command packet from the global settings. Byte 5 holds an I2C address for position
 * output, or zero when that output is off. Offsets 6 through 38 hold one low-speed rate per
 * hardware axis, A through I. Offset 42 holds a limit-switch bitmask and offset 46 the pause
 * output pin. The rates come from AxisMath.ComputeRates, which is fed each axis's steps per unit,
 * acceleration and initial speed in millimetre units. Init calls base.Init first, then writes into
 * hdata at fixed offsets and returns it.
 */
using CncMachine;
using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;

public sealed class AxisStatusPacket : Command
{
    public override byte[] Init()
    {
        // Runs before any field is written. Every write below lands in hdata at a fixed byte
        // offset, up to offset 46, so the buffer must reach at least that far.
        base.Init();
        byte address;
        // With I2C position output on, byte 5 carries the configured address with bit 0 reused as
        // the low-speed flag. Otherwise the else branch writes zero there.
        if(AppSettings.GetSettings().OutCurrentPosition_I2C)
        {
            // Clearing bit 0 frees it for the speed flag: a configured address of 0x51 becomes
            // 0x50, and becomes 0x51 again when low speed is enabled.
            address = (byte) (AppSettings.GetSettings().OutCurrentPosition_I2CAddress & 0xfe);
            if(AppSettings.GetSettings().OutCurrentPosition_I2CLowSpeed)
                address |= 0x01;
            Command.WriteByte(ref hdata, 5, address);
        }
        else Command.WriteByte(ref hdata, 5, (byte) 0x0);

        // All three settings are converted to millimetre units before per-axis values are taken,
        // so every rate is computed on the same unit base.
        AxisMotion steps_per_unit = AppSettings.GetSettings().AxisStepsPerUnit.WithUnits(UNITS.Millimeters);
        AxisMotion acceleration = AppSettings.GetSettings().AxisAcceleration.WithUnits(UNITS.Millimeters);
        // Initial speed is divided by 60 before use; for example, a setting of 600 becomes 10.
        AxisMotion init_speed = AppSettings.GetSettings().AxisInitSpeed.WithUnits(UNITS.Millimeters) / 60d;

        // These start at zero because C# requires ref arguments to be definitely assigned before
        // the call that fills them.
        uint x_accelerate_in = 0, y_accelerate_in = 0, z_accelerate_in = 0;
        uint a_accelerate_in = 0, b_accelerate_in = 0, c_accelerate_in = 0;
        uint d_accelerate_in = 0, e_accelerate_in = 0, f_accelerate_in = 0;
        int x_low_speed_in = 0, y_low_speed_in = 0, z_low_speed_in = 0;
        int a_low_speed_in = 0, b_low_speed_in = 0, c_low_speed_in = 0;
        int d_low_speed_in = 0, e_low_speed_in = 0, f_low_speed_in = 0;

        var axis = HWAxis.A;
        // ComputeRates returns two results per axis through ref parameters: a signed int low-speed
        // value and a uint acceleration value.
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref x_low_speed_in, ref x_accelerate_in);
        axis = HWAxis.B;
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref y_low_speed_in, ref y_accelerate_in);
        axis = HWAxis.C;
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref z_low_speed_in, ref z_accelerate_in);
        axis = HWAxis.D;
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref a_low_speed_in, ref a_accelerate_in);
        axis = HWAxis.E;
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref b_low_speed_in, ref b_accelerate_in);
        axis = HWAxis.F;
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref c_low_speed_in, ref c_accelerate_in);
        axis = HWAxis.G;
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref d_low_speed_in, ref d_accelerate_in);
        axis = HWAxis.H;
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref e_low_speed_in, ref e_accelerate_in);
        axis = HWAxis.I;
        AxisMath.ComputeRates(steps_per_unit.HwAxisToValue(axis), acceleration.HwAxisToValue(axis), init_speed.HwAxisToValue(axis), ref f_low_speed_in, ref f_accelerate_in);

        // The nine low-speed rates fill consecutive 4-byte slots from offset 6 to 41, in axis
        // order A through I.
        Command.WriteValue(ref hdata, 6, (uint) x_low_speed_in);
        Command.WriteValue(ref hdata, 10, (uint) y_low_speed_in);
        Command.WriteValue(ref hdata, 14, (uint) z_low_speed_in);
        Command.WriteValue(ref hdata, 18, (uint) a_low_speed_in);
        Command.WriteValue(ref hdata, 22, (uint) b_low_speed_in);
        Command.WriteValue(ref hdata, 26, (uint) c_low_speed_in);
        Command.WriteValue(ref hdata, 30, (uint) d_low_speed_in);
        Command.WriteValue(ref hdata, 34, (uint) e_low_speed_in);
        Command.WriteValue(ref hdata, 38, (uint) f_low_speed_in);

        // Each axis gets two adjacent bits: LimitSwitch1 at bit 2k and LimitSwitch2 at bit 2k+1,
        // with k counting from 0 at axis A. Any nonzero setting, NaN included, marks the switch as
        // connected. For example, switch 2 on A and switch 1 on C give 0x0002 | 0x0010 = 0x12. All
        // 18 bits fit in the uint written at offset 42.
        uint connect_limit_sw = 0;
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.A) != 0d) connect_limit_sw |= (uint) 0x0001; //01
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.A) != 0d) connect_limit_sw |= (uint) 0x0002; //02
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.B) != 0d) connect_limit_sw |= (uint) 0x0004; //03
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.B) != 0d) connect_limit_sw |= (uint) 0x0008; //04
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.C) != 0d) connect_limit_sw |= (uint) 0x0010; //05
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.C) != 0d) connect_limit_sw |= (uint) 0x0020; //06
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.D) != 0d) connect_limit_sw |= (uint) 0x0040; //07
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.D) != 0d) connect_limit_sw |= (uint) 0x0080; //08
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.E) != 0d) connect_limit_sw |= (uint) 0x0100; //09
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.E) != 0d) connect_limit_sw |= (uint) 0x0200; //10
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.F) != 0d) connect_limit_sw |= (uint) 0x0400; //11
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.F) != 0d) connect_limit_sw |= (uint) 0x0800; //12
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.G) != 0d) connect_limit_sw |= (uint) 0x1000; //13
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.G) != 0d) connect_limit_sw |= (uint) 0x2000; //14
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.H) != 0d) connect_limit_sw |= (uint) 0x4000; //15
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.H) != 0d) connect_limit_sw |= (uint) 0x8000; //16
        if((double) AppSettings.GetSettings().AxisLimitSwitch1.HwAxisToValue(HWAxis.I) != 0d) connect_limit_sw |= (uint) 0x10000; //17
        if((double) AppSettings.GetSettings().AxisLimitSwitch2.HwAxisToValue(HWAxis.I) != 0d) connect_limit_sw |= (uint) 0x20000; //18
        Command.WriteValue(ref hdata, 42, connect_limit_sw);
        // The pause pin is cast to a single byte at offset 46, the last field written.
        Command.WriteByte(ref hdata, 46, (byte) AppSettings.GetSettings().Pause_OutputPin);

        return hdata;
    }
}
