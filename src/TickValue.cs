/*
 * Wraps one long tick count in a sequential-layout class.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
[ComVisible(false)]
sealed class TickValue
{
    public long Ticks;

    public TickValue(long _index)
    {
        Ticks = _index;
    }
}
