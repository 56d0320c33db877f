using System.Runtime.InteropServices;

/// <summary>
/// BITMAPINFOHEADER: the bitmap header at the end of a VIDEOINFOHEADER (ContainerState).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2)]
internal struct BitmapInfoHeader
{
    public int Size;
    public int Width;
    public int Height;
    public short Planes;
    public short BitCount;
    public int Compression;
    public int ImageSize;
    public int XPelsPerMeter;
    public int YPelsPerMeter;
    public int ClrUsed;
    public int ClrImportant;
}
