// Stand-in for the Win32 user32 calls of the input layer: raw input (GetRawInputDeviceList,
// GetRawInputDeviceInfo, RegisterRawInputDevices, GetRawInputData, DefRawInputProc), the cursor
// position, MapVirtualKey and the window device context (GetDC/ReleaseDC). Raw input cannot run
// here: no raw-input device is listed, registration is accepted, no raw report is ever read. The
// cursor position comes from WinForms, which Mono runs. MapVirtualKey knows no scan codes (0), so
// the message window counts every Shift as the left one. The device context is the 3D view's
// stand-in handle (GdiStandIn).
using System;
using System.Drawing;
using CncMachine.Display.Input;

internal static class NativeInput
{
    public static int GetRawInputDeviceList(RawDeviceInfo[] list, ref int count, int size)
    {
        count = 0;
        return 0;
    }

    public static int GetRawInputDeviceInfo(IntPtr device, RawInfoCommand command, IntPtr data, ref uint size)
    {
        size = 0;
        return 0;
    }

    public static int GetRawInputDeviceInfo(IntPtr device, RawInfoCommand command, RawInputDeviceInfo data, ref int size)
    {
        return 0;
    }

    public static bool RegisterRawInputDevices(CoordinateValue[] devices, int count, int size)
    {
        return true;
    }

    public static int GetRawInputData(IntPtr rawInput, GETDATA command, IntPtr data, ref int size, int headerSize)
    {
        size = 0;
        return 0;
    }

    public static int GetRawInputData(IntPtr rawInput, GETDATA command, out RawHeaderBlock data, ref int size, int headerSize)
    {
        data = default(RawHeaderBlock);
        return -1;
    }

    public static IntPtr DefRawInputProc(ref RawHeaderBlock data, int count, uint headerSize)
    {
        return IntPtr.Zero;
    }

    public static bool GetCursorPos(ref Point point)
    {
        point = System.Windows.Forms.Cursor.Position;
        return true;
    }

    public static uint MapVirtualKey(KeyCode code, KeyFlags type)
    {
        return 0;
    }

    public static IntPtr GetDC(IntPtr hWnd)
    {
        return GdiStandIn.GetDC(hWnd);
    }

    public static bool ReleaseDC(IntPtr hWnd, IntPtr hDC)
    {
        return true;
    }
}
