/*
 * Event data carrying old and new LayerMask views, size, visibility, bounds and a changed flag.
 */
using System;
using System.Drawing;

public sealed class ViewChangedEventArgs : EventArgs
{
    public bool IsChanged;
    public int Width;
    public int Height;
    public LayerMask OldView;
    public LayerMask NewView;
    public bool IsVisible;
    public RectangleF Bounds;
}
