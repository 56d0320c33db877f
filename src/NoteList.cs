/*
 * Holds PitchedNote items and sorts them by tick ascending, higher note numbers first on equal
 * ticks. FindByNumber returns the first note with a given number, or null.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 音符列表
/// </summary>
sealed class NoteList : List<PitchedNote>
{
    public void SortNotes()
    {
        base.Sort(cttCompare);
    }

    public PitchedNote FindByNumber(int noteNumber)
    {
        return Find(delegate(PitchedNote ctt) { return ctt.noteNumber == noteNumber; });
    }

    private static int cttCompare(PitchedNote one, PitchedNote two)
    {
        if (one.tick == two.tick)
        {
            return two.noteNumber - one.noteNumber;
        }

        return (int)(one.tick - two.tick);
    }
}
