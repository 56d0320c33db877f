// Stand-in for the GL layer's platform check (which operating system's window and GL platform to
// use). This copy of the layer carries only the Windows platform, and that platform is replaced by
// stand-ins that run on any operating system (WinGlPlatform.cs, Context.cs, GlStandIn.cs), so the
// check reports Windows NT wherever the program runs.
internal static class PlatformInfo
{
    public static bool IsNative()
    {
        return true;
    }

    public static bool IsWindowsNT()
    {
        return true;
    }
}
