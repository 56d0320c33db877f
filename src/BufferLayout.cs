using System;
using System.Runtime.InteropServices;

/// <summary>
/// Header every USB descriptor starts with (length byte, descriptor type byte); HeaderSize is its size, where a string
/// descriptor's text or LANGID list begins (UnmanagedBufferAccessor).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal sealed class BufferLayout
{
    public static readonly int HeaderSize = Marshal.SizeOf(typeof(BufferLayout));
    public byte Length;
    public ModeKind Kind;
}
