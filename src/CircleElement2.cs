/*
 * Represents a circle-type drawable entity as a Position point plus a Depth value, stored in DXF
 * group codes 10, 20, 30 and 40. Load passes code/value pairs to ReadDxfPair, which lets the base
 * class try each one first, and then maps an off-axis extrusion onto Position. Scale and Move
 * change the stored values in place. Explode rebuilds the shape as one Layer holding three bulged
 * vertices.
 */
using System.Collections.Generic;
using System.IO;
using System.Globalization;

public sealed class CircleElement2 : DrawableEntity
{   
    public AxisMapper.AxisScalar Position;
    public double Depth;

    public CircleElement2()
    {
        EntityType = EntityType.CIRCLE;
        IsActive = true;
    }

    public static CircleElement2 Load(RewindableLineReader reader)
    {
        CircleElement2 _entity = new CircleElement2();

        int _code;
        string _value;

        bool nHaveLine = Document.ReadPair(reader, out _code, out _value);

        while (nHaveLine && _code != 0)
        {
            _entity.ReadDxfPair(_code, _value);
            // SavePosition runs after each pair is consumed and before the next one is read, so
            // the last saved position is where the terminating code 0 pair begins.
            reader.SavePosition();
            nHaveLine = Document.ReadPair(reader, out _code, out _value);
        }

        // An extrusion of (0,0,1) is the default, so only other extrusions trigger the transform;
        // if the transform throws, the exception is swallowed and Position keeps the values read
        // from the file.
        if (_entity.ExtrusionX != 0 || _entity.ExtrusionY != 0 || _entity.ExtrusionZ != 1)
        {
            try {
                AxisMapper.AxisScalar _wcs = new AxisMapper.AxisScalar(_entity.ExtrusionX, _entity.ExtrusionY, _entity.ExtrusionZ, AxisMapper.UNITS.MM);
                _entity.Position = DrawableEntity.ApplyOcsTransform(_entity.Position, _wcs, 0);
            } catch { }
        }

        return _entity;
    }

    public override void Scale(double scale)
    {
        Position *= scale;
        Depth *= scale;
    }

    public override void Scale(AxisMapper.AxisScalar mat)
    {
        Position *= mat;
        // Depth is multiplied by the mean of the X and Y factors: Depth 2 with factors 2 and 4
        // becomes 2 * (2 + 4) / 2 = 6.
        Depth = Depth * (mat.X + mat.Y) / 2;
    }

    public override void Move(AxisMapper.AxisScalar vec)
    {
        Position += vec;
    }

    /// <summary>
    /// Returns the point Depth above Position on Y, and EndPoint returns that same point.
    /// </summary>
    public override AxisMapper.AxisScalar StartPoint()
    {
        return new AxisMapper.AxisScalar(Position.X, Position.Y + Depth, Position.Z, AxisMapper.UNITS.MM);
    }

    public override AxisMapper.AxisScalar EndPoint()
    {
        return new AxisMapper.AxisScalar(Position.X, Position.Y + Depth, Position.Z, AxisMapper.UNITS.MM);
    }

    public override bool ReadDxfPair(int _code, string _value)
    {
        // The base class gets first claim on every pair, and only codes it rejects are checked
        // here. The returned flag is the base result, so it stays false for codes 10, 20, 30 and
        // 40 even when they are stored below.
        bool _ok = base.ReadDxfPair(_code, _value);

        if (!_ok)
        {
            switch (_code)
            {
                // Invariant-culture parsing expects a dot decimal separator and throws on text it
                // cannot parse, which propagates out of Load.
                case 10:
                    Position.X = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;

                case 20:
                    Position.Y = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;

                case 30:
                    Position.Z = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;

                case 40:
                    Depth = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;
            }
        }

        return _ok;
    }

    public override void WriteDxf(TextWriter writer)
    {
        base.WriteDxf(writer);
        Document.WritePair(writer, 10, Position.X);
        Document.WritePair(writer, 20, Position.Y);
        Document.WritePair(writer, 30, Position.Z);
        Document.WritePair(writer, 40, Depth);
    }

    /// <summary>
    /// Traced for Position (5,5,0) and Depth 2, the vertices are (5,7,0) with bulge 1, (5,3,0) with
    /// bulge 1 and (5,7,0) with bulge 0: two half-circle arcs from top to bottom and back.
    /// </summary>
    public override List<Layer> Explode()
    {
        List<Layer> _list = new List<Layer>();

        VertexEntity _a0 = new VertexEntity();
        _a0.Space = Space;
        _a0.Layer = Layer;
        _a0.LineType = LineType;
        _a0.ColorIndex = ColorIndex;
        _a0.Color = Color;
        _a0.ColorName = ColorName; _a0.LinetypeScale = LinetypeScale; _a0.Visible = Visible; _a0.Thickness = Thickness;
        _a0.Point = new AxisMapper.AxisScalar(Position.X, Position.Y + Depth, Position.Z, AxisMapper.UNITS.MM);
        _a0.Kind = 0;
        _a0.StartWidth = 0; _a0.EndWidth = 0;
        _a0.Bulge = 1; _a0.Elevation = 0;

        VertexEntity _a1 = new VertexEntity();
        _a1.Space = Space;
        _a1.Layer = Layer;
        _a1.LineType = LineType;
        _a1.ColorIndex = ColorIndex;
        _a1.Color = Color;
        _a1.ColorName = ColorName; _a1.LinetypeScale = LinetypeScale; _a1.Visible = Visible; _a1.Thickness = Thickness;
        _a1.Point = new AxisMapper.AxisScalar(Position.X, Position.Y - Depth, Position.Z, AxisMapper.UNITS.MM);
        _a1.Kind = 0;
        _a1.StartWidth = 0; _a1.EndWidth = 0;
        _a1.Bulge = 1; _a1.Elevation = 0;

        VertexEntity _a2 = new VertexEntity();
        _a2.Space = Space;
        _a2.Layer = Layer;
        _a2.LineType = LineType;
        _a2.ColorIndex = ColorIndex;
        _a2.Color = Color;
        _a2.ColorName = ColorName; _a2.LinetypeScale = LinetypeScale; _a2.Visible = Visible; _a2.Thickness = Thickness;
        _a2.Point = new AxisMapper.AxisScalar(Position.X, Position.Y + Depth, Position.Z, AxisMapper.UNITS.MM);
        _a2.Kind = 0;
        _a2.StartWidth = 0; _a2.EndWidth = 0;
        _a2.Bulge = 0; _a2.Elevation = 0;

        // The Layer is added to the list before its fields are set, and later assignments still
        // show because the list holds the reference. Only the Layer receives Handle and
        // SubclassMarker.
        Layer _pattern = new Layer();
        _list.Add(_pattern);
        _pattern.Handle = Handle;
        _pattern.SubclassMarker = SubclassMarker;
        _pattern.Space = Space;
        _pattern.Layer = Layer;
        _pattern.LineType = LineType;
        _pattern.ColorIndex = ColorIndex;
        _pattern.Color = Color; _pattern.ColorName = ColorName;
        _pattern.LinetypeScale = LinetypeScale;
        _pattern.Visible = Visible;
        _pattern.Thickness = Thickness;
        _pattern.Flags = CommandFlags.None;
        _pattern.VertexList.Add(_a0);
        _pattern.VertexList.Add(_a1);
        _pattern.VertexList.Add(_a2);

        return _list;
    }
}
