/*
 * Keeps points in insertion order, with a dictionary that maps each point to its list position for
 * fast lookup.
 */
using System.Collections.Generic;

public sealed class PointSet
{
    private List<Point3D> lst;
    private Dictionary<Point3D, int> dict;

    public PointSet()
    {
        lst = new List<Point3D>();
        dict = new Dictionary<Point3D, int>();
    }

    //Return a count of elements
    public int GetCount()
    {
        return lst.Count;
    }

    public void Add(Point3D instance)
    {
        lst.Add(instance);
        // The stored index is the new last list slot; Dictionary.Add throws on a key already
        // present.
        dict.Add(instance, lst.Count - 1);
    }

    public Point3D GetAt(int index)
    {
        return lst[index];
    }

    public bool Contains(Point3D instance)
    {
        return dict.ContainsKey(instance);
    }

    public int IndexOf(Point3D instance)
    {
        return dict[instance];
    }
}
