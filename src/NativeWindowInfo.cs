/*
 * Native window record with four handles, edge coordinates, a style, LPTStr title and class name
 * strings, and an id. It has no StructLayout attribute, so default sequential struct layout
 * applies.
 */
using System;
using System.Runtime.InteropServices;

internal struct NativeWindowInfo
{
    internal IntPtr Handle;
    internal IntPtr Parent;
    internal IntPtr Owner;
    internal IntPtr Next;
    internal int Left;
    internal int Top;
    internal int Right;
    internal int Bottom;
    internal int Style;
    [MarshalAs(UnmanagedType.LPTStr)]
    internal string Title;
    [MarshalAs(UnmanagedType.LPTStr)]
    internal string ClassName;
    internal int Id;
}
