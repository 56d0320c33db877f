using System.Globalization;

/// <summary>
/// Reader of the DXF LWPOLYLINE: the vertices come inline as repeated 10/20 pairs, each followed
/// by its 42 bulge; the result is the same polyline a POLYLINE gives.
/// </summary>
public static class Solid
{
    public static Layer Read(RewindableLineReader reader)
    {
        Layer polyline = new Layer();
        double elevation = 0d;
        int code;
        string value;
        bool ok = Document.ReadPair(reader, out code, out value);
        while (ok && code != 0)
        {
            if (!polyline.ReadDxfPair(code, value))
            {
                switch (code)
                {
                    case 10:
                        VertexEntity vertex = new VertexEntity();
                        vertex.Layer = polyline.Layer;
                        vertex.Point.X = double.Parse(value, CultureInfo.InvariantCulture);
                        vertex.Point.Z = elevation;
                        polyline.Vertices.Add(vertex);
                        break;
                    case 20:
                        polyline.Vertices[polyline.Vertices.Count - 1].Point.Y = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case 42:
                        polyline.Vertices[polyline.Vertices.Count - 1].Bulge = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case 38:
                        elevation = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                }
            }
            reader.SavePosition();
            ok = Document.ReadPair(reader, out code, out value);
        }
        return polyline;
    }
}
