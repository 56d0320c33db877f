// Stand-in for the Windows GL platform below the graphics factory (PartFactory) and the GL control
// factory (SkinBinderFactory): the native Win32 window (ArcNode), the wgl context (CurveNode), the
// display device driver (NullStream), the pixel format selection (NullProcessor) and the Win32 GL
// control (MessagePump). None of them can run here. The window accepts every call, raises no events
// and reports a height of 0; the context serves the GL stand-in's entry points; no display mode can
// be changed; the default pixel format is chosen; the control creates a graphics context that draws
// nowhere.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ArcNode : IWindowHost
{
    public ArcNode(int x, int y, int width, int height, string title, EntityOptions options, ExtendedOptions device) { }

    public void AddClosing(EventHandler<CancelEventArgs> value) { }
    public void RemoveClosing(EventHandler<CancelEventArgs> value) { }
    public void AddKeyPress(EventHandler<CharInputArgs> value) { }
    public void RemoveKeyPress(EventHandler<CharInputArgs> value) { }
    public void AddMoved(EventHandler<EventArgs> value) { }
    public void RemoveMoved(EventHandler<EventArgs> value) { }
    public void AddResized(EventHandler<EventArgs> value) { }
    public void RemoveResized(EventHandler<EventArgs> value) { }
    public void AddClosed(EventHandler<EventArgs> value) { }
    public void RemoveClosed(EventHandler<EventArgs> value) { }
    public void AddDisposed(EventHandler<EventArgs> value) { }
    public void RemoveDisposed(EventHandler<EventArgs> value) { }
    public void AddIconChanged(EventHandler<EventArgs> value) { }
    public void RemoveIconChanged(EventHandler<EventArgs> value) { }
    public void AddTitleChanged(EventHandler<EventArgs> value) { }
    public void RemoveTitleChanged(EventHandler<EventArgs> value) { }
    public void AddVisibleChanged(EventHandler<EventArgs> value) { }
    public void RemoveVisibleChanged(EventHandler<EventArgs> value) { }
    public void AddFocusedChanged(EventHandler<EventArgs> value) { }
    public void RemoveFocusedChanged(EventHandler<EventArgs> value) { }
    public void AddBorderChanged(EventHandler<EventArgs> value) { }
    public void RemoveBorderChanged(EventHandler<EventArgs> value) { }
    public void AddStateChanged(EventHandler<EventArgs> value) { }
    public void RemoveStateChanged(EventHandler<EventArgs> value) { }
    public void AddMouseEnter(EventHandler<EventArgs> value) { }
    public void RemoveMouseEnter(EventHandler<EventArgs> value) { }
    public void AddMouseLeave(EventHandler<EventArgs> value) { }
    public void RemoveMouseLeave(EventHandler<EventArgs> value) { }
    public void SetIcon(Icon value) { }
    public void SetTitle(string value) { }
    public void SetVisible(bool value) { }
    public void SetWindowState(NativeWindowState value) { }
    public void SetBorder(NativeWindowBorder value) { }
    public void SetBounds(Rectangle value) { }
    public void SetSize(Size value) { }
    public void SetLeft(int value) { }
    public void SetTop(int value) { }
    public void SetWidth(int value) { }
    public int GetHeight() { return 0; }
    public void SetHeight(int value) { }
    public void SetClientRectangle(Rectangle value) { }
    public void SetClientSize(Size value) { }
    public Point PointToClient(Point value) { return value; }
    public void Dispose() { }
}

internal sealed class CurveNode : ISurfaceContext, IProcAddressResolver
{
    private bool disposed;

    public CurveNode(DrawContext mode, Geometry window, ISurfaceContext shared, int major, int minor, FrameOptions flags) { }
    public CurveNode(Environment2 handle, Geometry window, ISurfaceContext shared, int major, int minor, FrameOptions flags) { }

    public void SetEnabled(bool value) { }
    public void SetBrush(Geometry value) { }
    public bool IsReady() { return false; }
    public void SetVisible(bool value) { }
    public void SetPen(Geometry value) { }
    public bool IsEmpty() { return disposed; }
    public bool IsDirty() { return false; }
    public IntPtr GetProcAddress(string name) { return GlStandIn.GetProcAddress(name); }
    public void Initialize() { SectionInitializer.ApplyDefaults(); }
    public void Dispose() { disposed = true; }
}

internal sealed class NullStream : IContainmentTester
{
    public bool Contains(ExtendedOptions device) { return false; }
    public bool Contains(ExtendedOptions device, ScreenResolution resolution) { return false; }
}

internal sealed class NullProcessor : ISolidFactory
{
    public DrawContext Create(ColorFormat color, int depth, int stencil, int samples, ColorFormat accum, int buffers, bool stereo)
    {
        return DrawContext.CreateDefault();
    }
}

internal sealed class MessagePump : IEditorFactory
{
    private readonly DrawContext mode;
    private readonly Control control;

    public MessagePump(DrawContext mode, Control control)
    {
        this.mode = mode;
        this.control = control;
    }

    public ISurfaceContext Create(int major, int minor, FrameOptions flags)
    {
        return new FrameHandler(mode, new DefaultHandle(), major, minor, flags);
    }
}
