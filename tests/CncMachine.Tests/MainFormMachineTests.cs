using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CncMachine;
using Xunit;
using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;

/// <summary>
/// The machine side of the main window (settings, board, manual control, run, sensor,
/// generators) driven through its handlers on the shown form. The form is disposed, never closed
/// (closing ends the process). Message boxes are answered Cancel and their text recorded.
/// </summary>
[Collection("AppSettings")]
public class MainFormMachineTests : IDisposable
{
    public void Dispose()
    {
        AppContext.GetDevice().Disconnect();
        AppContext.Connection().Close();
    }

    internal static object Call(MainForm form, string name, params object[] args)
    {
        MethodInfo method = typeof(MainForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .First(m => m.Name == name && m.GetParameters().Length == args.Length);
        try { return method.Invoke(form, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    internal static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    internal static void Click(MainForm form, string handler)
    {
        Call(form, handler, null, EventArgs.Empty);
    }

    private static int Sent(CncCommand command)
    {
        return SimulatedBoard.Instance.Received.Count(p => p[0] == (byte)command);
    }

    internal static void Test(Action<MainForm, List<string>> body)
    {
        AppSettings.Load(Path.Combine(Path.GetTempPath(), "machine-test-" + Guid.NewGuid().ToString("N") + ".xml"));
        MachineTests.MapAxes();
        List<string> boxes = new List<string>();
        Timer dismisser = new Timer { Interval = 50 };
        dismisser.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                boxes.Add(text == null ? box.Text : (string)text.GetValue(box));
                box.DialogResult = DialogResult.Cancel;
            }
        };
        dismisser.Start();
        MainForm form = new MainForm();
        try
        {
            form.Show();
            Application.DoEvents();
            body(form, boxes);
        }
        finally
        {
            dismisser.Dispose();
            form.Dispose();
        }
    }

    // The settings dialog's OK is saved to the settings file, which the next start reads;
    // a settings file loaded the way the load menu loads it replaces the settings but keeps the
    // file they are saved to.
    [Fact]
    public void SettingsDialogIsSavedAndAFileLoadsBack()
    {
        Test((form, boxes) =>
        {
            string path = AppSettings.Current().Filename;
            CncSettingsForm dialog = Field<CncSettingsForm>(form, "settingsDialog");
            dialog.Shown += delegate
            {
                ((TextBox)dialog.Controls.Find("txt_Com_Comment", true)[0]).Text = "Router";
                ((Button)dialog.Controls.Find("okButton", true)[0]).PerformClick();
            };
            Click(form, "RunPhuCommand");
            AppSettings.Load(path);
            Assert.Equal("Router", AppSettings.Current().Description);

            string other = Path.GetTempFileName();
            Setting loaded = AppSettings.Current().Clone();
            loaded.Description = "Lathe";
            loaded.Save(other);
            Call(form, "ApplySettings", Setting.Load(other));
            Assert.Equal("Lathe", AppSettings.Current().Description);
            Assert.Equal(path, AppSettings.Current().Filename);
            File.Delete(other);
        });
    }

    // Jobs 8 and 10: the window's start attaches the board (OnDeviceMessage); the next status
    // refresh shows the polled position and, the board being unregistered, takes the refusal path
    // (ResetOutputsAndConfirm: I2C outputs off, the offer to program the board); a run is refused
    // before anything reaches the board.
    [Fact]
    public void StatusRefreshShowsThePositionAndTheUnregisteredBoardIsRefused()
    {
        Test((form, boxes) =>
        {
            AppSettings.Current().Spindle_I2C = true;
            AppSettings.SetWorkOffset(new AxisMotion(UNITS.Millimeters));
            AppContext.GetController().SetPosition(new AxisMotion(UNITS.Millimeters), AxisMotion.ZeroOffset, false);
            AppContext.GetController().Refresh(0);
            AppContext.GetController().MoveTo(new AxisMotion(12d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters), AxisMotion.ZeroOffset, false);
            AppContext.GetController().Refresh(0);
            Assert.True(Field<bool>(form, "isBusy"));
            Call(form, "RefreshMachineState");
            Assert.Equal("12.000", Field<TextBox>(Field<AxisScrollPanel>(form, "axisPanel").TopAxis(), "valueBox").Text);
            Assert.Single(boxes);
            Assert.False(AppSettings.Current().Spindle_I2C);

            form.OpenFile("run.nc", new MemoryStream(System.Text.Encoding.ASCII.GetBytes("G21\nG1 X5 F100\nG1 Y5\n")), false, EncodingMode.Default);
            int moves = Sent(CncCommand.CNCMove);
            Click(form, "InsertMoveClick");
            Assert.False(Field<bool>(form, "isFrozen"));
            Assert.Equal(moves, Sent(CncCommand.CNCMove));
        });
    }

    // The diagnostics window shows the log, the board's attach message among it.
    [Fact]
    public void DiagnosticsWindowShowsTheAttachMessage()
    {
        Test((form, boxes) =>
        {
            Click(form, "ShowInfoDialog");
            LogForm log = AppContext.InfoWindow();
            try
            {
                Assert.True(log.Visible);
                Assert.Contains("Board attached: MK2", log.LogTextBox.Text);
            }
            finally
            {
                // Hidden without a window, so later log lines from other threads need no Invoke.
                log.Hide();
                typeof(Control).GetMethod("DestroyHandle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(log, null);
            }
        });
    }

    // With keyboard jogging on, an arrow key jogs the board; go to zero sends the move.
    [Fact]
    public void JogKeyAndGoToZeroReachTheBoard()
    {
        Test((form, boxes) =>
        {
            Field<CheckBox>(form, "jogCheckBox").Checked = true;
            int jogs = Sent(CncCommand.CNCJog);
            MethodInfo key = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            key.Invoke(form, new object[] { new KeyEventArgs(Keys.Right) });
            Assert.True(Sent(CncCommand.CNCJog) > jogs);

            Field<CheckBox>(form, "jogCheckBox").Checked = false;
            AppContext.GetController().Refresh(0);
            Call(form, "UpdateMenuState");
            int moves = Sent(CncCommand.CNCMove);
            Click(form, "MoveToTargetPosition");
            Assert.Equal(moves + 1, Sent(CncCommand.CNCMove));
        });
    }

    // The tool sensor probe from the machine menu sends the sensor move.
    [Fact]
    public void ToolSensorProbeReachesTheBoard()
    {
        Test((form, boxes) =>
        {
            AppSettings.Current().ToolSensor_Enabled = true;
            AppSettings.Current().SetPositionEnable = true;
            AppContext.GetController().Refresh(0);
            Call(form, "UpdateMenuState");
            int homes = Sent(CncCommand.CNCHome);
            Click(form, "RunSensorProbe");
            Assert.True(Sent(CncCommand.CNCHome) > homes);
        });
    }

    // A test-program generator loads its program into the window.
    [Fact]
    public void GeneratorLoadsItsProgram()
    {
        Test((form, boxes) =>
        {
            Click(form, "square_Click");
            Assert.True(AppContext.GetLines().Count > 4);
            Assert.Equal(AppContext.GetLines().Count, Field<ListView>(form, "fileList").VirtualListSize);
        });
    }
}
