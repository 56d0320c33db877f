using System;
using System.Windows.Forms;
using CncMachine;
using Xunit;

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
}
