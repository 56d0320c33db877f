/*
 * Models a circular arc that is read from and written to DXF group-code pairs. Load passes each
 * pair to ReadDxfPair, which offers it to the DrawableEntity base first and keeps the center, the
 * radius and the two angles (in degrees) itself. StartPoint and EndPoint turn the angles into
 * points on the circle. Explode combines those points with SweepAngle into a two-vertex polyline
 * whose bulge reproduces the arc, and Scale and Move change the geometry in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

/// <summary>
/// Arc entity with center, radius and start and end angle in degrees.
/// </summary>
public sealed class Arc : DrawableEntity
{
    public AxisMapper.AxisScalar Center;
    public double Radius;
    public double StartAngle;
    public double EndAngle;

    public Arc()
    {
        EntityType = EntityType.ARC;
        IsActive = true;
    }

    /// <summary>
    /// Reads pairs until one with code 0, which starts whatever follows. Saving the position before
    /// each read leaves the reader marked just ahead of that code-0 pair, so a caller that rewinds
    /// reads it next instead of losing it.
    /// </summary>
    public static Arc Load(RewindableLineReader reader)
    {
        Arc arc = new Arc();
        int code;
        string value;
        bool ok = Document.ReadPair(reader, out code, out value);
        while (ok && code != 0)
        {
            arc.ReadDxfPair(code, value);
            reader.SavePosition();
            ok = Document.ReadPair(reader, out code, out value);
        }
        return arc;
    }

    public override void Scale(double factor)
    {
        Center *= factor;
        Radius *= factor;
    }

    public override void Scale(AxisMapper.AxisScalar factor)
    {
        Center *= factor;
        // Unequal X and Y factors would make an ellipse, so the radius takes their mean: radius 10
        // with factors (2, 4) becomes 30. The Z factor has no effect on the radius.
        Radius = Radius * (factor.X + factor.Y) / 2d;
    }

    public override void Move(AxisMapper.AxisScalar offset)
    {
        Center += offset;
    }

    /// <summary>
    /// Angle swept from start to end, in degrees.
    /// </summary>
    public double SweepAngle()
    {
        // A negative difference means the arc passes 0°, so 360 is added: start 350 and end 10
        // give -340 + 360 = 20. Equal angles give 0, and larger differences are not reduced, so 0
        // to 720 stays 720.
        double sweep = EndAngle - StartAngle;
        if (sweep < 0d)
        {
            sweep += 360d;
        }
        return sweep;
    }

    public override AxisMapper.AxisScalar StartPoint()
    {
        // Degrees become radians before Cos and Sin are applied. Z comes from the center and the
        // extrusion is not applied. Center (0, 0), radius 2 and start 90° give about (0, 2).
        return new AxisMapper.AxisScalar(Center.X + Radius * Math.Cos(StartAngle * Math.PI / 180d), Center.Y + Radius * Math.Sin(StartAngle * Math.PI / 180d), Center.Z, default(AxisMapper.UNITS));
    }

    public override AxisMapper.AxisScalar EndPoint()
    {
        return new AxisMapper.AxisScalar(Center.X + Radius * Math.Cos(EndAngle * Math.PI / 180d), Center.Y + Radius * Math.Sin(EndAngle * Math.PI / 180d), Center.Z, default(AxisMapper.UNITS));
    }

    public override bool ReadDxfPair(int code, string value)
    {
        // Only codes the base declines are parsed here, with the invariant culture so that a
        // decimal-comma locale doesn't change the result. The flag returned is the base's, so
        // codes 10, 20, 30, 40, 50 and 51 report false.
        bool handled = base.ReadDxfPair(code, value);
        if (!handled)
        {
            switch (code)
            {
                case 10:
                    Center.X = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 20:
                    Center.Y = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 30:
                    Center.Z = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 40:
                    Radius = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 50:
                    StartAngle = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case 51:
                    EndAngle = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
            }
        }
        return handled;
    }

    public override void WriteDxf(TextWriter writer)
    {
        base.WriteDxf(writer);
        Document.WritePair(writer, 10, Center.X);
        Document.WritePair(writer, 20, Center.Y);
        Document.WritePair(writer, 30, Center.Z);
        Document.WritePair(writer, 40, Radius);
        Document.WritePair(writer, 50, StartAngle);
        Document.WritePair(writer, 51, EndAngle);
    }

    /// <summary>
    /// Converts the arc into a polyline with two vertices and a bulge.
    /// </summary>
    public override List<Layer> Explode()
    {
        Layer polyline = new Layer();
        polyline.Handle = Handle;
        polyline.SubclassMarker = SubclassMarker;
        polyline.Space = Space;
        polyline.Layer = Layer;
        polyline.LineType = LineType;
        polyline.ColorIndex = ColorIndex;
        polyline.Color = Color;
        polyline.ColorName = ColorName;
        polyline.LinetypeScale = LinetypeScale;
        polyline.Visible = Visible;
        polyline.Thickness = Thickness;
        polyline.CommandFlags = default(CommandFlags);
        VertexEntity start = new VertexEntity();
        start.Space = Space;
        start.Layer = Layer;
        start.LineType = LineType;
        start.ColorIndex = ColorIndex;
        start.Color = Color;
        start.ColorName = ColorName;
        start.LinetypeScale = LinetypeScale;
        start.Visible = Visible;
        start.Thickness = Thickness;
        start.Point = StartPoint();
        start.Kind = default(LineStyle);
        start.StartWidth = 0d;
        start.EndWidth = 0d;
        // A DXF bulge is the tangent of a quarter of the included angle: a 90° sweep gives
        // tan(22.5°) ≈ 0.414 and a 180° sweep gives 1. It sits on the start vertex because it
        // shapes the segment leaving that vertex.
        start.Bulge = Math.Tan(SweepAngle() * Math.PI / 180d / 4d);
        start.Elevation = 0d;
        polyline.Vertices.Add(start);
        VertexEntity end = new VertexEntity();
        end.Space = Space;
        end.Layer = Layer;
        end.LineType = LineType;
        end.ColorIndex = ColorIndex;
        end.Color = Color;
        end.ColorName = ColorName;
        end.LinetypeScale = LinetypeScale;
        end.Visible = Visible;
        end.Thickness = Thickness;
        end.Point = EndPoint();
        end.Kind = default(LineStyle);
        end.StartWidth = 0d;
        end.EndWidth = 0d;
        end.Bulge = 0d;
        end.Elevation = 0d;
        polyline.Vertices.Add(end);
        List<Layer> result = new List<Layer>();
        result.Add(polyline);
        return result;
    }
}
