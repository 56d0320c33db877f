using System.Collections.Generic;
using Xunit;
using UNITS = AxisMapper.UNITS;
using AxisMotion = AxisMapper.AxisMotion;

/// <summary>
/// User scripts run the way MotionSequencer runs the per-pass script: from the previous segment,
/// with the pass number, the lines the script writes read into segments that go on from there.
/// </summary>
public class ScriptTests
{
    [Fact]
    public void LoopScriptWritesMovesThatGoOnFromThePreviousSegment()
    {
        Segment3 previous = new Segment3();
        previous.Position = new AxisMotion(10d, 5d, 1d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters);
        using (ScriptRunner runner = new ScriptRunner())
        {
            runner.Run("Code('G91 G1 X' + (Pass * 2) + ' F100'); Machine.Code('G90 G0 Z' + (Z + 5));", previous, null, 2);
            List<Segment3> segments = runner.GetSegments(previous, runner.Output());
            List<Segment3> moves = segments.FindAll(s => s.IsFeed() || s.IsTraverse());
            Assert.Equal(2, moves.Count);
            Assert.True(moves[0].IsFeed());
            Assert.Equal(14d, moves[0].Position.WithUnits(UNITS.Millimeters).GetX(), 3);
            Assert.Equal(5d, moves[0].Position.WithUnits(UNITS.Millimeters).GetY(), 3);
            Assert.Equal(6d, moves[1].Position.WithUnits(UNITS.Millimeters).GetZ(), 3);
        }
    }

    // The stop script decides whether the program starts again; a script error reaches the
    // caller as ErrorDetailException, which the callers show.
    [Fact]
    public void StopScriptSetsStartExecAndErrorsComeOutAsDetail()
    {
        using (ScriptRunner runner = new ScriptRunner())
        {
            runner.Run("if (!Stopped) StartExec = true;", null, null, false, false);
            Assert.True(runner.GetState().StartExec);
            Assert.Throws<ErrorDetailException>(() => runner.Run("StartExec = ;", null, null, false, false));
        }
    }
}
