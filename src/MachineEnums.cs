/// <summary>
/// Controller board generations and their bootloaders.
/// </summary>
public enum DeviceMode
{
    Unknown,
    MK1,
    MK2,
    MK1_boot,
    MK2_boot,
}

public enum ControlType
{
    CNC,
    DIY,
}

/// <summary>
/// Board variant sent with the configuration: 0 standard, 1 XN.
/// </summary>
public enum ProbeMode
{
    XN = 1,
}

/// <summary>
/// Tool sensor kind or state reported with it; the board also reports the bare values 6 and 8.
/// </summary>
public enum SensorMode
{
    MovableSensor = 1,
}
