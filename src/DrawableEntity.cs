/*
 * Holds the DXF properties shared by every drawing entity (handle, layer, linetype, colors,
 * visibility, thickness, extrusion, line weight) and declares the geometry hooks that subclasses
 * override. ReadDxfPair takes the common group codes and reports whether it used one, so a
 * subclass offers each pair here first. WriteDxf writes the common pairs before a subclass adds
 * its own. ReadEntity reads a code-0 type pair, calls the matching subclass loader, skips unknown
 * types and sets the reader's saved position and pending state for the next call.
 * ApplyOcsTransform maps points using axes derived from an extrusion normal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

/// <summary>
/// Classe repräsentiert Entities (Entitäten des Dxf-Bestandes)
/// </summary>
public abstract class DrawableEntity : Entity2
{
    /// <summary>
    /// Its enum name is both the group-0 type string that WriteDxf emits and the text that
    /// GetTypeName returns.
    /// </summary>
    protected EntityType EntityType;
    public string Handle;
    public string SubclassMarker;
    public SpaceKind Space;
    public string Layer;
    public string LineType;
    public ColorIndexes ColorIndex;
    public Color Color;
    public string ColorName;
    public double LinetypeScale;
    public bool Visible;
    public double Thickness;
    public double ExtrusionX;
    public double ExtrusionY;
    public double ExtrusionZ;
    public bool IsActive;
    public int Flags;
    public string Tag;
    public bool IsReadOnly;
    public bool IsLineWeightEnabled;
    public AxisMapper.Plane LineWeight;
    internal bool IsDirty;

    public abstract void Scale(double factor);
    public abstract void Scale(AxisMapper.AxisScalar factor);
    public abstract void Move(AxisMapper.AxisScalar offset);

    public List<int> Reactors = new List<int>();

    public DrawableEntity()
    {
        // Extrusion defaults to (0, 0, 1), the normal for which ComputeArbitraryAxes reports no
        // transformation. Color defaults to by-layer with no true color.
        ColorIndex = ColorIndexes.BYLAYER;
        Color = Color.Empty;
        ColorName = null;
        Visible = true;
        LinetypeScale = 1d;
        ExtrusionX = 0d;
        ExtrusionY = 0d;
        ExtrusionZ = 1d;
        Layer = StringTable.Get(1491420925);
    }

    public string GetTypeName()
    {
        return EntityType.ToString();
    }

    /// <summary>
    /// Liefert die Extrem-Werte einer Entity in World-Koordinaten.
    /// </summary>
    /// <param name="MinVertex">Kleinste Koordinaten</param>
    /// <param name="MaxVertex">Größte Koordinaten</param>
    public virtual void GetExtents(out AxisMapper.AxisScalar MinVertex, out AxisMapper.AxisScalar MaxVertex)
    {
        // Min starts at MaxValue and Max at MinValue so that the first fold takes the point's
        // coordinates. Only StartPoint and EndPoint are folded, and in this base both return the
        // default point.
        MinVertex = AxisMapper.AxisScalar.MaxValue;
        MaxVertex = AxisMapper.AxisScalar.MinValue;
        MinVertex.X = Math.Min(MinVertex.X, StartPoint().X);
        MinVertex.Y = Math.Min(MinVertex.Y, StartPoint().Y);
        MinVertex.Z = Math.Min(MinVertex.Z, StartPoint().Z);
        MinVertex.X = Math.Min(MinVertex.X, EndPoint().X);
        MinVertex.Y = Math.Min(MinVertex.Y, EndPoint().Y);
        MinVertex.Z = Math.Min(MinVertex.Z, EndPoint().Z);
        MaxVertex.X = Math.Max(MaxVertex.X, StartPoint().X);
        MaxVertex.Y = Math.Max(MaxVertex.Y, StartPoint().Y);
        MaxVertex.Z = Math.Max(MaxVertex.Z, StartPoint().Z);
        MaxVertex.X = Math.Max(MaxVertex.X, EndPoint().X);
        MaxVertex.Y = Math.Max(MaxVertex.Y, EndPoint().Y);
        MaxVertex.Z = Math.Max(MaxVertex.Z, EndPoint().Z);
    }

    /// <summary>
    /// Computes the object coordinate axes for an extrusion direction.
    /// Returns false when no transformation is needed.
    /// </summary>
    private static bool ComputeArbitraryAxes(AxisMapper.AxisScalar normal, out AxisMapper.AxisScalar axisX, out AxisMapper.AxisScalar axisY)
    {
        axisX = AxisMapper.AxisScalar.Zero;
        axisY = AxisMapper.AxisScalar.Zero;
        AxisMapper.AxisScalar worldY = new AxisMapper.AxisScalar(0d, 1d, 0d, default(AxisMapper.UNITS));
        AxisMapper.AxisScalar worldZ = new AxisMapper.AxisScalar(0d, 0d, 1d, default(AxisMapper.UNITS));
        // Handles normals within 1e-5 of the Z axis: +Z returns false with zero axes, and -Z
        // yields X = (-1, 0, 0) and Y = (0, 1, 0), mirroring X. A normal whose Z is exactly 0
        // falls through to the general case.
        if (Math.Abs(normal.X) < 1e-05 && Math.Abs(normal.Y) < 1e-05)
        {
            if (normal.Z > 0d)
            {
                return false;
            }
            if (normal.Z < 0d)
            {
                axisX = new AxisMapper.AxisScalar(-1d, 0d, 0d, default(AxisMapper.UNITS));
                axisY = new AxisMapper.AxisScalar(0d, 1d, 0d, default(AxisMapper.UNITS));
                return true;
            }
        }
        // Applies the DXF arbitrary axis rule with threshold 1/64: near-Z normals are crossed with
        // world Y and all others with world Z, which keeps the product away from zero for a unit
        // normal. Normal (1, 0, 0) gives X = Z × N = (0, 1, 0) and Y = N × X = (0, 0, 1).
        if (Math.Abs(normal.X) < 0.015625 && Math.Abs(normal.Y) < 0.015625)
        {
            axisX = AxisMapper.AxisScalar.Cross(worldY, normal);
        }
        else
        {
            axisX = AxisMapper.AxisScalar.Cross(worldZ, normal);
        }
        axisX = AxisMapper.AxisScalar.Normalized(axisX);
        axisY = AxisMapper.AxisScalar.Cross(normal, axisX);
        axisY = AxisMapper.AxisScalar.Normalized(axisY);
        return true;
    }

    /// <summary>
    /// Transforms a point from object coordinates into world coordinates.
    /// </summary>
    public static AxisMapper.AxisScalar ApplyOcsTransform(AxisMapper.AxisScalar point, AxisMapper.AxisScalar normal, double angle)
    {
        AxisMapper.AxisScalar axisX, axisY;
        bool transform = ComputeArbitraryAxes(normal, out axisX, out axisY);
        Matrix result, rotation, turn;
        double[] coordinates = new double[3];
        coordinates[0] = point.X;
        coordinates[1] = point.Y;
        coordinates[2] = point.Z;
        result = new Matrix(coordinates);
        // The identity leaves the point unchanged when no axes were computed. Otherwise the rows
        // are axisX, axisY and normal, so each output component is the dot product of the point
        // with one of those vectors.
        rotation = Matrix.Identity(3);
        if (transform)
        {
            double[,] axes = new double[3, 3];
            axes[0, 0] = axisX.X;
            axes[0, 1] = axisX.Y;
            axes[0, 2] = axisX.Z;
            axes[1, 0] = axisY.X;
            axes[1, 1] = axisY.Y;
            axes[1, 2] = axisY.Z;
            axes[2, 0] = normal.X;
            axes[2, 1] = normal.Y;
            axes[2, 2] = normal.Z;
            rotation = new Matrix(axes);
        }
        // angle goes straight into Cos and Sin, so it is in radians, unlike Arc's degrees. The
        // turn by -angle about Z is applied after the axis matrix; with the default normal, angle
        // π/2 sends (1, 0, 0) to about (0, -1, 0).
        if (angle != 0d)
        {
            double[,] turnValues = new double[3, 3];
            turnValues[0, 0] = Math.Cos(-angle);
            turnValues[0, 1] = -Math.Sin(-angle);
            turnValues[1, 0] = Math.Sin(-angle);
            turnValues[1, 1] = Math.Cos(-angle);
            turnValues[2, 2] = 1d;
            turn = new Matrix(turnValues);
            rotation = turn * rotation;
        }
        result = rotation * result;
        // At is called with 1-based indices, and rows 1 to 3 of the single column are the new X, Y
        // and Z.
        return new AxisMapper.AxisScalar(result.At(1, 1).ToDouble(), result.At(2, 1).ToDouble(), result.At(3, 1).ToDouble(), default(AxisMapper.UNITS));
    }

    /// <summary>
    /// Returns the first vertex in World-Coordinates.
    /// </summary>
    public virtual AxisMapper.AxisScalar StartPoint()
    {
        return default(AxisMapper.AxisScalar);
    }

    /// <summary>
    /// Returns the second vertex in World-Coordinates.
    /// </summary>
    public virtual AxisMapper.AxisScalar EndPoint()
    {
        return default(AxisMapper.AxisScalar);
    }

    /// <summary>
    /// Returns true for each stored code except 5500 and 5501. Those two use TryParse, so a
    /// malformed value is ignored, and they still return false. Unknown codes also return false so
    /// that a subclass can claim them.
    /// </summary>
    public override bool ReadDxfPair(int code, string value)
    {
        bool handled = false;
        int enabled, weight;
        switch (code)
        {
            case 5:
                Handle = value;
                handled = true;
                break;
            case 100:
                SubclassMarker = value;
                handled = true;
                break;
            case 67:
                Space = (SpaceKind)int.Parse(value);
                handled = true;
                break;
            case 8:
                Layer = value;
                handled = true;
                break;
            case 6:
                LineType = value;
                handled = true;
                break;
            case 62:
                // Sets the index and the matching palette color. A later 420 pair overrides Color
                // with a true color, so pair order decides which one wins.
                ColorIndex = (ColorIndexes)(short)int.Parse(value);
                Color = IndexedPalette.ColorAt((short)ColorIndex);
                handled = true;
                break;
            case 48:
                LinetypeScale = double.Parse(value, CultureInfo.InvariantCulture);
                handled = true;
                break;
            case 60:
                Visible = int.Parse(value) == 0;
                handled = true;
                break;
            case 39:
                Thickness = double.Parse(value, CultureInfo.InvariantCulture);
                handled = true;
                break;
            case 210:
                ExtrusionX = double.Parse(value, CultureInfo.InvariantCulture);
                handled = true;
                break;
            case 220:
                ExtrusionY = double.Parse(value, CultureInfo.InvariantCulture);
                handled = true;
                break;
            case 230:
                ExtrusionZ = double.Parse(value, CultureInfo.InvariantCulture);
                handled = true;
                break;
            case 420:
                // The inner FromArgb unpacks the integer and the outer one forces alpha to 255, so
                // a 24-bit RGB value becomes an opaque color.
                Color = Color.FromArgb(255, Color.FromArgb(int.Parse(value)));
                handled = true;
                break;
            case 430:
                ColorName = value;
                handled = true;
                break;
            case 5500:
                if (int.TryParse(value, out enabled))
                {
                    IsLineWeightEnabled = enabled == 1;
                }
                break;
            case 5501:
                if (int.TryParse(value, out weight))
                {
                    LineWeight = (AxisMapper.Plane)(byte)weight;
                }
                break;
        }
        return handled;
    }

    public override void WriteDxf(TextWriter writer)
    {
        // Optional pairs are written only when set: strings when not null or empty, the color
        // index when not negative and thickness when positive. The true color is masked to its low
        // 24 bits, dropping alpha, which reading code 420 restores as 255.
        Document.WritePair(writer, 0, EntityType.ToString());
        if (!string.IsNullOrEmpty(Handle))
        {
            Document.WritePair(writer, 5, Handle);
        }
        if (!string.IsNullOrEmpty(Layer))
        {
            Document.WritePair(writer, 8, Layer);
        }
        if ((short)ColorIndex >= 0)
        {
            Document.WritePair(writer, 62, (int)(short)ColorIndex);
        }
        if (Color != Color.Empty)
        {
            Document.WritePair(writer, 420, Color.ToArgb() & 0xFFFFFF);
        }
        if (!string.IsNullOrEmpty(ColorName))
        {
            Document.WritePair(writer, 430, ColorName);
        }
        if (!string.IsNullOrEmpty(LineType))
        {
            Document.WritePair(writer, 6, LineType);
        }
        if (Thickness > 0d)
        {
            Document.WritePair(writer, 39, Thickness);
        }
        if (IsLineWeightEnabled)
        {
            Document.WritePair(writer, 5500, 1);
        }
        if (LineWeight != default(AxisMapper.Plane))
        {
            Document.WritePair(writer, 5501, ((byte)LineWeight).ToString());
        }
    }

    /// <summary>
    /// Reads the next entity of a section or block from the reader.
    /// </summary>
    public static DrawableEntity ReadEntity(RewindableLineReader reader, AxisMapper.Plane defaultLineWeight)
    {
        // Proceeds only when PendingCount is 16, or 8 with IsMarked set; in any other state it
        // returns null without reading.
        DrawableEntity entity = null;
        if (reader.PendingCount != 16)
        {
            if (reader.PendingCount != 8 || !reader.IsMarked)
            {
                return null;
            }
        }
        string value;
        int code;
        // Saving first lets a pair that is not a code-0 entity start be pushed back for the
        // caller.
        reader.SavePosition();
        bool ok = Document.ReadPair(reader, out code, out value);
        if (ok && code != 0)
        {
            reader.RestorePosition();
            return null;
        }
        // Each pass hands the reader to the loader whose type name matches. An unknown type is
        // skipped by reading to the next code-0 pair, whose value is tested on the next pass. The
        // loop also ends when a read fails or when the value is one of the two terminators checked
        // below.
        do
        {
            if (value == StringTable.Get(1491452850))
            {
                entity = Segment.Read(reader);
                break;
            }
            if (value == StringTable.Get(1491452839))
            {
                entity = PointMarker.Read(reader);
                break;
            }
            if (value == StringTable.Get(1491452843))
            {
                entity = CircleElement2.Load(reader);
                break;
            }
            if (value == StringTable.Get(1491452894))
            {
                entity = EllipseShape.ReadFrom(reader);
                break;
            }
            if (value == StringTable.Get(1491452864))
            {
                entity = TextEntity.ReadText(reader);
                break;
            }
            if (value == StringTable.Get(1491452917))
            {
                entity = Arc.Load(reader);
                break;
            }
            if (value == StringTable.Get(1491452923))
            {
                entity = SolidEntity.ReadSolid(reader);
                break;
            }
            if (value == StringTable.Get(1491452911))
            {
                entity = LabelShape.ReadFrom(reader);
                break;
            }
            if (value == StringTable.Get(1491452690))
            {
                entity = global::Layer.Read(reader);
                break;
            }
            if (value == StringTable.Get(1491452675))
            {
                entity = Solid.Read(reader);
                break;
            }
            if (value == StringTable.Get(1491452722))
            {
                entity = DimensionElement.Load(reader);
                break;
            }
            if (value == StringTable.Get(1491452706))
            {
                entity = SplineEntity.ReadSpline(reader);
                break;
            }
            do
            {
                ok = Document.ReadPair(reader, out code, out value);
            } while (ok && code != 0);
        } while (ok && value != StringTable.Get(1491452815) && value != StringTable.Get(1491452757));

        // After a loader breaks out, code and value still hold the type pair, so unless that name
        // is a terminator the reader rewinds to the position the loader last saved. For Arc.Load
        // that is just before the code-0 pair that ended the arc, which the next call then reads.
        if (reader.PendingCount == 8 && reader.IsMarked)
        {
            // In the marked state, the first terminator clears IsMarked and skips to the next
            // code-0 pair. If that pair carries the second terminator, PendingCount drops to 0;
            // otherwise the reader goes back to just before it.
            if (code == 0 && value == StringTable.Get(1491452815))
            {
                reader.IsMarked = false;
                do
                {
                    reader.SavePosition();
                    ok = Document.ReadPair(reader, out code, out value);
                } while (ok && code != 0);
                if (value == StringTable.Get(1491452757))
                {
                    reader.PendingCount = 0;
                }
                else
                {
                    reader.RestorePosition();
                }
            }
            else
            {
                reader.RestorePosition();
            }
        }
        else if (code == 0 && value == StringTable.Get(1491452757))
        {
            reader.PendingCount = 0;
        }
        else
        {
            reader.RestorePosition();
        }
        // An entity that read no line weight of its own takes the caller's default.
        if (entity != null && entity.LineWeight == default(AxisMapper.Plane))
        {
            entity.LineWeight = defaultLineWeight;
        }
        return entity;
    }
}
