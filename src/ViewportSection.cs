/*
 * Holds one VPORT table record as public fields and converts it to and from group-code/value line
 * pairs. Load builds an empty record and feeds each pair to ReadRecord until a code 0 or the end
 * of input. It then rewinds the reader so the code-0 pair closing the record is left for the next
 * reader. ReadRecord lets the base class claim each code first and maps the rest onto fields by
 * code number. WriteRecord emits the base pairs and then every field here, in fixed order, using
 * the same codes.
 */
using System.IO;
using System.Globalization;

/// <summary>
/// Class wrapper for a VPORT table item.
/// </summary>
public sealed class ViewportSection : RecordBase
{
    /// <summary>
    /// The first six hold only X and Y; LowerBound and UpperBound also carry Z (codes 36 and 37).
    /// </summary>
    public AxisMapper.AxisScalar XAxis;
    public AxisMapper.AxisScalar YAxis;
    public AxisMapper.AxisScalar ZAxis;
    public AxisMapper.AxisScalar CrossAxis;
    public AxisMapper.AxisScalar PanAxis;
    public AxisMapper.AxisScalar ZoomAxis;
    public AxisMapper.AxisScalar LowerBound;
    public AxisMapper.AxisScalar UpperBound;
    public double LeftEdge;
    public double RightEdge;
    public double BottomEdge;
    public double TopEdge;
    public double NearClip;
    public double FarClip;
    public double AspectRatio;
    public int ColorIndex;
    public int LineWeight;
    public int LayerIndex;
    public int LineType;
    public int DisplayFlags;
    public int DisplayMode;
    public int Priority;
    public int ViewFlags;

    /// <summary>
    /// Creates an uninitialized ViewportSection. This is not useful until params have been set etc.
    /// </summary>
    public ViewportSection()
    {
        // Setting the kind here lets the base class identify and write this record as a VPORT
        // entry.
        EntityType = TableKind.VPORT;
    }

    /// <summary>
    /// Initializes a VPORT table record from a reader.
    /// </summary>
    /// <param name="file">Reader to read from.</param>
    /// <returns>A ViewportSection representing the table record in the file.</returns>
    public static ViewportSection Load(RewindableLineReader file)
    {
        ViewportSection vport = new ViewportSection();
        int groupCode;
        string strLine;
        // Same loop as StyleSection.Load: the position is saved after each handled pair, so the
        // RestorePosition below backs up over the pair with code 0.
        while (Document.ReadCode(file, out groupCode, out strLine) && groupCode != 0)
        {
            vport.ReadRecord(groupCode, strLine);
            file.SavePosition();
        }

        file.RestorePosition();

        return vport;
    }

    public override bool ReadRecord(int groupCode, string strLine)
    {
        // Whatever the base accepts stops here; only codes it declines are matched against the
        // fields below.
        bool bOK = base.ReadRecord(groupCode, strLine);

        if (!bOK)
        {
            // Coordinate codes follow a pattern: 10–17 set X, the same slot plus 10 sets Y, and
            // plus 20 sets Z. For example, 13 goes to CrossAxis.X, 23 to CrossAxis.Y, and 37 to
            // UpperBound.Z.
            switch (groupCode)
            {
                // No case sets bOK, so the return value reports only whether the base took the
                // code; Load discards it either way.
                case 10:
                    XAxis.X = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 20:
                    XAxis.Y = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 11:
                    YAxis.X = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 21:
                    YAxis.Y = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 12:
                    ZAxis.X = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 22:
                    ZAxis.Y = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 13:
                    CrossAxis.X = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 23:
                    CrossAxis.Y = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 14:
                    PanAxis.X = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 24:
                    PanAxis.Y = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 15:
                    ZoomAxis.X = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 25:
                    ZoomAxis.Y = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 16:
                    LowerBound.X = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 26:
                    LowerBound.Y = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                // Only the two bounds read a Z value; codes 32 through 35 match no case and are
                // dropped.
                case 36:
                    LowerBound.Z = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 17:
                    UpperBound.X = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 27:
                    UpperBound.Y = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 37:
                    UpperBound.Z = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                // Codes 40–44 and 50–51 are plain doubles, parsed with the invariant culture so a
                // decimal point works under any locale. Malformed text throws FormatException out
                // through Load.
                case 40:
                    LeftEdge = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 41:
                    RightEdge = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 42:
                    BottomEdge = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 43:
                    TopEdge = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 44:
                    NearClip = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 50:
                    FarClip = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                case 51:
                    AspectRatio = double.Parse(strLine, CultureInfo.InvariantCulture);
                    break;
                // Codes 71–78 are parsed with int.Parse and no culture argument, so they use the
                // current culture. Text that is not a whole number, such as "1.0", throws
                // FormatException.
                case 71:
                    ColorIndex = int.Parse(strLine);
                    break;
                case 72:
                    LineWeight = int.Parse(strLine);
                    break;
                case 73:
                    LayerIndex = int.Parse(strLine);
                    break;
                case 74:
                    LineType = int.Parse(strLine);
                    break;
                case 75:
                    DisplayFlags = int.Parse(strLine);
                    break;
                case 76:
                    DisplayMode = int.Parse(strLine);
                    break;
                case 77:
                    Priority = int.Parse(strLine);
                    break;
                case 78:
                    ViewFlags = int.Parse(strLine);
                    break;
            }
        }

        return bOK;
    }

    /// <summary>
    /// Writes the VPORT table record to a stream.
    /// </summary>
    /// <param name="file">Stream to write the record to.</param>
    public override void WriteRecord(TextWriter file)
    {
        // Base pairs come first so the record's common identity precedes its VPORT-specific values
        // in the output.
        base.WriteRecord(file);	// Entity-hood

        // Every field is written, even on a freshly constructed record whose values are all still
        // zero. Reading this output back through Load restores each field from the code it was
        // written under.
        Document.WriteCode(file, 10, XAxis.X);
        Document.WriteCode(file, 20, XAxis.Y);

        Document.WriteCode(file, 11, YAxis.X);
        Document.WriteCode(file, 21, YAxis.Y);

        Document.WriteCode(file, 12, ZAxis.X);
        Document.WriteCode(file, 22, ZAxis.Y);

        Document.WriteCode(file, 13, CrossAxis.X);
        Document.WriteCode(file, 23, CrossAxis.Y);

        Document.WriteCode(file, 14, PanAxis.X);
        Document.WriteCode(file, 24, PanAxis.Y);

        Document.WriteCode(file, 15, ZoomAxis.X);
        Document.WriteCode(file, 25, ZoomAxis.Y);

        // Z is written only for the two bounds, mirroring the codes ReadRecord accepts.
        Document.WriteCode(file, 16, LowerBound.X);
        Document.WriteCode(file, 26, LowerBound.Y);
        Document.WriteCode(file, 36, LowerBound.Z);

        Document.WriteCode(file, 17, UpperBound.X);
        Document.WriteCode(file, 27, UpperBound.Y);
        Document.WriteCode(file, 37, UpperBound.Z);

        Document.WriteCode(file, 40, LeftEdge);
        Document.WriteCode(file, 41, RightEdge);
        Document.WriteCode(file, 42, BottomEdge);
        Document.WriteCode(file, 43, TopEdge);
        Document.WriteCode(file, 44, NearClip);
        Document.WriteCode(file, 50, FarClip);
        Document.WriteCode(file, 51, AspectRatio);

        // The integer fields close the record in code order 71–78; the terminating code 0 is left
        // for the caller to write.
        Document.WriteCode(file, 71, ColorIndex);
        Document.WriteCode(file, 72, LineWeight);
        Document.WriteCode(file, 73, LayerIndex);
        Document.WriteCode(file, 74, LineType);
        Document.WriteCode(file, 75, DisplayFlags);
        Document.WriteCode(file, 76, DisplayMode);
        Document.WriteCode(file, 77, Priority);
        Document.WriteCode(file, 78, ViewFlags);
    }
}
