using System;

/// <summary>
/// Which operating system the program runs on, for choosing the native window and GL platform.
/// </summary>
internal static class PlatformInfo
{
    public static bool IsNative()
    {
        PlatformID platform = Environment.OSVersion.Platform;
        return platform == PlatformID.Win32NT || platform == PlatformID.Win32S || platform == PlatformID.Win32Windows || platform == PlatformID.WinCE;
    }

    public static bool IsWindowsNT()
    {
        return Environment.OSVersion.Platform == PlatformID.Win32NT;
    }
}
