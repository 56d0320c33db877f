using System;

/// <summary>
/// The graphics context: made current for a window, it serves the GL entry points and loads the
/// binding tables. The platform context below it (wgl) is the GL stand-in.
/// </summary>
internal sealed class FrameHandler : ISurfaceContext, IProcAddressResolver
{
    /// <summary>
    /// Returns the handle of the context current on the calling thread.
    /// </summary>
    internal delegate Environment2 LayoutInfo();

    [ThreadStatic]
    private static FrameHandler current;

    private bool errorChecking = true;
    private bool disposed;

    public FrameHandler(DrawContext mode, Geometry window, int major, int minor, FrameOptions flags)
    {
    }

    /// <summary>
    /// The context current on the calling thread, or null.
    /// </summary>
    public static FrameHandler GetCurrent()
    {
        return current;
    }

    /// <summary>
    /// Throws when no context is current on the calling thread.
    /// </summary>
    public static void VerifyThread()
    {
        if (GetCurrent() == null)
        {
            throw new InvalidOperationException("No current graphics context.");
        }
    }

    public void SetEnabled(bool value)
    {
        errorChecking = value;
    }

    /// <summary>
    /// Makes this context current on the calling thread for the window; null releases it.
    /// </summary>
    public void SetBrush(Geometry value)
    {
        current = value != null ? this : null;
    }

    public bool IsReady()
    {
        return current == this;
    }

    public void SetVisible(bool value)
    {
    }

    public void SetPen(Geometry value)
    {
    }

    public bool IsEmpty()
    {
        return disposed;
    }

    public bool IsDirty()
    {
        return errorChecking;
    }

    public IntPtr GetProcAddress(string name)
    {
        return GlStandIn.GetProcAddress(name);
    }

    /// <summary>
    /// Loads the entry points of every GL binding set.
    /// </summary>
    public void Initialize()
    {
        SectionInitializer.ApplyDefaults();
    }

    public void Dispose()
    {
        if (current == this)
        {
            current = null;
        }
        disposed = true;
    }
}
