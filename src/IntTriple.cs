/*
 * Holds three ints and reorders them in place with a comparer configured by options.
 */
using System;
using System.Collections.Generic;

internal sealed partial class IntTriple
{
    public int First;
    public int Second;
    public int Third;

    public IntTriple(int first, int second, int third)
    {
        this.First = first;
        this.Second = second;
        this.Third = third;
    }

    public void SortValues(SortOptions options)
    {
        var context = new SortContext();
        context.Options = options;
        var l = new List<int>();
        l.Add(First);
        l.Add(Second);
        l.Add(Third);
        // The context carries the options into its Compare; the sorted order is then written back
        // to First, Second and Third.
        l.Sort(new Comparison<int>(context.Compare));
        First = l[0];
        Second = l[1];
        Third = l[2];
    }

    private sealed partial class SortContext
    {
        public SortOptions Options;
    }
}
