/*
 * Builds the homing command payload. It carries a flag byte, an optional home position for every
 * hardware axis, and the axis mask. It also carries a return distance and a step-filter distance.
 * The constructor only stores its arguments. BuildPayload reads the steps-per-unit and home-return
 * settings from AppSettings at call time. The two distances are scaled by the steps-per-unit of
 * the first hardware axis in the mask. When a distance comes out as 0, it falls back to a default.
 */
using static AxisMapper;
using CncMachine;
using System;
using System.Text;

public sealed class HomeCommand : CommandBase
{
  private LayerMask FAxis;
  private bool FHomeToGantry;
  private VALUE FStepFilterDistance;
  private VALUE FHomeReturnDistanceOverride;
  private AxisMotion FHomePosition;

  public HomeCommand(LayerMask axis, VALUE speed, VALUE out_distance, VALUE stepFilter, AxisMotion homePosition, bool homeToGantry)
    : base(CncCommand.CNCHome)
  {
    this.FIsSetupHardware = true;
    this.FIsStateChange = true;
    this.FIsCalibrate = true;
    this.FAxis = axis;
    this.Speed = speed;
    this.FStepFilterDistance = stepFilter;
    this.FHomeReturnDistanceOverride = out_distance;
    this.FHomePosition = homePosition;
    this.FHomeToGantry = homeToGantry;
  }

  public override byte[] BuildPayload()
  {
    base.BuildPayload();
    // The fields are only written when the command code is CNCHome.
    if (this.FCommander == CncCommand.CNCHome)
    {
      byte num = 0;
      // Bit value 8 of the byte at offset 5 marks home-to-gantry. It is also the only case in
      // which the per-axis home positions are written.
      if (this.FHomeToGantry)
        num |= (byte) 8;
      Command.SerializeByte(ref this.FSerializedData, 5, num);
      if (this.FHomeToGantry)
      {
        AxisMotion axisSteps = AppSettings.Instance().AxisStepsPerUnit * this.FHomePosition;
        AxisMotion transSteps = axisSteps.WithUnits(AxisMapper.UNITS.StepsR);
        Command.SerializeInt32(ref this.FSerializedData, 6, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.A)));
        Command.SerializeInt32(ref this.FSerializedData, 10, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.B)));
        Command.SerializeInt32(ref this.FSerializedData, 14, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.C)));
        Command.SerializeInt32(ref this.FSerializedData, 18, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.D)));
        Command.SerializeInt32(ref this.FSerializedData, 22, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.E)));
        Command.SerializeInt32(ref this.FSerializedData, 26, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.F)));
        Command.SerializeInt32(ref this.FSerializedData, 30, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.G)));
        Command.SerializeInt32(ref this.FSerializedData, 34, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.H)));
        Command.SerializeInt32(ref this.FSerializedData, 38, (int) System.Math.Round((double) transSteps.HwAxisToValue(CncMachine.HWAxis.I)));
      }
      // The axis mask goes at offset 46. Offsets 42 to 45 are not written here.
      Command.SerializeInt32(ref this.FSerializedData, 46, (uint) (int) this.FAxis);
      // Only the first hardware axis in the mask sets the scale. For a multi-axis mask, the other
      // axes' steps-per-unit are not used for these two distances.
      VALUE num1 = AppSettings.Instance().AxisStepsPerUnit.HwAxisToValue(AxisMotion.ToFirstHwAxis(this.FAxis));
      VALUE num2 = num1 * this.FStepFilterDistance;
      double number1 = num2.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
      // A step-filter distance that scales to 0 is replaced by that axis's steps-per-unit times
      // 20000.
      if (number1 == 0.0)
      {
        VALUE num3 = num1 * 20000.0;
        number1 = num3.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
      }
      VALUE num4 = num1 * this.FHomeReturnDistanceOverride;
      double number2 = num4.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
      // The return distance falls back in order. First the override argument, then the
      // AxisHomeReturnDistance setting, then steps-per-unit times 5, each used only when the
      // previous one came out as 0.
      if (number2 == 0.0)
      {
        VALUE num3 = num1 * AppSettings.Instance().AxisHomeReturnDistance;
        number2 = num3.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
      }
      if (number2 == 0.0)
        number2 = (num1 * 5.0).ToVALUE(AxisMapper.UNITS.Millimeters).Number;
      // Both distances are truncated by the int cast rather than rounded. The return distance goes
      // at offset 50 and the filter distance at 54.
      Command.SerializeInt32(ref this.FSerializedData, 50, (int) number2);
      Command.SerializeInt32(ref this.FSerializedData, 54, (int) number1);
    }
    return this.FSerializedData;
  }

  public override string FormatPayload(byte[] objectData)
  {
    StringBuilder stringBuilder = new StringBuilder(base.FormatPayload(objectData));
    return stringBuilder.ToString();
  }
}
