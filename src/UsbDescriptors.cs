using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>USB descriptor type (bDescriptorType).</summary>
internal enum ModeKind : byte
{
    Device = 1,
    Configuration = 2,
    String = 3,
    Interface = 4,
    Endpoint = 5
}

/// <summary>USB device class code (bDeviceClass).</summary>
internal enum cwk : byte
{
    PerInterface = 0,
    Hid = 3,
    VendorSpecific = 0xff
}

/// <summary>A native handle that is invalid while zero.</summary>
internal abstract class bti : SafeHandle
{
    protected bti()
        : base(IntPtr.Zero, true)
    {
    }

    protected bti(IntPtr handle, bool ownsHandle)
        : base(IntPtr.Zero, ownsHandle)
    {
        SetHandle(handle);
    }

    public override bool IsInvalid
    {
        get { return handle == IntPtr.Zero; }
    }
}

/// <summary>Byte order and text helpers for USB records.</summary>
internal static class xk
{
    /// <summary>USB fields are little-endian: swaps the bytes on a big-endian host only.</summary>
    public static short lgm(short value)
    {
        if (BitConverter.IsLittleEndian)
            return value;
        return (short)(((value & 0xff) << 8) | ((value >> 8) & 0xff));
    }

    /// <summary>One "prefix label separator value suffix" line per field.</summary>
    public static string lgm(string prefix, string[] labels, string separator, object[] values, string suffix)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < labels.Length && i < values.Length; i++)
            sb.Append(prefix).Append(labels[i]).Append(separator).Append(values[i]).Append(suffix);
        return sb.ToString();
    }
}

/// <summary>The pin helper under the name the USB records use.</summary>
internal sealed class yk : PinnedBuffer
{
    public yk(object data)
        : base(data)
    {
    }

    public IntPtr lhn() { return GetPointer(); }
}
