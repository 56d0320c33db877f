/*
 * Builds the jog command payload. It moves the axes in a mask by a distance at a speed, as either
 * a step or a continuous jog. For devices other than MK1, the constructor precomputes step counts
 * at construction time, applying the coordinate transformation when it is enabled. It computes the
 * steps a 1000-step move produces on each hardware axis, and a single step total for the requested
 * distance. BuildPayload then works out a speed-derived value from GetResolucionClamp. On MK1 it
 * splits large values into a divisor, and it writes the mode-specific fields.
 */
using static AxisMapper;
using CncMachine;
using System;

public sealed class MoveCommand : Command
{
  private LayerMask FAxis;
  private VALUE FSpeed;
  private VALUE FDistance;
  private AxisMotion FTransSteps;
  private bool _isStep;
  private bool _isTransformation;
  private bool _isHomeSwitchDisable;
  private int _dssteps;

  public MoveCommand(LayerMask axis, VALUE speed, VALUE distance, bool isStep, bool isHomSwitchDisable)
    : base(CncCommand.Jog)
  {
    this.FAxis = axis;
    this.FSpeed = speed;
    this.FDistance = distance;
    this._isStep = isStep;
    this._isHomeSwitchDisable = isHomSwitchDisable;
    // A step jog requested with zero distance uses the JogDistance setting instead.
    if (this._isStep && this.FDistance.Number == 0.0)
      this.FDistance = AppSettings.Instance().JogDistance;
    this._isTransformation = false;
    // FTransSteps and _dssteps are only computed here. BuildPayload's non-MK1 branch depends on
    // the device mode at construction also not being MK1.
    if (AppSettings.GetDeviceMode() != DeviceMode.MK1)
    {
      this._isTransformation = AppSettings.Instance().Transformation_Enabled;
      VALUE distance1 = new VALUE(1000.0, AxisMapper.UNITS.StepsR);
      AxisMotion axisSteps = AxisMotion.FromButtons(axis, distance1);
      if (this._isTransformation)
        axisSteps = AppSettings.Transform(axisSteps.WithUnits(AxisMapper.UNITS.StepsR)) - AppSettings.Transform(new AxisMotion(AxisMapper.UNITS.StepsR));
      // Per-hardware-axis steps for a 1000-step move along the selected axes, rounded to whole
      // steps, written later at offsets 26 to 58.
      this.FTransSteps = AxisMotion.Round(AppSettings.Instance().AxisStepsPerUnit * axisSteps).WithUnits(AxisMapper.UNITS.StepsR);
      AxisMotion steps = AxisMotion.FromButtons(axis, this.FDistance).WithUnits(AxisMapper.UNITS.StepsR);
      if (this._isTransformation)
        steps = AppSettings.Transform(steps.WithUnits(AxisMapper.UNITS.StepsR)) - AppSettings.Transform(new AxisMotion(AxisMapper.UNITS.StepsR));
      AxisMotion hwSteps = AxisMotion.Round(AppSettings.Instance().AxisStepsPerUnit * steps).WithUnits(AxisMapper.UNITS.StepsR);
      // The requested distance goes through the same transform and scaling, then ReduceRowsMax
      // turns it into one rounded step total.
      this._dssteps = (int) System.Math.Round(hwSteps.ReduceRowsMax());
    }
  }

  public override byte[] BuildPayload()
  {
    base.BuildPayload();
    byte num = 0;
    // Flag bits: 1 for a step jog, 2 for transformation, 4 for home switches disabled.
    if (this._isStep)
      num |= (byte) 1;
    if (this._isTransformation)
      num |= (byte) 2;
    if (this._isHomeSwitchDisable)
      num |= (byte) 4;
    Command.SerializeByte(ref this.FSerializedData, 5, num);
    uint num1 = (uint) (int) this.FAxis;
    // Steps-per-unit and maximum speed are taken from the first hardware axis in the mask only.
    CncMachine.HWAxis hwAxis = AxisMotion.ToFirstHwAxis(this.FAxis);
    AxisMotion stepsPerUnit1 = AppSettings.Instance().AxisStepsPerUnit;
    AxisMotion hwSteps1 = stepsPerUnit1.WithUnits(AxisMapper.UNITS.StepsR);
    VALUE num2 = hwSteps1.HwAxisToValue(hwAxis);
    AxisMotion axisMaxSpeed = AppSettings.Instance().AxisMaxSpeed;
    AxisMotion hwSpeeds = axisMaxSpeed.WithUnits(AxisMapper.UNITS.StepsR);
    double as_speed = (double) (hwSpeeds.HwAxisToValue(hwAxis) / 60.0);
    // Both speeds are divided by 60. The requested speed is capped to the axis maximum only when
    // the mask is nonzero and the maximum is positive.
    double number = this.FSpeed.ToVALUE(AxisMapper.UNITS.Millimeters).Number / 60.0;
    if ((int) num1 != 0 && number > as_speed && as_speed > 0.0)
      number = as_speed;
    uint num3 = ResolucionClampHelper.GetResolucionClamp((int) (double) num2, number, AppSettings.GetFrequencyDivisor());
    uint num4 = 0;
    // On MK1, a value above 65280 is split into a divisor field and a reduced value. For 200000,
    // (200000 + 65279) / 65280 = 4, so num4 = 3, and 200000 / 4 = 50000 fits under 65280.
    if (AppSettings.GetDeviceMode() == DeviceMode.MK1 && num3 > 65280U)
    {
      num4 = (ushort) ((num3 + 65279U) / 65280U - 1U);
      num3 = num3 / (num4 + 1U);
    }
    // The step count is a magnitude, so the sign of the distance is not carried in this field.
    int steps = (int) System.Math.Abs(System.Math.Round((double) (num2 * this.FDistance.ToVALUE(AxisMapper.UNITS.Millimeters).Number)));
    Command.SerializeInt32(ref this.FSerializedData, 6, num1);
    Command.SerializeInt32(ref this.FSerializedData, 10, num3);
    Command.SerializeInt32(ref this.FSerializedData, 22, steps);
    // Offsets 14 and 18 depend on the mode. MK1 sends the divisor and 0. Other modes send 0 and
    // the precomputed step total, plus the nine transformed axis steps.
    if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
    {
      Command.SerializeInt32(ref this.FSerializedData, 14, num4);
      Command.SerializeInt32(ref this.FSerializedData, 18, 0U);
    }
    else
    {
      Command.SerializeInt32(ref this.FSerializedData, 14, 0U);
      Command.SerializeInt32(ref this.FSerializedData, 18, this._dssteps);
      Command.SerializeInt32(ref this.FSerializedData, 26, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.A)));
      Command.SerializeInt32(ref this.FSerializedData, 30, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.B)));
      Command.SerializeInt32(ref this.FSerializedData, 34, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.C)));
      Command.SerializeInt32(ref this.FSerializedData, 38, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.D)));
      Command.SerializeInt32(ref this.FSerializedData, 42, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.E)));
      Command.SerializeInt32(ref this.FSerializedData, 46, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.F)));
      Command.SerializeInt32(ref this.FSerializedData, 50, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.G)));
      Command.SerializeInt32(ref this.FSerializedData, 54, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.H)));
      Command.SerializeInt32(ref this.FSerializedData, 58, (int) System.Math.Round((double) this.FTransSteps.HwAxisToValue(CncMachine.HWAxis.I)));
    }
    return this.FSerializedData;
  }
}
