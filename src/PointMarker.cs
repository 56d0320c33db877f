using System.Globalization;
using System.IO;

/// <summary>
/// DXF POINT at Coord (10/20/30): a drill or mill point.
/// </summary>
public sealed class PointMarker : DrawableEntity
{
    public AxisMapper.AxisScalar Coord;

    public PointMarker()
    {
        EntityType = EntityType.POINT;
        IsActive = true;
    }

    public static PointMarker Read(RewindableLineReader reader)
    {
        PointMarker point = new PointMarker();
        int code;
        string value;
        bool ok = Document.ReadPair(reader, out code, out value);
        while (ok && code != 0)
        {
            point.ReadDxfPair(code, value);
            reader.SavePosition();
            ok = Document.ReadPair(reader, out code, out value);
        }
        return point;
    }

    public override void Scale(double factor)
    {
        Coord *= factor;
    }

    public override void Scale(AxisMapper.AxisScalar factor)
    {
        Coord *= factor;
    }

    public override void Move(AxisMapper.AxisScalar offset)
    {
        Coord += offset;
    }

    public override AxisMapper.AxisScalar StartPoint()
    {
        return Coord;
    }

    public override AxisMapper.AxisScalar EndPoint()
    {
        return Coord;
    }

    public override bool ReadDxfPair(int code, string value)
    {
        bool handled = base.ReadDxfPair(code, value);
        if (!handled)
        {
            switch (code)
            {
                case 10:
                    Coord.X = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 20:
                    Coord.Y = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 30:
                    Coord.Z = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
            }
        }
        return handled;
    }

    public override void WriteDxf(TextWriter writer)
    {
        base.WriteDxf(writer);
        Document.WritePair(writer, 10, Coord.X);
        Document.WritePair(writer, 20, Coord.Y);
        Document.WritePair(writer, 30, Coord.Z);
    }
}
