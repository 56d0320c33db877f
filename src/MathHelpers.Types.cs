using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

/// <summary>
/// USB descriptor type (the second byte of every descriptor).
/// </summary>
internal enum ModeKind : byte
{
}

/// <summary>
/// USB device class code of the device descriptor.
/// </summary>
internal enum UsbDeviceClass : byte
{
}

/// <summary>
/// Base of the native USB handles: a handle of 0 or -1 is invalid.
/// </summary>
internal abstract class UsbSafeHandle : SafeHandleZeroOrMinusOneIsInvalid
{
    protected UsbSafeHandle() : base(true)
    {
    }

    protected UsbSafeHandle(IntPtr handle, bool ownsHandle) : base(ownsHandle)
    {
        SetHandle(handle);
    }
}

/// <summary>
/// Byte order and text helpers for the USB records.
/// </summary>
internal static class UsbRecordHelpers
{
    /// <summary>
    /// USB fields are little-endian: the value is swapped only on a big-endian host.
    /// </summary>
    public static short SwapIfBigEndian(short value)
    {
        if (BitConverter.IsLittleEndian)
        {
            return value;
        }
        return (short)(((value & 0xff) << 8) | ((value >> 8) & 0xff));
    }

    /// <summary>
    /// One line per field: prefix, label, separator, value, line end.
    /// </summary>
    public static string FormatFields(string prefix, string[] labels, string separator, object[] values, string lineEnd)
    {
        StringBuilder text = new StringBuilder();
        for (int i = 0; i < labels.Length; i++)
        {
            text.Append(prefix).Append(labels[i]).Append(separator).Append(values[i]).Append(lineEnd);
        }
        return text.ToString();
    }
}

/// <summary>
/// Pins an object so its address can be read; Dispose releases the pin.
/// </summary>
internal sealed class PinnedObject : IDisposable
{
    private GCHandle pin;

    public PinnedObject(object value)
    {
        pin = GCHandle.Alloc(value, GCHandleType.Pinned);
    }

    public IntPtr GetAddress()
    {
        return pin.AddrOfPinnedObject();
    }

    public void Dispose()
    {
        if (pin.IsAllocated)
        {
            pin.Free();
        }
    }
}
