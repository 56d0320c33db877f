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
}
