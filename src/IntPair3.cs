/*
 * Two ints packed with no padding, eight bytes in all.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct IntPair3
{
    public int First;
    public int Second;
}
