/*
 * Holds a dimension-type entity as three points, a scalar and three strings, each tied to a fixed
 * DXF group code in both ReadDxfPair and WriteDxf. Load passes every pair before a code 0 pair to
 * ReadDxfPair. The geometry methods transform the three points together.
 */
using System.Collections.Generic;
using System.IO;
using System.Globalization;

public sealed class DimensionElement : DrawableEntity
{
    /// <summary>
    /// Start uses codes 13, 23 and 33, End uses 14, 24 and 34, and Anchor, declared below, uses 10,
    /// 20 and 30.
    /// </summary>
    public AxisMapper.AxisScalar Start;
    public AxisMapper.AxisScalar End;
    /// <summary>
    /// Read from and written to code 53; Scale and Move leave it unchanged.
    /// </summary>
    public double Scale2;
    public AxisMapper.AxisScalar Anchor;

    /// <summary>
    /// TextOne, TextTwo and TextThree hold codes 1, 2 and 3 as raw text, without parsing.
    /// </summary>
    public string TextTwo;
    public string TextThree;
    public string TextOne;
    
    public DimensionElement()
    {
        EntityType = EntityType.DIMENSION;
    }

    /// <summary>
    /// No extrusion transform follows the read loop here, so the points stay as stored in the file.
    /// </summary>
    public static DimensionElement Load(RewindableLineReader reader)
    {
        DimensionElement _entity = new DimensionElement();

        int _code;
        string _value;

        bool nHaveLine = Document.ReadPair(reader, out _code, out _value);

        while (nHaveLine && _code != 0)
        {
            _entity.ReadDxfPair(_code, _value);
            // Saving the position before each read means that, when the loop ends, the saved mark
            // sits at the start of the code 0 pair that stopped it.
            reader.SavePosition();
            nHaveLine = Document.ReadPair(reader, out _code, out _value);
        }

        return _entity;
    }

    public override void Scale(double scale)
    {
        Anchor *= scale;
        Start *= scale;
        End *= scale;
    }

    public override void Scale(AxisMapper.AxisScalar mat)
    {
        Anchor *= mat;
        Start *= mat;
        End *= mat;
    }

    public override void Move(AxisMapper.AxisScalar vec)
    {
        Anchor += vec;
        Start += vec;
        End += vec;
    }

    /// <summary>
    /// Returns null rather than an empty list, so callers must check the result before iterating
    /// it.
    /// </summary>
    public override List<Layer> Explode()
    {
        return null;
    }

    public override bool ReadDxfPair(int _code, string _value)
    {
        // Only codes the base class rejects are handled here, and the returned value reports the
        // base result, not whether a case below matched.
        bool _ok = base.ReadDxfPair(_code, _value);

        if (!_ok)
        {
            switch (_code)
            {
                case 1:
                    TextOne = _value;
                    break;

                case 2:
                    TextTwo = _value;
                    break;

                case 3:
                    TextThree = _value;
                     break;

                case 10:
                    Anchor.X = double.Parse(_value, CultureInfo.InvariantCulture);
                     break;

                case 20:
                    Anchor.Y = double.Parse(_value, CultureInfo.InvariantCulture);
                     break;

                case 30:
                    Anchor.Z = double.Parse(_value, CultureInfo.InvariantCulture);
                     break;

                case 13:
                    Start.X = double.Parse(_value, CultureInfo.InvariantCulture);
                     break;

                case 23:
                    Start.Y = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;

                case 33:
                    Start.Z = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;

                case 14:
                    End.X = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;

                case 24:
                    End.Y = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;

                case 34:
                    End.Z = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;

                case 53:
                    Scale2 = double.Parse(_value, CultureInfo.InvariantCulture);
                    break;
            }
        }

        return _ok;
    }

    /// <summary>
    /// Writes Anchor, Start and End, then code 53, then the strings in 3, 1, 2 order. ReadDxfPair
    /// matches by code, so this order does not affect reading the data back.
    /// </summary>
    public override void WriteDxf(TextWriter writer)
    {
        base.WriteDxf(writer);
        Document.WritePair(writer, 10, Anchor.X);
        Document.WritePair(writer, 20, Anchor.Y);
        Document.WritePair(writer, 30, Anchor.Z);

        Document.WritePair(writer, 13, Start.X);
        Document.WritePair(writer, 23, Start.Y);
        Document.WritePair(writer, 33, Start.Z);

        Document.WritePair(writer, 14, End.X);
        Document.WritePair(writer, 24, End.Y);
        Document.WritePair(writer, 34, End.Z);

        Document.WritePair(writer, 53, Scale2);

        Document.WritePair(writer, 3, TextThree);
        Document.WritePair(writer, 1, TextOne);
        Document.WritePair(writer, 2, TextTwo);

    }
}
