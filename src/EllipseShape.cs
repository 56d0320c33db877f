using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Globalization;


/// <summary>
/// Ellipse entity with a centre, a major-axis end point relative to that centre, a ratio, and start
/// and end parameters in radians.
/// </summary>
public sealed class EllipseShape : DrawableEntity
{
    public AxisMapper.AxisScalar Start;
    public AxisMapper.AxisScalar End;
    public double Eccentricity;
    public double StartAngle;
    public double EndAngle;

    public EllipseShape()
    {
        EntityType = EntityType.ELLIPSE;
    }

    // Populate this object from the dxfReader, assuming we have just read the start tag
    public static EllipseShape ReadFrom(RewindableLineReader dxfReader)
    {
        EllipseShape arc = new EllipseShape();

        int code;
        string val;
        // Reads group code and value pairs until the next code 0, which starts the next entity.
        bool s = Document.ReadPair(dxfReader, out code, out val);

        while (s && code != 0)  // Keep going until we get a new start tag
        {
            arc.ReadDxfPair(code, val);
            // The position is saved before each read, so the caller can go back to the code 0 pair
            // that ended this entity.
            dxfReader.SavePosition();
            s = Document.ReadPair(dxfReader, out code, out val);
        }
        return arc;
    }

    public override void Scale(double factor) // Scale
    {
        Start = Start * factor;
        End = End * factor;
    }

    /// <summary>
    /// Both points are scaled per axis; the ratio and angles stay as they are.
    /// </summary>
    public override void Scale(AxisMapper.AxisScalar offset)
    {
        Start = Start * offset;
        End = End * offset;
    }

    /// <summary>
    /// Move shifts only the centre, since End is used as a direction from the centre.
    /// </summary>
    public override void Move(AxisMapper.AxisScalar reset)
    {
        Start = Start + reset;
    }

    /// <summary>
    /// Returns only whether the base class took the pair; pairs handled here still return false.
    /// </summary>
    public override bool ReadDxfPair(int code, string val)
    {
        // Try those in common first
        bool found = base.ReadDxfPair(code, val);
        if (!found)
        {
            switch (code)
            {
                case 10:
                    // Invariant culture keeps the decimal point fixed whatever the locale; bad
                    // text throws FormatException.
                    Start.X = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 20:
                    Start.Y = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 30:
                    Start.Z = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 11:
                    End.X = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 21:
                    End.Y = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 31:
                    End.Z = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 40:
                    Eccentricity = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 41:
                    StartAngle = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 42:
                    EndAngle = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                default:
                    break;
            }
        }
        return found;
    }

    public override void WriteDxf(TextWriter dxfWriter)
    {
        base.WriteDxf(dxfWriter);
        Document.WritePair(dxfWriter, 10, Start.X);
        Document.WritePair(dxfWriter, 20, Start.Y);
        Document.WritePair(dxfWriter, 30, Start.Z);
        Document.WritePair(dxfWriter, 11, End.X);
        Document.WritePair(dxfWriter, 21, End.Y);
        Document.WritePair(dxfWriter, 31, End.Z);

        Document.WritePair(dxfWriter, 40, Eccentricity);
        Document.WritePair(dxfWriter, 41, StartAngle);
        Document.WritePair(dxfWriter, 42, EndAngle);
    }

    /// <summary>
    /// Turns the ellipse into a polyline of vertices with the same properties as the entity.
    /// </summary>
    public override List<Layer> Explode() // Discretised representation
    {
        // Create graphics object
        Layer graphics = new Layer();
        graphics.Handle = Handle;
        graphics.SubclassMarker = SubclassMarker;
        graphics.Space = Space;
        graphics.Layer = Layer;
        graphics.LineType = LineType;
        graphics.ColorIndex = ColorIndex;
        graphics.Color = Color;
        graphics.ColorName = ColorName;
        graphics.LinetypeScale = LinetypeScale;
        graphics.Visible = Visible;
        graphics.Thickness = Thickness;

        // Get the rotation of the ellipse
        AxisMapper.AxisScalar x = new AxisMapper.AxisScalar(Start.X, Start.Y, Start.Z);
        AxisMapper.AxisScalar o = new AxisMapper.AxisScalar(End.X, End.Y, End.Z);
        // The rotation is the angle between a fixed axis and the major-axis vector.
        double rotation = AxisMapper.AxisScalar.AngleBetween(AxisMapper.AxisScalar.UnitX, o);

        // Calculate an approx. size for the ellipse
        double ls = Math.Sqrt(Math.Pow(End.X, 2) + Math.Pow(End.Y, 2));
        double ss = Eccentricity * ls;
        double size = Math.Pow((ls - ss) / (ls + ss), 2);
        // Ramanujan's perimeter approximation; a circle of radius 5 gives about 31.4.
        double distance = Math.PI * (ls + ss) * (1d + 3d * size / (10d + Math.Sqrt(4d - 3d * size)));

        // Get interpolation resolution in mm
        double delta = AppSettings.GetSettings().InterpolationResolution.ToVALUE(AxisMapper.UNITS.Millimeters).Number;

        // Assume a 1mm res if none given
        if (delta <= 0d)
            delta = 1d;

        // Get the spacing of points along the ellipse
        double step = Math.PI / (distance / delta);

        // Create the points
        double sin = Math.Sin(rotation);
        double cos = Math.Cos(rotation);
        double t = StartAngle;
        double end = EndAngle;
        if (end <= StartAngle)
            end += 2d * Math.PI;
        bool last = false;

        // The loop ends with a point at the end parameter; an end at or below the start wraps
        // round a full turn, and a zero-length ellipse makes the step infinite.
        while (!last)
        {
            if (!(t < end))
            {
                t = end;
                last = true;
            }
            double tr = Math.Sin(t);
            double tc = Math.Cos(t);
            double valueX = x.X + (ls * tc * cos - ss * tr * sin);
            double valueY = x.Y + (ls * tc * sin + ss * tr * cos);

            // Add a vector
            VertexEntity v = new VertexEntity();
            v.Space = Space;
            v.Layer = Layer;
            v.LineType = LineType;
            v.ColorIndex = ColorIndex;
            v.Color = Color;
            v.ColorName = ColorName;
            v.LinetypeScale = LinetypeScale;
            v.Visible = Visible;
            v.Thickness = Thickness;
            v.Point = new AxisMapper.AxisScalar(valueX, valueY, x.Z);
            graphics.VertexList.Add(v);

            // Get next angle
            t += step;
        }

        // Add the ellipse
        List<Layer> list = new List<Layer>();
        list.Add(graphics);
        return list;
    }
}
