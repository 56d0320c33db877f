/*
 * Sequential-layout class holding two unsigned counts ahead of a cwv value.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal sealed class BufferPair
{
    private uint size;
    private uint count;
    private cwv data;
}
