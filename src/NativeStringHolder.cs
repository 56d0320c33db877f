/*
 * Unicode marshaling holder with a 128-character inline Text buffer, which truncates longer
 * strings, and an IUnknown object reference.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode), ComVisible(false)]
internal sealed class NativeStringHolder
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
    public string Text;
    [MarshalAs(UnmanagedType.IUnknown)]
    public object Handle;
}
