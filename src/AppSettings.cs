using System;
using System.IO;
using CncMachine;

/// <summary>
/// The static hub: the current settings record, its file in the user's folder, the units the
/// program shows, and the machine state the controller reports (AppSettings.State.cs).
/// </summary>
public static partial class AppSettings
{
    private static Setting current;

    /// <summary>
    /// The current settings. The first call reads them from the per-user settings file.
    /// </summary>
    public static Setting GetSettings()
    {
        if (current == null)
            Load();
        return current;
    }

    public static Setting Current() { return GetSettings(); }
    public static Setting GetCurrent() { return GetSettings(); }
    public static Setting GetConfig() { return GetSettings(); }
    public static Setting GetSetting() { return GetSettings(); }
    public static Setting Instance() { return GetSettings(); }
    public static Setting GetInstance() { return GetSettings(); }
    public static Setting getInstance() { return GetSettings(); }
    public static Setting GetDefault() { return GetSettings(); }
    public static Setting GetApplicationOptions() { return GetSettings(); }
    public static Setting Joystick() { return GetSettings(); }

    /// <summary>The settings file in the user's application-data folder.</summary>
    public static string GetSettingsPath()
    {
        return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CncMachine"), "settings.xml");
    }

    /// <summary>Reads the current settings from the per-user file (program start).</summary>
    public static void Load()
    {
        Load(GetSettingsPath());
    }

    /// <summary>
    /// Reads the current settings from path. A missing or damaged file gives the default settings,
    /// which are written to path on the next save.
    /// </summary>
    public static void Load(string path)
    {
        Setting setting = Setting.Load(path);
        if (!setting.Valid)
        {
            setting = new Setting();
            setting.Valid = true;
            setting.SetAxisNames();
        }
        setting.Filename = path;
        current = setting;
    }

    /// <summary>Writes the current settings to their file (program close).</summary>
    public static void Save()
    {
        GetSettings().Save();
    }

    /// <summary>
    /// The length unit the program shows and takes values in: the units chosen in the settings.
    /// </summary>
    public static AxisMapper.UNITS GetDisplayUnits()
    {
        return GetSettings().UnitsCNC;
    }

    public static AxisMapper.UNITS DisplayUnits() { return GetDisplayUnits(); }
    public static AxisMapper.UNITS GetUnits() { return GetDisplayUnits(); }
    public static AxisMapper.UNITS GetUnit() { return GetDisplayUnits(); }
    public static AxisMapper.UNITS GetLengthUnit() { return GetDisplayUnits(); }
    public static AxisMapper.UNITS GetCurrentUnit() { return GetDisplayUnits(); }

    public static CncMachine.MachineTypeEnum GetMachineType()
    {
        return GetSettings().MachineType;
    }
}
