/// <summary>
/// Board identity read from its status report: the device mode and the control type.
/// </summary>
public static partial class AppSettings
{
    private static DeviceMode deviceMode = DeviceMode.Unknown;
    private static ControlType controlType = ControlType.CNC;

    public static DeviceMode GetDeviceMode() { return deviceMode; }
    public static void SetDeviceMode(DeviceMode mode) { deviceMode = mode; }
    public static DeviceMode xvb() { return GetDeviceMode(); }

    public static ControlType GetControlType() { return controlType; }
    public static void SetControlType(ControlType type) { controlType = type; }
    public static ControlType xvd() { return GetControlType(); }
}
