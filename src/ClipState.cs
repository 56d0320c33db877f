/*
 * Packed 16-byte record made of two ints, a ByteQuad color and an int alpha.
 */
using System.Runtime.InteropServices;

[ComVisible(false), StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct ClipState
{
    public int Left;
    public int Top;
    public ByteQuad Color;
    public int Alpha;
}
