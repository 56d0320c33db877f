// Stand-in for wgl, the Windows OpenGL platform calls (opengl32.dll: wglGetCurrentContext,
// wglUseFontBitmaps, and the table of wgl extension entry points). OpenGL cannot run here: no
// context is ever current at this level, the extension table is empty, and font bitmaps are
// accepted without building anything.
using System;

internal static class Context
{
    /// <summary>
    /// The wgl extension entry points; the stand-in declares none.
    /// </summary>
    internal static class Delegates
    {
    }

    public static IntPtr GetCurrent()
    {
        return IntPtr.Zero;
    }

    public static bool wglUseFontBitmaps(IntPtr hdc, int first, int count, int listBase)
    {
        return true;
    }
}
