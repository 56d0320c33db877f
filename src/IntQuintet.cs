/*
 * Five ints with Pack=1, giving twenty contiguous bytes in declaration order.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct IntQuintet
{
    public int A;
    public int B;
    public int C;
    public int D;
    public int E;
}
