/*
 * Packed record of a bjw value, a DisplayState and a trailing int Count.
 */
using System.Runtime.InteropServices;

[ComVisible(false), StructLayout(LayoutKind.Sequential, Pack=1)]
internal struct HeaderRecord
{
    public bjw Info;
    public DisplayState State;
    public int Count;
}
