using System;

/// <summary>
/// The native handle of a graphics context.
/// </summary>
internal struct Environment2
{
    private readonly IntPtr handle;

    public Environment2(IntPtr handle)
    {
        this.handle = handle;
    }
}
