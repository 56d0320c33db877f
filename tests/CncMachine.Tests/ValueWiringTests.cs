using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CncMachine;
using Xunit;
using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;
using static MainFormMachineTests;

/// <summary>
/// Values the window reads that must be set somewhere: the axis defaults of a fresh start, the
/// status report's checksum that brings the menus back after a motion click, and the
/// transformation the editor fits. The form is shown on fresh settings and disposed, never closed.
/// </summary>
[Collection("AppSettings")]
public class ValueWiringTests : IDisposable
{
    public void Dispose()
    {
        AppContext.GetDevice().Disconnect();
        AppContext.Connection().Close();
    }

    // Fresh settings (no file); message boxes are answered Cancel, the transformation editor OK.
    private static void Test(Action<MainForm> body)
    {
        AppSettings.Load(Path.Combine(Path.GetTempPath(), "wiring-test-" + Guid.NewGuid().ToString("N") + ".xml"));
        Timer answer = new Timer { Interval = 50 };
        answer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                box.DialogResult = DialogResult.Cancel;
            foreach (Form editor in Application.OpenForms.OfType<BoundsEditorForm>().Where(f => f.Visible).ToList())
                editor.DialogResult = DialogResult.OK;
        };
        answer.Start();
        MainForm form = new MainForm();
        try
        {
            form.Show();
            Application.DoEvents();
            body(form);
        }
        finally
        {
            answer.Dispose();
            form.Dispose();
        }
    }

    // A fresh start maps the three axes to X, Y, Z: the summary shows a 40 x 30 mm program's extents.
    [Fact]
    public void FreshStartShowsTheProgramExtents()
    {
        Test(form =>
        {
            form.OpenFile("part.nc", new MemoryStream(System.Text.Encoding.ASCII.GetBytes("G21\nG0 X0 Y0\nG1 X40 F100\nG1 Y30\n")), false, EncodingMode.Default);
            string[] values = Field<ListView>(form, "summaryListView").Items.Cast<ListViewItem>()
                .Where(i => i.SubItems.Count > 1).Select(i => i.SubItems[1].Text).ToArray();
            Assert.Contains("40.0000", values);
            Assert.Contains("30.0000", values);
        });
    }

    // A sensor click holds the menus back; the status report's checksum changes when the board
    // goes busy and again when it is idle, and the refresh then brings the pad and Run back.
    [Fact]
    public void MenusComeBackAfterASensorClickOnceTheBoardIsIdle()
    {
        Test(form =>
        {
            AppSettings.Current().ToolSensor_Enabled = true;
            AppContext.GetController().Refresh(0);
            Call(form, "RefreshMachineState");
            Call(form, "UpdateMenuState");
            Call(form, "RunSensorMeasure", null, EventArgs.Empty);
            Assert.False(Field<ToolStripButton>(form, "sensorMeasureButton").Enabled);
            for (int i = 0; i < 2; i++)
            {
                AppContext.GetController().Refresh(0);
                Call(form, "RefreshMachineState");
            }
            Assert.True(Field<ToolStripButton>(form, "sensorMeasureButton").Enabled);
            Assert.True(Field<ToolStripMenuItem>(form, "runMenuItem").Enabled);
        });
    }

    // Transformation A: probed edges of a turned part are fitted; the transformation turns on
    // and moves a point.
    [Fact]
    public void FittedTransformationTurnsOnAndMovesAPoint()
    {
        MachineController machine = AppContext.GetMachine();
        machine.ClearProbePoints();
        try
        {
            Test(form =>
            {
                LayerMask left = AxisMotion.ToButtons(AxisMapper.CompareFlags.Left);
                LayerMask bottom = AxisMotion.ToButtons(AxisMapper.CompareFlags.Bottom);
                machine.AddProbePoint(left, new AxisMotion(9.1d, 30d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters));
                machine.AddProbePoint(left, new AxisMotion(9.4d, 60d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters));
                machine.AddProbePoint(bottom, new AxisMotion(40d, 18.7d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters));
                machine.AddProbePoint(bottom, new AxisMotion(80d, 18.3d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters));
                Call(form, "EditTransformationA", null, EventArgs.Empty);
                Assert.True(Field<CheckBox>(form, "transformCheckBox").Checked);
                AxisMotion point = new AxisMotion(50d, 50d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters);
                Assert.NotEqual(50d, AppSettings.ToMachinePosition(point).GetX(), 3);
            });
        }
        finally
        {
            machine.ClearProbePoints();
        }
    }
}
