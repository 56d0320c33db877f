/*
 * Disposable drawing context with enable, visibility, brush and pen setters, and ready, empty and
 * dirty queries.
 */
using System;

internal interface ISurfaceContext : IDisposable
{
    void SetEnabled(bool value);
    void SetBrush(Geometry value);
    bool IsReady();
    void SetVisible(bool value);
    void SetPen(Geometry value);
    bool IsEmpty();
    bool IsDirty();
}
