// Stand-in for the native USB driver call that frees a device handle (btf.FreeHandle). There is no USB
// driver here; the handle is only forgotten.
using System;

internal static class btf
{
    public static bool FreeHandle(IntPtr handle)
    {
        return true;
    }
}
