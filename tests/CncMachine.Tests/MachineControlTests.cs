using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CncMachine;
using Xunit;
using static MainFormMachineTests;

/// <summary>
/// Manual machine control on the shown main window (coolant, spindle, outputs, jog distance,
/// simulation) and pause, resume and stop of a running job, read back from the simulated board.
/// </summary>
[Collection("AppSettings")]
public class MachineControlTests : IDisposable
{
    public void Dispose()
    {
        AppContext.GetDevice().Disconnect();
        AppContext.Connection().Close();
    }

    private static SimulatedBoard Board { get { return SimulatedBoard.Instance; } }

    // A status poll and the window's refresh of its menus and buttons, as the timer does them.
    private static void Poll(MainForm form)
    {
        AppContext.GetController().Refresh(0);
        Call(form, "RefreshMachineState");
        Call(form, "UpdateMenuState");
    }

    private static void ClickAndPoll(MainForm form, string handler)
    {
        Poll(form);
        Click(form, handler);
        Poll(form);
    }

    [Fact]
    public void M7AndM8EachSwitchOnAndOff()
    {
        Test((form, boxes) =>
        {
            ClickAndPoll(form, "ToggleSpindleClick");
            Assert.True(Board.Mist);
            Assert.False(Board.Flood);
            ClickAndPoll(form, "ToggleSpindleClick");
            Assert.False(Board.Mist);
            ClickAndPoll(form, "ToggleCoolantClick");
            Assert.True(Board.Flood);
            ClickAndPoll(form, "ToggleCoolantClick");
            Assert.False(Board.Flood);
        });
    }

    [Fact]
    public void SpindleStartsAndStopsAndCcwTurnsItTheOtherWay()
    {
        Test((form, boxes) =>
        {
            ClickAndPoll(form, "ToggleSpindleDirectionClick");
            Assert.True(Board.Spindle);
            Assert.False(Board.SpindleCcw);
            ClickAndPoll(form, "SelectRotationCcw");
            Assert.True(Board.SpindleCcw);
            ClickAndPoll(form, "ToggleSpindleDirectionClick");
            Assert.False(Board.Spindle);
        });
    }

    [Fact]
    public void OutputButtonSwitchesItsOutputAndShowsIt()
    {
        Test((form, boxes) =>
        {
            ToolStripButton button = Field<ToolStripButton>(form, "option3Button");
            Poll(form);
            button.PerformClick();
            Poll(form);
            Assert.Equal(4u, Board.Outputs & 4u);
            Assert.True(button.Checked);
            button.PerformClick();
            Poll(form);
            Assert.Equal(0u, Board.Outputs & 4u);
            Assert.False(button.Checked);
        });
    }

    [Fact]
    public void JogAfterTimesHundredMovesHundredTimesTheDistance()
    {
        Test((form, boxes) =>
        {
            AppSettings.Current().Axis1StepsPerUnit = new VALUE(200d, AxisMapper.UNITS.Millimeters);
            Field<CheckBox>(form, "jogCheckBox").Checked = true;
            Field<ToolStripMenuItem>(form, "jogDistance100MenuItem").PerformClick();
            Poll(form);
            double x = AppSettings.GetMachinePosition().GetX();
            MethodInfo key = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            key.Invoke(form, new object[] { new KeyEventArgs(Keys.Right) });
            Poll(form);
            Assert.Equal(x + 100d * AppSettings.Current().JogDistance.Number, AppSettings.GetMachinePosition().GetX(), 3);
        });
    }

    // With Simulation on the window holds jogging back, and a press on the pad's X+ zone sends no jog.
    [Fact]
    public void PadZoneSendsNoJogWhileSimulationIsOn()
    {
        Test((form, boxes) =>
        {
            Click(form, "ToggleSimulationClick");
            Poll(form);
            int jogs = Board.Received.Count(p => p[0] == (byte)CncCommand.CNCJog);
            JoystickPad pad = Field<JoystickPad>(form, "viewPanel");
            System.Drawing.RectangleF zone = Field<System.Drawing.RectangleF>(pad, "ZoneA2Bounds");
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(pad, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(zone.X + zone.Width / 2), (int)(zone.Y + zone.Height / 2), 0) });
            Assert.Equal(jogs, Board.Received.Count(p => p[0] == (byte)CncCommand.CNCJog));
            Click(form, "ToggleSimulationClick");
        });
    }

    [Fact]
    public void SimulationSwitchesOnAndOff()
    {
        Test((form, boxes) =>
        {
            Click(form, "ToggleSimulationClick");
            Assert.True(AppSettings.IsSimulation());
            AppContext.GetController().Refresh(0);
            Call(form, "RefreshMachineState");
            Click(form, "ToggleSimulationClick");
            Assert.False(AppSettings.IsSimulation());
            // The board's report changes with the stop it was sent, and the next poll brings Run back.
            AppContext.GetController().Refresh(0);
            Call(form, "RefreshMachineState");
            Assert.True(Field<ToolStripMenuItem>(form, "runMenuItem").Enabled);
        });
    }

    // The job starts the way RunProgram starts it once the activation check has passed; it is
    // long enough to outlast several status polls.
    [Fact]
    public void RunningJobIsPausedResumedAndStopped()
    {
        Test((form, boxes) =>
        {
            StringBuilder program = new StringBuilder("G21 G90 F600\n");
            for (int i = 1; i <= 20000; i++)
                program.Append("G1 X").Append(i % 2 == 0 ? 0 : 10).Append(" Y").Append(i * 0.01).Append('\n');
            EncodingMode mode = EncodingMode.Default;
            Assert.True(AppContext.GetLoader().Load("long.nc", new System.IO.MemoryStream(Encoding.ASCII.GetBytes(program.ToString())), AppContext.GetLines(), AppContext.GetProgram(), false, ref mode, null));
            AppContext.GetSequencer().Start(false, AppContext.GetProgram(), MotionSequencer.RunMode.Normal, -10, 1, 0, null, false, true, null, null);
            for (int i = 0; i < 1000 && AppSettings.GetMachinePosition().GetY() == 0d; i++)
                Poll(form);

            ClickAndPoll(form, "ToggleRunClick");
            Assert.True(AppSettings.IsPaused());
            Assert.True(AppSettings.IsProgramRunning());
            double y = AppSettings.GetMachinePosition().GetY();
            Poll(form);
            Assert.Equal(y, AppSettings.GetMachinePosition().GetY(), 6);

            ClickAndPoll(form, "ToggleRunClick");
            Assert.False(AppSettings.IsPaused());
            Assert.True(AppSettings.GetMachinePosition().GetY() > y);
            ClickAndPoll(form, "ToggleRunClick");
            Assert.True(AppSettings.IsPaused());

            ClickAndPoll(form, "ToggleDryRunClick");
            Assert.True(AppContext.GetSequencer().WaitForIdle(0));
            Assert.False(AppSettings.IsProgramRunning());
            Assert.False(AppSettings.IsPaused());
            Assert.True(AppSettings.GetMachinePosition().GetY() < 199d);
        });
    }
}
