/*
 * Packed, fixed 20-byte record holding a Vector3 and two uint words; the constructor stores time
 * into Style.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 20)]
internal struct NativeBorderInfo
{
    public Vector3 Handle;
    public uint Flags;
    public uint Style;

    public NativeBorderInfo(Vector3 size, uint flags, uint time)
    {
        Handle = size;
        Flags = flags;
        Style = time;
    }
}
