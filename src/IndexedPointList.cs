/*
 * Keeps integer pairs in list order plus a dictionary from pair to index, so IndexOfItem and
 * IndexOfPoint are hash lookups while FindPointIndex scans the list. Only AddItem, AddPoint and
 * Reset update both.
 */
using System;
using System.Collections.Generic;

sealed partial class IndexedPointList : List<IntPair2>
{
    private Dictionary<IntPair2, int> _cache = new Dictionary<IntPair2, int>();
    public IndexedPointList()
    {

    }
    public void Reset()
    {
        Clear();
        this._cache.Clear();
    }
    public int FindPointIndex(int i, int j)
    {
        FindArgs args = new FindArgs();
        args.X = i;
        args.Y = j;
        // Linear scan through FindArgs.Matches; List.FindIndex gives -1 when nothing matches.
        return FindIndex(new Predicate<IntPair2>(args.Matches));
    }
    public int IndexOfItem(IntPair2 m)
    {
        if (_cache.ContainsKey(m))
            return _cache[m];
        else
            return -1;
    }
    public int IndexOfPoint(int i, int j)
    {
        return IndexOfItem(new IntPair2(i, j));
    }
    /// <summary>
    /// The index is Count - 1 after the append; Dictionary.Add throws on a pair already present.
    /// </summary>
    public int AddItem(IntPair2 m)
    {
        base.Add(m);
        _cache.Add(m, base.Count - 1);
        return base.Count - 1;
    }
    public int AddPoint(int i, int j)
    {
        return AddItem(new IntPair2(i, j));
    }
    private sealed partial class FindArgs
    {
        public int X;
        public int Y;
    }
}
