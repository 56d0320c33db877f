using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CncMachine;
using Xunit;
using UNITS = AxisMapper.UNITS;
using AxisMotion = AxisMapper.AxisMotion;

/// <summary>
/// Programs streamed to the simulated board by MotionSequencer, started the way RunProgram starts
/// it once the activation check has passed.
/// </summary>
public class DeviceSequencerTests : IDisposable
{
    // The board connection polls on a timer; it is closed after each test so that it does not
    // write the device state while other tests run.
    public void Dispose()
    {
        AppContext.GetDevice().Disconnect();
        AppContext.Connection().Close();
    }

    internal static void ConnectAndOpen(string program)
    {
        MachineTests.MapAxes();
        Assert.True(AppContext.GetDevice().Connect());
        AppContext.GetController().SetPosition(new AxisMotion(UNITS.Millimeters), AxisMotion.ZeroOffset, false);
        AppContext.GetController().Refresh(0);
        EncodingMode mode = EncodingMode.Default;
        Assert.True(AppContext.GetLoader().Load("test.nc", new MemoryStream(Encoding.ASCII.GetBytes(program)), AppContext.GetLines(), AppContext.GetProgram(), false, ref mode, null));
    }

    internal static AxisMotion RunAndPoll(int limit, bool silent = true)
    {
        AppContext.GetSequencer().Start(false, AppContext.GetProgram(), MotionSequencer.RunMode.Normal, limit, 1, 0, null, false, silent, null, null);
        Assert.True(AppContext.GetSequencer().WaitForIdle(10000));
        for (int i = 0; i < 20 && !AppContext.GetController().IsIdle(); i++)
            AppContext.GetController().Refresh(10);
        AppContext.GetController().Refresh(0);
        return AppSettings.GetMachinePosition();
    }

    [Fact]
    public void ShortProgramEndsWithTheBoardAtItsEndPoint()
    {
        ConnectAndOpen("G21 G90\nG0 X10 Y0 Z5\nG1 Z-1 F100\nG1 X20 Y10\n");
        AxisMotion end = RunAndPoll(-10);
        Assert.Equal(20d, end.GetX(), 3);
        Assert.Equal(10d, end.GetY(), 3);
        Assert.Equal(-1d, end.GetZ(), 3);
    }

    // RunProgram passes 25 as the limit when timing is not reliable (unregistered): moves after
    // the 25th are walked but not sent. Moves go to the board in batches whose phase carries over
    // from the run before, so a run of one to four moves comes first: the moves batched up to the
    // limit are sent whatever the phase.
    [Fact]
    public void DemoLimitStopsSendingAfterTwentyFiveMoves()
    {
        StringBuilder program = new StringBuilder("G21 G90 F600\n");
        for (int i = 1; i <= 30; i++)
            program.Append("G1 X").Append(i).Append('\n');
        for (int before = 1; before <= CommandBatch.Capacity; before++)
        {
            ConnectAndOpen("G21 G90 F600\n" + string.Concat(Enumerable.Range(1, before).Select(i => "G1 X" + i + "\n")));
            RunAndPoll(-10);
            ConnectAndOpen(program.ToString());
            Assert.Equal(25d, RunAndPoll(25).GetX(), 3);
        }
    }

    // The main window's run: the unregistered board's activation stamp (DateTime.MinValue, read
    // by the status poll) differs from the expected one, so RunProgram refuses and no move
    // reaches the board.
    [Fact]
    public void RunIsRefusedWhenTheActivationStampsDiffer()
    {
        ConnectAndOpen("G21 G90\nG1 X10 Y10 F600\n");
        Assert.NotEqual(AppSettings.GetExpectedActivationDate(), AppSettings.GetActivationDate());
        int moves = SimulatedBoard.Instance.Received.Count(p => p[0] == (byte)CncCommand.CNCMove);
        using (MainForm form = new MainForm())
        {
            MethodInfo run = typeof(MainForm).GetMethod("RunProgram", BindingFlags.NonPublic | BindingFlags.Instance);
            run.Invoke(form, new object[] { AppContext.GetProgram(), MotionSequencer.RunMode.Normal, 1, 0, false, null, null });
        }
        Assert.True(AppContext.GetSequencer().WaitForIdle(5000));
        AppContext.GetController().Refresh(50);
        Assert.Equal(moves, SimulatedBoard.Instance.Received.Count(p => p[0] == (byte)CncCommand.CNCMove));
        Assert.Equal(0d, AppSettings.GetMachinePosition().GetX(), 6);
    }

    // With the transformation on, a move ends at the mapped point: a shift of (10, 20) takes the
    // program's X10 Y0 to X20 Y20.
    [Fact]
    public void MoveWithTheTransformationOnEndsAtTheMappedPoint()
    {
        var settings = AppSettings.Current();
        settings.Transformation_ParamA0 = settings.Transformation_ParamB1 = 1d;
        settings.Transformation_ParamB0 = settings.Transformation_ParamA1 = 0d;
        settings.Transformation_ParamC0 = 10d;
        settings.Transformation_ParamC1 = 20d;
        settings.Transformation_Enabled = true;
        try
        {
            ConnectAndOpen("G21 G90\nG0 X0 Y0 Z5\nG1 X10 Y0 F100\n");
            AxisMotion end = RunAndPoll(-10);
            Assert.Equal(20d, end.GetX(), 3);
            Assert.Equal(20d, end.GetY(), 3);
        }
        finally { settings.Transformation_Enabled = false; }
    }

    // M8 in a program reaches the board when only the M8 output pin is set.
    [Fact]
    public void M8TurnsFloodOnWithOnlyTheM8PinSet()
    {
        var settings = AppSettings.Current();
        settings.CoolantM7_OutputPin = 0;
        settings.CoolantM8_OutputPin = 1;
        SimulatedBoard.Instance.Flood = false;
        try
        {
            ConnectAndOpen("G21 G90\nG0 X1\nM8\nG0 X2\n");
            RunAndPoll(-10);
            Assert.True(SimulatedBoard.Instance.Flood);
        }
        finally { settings.CoolantM8_OutputPin = 0; SimulatedBoard.Instance.Flood = false; }
    }

    // The start script runs before the first blocking command also when that is the program's
    // first move, and its move reaches the board before the program's.
    [Fact]
    public void StartScriptRunsBeforeAProgramThatBeginsWithAMove()
    {
        var settings = AppSettings.Current();
        settings.ScriptsMachineOnStart = "Code('G90 G0 Z' + (Z + 7));";
        settings.ScriptsMachineOnStartEnabled = true;
        try
        {
            ConnectAndOpen("G0 X10 Y5\n");
            AxisMotion end = RunAndPoll(-10, false);
            Assert.Equal(10d, end.GetX(), 3);
            Assert.Equal(7d, end.GetZ(), 3);
        }
        finally { settings.ScriptsMachineOnStartEnabled = false; }
    }
}
