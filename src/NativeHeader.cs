/*
 * Holds a fixed-size record for native interop: a short kind, an int code, nineteen reserved
 * bytes, an explicit padding byte and an extra int, laid out in sequence.
 */
using System.Runtime.InteropServices;

internal struct NativeHeader {
    internal short Kind;
    internal int Code;
    internal byte Reserved1;
    internal byte Reserved2;
    internal byte Reserved3;
    internal byte Reserved4;
    internal byte Reserved5;
    internal byte Reserved6;
    internal byte Reserved7;
    internal byte Reserved8;
    internal byte Reserved9;
    internal byte Reserved10;
    internal byte Reserved11;
    internal byte Reserved12;
    internal byte Reserved13;
    internal byte Reserved14;
    internal byte Reserved15;
    internal byte Reserved16;
    internal byte Reserved17;
    internal byte Reserved18;
    internal byte Reserved19;
    private byte padding;
    internal int Extra;
    /// <summary>
    /// The size is computed once from the marshaled layout. Code sits at offset 4, the reserved
    /// bytes at 8 to 26 and padding at 27, so Extra falls at 28.
    /// </summary>
    internal static readonly short StructSize = (short)Marshal.SizeOf(typeof(NativeHeader));
}
