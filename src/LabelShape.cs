/*
 * Entity of type INSERT that holds a name in Text, an insertion point, per-axis values in Extent
 * and a rotation. ReadFrom fills a new instance from group-code pairs until the next code 0, and
 * WriteDxf writes the same codes back. Scaling and moving change only Origin, while Extent and
 * Rotation stay as read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;


public sealed class LabelShape : DrawableEntity
{
    public AxisMapper.AxisScalar Origin;
    public double Rotation;
    public string Text;
    /// <summary>
    /// Defaults to One, so a file without codes 41 to 43 leaves 1 on those axes.
    /// </summary>
    public AxisMapper.AxisScalar Extent = AxisMapper.AxisScalar.One;

    public LabelShape()
    {
        EntityType = EntityType.INSERT;
        Rotation = 0d;
    }

    // Populate this object from the dxfReader, assuming we have just read the start tag
    public static LabelShape ReadFrom(RewindableLineReader dxfReader)
    {
        // Object to fill in
        LabelShape xl = new LabelShape();

        // Keep going until we get a new start tag
        int code;
        string val;
        bool ok = Document.ReadPair(dxfReader, out code, out val);

        // A code 0 pair starts the next entity and ends the loop.
        while (ok && code != 0)
        {
            // Ignore unless we like it
            xl.ReadDxfPair(code, val);

            // Get next
            dxfReader.SavePosition();
            // The position is saved before each read, so the last saved position is the one just
            // before the code 0 pair that stopped the loop.
            ok = Document.ReadPair(dxfReader, out code, out val);
        }

        // Return new object
        return xl;
    }

    public override void Scale(double factor) // Scale
    {
        // Only scale position of object
        Origin = Origin * factor;
    }

    public override void Scale(AxisMapper.AxisScalar offset)
    {
        // Only scale position of object
        Origin = Origin * offset;
    }

    public override void Move(AxisMapper.AxisScalar reset)
    {
        // Only reset position of object
        Origin = Origin + reset;
    }

    public override List<Layer> Explode()
    {
        // Returns null rather than a list, so callers must allow for that.
        return null;
    }

    public override bool ReadDxfPair(int code, string val)
    {
        // Try those in common first
        bool found = base.ReadDxfPair(code, val);
        // Only codes the base class did not handle are read here, and the result reports only the
        // base class's answer.
        if (!found)
        {
            // Process it
            switch (code)
            {
                case 2:
                    Text = val;
                    break;
                case 10:
                    // Numbers are parsed with the invariant culture, so '.' is the decimal point
                    // whatever the machine's locale.
                    Origin.X = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 20:
                    Origin.Y = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 30:
                    Origin.Z = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 41:
                    Extent.X = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 42:
                    Extent.Y = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 43:
                    Extent.Z = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                case 50:
                    Rotation = double.Parse(val, (IFormatProvider)CultureInfo.InvariantCulture);
                    break;
                default:
                    break;
            }
        }
        return found;
    }

    public override void WriteDxf(TextWriter dxfWriter)
    {
        // Do start things
        base.WriteDxf(dxfWriter);

        // Text is written first, then position, extent and rotation, with the same codes that
        // ReadDxfPair accepts.
        Document.WritePair(dxfWriter, 2, Text);
        Document.WritePair(dxfWriter, 10, Origin.X);
        Document.WritePair(dxfWriter, 20, Origin.Y);
        Document.WritePair(dxfWriter, 30, Origin.Z);
        Document.WritePair(dxfWriter, 41, Extent.X);
        Document.WritePair(dxfWriter, 42, Extent.Y);
        Document.WritePair(dxfWriter, 43, Extent.Z);
        Document.WritePair(dxfWriter, 50, Rotation);
    }
}
