/*
 * Holds a label, a description, three coordinates and an iteration count, filled one DXF group
 * code at a time by ReadDxfPair and emitted by WriteDxf as a block of pairs between two code 0
 * markers.
 */
using System.Globalization;
using System.IO;

/// <summary>
/// Named parameter entity read from and written to DXF group code pairs
/// </summary>
public sealed class ParameterRecord : Entity2
{
    public string Label;
    public bool Enabled;
    public string Description;
    public int Iterations;
    public AxisMapper.AxisScalar Geometry;
    public ItemCollection<DrawableEntity> Items = new ItemCollection<DrawableEntity>();

    public ParameterRecord()
    {
    }

    public override bool ReadDxfPair(int code, string value)
    {
        bool handled = false;
        // Returns false for codes other than 2, 3, 8, 10, 20, 30 and 70, leaving them to the
        // caller; codes 2 and 3 both set Label, so the later pair wins.
        switch (code)
        {
            case 2:
            case 3:
                Label = value;
                handled = true;
                break;
            case 8:
                Description = value;
                handled = true;
                break;
            case 10:
                Geometry.X = double.Parse(value, CultureInfo.InvariantCulture);
                handled = true;
                break;
            case 20:
                Geometry.Y = double.Parse(value, CultureInfo.InvariantCulture);
                handled = true;
                break;
            case 30:
                Geometry.Z = double.Parse(value, CultureInfo.InvariantCulture);
                handled = true;
                break;
            case 70:
                // Unlike the coordinates, this parses with the current culture; malformed text
                // throws FormatException.
                Iterations = int.Parse(value);
                handled = true;
                break;
        }
        return handled;
    }

    public override void WriteDxf(TextWriter writer)
    {
        Document.WritePair(writer, 0, StringTable.Get(1491452827));
        Document.WritePair(writer, 8, Description);
        Document.WritePair(writer, 2, Label);
        Document.WritePair(writer, 70, Iterations);
        Document.WritePair(writer, 10, Geometry.X);
        Document.WritePair(writer, 20, Geometry.Y);
        Document.WritePair(writer, 30, Geometry.Z);
        // Label is written under both 2 and 3; reading either back gives the same value.
        Document.WritePair(writer, 3, Label);
        Document.WritePair(writer, 0, StringTable.Get(1491452815));
    }
}
