using System;
using System.IO;
using CncMachine;
using Xunit;

public class SettingsTests
{
    private static string TempFile()
    {
        return Path.Combine(Path.GetTempPath(), "settings-test-" + Guid.NewGuid().ToString("N") + ".xml");
    }

    // Values are set the way the settings dialogs set them (lengths entered in the chosen units,
    // kept in millimetres), saved through the settings-file job and read back.
    [Fact]
    public void SavedSettingsLoadBackWithTheirValues()
    {
        string path = TempFile();
        try
        {
            Setting setting = new Setting();
            setting.Units = UnitsEnum.Inches;
            setting.Description = "Router";
            setting.NumberOfAxes = 4;
            setting.Axis4 = AxisEnum.A;
            setting.Axis2Reverse = true;
            setting.Axis1Limit1 = VALUE.FromDecimal(2m, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
            setting.ColorDisplayBackground = System.Drawing.Color.Navy.ToArgb();
            setting.RecentFiles.Add(@"C:\jobs\part.nc");
            Material material = new Material();
            material.Name = "Oak";
            material.ZSize = new VALUE(18d, AxisMapper.UNITS.Millimeters);
            setting.Materials.Add(material);
            Tool tool = new Tool();
            tool.Number = 3;
            tool.Diameter = new VALUE(6d, AxisMapper.UNITS.Millimeters);
            setting.Tools.Add(tool);
            setting.SetAxisStoredPos(2, new AxisMapper.AxisMotion(1d, 2d, 3d, 0d, 0d, 0d, 0d, 0d, 0d, AxisMapper.UNITS.Millimeters));
            setting.Save(path);

            Setting loaded = Setting.Load(path);

            Assert.True(loaded.Valid);
            Assert.Equal(UnitsEnum.Inches, loaded.Units);
            Assert.Equal(AxisMapper.UNITS.Inches, loaded.UnitsCNC);
            Assert.Equal("Router", loaded.Description);
            Assert.Equal(4, loaded.NumberOfAxes);
            Assert.Equal(AxisEnum.A, loaded.Axis4);
            Assert.True(loaded.Axis2Reverse);
            Assert.Equal(50.8, loaded.Axis1Limit1.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 6);
            Assert.Equal(System.Drawing.Color.Navy.ToArgb(), loaded.ColorDisplayBackground);
            Assert.Equal(new[] { @"C:\jobs\part.nc" }, loaded.RecentFiles);
            Assert.Equal("Oak", loaded.Materials[0].Name);
            Assert.Equal(18d, loaded.Materials[0].ZSize.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 6);
            Assert.Equal(6d, loaded.Tools.GetTool(3).Diameter.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 6);
            Assert.Equal(3d, loaded.GetAxisStoredPos(2).GetZ(AxisMapper.UNITS.Millimeters), 6);
        }
        finally
        {
            File.Delete(path);
        }
    }

    // A settings file that is not there or not readable gives a record with the defaults, marked
    // not valid, so applying it is refused; at start the program goes on with valid defaults.
    [Fact]
    public void MissingOrDamagedFileGivesTheDefaults()
    {
        string path = TempFile();
        try
        {
            Setting missing = Setting.Load(path);
            Assert.False(missing.Valid);
            Assert.Equal(3, missing.NumberOfAxes);
            Assert.Equal(AxisMapper.UNITS.Millimeters, missing.UnitsCNC);

            File.WriteAllText(path, "<Setting><NumberOfAxes>5</Num");
            Setting damaged = Setting.Load(path);
            Assert.False(damaged.Valid);
            Assert.Equal(3, damaged.NumberOfAxes);

            AppSettings.Load(path);
            Assert.True(AppSettings.Current().Valid);
            Assert.Equal(3, AppSettings.Current().NumberOfAxes);
            Assert.Equal(path, AppSettings.Current().Filename);
        }
        finally
        {
            File.Delete(path);
        }
    }

    // The units chosen in the settings are the units every length is shown in.
    [Fact]
    public void DisplayUnitsFollowTheChosenUnits()
    {
        string path = TempFile();
        try
        {
            AppSettings.Load(path);
            AppSettings.Current().Feed = new VALUE(254d, AxisMapper.UNITS.Millimeters);
            Assert.Equal(AxisMapper.UNITS.Millimeters, AppSettings.GetDisplayUnits());

            AppSettings.Current().Units = UnitsEnum.Inches;
            Assert.Equal(AxisMapper.UNITS.Inches, AppSettings.GetDisplayUnits());
            Assert.Equal(10d, AppSettings.Current().Feed.ToVALUE(AppSettings.GetUnits()).Number, 6);

            // Kept between starts: saved on close, read on the next start.
            AppSettings.Save();
            AppSettings.Load(path);
            Assert.Equal(AxisMapper.UNITS.Inches, AppSettings.DisplayUnits());
        }
        finally
        {
            File.Delete(path);
        }
    }

    // The machine-config packets read each hardware slot's value through the axis name table:
    // slot A named Y gives its limit on Y, and reads back as slot A.
    [Fact]
    public void HardwareSlotsReadTheirValuesThroughTheAxisNames()
    {
        string path = TempFile();
        try
        {
            AppSettings.Load(path);
            Setting setting = AppSettings.GetSettings();
            setting.Axis1 = AxisEnum.Y;
            setting.Axis2 = AxisEnum.X;
            setting.Axis1Limit1 = new VALUE(120d, AxisMapper.UNITS.Millimeters);
            setting.Axis2Limit1 = new VALUE(80d, AxisMapper.UNITS.Millimeters);
            setting.SetAxisNames();

            AxisMapper.AxisMotion limit = setting.AxisLimit1;
            Assert.Equal(120d, limit.GetY(AxisMapper.UNITS.Millimeters), 6);
            Assert.Equal(80d, limit.GetX(AxisMapper.UNITS.Millimeters), 6);
            Assert.Equal(120d, limit.HwAxisToValue(HWAxis.A).ToVALUE(AxisMapper.UNITS.Millimeters).Number, 6);
            Assert.Equal(AxisMapper.AxisFlags.Y, setting.Axis1Name);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
