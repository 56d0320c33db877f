/*
 * Packed viewport holding a mode, an adi target, left, top, right and bottom, near and far
 * doubles, then integer X, Y, width and height.
 */
using System.Runtime.InteropServices;

[ComVisible(false), StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct ViewportSettings
{
    public int Mode;
    public adi Target;
    public double Left;
    public double Top;
    public double Right;
    public double Bottom;
    public double Near;
    public double Far;
    public int X;
    public int Y;
    public int Width;
    public int Height;
}
