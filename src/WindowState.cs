/*
 * Packed window snapshot. Keys marshals inline as exactly eight bools, followed by nested
 * DisplayState, StreamState and SegmentRecord blocks.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=1), ComVisible(false)]
internal struct WindowState
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
    public bool[] Keys;
    public DisplayState Bounds;
    public bool IsMaximized;
    public StreamState Style;
    public bool IsActive;
    public SegmentRecord Placement;
}
