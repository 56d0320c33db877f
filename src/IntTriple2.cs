/*
 * Three packed ints, twelve bytes, laid out the same as IntVector3.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct IntTriple2
{
    public int X;
    public int Y;
    public int Z;
}
