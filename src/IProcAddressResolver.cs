/*
 * Returns a native entry-point pointer for a name, and also exposes Initialize.
 */
using System;

internal interface IProcAddressResolver
{
    IntPtr GetProcAddress(string name);
    void Initialize();
}
