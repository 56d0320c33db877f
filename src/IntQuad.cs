/*
 * Four ints; structs are sequential by default, so these are sixteen contiguous bytes.
 */
using System.Runtime.InteropServices;

[ComVisible(false)]
internal struct IntQuad
{
    public int A;
    public int B;
    public int C;
    public int D;
}
