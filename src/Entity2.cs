using System.Collections.Generic;
using System.IO;

/// <summary>
/// Base of everything read from or written to a DXF file as group-code/value pairs.
/// </summary>
public abstract class Entity2
{
    /// <summary>
    /// Takes one group-code/value pair; returns true when the pair was consumed.
    /// </summary>
    public abstract bool ReadDxfPair(int code, string value);

    public abstract void WriteDxf(TextWriter writer);

    /// <summary>
    /// Turns the entity into polylines; null when it has no path (text, insert, point...).
    /// </summary>
    public virtual List<Layer> Explode()
    {
        return null;
    }
}
