/*
 * Three ints X, Y and Z packed into twelve contiguous bytes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct IntVector3
{
    public int X;
    public int Y;
    public int Z;
}
