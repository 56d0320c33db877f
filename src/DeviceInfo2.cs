using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

/// <summary>
/// Owns a single COM moniker and releases it on Dispose.
/// </summary>
[ComVisible(false)]
sealed class DeviceInfo2 : IDisposable
{
    //Device name
    public string Name;

    //A pointer to IMoniker
    public IMoniker Moniker;

    public void Dispose()
    {
        //Release moniker 
        if (Moniker != null)
            Marshal.ReleaseComObject(Moniker);

        // Clearing the field makes repeated Dispose calls harmless.
        Moniker = null;
    }
}
