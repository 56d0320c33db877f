/*
 * Sequential class holding two IntQuads, then Count, Flags and Size. The 32 bytes of quads plus
 * two ints put Size at byte 40, before Node.
 */
using System.Runtime.InteropServices;

[ComVisible(false), StructLayout(LayoutKind.Sequential)]
internal sealed class ContainerState
{
    public IntQuad First;
    public IntQuad Second;
    public int Count;
    public int Flags;
    public long Size;
    public BitmapInfoHeader Node;
}
