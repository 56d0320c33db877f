using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A Document as a point file: each point is kept as a POINT entity, so Save and Load carry the
/// points like any other drawing.
/// </summary>
public sealed partial class Document : IEnumerable<AxisMapper.Element>
{
    public void Add(AxisMapper.Element element)
    {
        PointMarker point = new PointMarker();
        point.Coord = element.Position;
        Entities.Add(point);
    }

    public IEnumerator<AxisMapper.Element> GetEnumerator()
    {
        foreach (DrawableEntity entity in Entities)
        {
            PointMarker point = entity as PointMarker;
            if (point != null)
            {
                yield return new AxisMapper.Element(point.Coord);
            }
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
