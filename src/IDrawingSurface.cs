/*
 * Native window surface contract covering title, visibility, focus, window state, border, input
 * device and geometry. It also keeps two subscription lists, pumps events, closes the window, and
 * maps points between client and screen. CreateContext returns its new ISurfaceContext through an
 * out parameter. The Synchronized attribute on these interface methods does not carry over to
 * implementing methods, so each implementer handles concurrent subscription itself.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

internal interface IDrawingSurface : IDisposable
{
    bool Exists();
    Geometry GetGeometry();
    string GetTitle();
    void SetTitle(string title);
    bool IsVisible();
    void SetVisible(bool visible);
    bool IsFocused();
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddNotifyHandler(LegacyNotifyHandler handler);
    IInputDevice GetInputDevice();
    NativeWindowState GetWindowState();
    void SetWindowState(NativeWindowState value);
    NativeWindowBorder GetBorder();
    void SetBorder(NativeWindowBorder value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveNotifyHandler(LegacyNotifyHandler handler);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddLegacyHandler(LegacyEventHandler handler);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveLegacyHandler(LegacyEventHandler handler);
    void CreateContext(int width, int height, DrawContext context, int major, int minor, FrameOptions options, out ISurfaceContext surface);
    void ProcessEvents();
    void Close();
    Point PointToClient(Point point);
    Point PointToScreen(Point point);
}
