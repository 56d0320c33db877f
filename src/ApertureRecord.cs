/*
 * Packed, padding-free layout of an aperture record; ToKind and ToMode cast the raw kind and
 * Format numbers straight to enums.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct ApertureRecord {
    private ushort kind;
    private byte reserved;
    internal ushort Format;
    internal ushort Units;
    internal uint Offset;
    internal int X;
    internal int Y;
    internal uint Length;

    internal ShapeKind ToKind() {
        return (ShapeKind)kind;
    }

    internal ModeKind2 ToMode() {
        return (ModeKind2)Format;
    }
}
