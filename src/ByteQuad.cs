/*
 * Four single bytes, A to D, packed into exactly four bytes.
 */
using System.Runtime.InteropServices;

[ComVisible(false), StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct ByteQuad
{
    public byte A;
    public byte B;
    public byte C;
    public byte D;
}
