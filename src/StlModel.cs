using System;
using System.Collections.Generic;

/// <summary>
/// The vertices of an STL model, each position stored once: FindPoint gives the index of a
/// position already stored, AddPoint stores a new one.
/// </summary>
internal sealed class SortOptions : List<Vector32>
{
    private Dictionary<Tuple<float, float, float>, int> index = new Dictionary<Tuple<float, float, float>, int>();

    public int FindPoint(float x, float y, float z)
    {
        int found;
        return this.index.TryGetValue(Tuple.Create(x, y, z), out found) ? found : -1;
    }

    public int AddPoint(float x, float y, float z)
    {
        this.Add(new Vector32(x, y, z));
        this.index[Tuple.Create(x, y, z)] = this.Count - 1;
        return this.Count - 1;
    }
}

/// <summary>The triangles of an STL model, as indexes into its SortOptions.</summary>
internal sealed class TriangleList : List<IntTriple>
{
}

/// <summary>One layer of a sliced model.</summary>
internal sealed class Layer2
{
}

/// <summary>The layers of a sliced model, bottom first.</summary>
internal sealed class LayerCollection : List<Layer2>
{
}

internal static class VectorMath2
{
    /// <summary>
    /// Rotates v by angle (radians) about the Z axis through center.
    /// </summary>
    public static Vector32 RotateXyz(double angle, Vector32 center, Vector32 v)
    {
        double x = v.X - center.X;
        double y = v.Y - center.Y;
        return new Vector32((float)(center.X + x * Math.Cos(angle) - y * Math.Sin(angle)), (float)(center.Y + x * Math.Sin(angle) + y * Math.Cos(angle)), v.Z);
    }
}

internal sealed partial class IntTriple
{
    private sealed partial class SortContext
    {
        /// <summary>Orders vertex indexes by the height (Z) of their vertices, lowest first.</summary>
        public int Compare(int a, int b)
        {
            return this.Options[a].Z.CompareTo(this.Options[b].Z);
        }
    }
}

sealed partial class IndexedPointList
{
    private sealed partial class FindArgs
    {
        public bool Matches(IntPair2 pair)
        {
            return pair.First == this.X && pair.Second == this.Y;
        }
    }
}
