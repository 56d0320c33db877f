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
/// transformation the editor fits, and the offset box through a refresh while a dialog is open. The form is shown on fresh settings and disposed, never closed.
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

    // Under Mono every control reads disabled while a modal dialog is open on the window; a
    // refresh then must not uncheck the axis offset, or it is no longer used after the dialog.
    [Fact]
    public void AxisOffsetStaysCheckedThroughARefreshWhileADialogIsOpen()
    {
        Test(form =>
        {
            AppSettings.Current().SetAxisOffset(new AxisMotion(1d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters));
            Call(form, "RefreshMachineState");
            CheckBox box = Field<CheckBox>(form, "checkAxisOffset");
            Assert.True(box.Checked);
            form.Enabled = false;
            Call(form, "RefreshMachineState");
            Call(form, "UpdateMenuState");
            form.Enabled = true;
            Call(form, "RefreshMachineState");
            Assert.True(box.Checked);
        });
    }

    // Transformation A: the edges of a 100 x 50 part turned by 5 degrees and shifted by (10, 20)
    // are probed; the fitted transformation takes a program point to that place and back.
    [Fact]
    public void FittedTransformationTakesAProgramPointToThePartAndBack()
    {
        MachineController machine = AppContext.GetMachine();
        machine.ClearProbePoints();
        double c = Math.Cos(5d * Math.PI / 180d), s = Math.Sin(5d * Math.PI / 180d);
        Func<double, double, AxisMotion> part = (x, y) => new AxisMotion(10d + c * x - s * y, 20d + s * x + c * y, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters);
        try
        {
            Test(form =>
            {
                foreach (double t in new[] { 10d, 40d })
                {
                    machine.AddProbePoint(AxisMotion.ToButtons(AxisMapper.CompareFlags.Left), part(0d, t));
                    machine.AddProbePoint(AxisMotion.ToButtons(AxisMapper.CompareFlags.Right), part(100d, t));
                    machine.AddProbePoint(AxisMotion.ToButtons(AxisMapper.CompareFlags.Bottom), part(3d * t, 0d));
                    machine.AddProbePoint(AxisMotion.ToButtons(AxisMapper.CompareFlags.Top), part(3d * t, 50d));
                }
                Call(form, "EditTransformationA", null, EventArgs.Empty);
                Assert.True(Field<CheckBox>(form, "transformCheckBox").Checked);
                AxisMotion machinePoint = AppSettings.ToMachinePosition(new AxisMotion(100d, 50d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, UNITS.Millimeters));
                Assert.InRange(machinePoint.GetX() - part(100d, 50d).GetX(), -0.05d, 0.05d);
                Assert.InRange(machinePoint.GetY() - part(100d, 50d).GetY(), -0.05d, 0.05d);
                AxisMotion back = AppSettings.ToPartPosition(machinePoint);
                Assert.Equal(100d, back.GetX(), 6);
                Assert.Equal(50d, back.GetY(), 6);
            });
        }
        finally
        {
            machine.ClearProbePoints();
            AppSettings.Current().Transformation_Enabled = false;
        }
    }
}
