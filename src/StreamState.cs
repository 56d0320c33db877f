/*
 * Packed state pairing a source and a target, each with an offset, with a buffer, open flag,
 * position, mode, flags, code, length and capacity.
 */
using System.Runtime.InteropServices;

[ComVisible(false), StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct StreamState
{
    public adg Source;
    public int SourceOffset;
    public adk Target;
    public int TargetOffset;
    public aiw Buffer;
    public bool IsOpen;
    public int Position;
    public byte Mode;
    public byte Flags;
    public short Code;
    public int Length;
    public int Capacity;
}
