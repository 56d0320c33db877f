/*
 * Packed display record of enabled, visible, focus, minimized, dirty and lock flags, with
 * position, size, depth, stride and a bwq mode. Pack=1 leaves no padding between fields.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=1), ComVisible(false)]
internal struct DisplayState
{
    public bool IsEnabled;
    public bool IsVisible;
    public int X;
    public int Y;
    public int Width;
    public int Height;
    public bwq Mode;
    public bool IsFocused;
    public bool IsMinimized;
    public int Depth;
    public int Stride;
    public bool IsDirty;
    public bool IsLocked;
}
