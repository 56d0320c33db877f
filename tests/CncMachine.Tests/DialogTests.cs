using System;
using System.Windows.Forms;
using CncMachine;
using Xunit;

[Collection("AppSettings")]
public class DialogTests
{
    private static T Find<T>(Control form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    // The machine settings dialog is filled from a Setting, a value is edited, and OK writes every
    // control back into that Setting (lengths typed in inches kept in millimetres).
    [Fact]
    public void SettingsDialogOkWritesTheEditedValuesIntoTheSetting()
    {
        Setting setting = new Setting();
        setting.Units = UnitsEnum.Inches;
        setting.NumberOfAxes = 3;
        setting.Description = "Mill";
        using (CncSettingsForm form = new CncSettingsForm())
        {
            form.Shown += delegate
            {
                Assert.Equal(3m, Find<NumericUpDown>(form, "numberOfAxesBox").Value);
                Find<NumericUpDown>(form, "feedBox").Value = 2m;
                Find<CheckBox>(form, "axisReverseCheck2").Checked = true;
                Find<TextBox>(form, "txt_Com_Comment").Text = "Router";
                Find<Button>(form, "okButton").PerformClick();
            };
            Assert.Equal(DialogResult.OK, form.ShowSettings(null, setting));
            Setting edited = form.GetSettings();
            Assert.Same(setting, edited);
            Assert.Equal(50.8, edited.Feed.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 6);
            Assert.True(edited.Axis2Reverse);
            Assert.Equal("Router", edited.Description);
            Assert.Equal(3, edited.NumberOfAxes);
        }
    }

    // The position prompt shows the position it is given and OK returns the edited axes in the
    // same units.
    [Fact]
    public void PositionDialogReturnsTheEditedPosition()
    {
        using (PositionDialog dialog = new PositionDialog())
        {
            dialog.SetPosition(new AxisMapper.AxisMotion(1d, 2d, 3d, 0d, 0d, 0d, 0d, 0d, 0d, AxisMapper.UNITS.Inches));
            dialog.Shown += delegate
            {
                Assert.Equal(2m, Find<NumericUpDown>(dialog, "nudAxisY").Value);
                Find<NumericUpDown>(dialog, "nudAxisZ").Value = -4.5m;
                Find<Button>(dialog, "btnOK").PerformClick();
            };
            Assert.Equal(DialogResult.OK, dialog.Prompt(null, "Go to"));
            AxisMapper.AxisMotion position = dialog.GetPosition();
            Assert.Equal(AxisMapper.UNITS.Inches, position.GetUnits());
            Assert.Equal(1d, position.GetX(AxisMapper.UNITS.Inches), 6);
            Assert.Equal(-4.5, position.GetZ(AxisMapper.UNITS.Inches), 6);
        }
    }

    // The spiral generator writes a program that plunges at the start radius and spirals out to
    // the end radius around the centre.
    [Fact]
    public void SpiralExportWritesASpiralProgram()
    {
        using (SpiralExportDialog dialog = new SpiralExportDialog())
        using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
        {
            dialog.Shown += delegate { Find<Button>(dialog, "btnOK").PerformClick(); };
            Assert.Equal(DialogResult.OK, dialog.ShowExportDialog(null, stream));
            string[] lines = System.Text.Encoding.UTF8.GetString(stream.ToArray()).Trim().Split('\n');
            Assert.Equal("G00 X0 Y0", lines[2].Trim());
            Assert.Equal("G01 Z-1 F100", lines[3].Trim());
            // 10 turns of 36 segments reach the end radius 10 at angle 0 again.
            Assert.Equal("G01 X10 Y0", lines[lines.Length - 2].Trim());
            Assert.Equal(5 + 360 + 1, lines.Length);
        }
    }

    // Transformation A: the probed left and bottom edges of a part give its corner, and a transform
    // is fitted from the reference rectangle onto the measured one.
    [Fact]
    public void BoundsEditorFitsTheProbedEdges()
    {
        AppSettings.Load(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dialog-test-" + Guid.NewGuid().ToString("N") + ".xml"));
        AppSettings.Current().Axis1 = AxisEnum.X;
        AppSettings.Current().Axis2 = AxisEnum.Y;
        AppSettings.Current().SetAxisNames();
        MachineController machine = AppContext.GetMachine();
        machine.ClearProbePoints();
        try
        {
            LayerMask left = AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.Left);
            LayerMask bottom = AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.Bottom);
            // The part is turned slightly: its left edge runs along (0.01, 1), its bottom edge along
            // (1, -0.01), both through the corner (10, 20).
            machine.AddProbePoint(left, new AxisMapper.AxisMotion(9.1d, 30d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, AxisMapper.UNITS.Millimeters));
            machine.AddProbePoint(left, new AxisMapper.AxisMotion(9.4d, 60d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, AxisMapper.UNITS.Millimeters));
            machine.AddProbePoint(bottom, new AxisMapper.AxisMotion(40d, 18.7d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, AxisMapper.UNITS.Millimeters));
            machine.AddProbePoint(bottom, new AxisMapper.AxisMotion(80d, 18.3d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, AxisMapper.UNITS.Millimeters));
            using (BoundsEditorForm editor = new BoundsEditorForm())
            {
                // A 2 mm probe touches 1 mm before the edge.
                editor.DistanceValue = new VALUE(2d, AxisMapper.UNITS.Millimeters);
                editor.TargetDimensions = new AxisMapper.AxisScalar(0d, 0d, 0d, AxisMapper.UNITS.Millimeters);
                editor.ReferencePosition = new AxisMapper.AxisScalar(0d, 0d, 0d, AxisMapper.UNITS.Millimeters);
                editor.ReferenceSize = new AxisMapper.AxisScalar(100d, 50d, 0d, AxisMapper.UNITS.Millimeters);
                editor.Shown += delegate { editor.DialogResult = DialogResult.OK; };
                Assert.Equal(DialogResult.OK, editor.ShowEditor(null));
                Assert.Equal(10d, editor.PrimaryPoint.X, 3);
                Assert.Equal(20d, editor.PrimaryPoint.Y, 3);
                Assert.True(editor.HasSolution);
            }
        }
        finally
        {
            machine.ClearProbePoints();
        }
    }

    // The tool sensor corner block dialog shows the sizes in the machine units and OK stores them
    // in millimetres.
    [Fact]
    public void SensorSettingsOkStoresTheCornerBlockInMillimetres()
    {
        AppSettings.Load(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dialog-test-" + Guid.NewGuid().ToString("N") + ".xml"));
        AppSettings.Current().Units = UnitsEnum.Inches;
        AppSettings.Current().ToolSensor_Corner_Length = new VALUE(50.8d, AxisMapper.UNITS.Millimeters);
        using (SensorSettingsForm form = new SensorSettingsForm())
        {
            form.Shown += delegate
            {
                Assert.Equal(2m, Find<NumericUpDown>(form, "numericUpDown5").Value);
                Find<NumericUpDown>(form, "numericUpDown1").Value = 1m;
                Find<Button>(form, "okBtn").PerformClick();
            };
            Assert.Equal(DialogResult.OK, form.ShowLocalizedDialog(null));
        }
        Assert.Equal(25.4, AppSettings.Current().ToolSensor_Corner_Size.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 6);
        Assert.Equal(50.8, AppSettings.Current().ToolSensor_Corner_Length.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 6);
    }

    // Each caption of the tool sensor dialog stands right above the box it names.
    [Fact]
    public void ToolSensorCaptionsStandAboveTheirOwnBoxes()
    {
        using (ToolSensorDialog dialog = new ToolSensorDialog())
        {
            foreach (string name in new[] { "Size", "Distance", "Thickness", "Radius", "Outside" })
            {
                Control label = Find<Control>(dialog, "label" + name), box = Find<Control>(dialog, "numericUpDown" + name);
                Assert.InRange(box.Left - label.Left, 0, 5);
                Assert.InRange(box.Top - label.Top, 10, 20);
            }
        }
    }

    // Refuses to grow past 1 MB, so an export that never ends fails instead of running on.
    private sealed class BoundedStream : System.IO.MemoryStream
    {
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (Length + count > 1 << 20) throw new System.IO.IOException("the export does not end");
            base.Write(buffer, offset, count);
        }
    }

    // A finish pass or a step down of 0, which the boxes allow, still ends the hole export.
    [Fact]
    public void HoleExportEndsWithAZeroFinishPassOrStepDown()
    {
        foreach (string box in new[] { "numFinishPass", "numStepDown" })
        {
            using (ExportSettingsForm dialog = new ExportSettingsForm())
            {
                Find<NumericUpDown>(dialog, box).Value = 0;
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                typeof(ExportSettingsForm).GetField("outputStream", flags).SetValue(dialog, new BoundedStream());
                typeof(ExportSettingsForm).GetMethod("OnSaveClick", flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }
        }
    }

    // The entity list opens with the entities a drawing import leaves, and Toggle reverses the
    // selected polyline.
    [Fact]
    public void EntityListOpensAndToggleReversesTheSelectedPolyline()
    {
        Layer polyline = new Layer();
        VertexEntity first = new VertexEntity();
        polyline.Vertices.Add(first);
        polyline.Vertices.Add(new VertexEntity());
        using (ItemListForm form = new ItemListForm())
        {
            form.LoadItems("drawing.dxf", new System.Collections.Generic.List<DrawableEntity> { polyline });
            MainFormMachineTests.Field<ListView>(form, "resultListView").Items[0].Selected = true;
            typeof(ItemListForm).GetMethod("ToggleButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Same(first, polyline.Vertices[1]);
        }
    }
}
