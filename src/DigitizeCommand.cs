/*
 * Builds the 3D digitize command payload from the tool-sensor digitize settings in AppSettings.
 * Each X, Y and Z quantity is scaled by that axis's steps-per-unit and converted through
 * ToVALUE(Millimeters). It is then rounded and written as a 32-bit integer at a fixed offset. The
 * scan angle is snapped to one of a few bands before the raster is split into X and Y components
 * with cos and sin.
 */
using static AxisMapper;
using CncMachine;
using System;
using System.Text;

public sealed class DigitizeCommand : CommandBase
{
    /// <summary>
    /// The spacing argument becomes Speed. All three setup, state-change and calibrate flags are
    /// set.
    /// </summary>
    public DigitizeCommand(VALUE spacing)
        : base(CncCommand.CNCDigitize)
    {
        this.FIsSetupHardware = true;
        this.FIsStateChange = true;
        this.FIsCalibrate = true;
        this.Speed = spacing;
    }

    public override byte[] BuildPayload()
    {
        base.BuildPayload();
        // The payload is only filled when the command code is CNCDigitize. Otherwise only what the
        // base wrote is returned.
        if (this.FCommander == CncCommand.CNCDigitize)
        {
            byte num0 = 0;
            Command.SerializeByte(ref this.FSerializedData, 5, num0);
            VALUE digitize3DX = AppSettings.Instance().ToolSensor_Digitize3D_X;
            AxisMotion stepsPerUnitX = AppSettings.Instance().AxisStepsPerUnit;
            VALUE numX = digitize3DX * stepsPerUnitX.AxisFlagsToValue(AxisFlags.X);
            // The X and Y start values keep their sign (no Abs), unlike the raster and distance
            // fields written below.
            Command.SerializeInt32(ref this.FSerializedData, 6, (int)System.Math.Round(numX.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            VALUE digitize3DY = AppSettings.Instance().ToolSensor_Digitize3D_Y;
            AxisMotion stepsPerUnitY = AppSettings.Instance().AxisStepsPerUnit;
            VALUE numY = digitize3DY * stepsPerUnitY.AxisFlagsToValue(AxisFlags.Y);
            Command.SerializeInt32(ref this.FSerializedData, 10, (int)System.Math.Round(numY.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            // Snaps the angle into bands. Below 7 becomes 0, 7 up to 15 becomes 15, above 83
            // becomes 90, and above 75 up to 83 becomes 75. Anything from 15 to 75 is kept, so 10
            // gives 15, 30 stays 30, 80 gives 75 and 85 gives 90.
            double toolSensorDigitize3DAngle = AppSettings.Instance().ToolSensor_Digitize3D_Angle;
            if (toolSensorDigitize3DAngle < 7.0)
                toolSensorDigitize3DAngle = 0.0;
            else if (toolSensorDigitize3DAngle < 15.0)
                toolSensorDigitize3DAngle = 15.0;
            if (toolSensorDigitize3DAngle > 83.0)
                toolSensorDigitize3DAngle = 90.0;
            else if (toolSensorDigitize3DAngle > 75.0)
                toolSensorDigitize3DAngle = 75.0;
            // The raster times cos(angle) is the X step. At 0 degrees it is the full raster. At 90
            // degrees cos is about 6e-17, so it rounds to 0.
            VALUE num3 = AppSettings.Instance().ToolSensor_Digitize3D_Raster * System.Math.Cos(toolSensorDigitize3DAngle * Math.PI / 180.0);
            AxisMotion stepsPerUnit3 = AppSettings.Instance().AxisStepsPerUnit;
            VALUE num4 = num3 * stepsPerUnit3.AxisFlagsToValue(AxisFlags.X);
            int num5 = (int)System.Math.Round(System.Math.Abs(num4.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            // The X raster step is written as a magnitude at offset 14.
            Command.SerializeInt32(ref this.FSerializedData, 14, num5);
            // The raster times sin(angle) is the Y step, written as a magnitude at offset 18. At
            // an angle of 0 this field is 0.
            VALUE num6 = AppSettings.Instance().ToolSensor_Digitize3D_Raster * System.Math.Sin(toolSensorDigitize3DAngle * Math.PI / 180.0);
            AxisMotion stepsPerUnit4 = AppSettings.Instance().AxisStepsPerUnit;
            VALUE num7 = num6 * stepsPerUnit4.AxisFlagsToValue(AxisFlags.Y);
            int num8 = (int)System.Math.Round(System.Math.Abs(num7.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            Command.SerializeInt32(ref this.FSerializedData, 18, num8);
            // The full raster scaled by the Z steps-per-unit goes to offset 22, independent of the
            // angle.
            VALUE num9 = AppSettings.Instance().ToolSensor_Digitize3D_Raster;
            AxisMotion stepsPerUnit5 = AppSettings.Instance().AxisStepsPerUnit;
            VALUE num10 = num9 * stepsPerUnit5.AxisFlagsToValue(AxisFlags.Z);
            int num11 = (int)System.Math.Round(System.Math.Abs(num10.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            Command.SerializeInt32(ref this.FSerializedData, 22, num11);
            VALUE num12 = AppSettings.Instance().ToolSensor_Digitize3D_Depth;
            AxisMotion stepsPerUnit6 = AppSettings.Instance().AxisStepsPerUnit;
            VALUE num13 = num12 * stepsPerUnit6.AxisFlagsToValue(AxisFlags.Z);
            // Depth is the one Z field written with its sign kept, at offset 26.
            int num14 = (int)System.Math.Round(num13.ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            Command.SerializeInt32(ref this.FSerializedData, 26, num14);
            VALUE digitize3DDistance = AppSettings.Instance().ToolSensor_Digitize3D_Distance;
            AxisMotion stepsPerUnit7 = AppSettings.Instance().AxisStepsPerUnit;
            VALUE num15 = digitize3DDistance * stepsPerUnit7.AxisFlagsToValue(AxisFlags.Z);
            int num16 = (int)System.Math.Round(System.Math.Abs(num15.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            Command.SerializeInt32(ref this.FSerializedData, 30, num16);
            // Offset 34 is always written as zero.
            int num17 = 0;
            Command.SerializeInt32(ref this.FSerializedData, 34, num17);
            // The limit is written as a magnitude at offset 38, the last field of this payload.
            VALUE digitize3DLimit = AppSettings.Instance().ToolSensor_Digitize3D_Limit;
            AxisMotion stepsPerUnit8 = AppSettings.Instance().AxisStepsPerUnit;
            VALUE num19 = digitize3DLimit * stepsPerUnit8.AxisFlagsToValue(AxisFlags.Z);
            int num20 = (int)System.Math.Round(System.Math.Abs(num19.ToVALUE(AxisMapper.UNITS.Millimeters).Number));
            Command.SerializeInt32(ref this.FSerializedData, 38, num20);
        }
        return this.FSerializedData;
    }

    public override string FormatPayload(byte[] objectData)
    {
        // Adds nothing to the base text, so the digitize fields do not appear in the formatted
        // output.
        StringBuilder stringBuilder = new StringBuilder(base.FormatPayload(objectData));
        return stringBuilder.ToString();
    }
}
