/*
 * Packed, fixed 28-byte record of two Vector3 points and a color, which the constructor turns into
 * a uint through ColorConverter.ColorToUInt.
 */
using System.Runtime.InteropServices;
using System.Drawing;

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 28)]
internal struct NativePenInfo
{
    public Vector3 Start;
    public Vector3 End;
    public uint ColorValue;

    public NativePenInfo(Vector3 size, Vector3 version, Color flags)
    {
        Start = size;
        End = version;
        ColorValue = ColorConverter.ColorToUInt(flags);
    }
}
