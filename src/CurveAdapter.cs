/*
 * Wraps a native window handle together with an optional parent wrapper. It fetches a device
 * context for the window on demand and releases it on disposal. Equality and hashing use only the
 * handle, and disposing a wrapper also disposes its parent.
 */
using System;

internal sealed class CurveAdapter : IDisposable, Geometry
{
    /// <summary>
    /// 窗体句柄.
    /// </summary>
    private IntPtr handle;

    /// <summary>
    /// 设备上下文句柄.
    /// </summary>
    private IntPtr deviceContext;

    /// <summary>
    /// 上层对象.
    /// </summary>
    private CurveAdapter parent;

    /// <summary>
    /// 是否已释放.
    /// </summary>
    private bool disposed;

    public CurveAdapter(IntPtr handle, CurveAdapter parent)
    {
        this.handle = handle;
        this.parent = parent;
    }

    public IntPtr GetHandle()
    {
        return this.handle;
    }

    /// <summary>
    /// Returns the window handle, not the device context; GetDerivedHandle supplies the device
    /// context.
    /// </summary>
    public IntPtr GetDevHandle() { return GetHandle(); }

    public void SetHandle(IntPtr value)
    {
        this.handle = value;
    }

    public CurveAdapter GetParent()
    {
        return this.parent;
    }

    public void SetParent(CurveAdapter value)
    {
        this.parent = value;
    }

    /// <summary>
    /// Caches the device context from the first nonzero GetDC result. A zero result is not cached,
    /// so the next call asks again.
    /// </summary>
    public IntPtr GetDerivedHandle()
    {
        if (this.deviceContext == IntPtr.Zero)
        {
            this.deviceContext = NativeInput.GetDC(this.GetHandle());
        }
        return this.deviceContext;
    }

    public override string ToString()
    {
        // Each parent is formatted through its own ToString, so the text nests the whole parent
        // chain. A null parent is shown with a fixed table string instead.
        string format = StringTable.Get(1491453887);
        object value = this.GetHandle();
        string parentText;
        if (this.GetParent() != null)
        {
            parentText = this.GetParent().ToString();
        }
        else
        {
            parentText = StringTable.Get(1491453900);
        }
        return string.Format(format, value, parentText);
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this.GetType() != obj.GetType())
        {
            return false;
        }
        var other = obj as CurveAdapter;
        if (other == null)
        {
            return false;
        }
        // Parent and device context are ignored, matching GetHashCode, so two wrappers of the same
        // handle compare equal.
        return this.handle.Equals(other.handle);
    }

    public override int GetHashCode()
    {
        return this.handle.GetHashCode();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag makes repeat calls do nothing. The parent is disposed only on the
    /// disposing path.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (!this.disposed)
        {
            if (this.deviceContext != IntPtr.Zero)
            {
                NativeInput.ReleaseDC(this.handle, this.deviceContext);
            }
            if (disposing && this.parent != null)
            {
                this.parent.Dispose();
            }
            this.disposed = true;
        }
    }
}
