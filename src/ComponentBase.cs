using System;

/// <summary>
/// Base of the GL binding classes: entry points are looked up through the current graphics context.
/// </summary>
internal abstract class ComponentBase : NativeFunctionLoader
{
    private static readonly object syncRoot = new object();

    protected override object GetLock()
    {
        return syncRoot;
    }

    protected override IntPtr GetFunctionPointer(string name)
    {
        IProcAddressResolver context = FrameHandler.GetCurrent() as IProcAddressResolver;
        if (context == null)
        {
            throw new InvalidOperationException("No current graphics context.");
        }
        return context.GetProcAddress(name);
    }

    /// <summary>
    /// Loads every entry point of the binding's delegate table.
    /// </summary>
    public void Register()
    {
        LoadAll();
    }
}
