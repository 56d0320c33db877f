using System.Collections.Generic;
using CncMachine;
using Xunit;
using UNITS = AxisMapper.UNITS;

// Some tests set the current settings (axis names, machine type), so tests that touch AppSettings
// share one collection and do not run side by side.
[Collection("AppSettings")]
public class CoreTests
{
    private static Setting UseSettings(MachineTypeEnum machineType)
    {
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "core-test-" + System.Guid.NewGuid().ToString("N") + ".xml");
        AppSettings.Load(path);
        Setting setting = AppSettings.Current();
        setting.Axis1 = AxisEnum.X;
        setting.Axis2 = AxisEnum.Y;
        setting.Axis3 = AxisEnum.Z;
        setting.Axis4 = AxisEnum.U;
        setting.SetAxisNames();
        setting.MachineType = machineType;
        return setting;
    }

    // A jog button moves the logical axis its hardware slot is named for, by the distance in the
    // motion's millimetres; the "1" button moves the negative way.
    [Fact]
    public void JogButtonsMoveTheMappedAxes()
    {
        UseSettings(MachineTypeEnum.XYZ);
        var move = AxisMapper.AxisMotion.FromButtons(LayerMask.A2 | LayerMask.C1 | LayerMask.E2, new VALUE(1, UNITS.Inches));
        Assert.Equal(25.4, move.GetX(), 9);
        Assert.Equal(0.0, move.GetY(), 9);
        Assert.Equal(-25.4, move.GetZ(), 9);
        // Hardware slot E has no axis name, so its button moves nothing.
        Assert.Equal(0.0, move.GetU() + move.GetV() + move.GetW() + move.GetA(), 9);
        Assert.Equal(LayerMask.A2 | LayerMask.C1, AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.X2 | AxisMapper.CompareFlags.Z1));
        Assert.Equal(CncMachine.HWAxis.D, AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.U));
    }

    // Comparing motions in different units converts the right one first: 1 inch equals 25.4 mm.
    [Fact]
    public void MixedUnitMotionsCompareAfterConversion()
    {
        var mm = new AxisMapper.AxisMotion(25.4, 50.8, 0, 90, 0, 0, 0, 0, 0, UNITS.Millimeters);
        var inch = new AxisMapper.AxisMotion(1, 1, 0, 90, 0, 0, 0, 0, 0, UNITS.Inches);
        Assert.Equal(AxisMapper.CompareFlags.GT_Y, AxisMapper.AxisMotion.CompareAxes(mm, inch));
        Assert.Equal(AxisMapper.AxisFlags.Y, AxisMapper.AxisMotion.ChangedAxes(mm, inch));
    }

    // A foam cutter's move length is the longer of its XYZ and UVW travels; A, B, C are left out.
    [Fact]
    public void FoamMoveLengthIsTheLongerSide()
    {
        var start = AxisMapper.AxisMotion.ZeroOffset.WithUnits(UNITS.MM);
        var end = new AxisMapper.AxisMotion(3, 4, 0, 7, 0, 0, 0, 0, 12, UNITS.MM);
        UseSettings(MachineTypeEnum.Foam);
        Assert.Equal(12.0, AxisMapper.AxisMotion.Distance(start, end, MachineTypeEnum.Foam).Number, 9);
        UseSettings(MachineTypeEnum.XYZ);
        Assert.Equal(System.Math.Sqrt(9 + 16 + 49 + 144), AxisMapper.AxisMotion.Distance(start, end, MachineTypeEnum.XYZ).Number, 9);
    }

    private static AxisMapper.AxisScalar P(double x, double y, UNITS units)
    {
        return new AxisMapper.AxisScalar(x, y, 0.0, units);
    }

    // A length in inches is converted into the other operand's millimetres before it is measured.
    [Fact]
    public void DistanceConvertsInchesToMillimetres()
    {
        VALUE d = AxisMapper.AxisScalar.Distance(P(0, 0, UNITS.Millimeters), P(1, 0, UNITS.Inches));
        Assert.Equal(25.4, d.Number, 9);
        Assert.Equal(UNITS.Millimeters, d.Units);
    }

    // Every point of a path is taken into the first point's units; a unitless point is not scaled.
    [Fact]
    public void PathLengthTakesEveryPointIntoTheFirstPointsUnits()
    {
        var path = new List<AxisMapper.AxisScalar> { P(0, 0, UNITS.MM), P(1, 0, UNITS.INCH), P(25.4, 10, UNITS.None) };
        Assert.Equal(35.4, AxisMapper.AxisScalar.PathLength(path).Number, 9);
    }

    [Fact]
    public void MinimumIsTheShorterAndMaximumTheLongerVector()
    {
        var shortOne = P(1, 0, UNITS.MM);
        var longOne = P(0, 0.2, UNITS.Inches);
        Assert.Equal(shortOne, AxisMapper.AxisScalar.Minimum(shortOne, longOne));
        Assert.Equal(longOne, AxisMapper.AxisScalar.Maximum(longOne, shortOne));
    }

    [Fact]
    public void LerpTowardRangeCheckFollowsSkipCheck()
    {
        var a = P(0, 0, UNITS.MM);
        var b = P(10, 0, UNITS.MM);
        Assert.Equal(20.0, a.LerpToward(b, 2.0, true).X, 9);
        Assert.Throws<System.ArgumentOutOfRangeException>(() => a.LerpToward(b, 2.0, false));
    }

    // The mixed-unit rule of VALUE: the right operand is converted into the left operand's unit.
    [Fact]
    public void ValueArithmeticConvertsTheRightOperand()
    {
        VALUE sum = new VALUE(1, UNITS.Inches) + new VALUE(25.4, UNITS.Millimeters);
        Assert.Equal(2.0, sum.Number, 9);
        Assert.True(new VALUE(1, UNITS.Inches) > new VALUE(25, UNITS.Millimeters));
        Assert.Equal(3.0, ((VALUE)1.0 + new VALUE(2, UNITS.Inches)).Number, 9);
    }

    // Least-squares line through the points, X independent.
    [Fact]
    public void LinearRegressionFitsSlopeAndOffset()
    {
        double slope, offset;
        var points = new[] { P(0, 1, UNITS.MM), P(1, 3, UNITS.MM), P(2, 5, UNITS.MM) };
        Assert.True(MathHelpers.FitLinearRegression(points, AxisMapper.AxisFlags.X, out slope, out offset));
        Assert.Equal(2.0, slope, 9);
        Assert.Equal(1.0, offset, 9);
        Assert.False(MathHelpers.FitLinearRegression(points, AxisMapper.AxisFlags.Z, out slope, out offset));
    }

    // The affine least-squares fit recovers target = (2x + 1, 3y - 1) from four points.
    [Fact]
    public void AffineFitRecoversTheMapping()
    {
        var sources = new[] { P(0, 0, UNITS.MM), P(1, 0, UNITS.MM), P(0, 1, UNITS.MM), P(1, 1, UNITS.MM) };
        var targets = new AxisMapper.AxisScalar[sources.Length];
        for (int i = 0; i < sources.Length; i++)
        {
            targets[i] = P(2 * sources[i].X + 1, 3 * sources[i].Y - 1, UNITS.MM);
        }
        double[,] result;
        Assert.True(MathHelpers.FitPolynomial(sources, targets, out result));
        Assert.Equal(2.0, result[0, 3], 9);
        Assert.Equal(1.0, result[2, 3], 9);
        Assert.Equal(3.0, result[1, 4], 9);
        Assert.Equal(-1.0, result[2, 4], 9);
        // All source points on one line leave the system singular.
        Assert.False(MathHelpers.FitPolynomial(new[] { P(0, 0, UNITS.MM), P(1, 1, UNITS.MM), P(2, 2, UNITS.MM) }, new[] { P(0, 0, UNITS.MM), P(1, 1, UNITS.MM), P(2, 2, UNITS.MM) }, out result));
    }

    // The ramp rates sent with the axis settings: steps to reach the speed and ticks per step at
    // it; without a speed the first-step delay of the acceleration is used.
    [Fact]
    public void RampRatesFromStepsAccelerationAndSpeed()
    {
        int f = AppSettings.GetTimerFrequency();
        int rampSteps = 0;
        uint delay = 0;
        AxisMath.ComputeRates(new VALUE(100, UNITS.MM), new VALUE(200, UNITS.MM), new VALUE(50, UNITS.MM), ref rampSteps, ref delay);
        Assert.Equal(625, rampSteps);
        Assert.Equal((uint)(f / 5000.0), delay);
        rampSteps = 0;
        MotionMath.DecelAlgo(new VALUE(100, UNITS.MM), new VALUE(200, UNITS.MM), new VALUE(0, UNITS.MM), ref rampSteps, ref delay);
        Assert.Equal(0, rampSteps);
        Assert.Equal((uint)(0.676 * f * 0.01), delay);
    }

    // Tool table lookups: an unknown number falls back to tool 0, or to a fresh tool when there is
    // none; a cloned table has its own tools; the tool-change point is packed in millimetres.
    [Fact]
    public void ToolTableLookupAndClone()
    {
        var tools = new Tools();
        Assert.NotNull(tools.GetTool(7));
        Assert.Empty(tools);
        var tool0 = new Tool { Number = 0, ToolChangeX = new VALUE(1, UNITS.Inches) };
        tools.Add(tool0);
        tools.Add(new Tool { Number = 2 });
        Assert.Same(tool0, tools.GetTool(7));
        Assert.Equal(2, tools.GetTool(2).Number);
        Tools copy = tools.Clone();
        copy[0].Number = 5;
        Assert.Equal(0, tools[0].Number);
        Assert.Equal(25.4, tool0.ToolChangePos.GetX(), 9);
        Assert.Equal(UNITS.Millimeters, tool0.ToolChangePos.GetUnits());
    }
}
