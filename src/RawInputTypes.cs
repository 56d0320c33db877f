using System;
using System.Runtime.InteropServices;

// The Win32 raw-input declarations (winuser.h) the keyboard and mouse readers pass to NativeInput.

/// <summary>
/// RAWINPUTDEVICELIST: one raw input device and its type.
/// </summary>
internal struct RawDeviceInfo
{
    internal IntPtr hDevice;
    internal RawDeviceType dwType;
}

/// <summary>
/// RIM_TYPE*: the kind of a raw input device or report.
/// </summary>
internal enum RawDeviceType
{
    MOUSE = 0,
    KEYBOARD = 1,
    HID = 2
}

/// <summary>
/// RIDI_*: what GetRawInputDeviceInfo returns.
/// </summary>
internal enum RawInfoCommand
{
    DEVICENAME = 0x20000007,
    DEVICEINFO = 0x2000000b
}

/// <summary>
/// RID_*: what GetRawInputData returns.
/// </summary>
internal enum GETDATA
{
    INPUT = 0x10000003
}

/// <summary>
/// RIDEV_*: raw input registration flags; INPUTSINK delivers input while the window is in the
/// background.
/// </summary>
internal enum CoordinateBox
{
    INPUTSINK = 0x00000100
}

/// <summary>
/// RAWINPUTHEADER. reportType is the report type (dwType).
/// </summary>
internal struct RawHeader
{
    internal RawDeviceType reportType;
    internal int dwSize;
    internal IntPtr hDevice;
    internal IntPtr wParam;

    internal RawDeviceType dwType
    {
        get { return reportType; }
    }
}

/// <summary>
/// RAWMOUSE. The button flags and wheel data share the 32-bit ulButtons.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct RawMouse
{
    [FieldOffset(0)] internal ushort usFlags;
    [FieldOffset(4)] internal uint ulButtons;
    [FieldOffset(4)] internal ushort usButtonFlags;
    [FieldOffset(6)] internal ushort usButtonData;
    [FieldOffset(8)] internal uint ulRawButtons;
    [FieldOffset(12)] internal int lLastX;
    [FieldOffset(16)] internal int lLastY;
    [FieldOffset(20)] internal uint ulExtraInformation;

    internal ushort GetFlags()
    {
        return usFlags;
    }

    internal ushort GetButtonFlags()
    {
        return usButtonFlags;
    }
}

/// <summary>
/// RAWKEYBOARD.
/// </summary>
internal struct RawKeyboard
{
    internal ushort MakeCode;
    internal ushort Flags;
    internal ushort Reserved;
    internal ushort VirtualKey;
    internal uint Message;
    internal uint ExtraInformation;

    internal CncMachine.Display.Input.KeyCode VKey
    {
        get { return (CncMachine.Display.Input.KeyCode)VirtualKey; }
    }
}

/// <summary>
/// The RAWINPUT data union: a mouse or a keyboard report.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct RawFooter
{
    [FieldOffset(0)] internal RawMouse mouse;
    [FieldOffset(0)] internal RawKeyboard keyboard;
}

/// <summary>
/// RID_DEVICE_INFO, filled by GetRawInputDeviceInfo(RIDI_DEVICEINFO). The keyboard's Minor,
/// Revision and Major are its function-key, indicator and total key counts.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal sealed class RawInputDeviceInfo
{
    internal int cbSize = BlockLimits.DeviceInfoSize;
    internal RawDeviceType dwType;
    internal RawDeviceData data;
}

[StructLayout(LayoutKind.Explicit)]
internal struct RawDeviceData
{
    [FieldOffset(0)] internal RawMouseInfo mouse;
    [FieldOffset(0)] internal RawKeyboardInfo keyboard;
}

/// <summary>
/// RID_DEVICE_INFO_MOUSE.
/// </summary>
internal struct RawMouseInfo
{
    internal int dwId;
    internal int dwNumberOfButtons;
    internal int dwSampleRate;
    [MarshalAs(UnmanagedType.Bool)]
    internal bool fHasHorizontalWheel;
}

/// <summary>
/// RID_DEVICE_INFO_KEYBOARD.
/// </summary>
internal struct RawKeyboardInfo
{
    internal int Type;
    internal int SubType;
    internal int KeyboardMode;
    internal int Minor;
    internal int Revision;
    internal int Major;
}

/// <summary>
/// The byte sizes of the raw-input structures, as the calls take them.
/// </summary>
internal static class BlockLimits
{
    internal static readonly int DeviceListSize = Marshal.SizeOf(typeof(RawDeviceInfo));
    internal static readonly int DeviceInfoSize = Marshal.SizeOf(typeof(RawInputDeviceInfo));
    internal static readonly int DeviceSize = Marshal.SizeOf(typeof(CoordinateValue));
    internal static readonly int HeaderSize = Marshal.SizeOf(typeof(RawHeader));
    internal static readonly int RawInputSize = Marshal.SizeOf(typeof(RawHeaderBlock));
    internal static readonly int BlockSize = RawInputSize;
}

/// <summary>
/// The WM_* window messages the input windows handle.
/// </summary>
internal enum Identifier
{
    DESTROY = 0x0002,
    KILLFOCUS = 0x0008,
    QUIT = 0x0012,
    NCMOUSEMOVE = 0x00A0,
    INPUT = 0x00FF,
    KEYDOWN = 0x0100,
    KEYUP = 0x0101,
    SYSKEYDOWN = 0x0104,
    SYSKEYUP = 0x0105,
    MOUSEMOVE = 0x0200,
    LBUTTONDOWN = 0x0201,
    LBUTTONUP = 0x0202,
    RBUTTONDOWN = 0x0204,
    RBUTTONUP = 0x0205,
    MBUTTONDOWN = 0x0207,
    MBUTTONUP = 0x0208,
    MOUSEWHEEL = 0x020A,
    XBUTTONDOWN = 0x020B,
    XBUTTONUP = 0x020C
}
