/*
 * Packed start, end, index and style, of types bjv, bjo, int and bjr.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=1), ComVisible(false)]
internal struct SegmentRecord
{
    public bjv Start;
    public bjo End;
    public int Index;
    public bjr Style;
}
