using System.Collections.Generic;
using CncMachine;
using Xunit;
using UNITS = AxisMapper.UNITS;

public class CoreTests
{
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
}
