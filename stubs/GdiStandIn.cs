// Stand-in for the Win32 device-context and font calls of the 3D view (user32 GetDC, gdi32
// CreateFont, SelectObject, DeleteObject, SwapBuffers). They cannot run under Mono. A device
// context and a font are handed out as handles counting up from 1; selecting, deleting and
// swapping accept the handle and do nothing.
using System;

internal static class GdiStandIn
{
    private static int lastHandle;

    public static IntPtr GetDC(IntPtr hWnd)
    {
        return new IntPtr(++lastHandle);
    }

    public static IntPtr CreateFont(int height, int width, int escapement, int orientation, int weight, uint italic, uint underline, uint strikeOut, uint charSet, uint outputPrecision, uint clipPrecision, uint quality, uint pitchAndFamily, string face)
    {
        return new IntPtr(++lastHandle);
    }

    public static IntPtr SelectObject(IntPtr hdc, IntPtr gdiObject)
    {
        return IntPtr.Zero;
    }

    public static bool DeleteObject(IntPtr gdiObject)
    {
        return true;
    }

    public static bool SwapBuffers(IntPtr hdc)
    {
        return true;
    }
}
