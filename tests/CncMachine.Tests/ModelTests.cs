using System;
using System.IO;
using System.Text;
using Xunit;

/// <summary>
/// Opens programs through the call MainForm.OpenFile makes:
/// AppContext.GetLoader().Load(path, stream, AppContext.GetLines(), AppContext.GetProgram(), ...).
/// </summary>
[Collection("AppSettings")]
public class ModelTests
{
    private static bool Open(string text, ref EncodingMode mode)
    {
        MemoryStream stream = new MemoryStream(Encoding.ASCII.GetBytes(text));
        return AppContext.GetLoader().Load("test.nc", stream, AppContext.GetLines(), AppContext.GetProgram(), false, ref mode, null);
    }

    [Fact]
    public void ProgramIsListedWithExtentsDistanceAndFeedTime()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G21 G90\nG0 X10 Y0 Z5\nG1 Z-1 F100\nG1 X20 Y10 (cut)\n", ref mode));
        Assert.Equal(EncodingMode.NC, mode);
        Assert.Empty(AppContext.GetLoader().GetErrors());
        Assert.Equal(4, AppContext.GetLines().Count);
        Assert.Equal("G1 X20 Y10 (cut)", AppContext.GetLines()[3].GetText());
        Assert.True(AppContext.GetLines()[3].IsMove());
        Assert.False(AppContext.GetLines()[0].IsMove());

        MotionPlan stats = AppContext.GetProgramStats();
        Assert.Equal(0.0, stats.GetMinimum().GetX(), 6);
        Assert.Equal(-1.0, stats.GetMinimum().GetZ(), 6);
        Assert.Equal(20.0, stats.GetMaximum().GetX(), 6);
        Assert.Equal(5.0, stats.GetMaximum().GetZ(), 6);
        // Work extents cover the feed moves only: they start where the rapid move ended.
        Assert.Equal(10.0, stats.GetWorkMinimum().GetX(), 6);
        Assert.Equal(10.0, stats.GetWorkMaximum().GetY(), 6);
        double rapid = Math.Sqrt(125.0), plunge = 6.0, cut = Math.Sqrt(200.0);
        Assert.Equal(rapid + plunge + cut, stats.GetTotalDistance(), 6);
        Assert.Equal((plunge + cut) / 100.0, stats.GetTotalFeedTime(), 6);
        Assert.Equal(4, AppContext.GetProgram().GetMovesForLine(4)[0].LineNumber);
        Assert.Equal("cut", AppContext.GetProgram().GetMovesForLine(4)[0].Comment);
    }

    [Fact]
    public void ArcIsSplitIntoPointsOnItsCircle()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G17 G90 G21\nG2 X10 Y0 I5 J0 F60\n", ref mode));
        Segment3 arc = AppContext.GetProgram().GetMovesForLine(2).Find(segment => segment.GetArc() != null);
        Assert.NotNull(arc.GetArc());
        Assert.Equal(5.0 * Math.PI, arc.Length.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 6);
        // Clockwise from (0,0) about (5,0) passes over the top, so the extents reach Y = 5.
        Assert.Equal(5.0, AppContext.GetProgram().GetMaximum().GetY(), 6);

        PointCollection points = new PointCollection();
        PointCollection.AddPathPoints(arc, 1.0, 0, false, false, false, points);
        Assert.Equal(16, points.GetCount());
        for (int index = 0; index < points.GetCount(); index++)
        {
            AxisMapper.AxisMotion point = points.GetPoint(index);
            Assert.Equal(5.0, Math.Sqrt(Math.Pow(point.GetX() - 5.0, 2.0) + Math.Pow(point.GetY(), 2.0)), 6);
            Assert.True(point.GetY() >= -1e-9);
        }
        Assert.Equal(10.0, points.GetPoint(points.GetCount() - 1).GetX(), 6);
    }

    [Fact]
    public void RadiusFormatArcFindsTheSameCentre()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G3 X10 Y10 R10\n", ref mode));
        Segment3 arc = AppContext.GetProgram().GetMove(0);
        Assert.Equal(0.0, arc.OriginU.Number, 6);
        Assert.Equal(10.0, arc.OriginV.Number, 6);
        Assert.Equal(90.0, arc.GetArc().SweepDegrees(), 6);
    }

    [Fact]
    public void UnknownWordGivesAnErrorAndTheRestLoads()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G0 X1\nG1 X2 E5\nG1 X3 Y4 F100\n", ref mode));
        ParseErrorList errors = AppContext.GetLoader().GetErrors();
        Assert.Single(errors);
        Assert.Equal(2, errors[0].LineNumber);
        Assert.Contains("E5", errors.ToText());
        Assert.Equal(3, AppContext.GetLines().Count);
        Assert.True(AppContext.GetLines()[1].IsFlagged());
        Assert.Empty(AppContext.GetProgram().GetMovesForLine(2));
        Assert.Equal(4.0, AppContext.GetProgram().GetMaximum().GetY(), 6);
        // The move after the bad line starts where line 1 ended.
        Assert.Equal(1.0, AppContext.GetProgram().GetMovesForLine(3)[1].GetLinearMove().GetStartPosition().GetX(), 6);
    }

    [Fact]
    public void EmptyFileLoadsAsAnEmptyProgram()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("", ref mode));
        Assert.Empty(AppContext.GetLoader().GetErrors());
        Assert.Equal(0, AppContext.GetLines().Count);
        Assert.Equal(0, AppContext.GetProgram().Count());
        Assert.Equal(0.0, AppContext.GetProgram().GetTotalDistance());
        Assert.Null(AppContext.GetProgram().GetCurrentSegment());
    }

    // The step points of a move follow every axis that moves, rotary axes included.
    [Fact]
    public void StepPointsFollowARotaryAxis()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G1 A90 F100\n", ref mode));
        Segment3 move = AppContext.GetProgram().GetMovesForLine(1).Find(segment => segment.GetLinearMove() != null);
        PointCollection points = new PointCollection();
        PointCollection.AddStepPoints(move, 10.0, points);
        AxisMapper.AxisMotion last = points.GetPoint(points.GetCount() - 1);
        Assert.Equal(90.0, last.GetA(), 6);
        Assert.Equal(0.0, last.GetX(), 6);
    }

    // Mirroring X about zero turns a clockwise XY arc into a counter-clockwise one.
    [Fact]
    public void MirrorFlipsExtentsAndArcDirection()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G2 X10 Y0 I5 J0 F60\n", ref mode));
        AppContext.GetPlan().MirrorAll(true, false, false, false);
        Segment3 arc = AppContext.GetProgram().GetMovesForLine(1).Find(segment => segment.GetArc() != null);
        Assert.Equal(1.0, arc.ArcDirection.Number);
        Assert.Equal(-10.0, AppContext.GetProgram().GetMinimum().GetX(), 6);
        Assert.Equal(5.0, AppContext.GetProgram().GetMaximum().GetY(), 6);
        Assert.Equal(5.0 * Math.PI, AppContext.GetProgram().GetTotalDistance(), 6);
    }

    // Interpolation replaces the arc by straight moves on its circle; switching it off restores it.
    [Fact]
    public void InterpolationSplitsArcsAndRestores()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G2 X10 Y0 I5 J0 F60\n", ref mode));
        int count = AppContext.GetProgram().Count();
        AppContext.GetProgram().Interpolate(true, new CncMachine.VALUE(1.0, AxisMapper.UNITS.Millimeters), false);
        Assert.Equal(0, AppContext.GetProgram().GetPlanarMoveCount());
        Assert.Equal(count - 1 + 15, AppContext.GetProgram().Count());
        Assert.InRange(AppContext.GetProgram().GetTotalDistance(), 5.0 * Math.PI - 0.05, 5.0 * Math.PI);
        AppContext.GetProgram().Interpolate(false, new CncMachine.VALUE(1.0, AxisMapper.UNITS.Millimeters), false);
        Assert.Equal(count, AppContext.GetProgram().Count());
        Assert.Equal(1, AppContext.GetProgram().GetPlanarMoveCount());
    }

    // The code export writes the edited plan; reading it back gives the same program.
    [Fact]
    public void ExportedCodeReadsBackToTheSameProgram()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G21 F200\nG0 X1 Y2 (start)\nG91 G1 X4\nG17 G3 X0 Y4 I0 J2\nM2\n", ref mode));
        AppContext.GetPlan().MirrorAll(false, true, false, false);
        AxisMapper.AxisMotion min = AppContext.GetProgram().GetMinimum();
        AxisMapper.AxisMotion max = AppContext.GetProgram().GetMaximum();
        double distance = AppContext.GetProgram().GetTotalDistance();
        StringWriter writer = new StringWriter();
        AppContext.Parser().Write(writer, AppContext.GetProgram(), 0, true);

        Assert.True(Open(writer.ToString(), ref mode));
        Assert.Empty(AppContext.GetLoader().GetErrors());
        Assert.Contains("(start)", writer.ToString());
        Assert.Equal(min.GetY(), AppContext.GetProgram().GetMinimum().GetY(), 6);
        Assert.Equal(max.GetX(), AppContext.GetProgram().GetMaximum().GetX(), 6);
        Assert.Equal(distance, AppContext.GetProgram().GetTotalDistance(), 6);
    }

    // Inch blocks count in millimetres in the summary; F counts in the units in force.
    [Fact]
    public void InchProgramIsSummedInMillimetres()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G20 G1 X1 F10\nG21\nG1 X0\n", ref mode));
        Assert.Equal(25.4, AppContext.GetProgram().GetMaximum().GetX(), 6);
        Assert.Equal(50.8, AppContext.GetProgram().GetTotalDistance(), 6);
        Assert.Equal(25.4 / 254.0 + 25.4 / 10.0, AppContext.GetProgram().GetTotalFeedTime(), 6);
    }

    // A file is read from its path; a UTF-8 byte-order mark is found and reported, code page 1250 otherwise.
    [Fact]
    public void FileEncodingIsDetected()
    {
        string path = Path.GetTempFileName();
        try
        {
            File.WriteAllText(path, "G0 X1 (\u017c\u00f3\u0142w)\n", new UTF8Encoding(true));
            EncodingMode mode = EncodingMode.Default;
            Assert.True(AppContext.GetLoader().Load(path, null, AppContext.GetLines(), AppContext.GetProgram(), false, ref mode, null));
            Assert.Equal(EncodingMode.Utf8, mode);
            Assert.Equal("\u017c\u00f3\u0142w", AppContext.GetProgram().GetMove(0).Comment);
            Assert.Equal(path, AppContext.GetLoadedFile().GetFullPath());

            File.WriteAllBytes(path, Encoding.GetEncoding(1250).GetBytes("G0 X1 (\u0142)\n"));
            mode = EncodingMode.Default;
            Assert.True(AppContext.GetLoader().Load(path, null, AppContext.GetLines(), AppContext.GetProgram(), false, ref mode, null));
            Assert.Equal(EncodingMode.NC, mode);
            Assert.Equal("\u0142", AppContext.GetProgram().GetMove(0).Comment);
        }
        finally
        {
            File.Delete(path);
        }
    }

    // The three-point transform maps the (interpolated) program through the fitted affine map.
    [Fact]
    public void PointTransformMovesTheProgram()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G1 X10 Y0 F100\n", ref mode));
        // x' = -y + 5, y' = x: a quarter turn and a shift.
        AppContext.GetProgram().Interpolate(true, new CncMachine.VALUE(1.0, AxisMapper.UNITS.Millimeters), false, true, 0.0, -1.0, 5.0, 1.0, 0.0, 0.0);
        Assert.Equal(5.0, AppContext.GetProgram().GetMinimum().GetX(), 6);
        Assert.Equal(10.0, AppContext.GetProgram().GetMaximum().GetY(), 6);
    }

    // DXF import for a foam machine copies the X, Y, Z path onto U, V, W.
    [Fact]
    public void XyzPathIsCopiedToUvw()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G1 X2 Y3 Z-1 F100\n", ref mode));
        AppContext.GetProgram().ConvertFlagsToHighBits();
        Assert.Equal(2.0, AppContext.GetProgram().GetMaximum().GetU(), 6);
        Assert.Equal(3.0, AppContext.GetProgram().GetMaximum().GetV(), 6);
        Assert.Equal(-1.0, AppContext.GetProgram().GetMinimum().GetW(), 6);
    }

    // The step points of an arc (YZ plane here) stay on its circle and end at its end point.
    [Fact]
    public void ArcStepPointsFollowTheCircle()
    {
        EncodingMode mode = EncodingMode.Default;
        Assert.True(Open("G19 G3 Y10 Z0 J5 K0\n", ref mode));
        Segment3 arc = AppContext.GetProgram().GetMovesForLine(1).Find(segment => segment.GetArc() != null);
        Assert.Equal(-5.0, AppContext.GetProgram().GetMinimum().GetZ(), 6);
        PointCollection points = new PointCollection();
        PointCollection.AddEdgePoints(arc, 100.0, points);
        Assert.True(points.GetCount() > 100);
        for (int index = 0; index < points.GetCount(); index++)
        {
            AxisMapper.AxisMotion point = points.GetPoint(index);
            Assert.InRange(Math.Sqrt(Math.Pow(point.GetY() - 5.0, 2.0) + Math.Pow(point.GetZ(), 2.0)), 4.98, 5.02);
        }
        Assert.Equal(10.0, points.GetPoint(points.GetCount() - 1).GetY(), 6);
        Assert.Equal(0.0, points.GetPoint(points.GetCount() - 1).GetZ(), 6);
    }
}
