/*
 * Read-only channel and depth sizes in sequential order; red and green are bytes, while blue,
 * alpha and depth are shorts.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal sealed class PixelFormatInfo
{
    public readonly byte RedBits;
    public readonly byte GreenBits;
    public readonly short BlueBits;
    public readonly short AlphaBits;
    public readonly short DepthBits;
}
