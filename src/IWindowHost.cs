/*
 * Window host contract. Add and Remove pairs cover closing, closed, move, resize, key press,
 * disposal, icon, title, visibility, focus, border, state and mouse enter and leave notifications.
 * Setters cover icon, title, visibility, window state, border, bounds, size, position and client
 * area, and PointToClient maps a point into client coordinates. The interface is disposable, and
 * IFormDisplay extends it with a frame loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

internal interface IWindowHost : IDisposable
{
    /// <summary>
    /// Closing handlers receive CancelEventArgs, whose Cancel flag lets a handler ask that the
    /// close be stopped. The Synchronized attribute here and on every other Add and Remove method
    /// applies to no implementing method, so thread safety of subscription rests with each
    /// implementer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddClosing(EventHandler<CancelEventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddMoved(EventHandler<EventArgs> value);
    /// <summary>
    /// Key press handlers receive CharInputArgs, unlike the EventArgs or CancelEventArgs the other
    /// notifications use.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddKeyPress(EventHandler<CharInputArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveClosing(EventHandler<CancelEventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveMoved(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveKeyPress(EventHandler<CharInputArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddResized(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveResized(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddClosed(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveClosed(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddDisposed(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveDisposed(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddIconChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveIconChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddTitleChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveTitleChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddVisibleChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveVisibleChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddFocusedChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveFocusedChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddBorderChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveBorderChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddStateChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveStateChanged(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddMouseEnter(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveMouseEnter(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddMouseLeave(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveMouseLeave(EventHandler<EventArgs> value);
    void SetIcon(Icon value);
    void SetTitle(string value);
    void SetVisible(bool value);
    void SetWindowState(NativeWindowState value);
    void SetBorder(NativeWindowBorder value);
    void SetBounds(Rectangle value);
    void SetSize(Size value);
    void SetLeft(int value);
    void SetTop(int value);
    void SetWidth(int value);
    /// <summary>
    /// GetHeight is the only getter here; left, top, width and size can only be set through this
    /// interface.
    /// </summary>
    int GetHeight();
    void SetHeight(int value);
    void SetClientRectangle(Rectangle value);
    void SetClientSize(Size value);
    Point PointToClient(Point value);
}
