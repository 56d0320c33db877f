using System.Collections.Generic;
using System.Globalization;
using System.IO;

/// <summary>
/// DXF LINE from Start (10/20/30) to End (11/21/31).
/// </summary>
public sealed class Segment : DrawableEntity
{
    public AxisMapper.AxisScalar Start;
    public AxisMapper.AxisScalar End;

    public Segment()
    {
        EntityType = EntityType.LINE;
        IsActive = true;
    }

    public static Segment Read(RewindableLineReader reader)
    {
        Segment line = new Segment();
        int code;
        string value;
        bool ok = Document.ReadPair(reader, out code, out value);
        while (ok && code != 0)
        {
            line.ReadDxfPair(code, value);
            reader.SavePosition();
            ok = Document.ReadPair(reader, out code, out value);
        }
        return line;
    }

    public override void Scale(double factor)
    {
        Start *= factor;
        End *= factor;
    }

    public override void Scale(AxisMapper.AxisScalar factor)
    {
        Start *= factor;
        End *= factor;
    }

    public override void Move(AxisMapper.AxisScalar offset)
    {
        Start += offset;
        End += offset;
    }

    public override AxisMapper.AxisScalar StartPoint()
    {
        return Start;
    }

    public override AxisMapper.AxisScalar EndPoint()
    {
        return End;
    }

    public override bool ReadDxfPair(int code, string value)
    {
        bool handled = base.ReadDxfPair(code, value);
        if (!handled)
        {
            switch (code)
            {
                case 10:
                    Start.X = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 20:
                    Start.Y = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 30:
                    Start.Z = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 11:
                    End.X = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 21:
                    End.Y = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 31:
                    End.Z = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
            }
        }
        return handled;
    }

    public override void WriteDxf(TextWriter writer)
    {
        base.WriteDxf(writer);
        Document.WritePair(writer, 10, Start.X);
        Document.WritePair(writer, 20, Start.Y);
        Document.WritePair(writer, 30, Start.Z);
        Document.WritePair(writer, 11, End.X);
        Document.WritePair(writer, 21, End.Y);
        Document.WritePair(writer, 31, End.Z);
    }

    public override List<Layer> Explode()
    {
        Layer polyline = new Layer();
        polyline.Layer = Layer;
        polyline.Color = Color;
        polyline.ColorIndex = ColorIndex;
        VertexEntity start = new VertexEntity();
        start.Point = Start;
        polyline.Vertices.Add(start);
        VertexEntity end = new VertexEntity();
        end.Point = End;
        polyline.Vertices.Add(end);
        List<Layer> result = new List<Layer>();
        result.Add(polyline);
        return result;
    }
}
