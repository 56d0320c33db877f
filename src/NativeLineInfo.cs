/*
 * Packed, fixed 32-byte record of two Vector3 points and a TexCoord, filled in field order by the
 * constructor.
 */
using System.Runtime.InteropServices;
using System.Drawing;

[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 32)]
internal struct NativeLineInfo
{
    public Vector3 Start;
    public Vector3 End;
    public TexCoord Style;

    public NativeLineInfo(Vector3 size, Vector3 version, TexCoord rect)
    {
        Start = size;
        End = version;
        Style = rect;
    }
}
