/*
 * Defines a marshalled device-information record with fixed-size text fields, and a response that
 * parses a two-byte version number.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
internal sealed class DeviceInfo
{
    private readonly int FSize;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    internal string DeviceName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    internal string Summary;
    internal BoardTypeOld Module;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    internal string Location;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
    internal string Label;

    internal DeviceInfo()
    {
        // Records the record's own unmanaged size from Marshal.SizeOf. The size is narrowed
        // through short before being stored in the int field.
        this.FSize = (short)Marshal.SizeOf((object)this);
    }
}

public sealed class WordRecord : ResponseBase
{
    private uint FVersion;

    public WordRecord(BinaryReader aRequest, int size)
    {
        // Only a two-byte answer is accepted. Any other size throws FormatException without
        // reading from the stream.
        if (size == 2)
        {
            // C# evaluates the left operand first, so the first byte read is the high byte. The
            // bytes 0x01, 0x02 give 258.
            this.FVersion = ((uint)aRequest.ReadByte() << 8) + aRequest.ReadByte();
        }
        else
        {
            throw new FormatException("Wrong answer format: GetControllerInfo.Versio");
        }
    }

    public override string ToString()
    {
        return string.Format("{0} Version:{1}", base.ToString(), (object)this.FVersion);
    }
}
