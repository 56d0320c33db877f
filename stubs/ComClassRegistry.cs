// Stand-in for the COM class registry lookup behind Type.GetTypeFromCLSID (ole32 / the registry's
// CLSID keys), used to create the DirectShow objects of the camera preview: the system device
// enumerator, the filter graph and the sample grabber. Under Mono that lookup hands back a COM
// class whose creation aborts the whole process, and no DirectShow and no camera are here: no COM
// class is registered, so every lookup answers null and the callers take their own "not
// available" paths (the device enumerator finds no capture device).
using System;

internal static class ComClassRegistry
{
    public static Type GetTypeFromCLSID(Guid clsid)
    {
        return null;
    }
}
