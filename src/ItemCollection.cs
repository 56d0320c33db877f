using System.Collections.Generic;

/// <summary>
/// Ordered list of DXF items (entities of a block, paths of a document, HPGL pages).
/// </summary>
public class ItemCollection<T> : List<T>
{
    public void Append(T item)
    {
        Add(item);
    }

}
