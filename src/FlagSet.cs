/*
 * Holds a fixed-length array of booleans, sized once at construction and read or written by
 * integer position or by a ButtonId cast to its integer value.
 */
using System;

/// <summary>
/// Fixed size set of boolean flags, addressed by index or by button
/// </summary>
internal sealed class FlagSet
{
    private bool[] flags;

    internal FlagSet(int count)
    {
        if (count < 0)
        {
            // A negative count is rejected here, before the array allocation.
            throw new ArgumentOutOfRangeException(StringTable.Get(1491415466));
        }
        flags = new bool[count];
    }

    public bool GetFlag(int index)
    {
        return flags[index];
    }

    internal void SetFlag(int index, bool value)
    {
        flags[index] = value;
    }

    public bool GetFlag(ButtonId id)
    {
        return flags[(int)id];
    }

    internal void SetFlag(ButtonId id, bool value)
    {
        flags[(int)id] = value;
    }

    public int Count()
    {
        return flags.Length;
    }
}
