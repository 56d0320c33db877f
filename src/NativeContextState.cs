/*
 * Sequential class of private native handles, context state, dimensions and a format. The field
 * order fixes the marshaled memory layout, so reordering fields changes it.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal sealed class NativeContextState
{
    private IntPtr handle;
    private cxa context;
    private byte flags;
    private js state;
    private uint size;
    private cwv buffer;
    private int width;
    private int height;
    private IntPtr window;
    private IntPtr display;
    private IntPtr device;
    private int format;
    private IntPtr surface;
}
