/*
 * Sequential class wrapping a single DirectShow IDvdCmd reference for interop.
 */
using System.Runtime.InteropServices;

[ComVisible(false), StructLayout(LayoutKind.Sequential)]
internal sealed class DvdCommandHolder
{
    public CncMachine.DirectShow.IDvdCmd Command;
}
