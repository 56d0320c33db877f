// Stand-in for the native USB driver call that frees a device handle (btf.sjs), which cannot run
// here; the simulated board holds no native handle, so there is nothing to free.
using System;

internal static class btf
{
    public static bool sjs(IntPtr handle)
    {
        return true;
    }
}
