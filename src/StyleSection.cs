/*
 * Holds one STYLE table record as public fields, filled from group-code/value line pairs and
 * written back out as such pairs. Load creates an empty record and hands each pair to ReadRecord
 * until it meets a code 0 or the input ends. It then rewinds the reader so the code-0 pair that
 * ends the record stays unread for whatever reads next. ReadRecord gives the base class first
 * claim on each code and handles only those the base declines.
 */
using System.IO;
using System.Globalization;

/// <summary>
/// Class wrapper for a STYLE table record.
/// </summary>
public sealed class StyleSection : RecordBase
{
    public string Label;
    public int Level;
    public double MinValue;
    public double MaxValue;
    public double StepValue;
    public double Tolerance;

    /// <summary>
    /// Creates a new, empty STYLE record.
    /// </summary>
    public StyleSection()
    {
        EntityType = TableKind.STYLE;
    }

    /// <summary>
    /// Creates a new STYLE record from a reader.
    /// </summary>
    public static StyleSection Load(RewindableLineReader file)
    {
        StyleSection style = new StyleSection();
        int groupCode; string nextCode;
        // The position is saved only after a pair has been handled. The RestorePosition below
        // therefore returns to just past the last handled pair, leaving the terminating pair in
        // the reader.
        while (Document.ReadCode(file, out groupCode, out nextCode) && groupCode != 0)
        {
            style.ReadRecord(groupCode, nextCode);
            file.SavePosition();
        }
        file.RestorePosition();
        return style;
    }

    public override bool ReadRecord(int groupCode, string strLine)
    {
        // Codes the base accepts never reach the switch below; codes neither side knows leave bOK
        // false, and their values are dropped.
        bool bOK = base.ReadRecord(groupCode, strLine);

        if (!bOK)
        {
            switch (groupCode)
            {
                case 3: // Name
                    Label = strLine;
                    bOK = true;
                    break;
                case 40:
                    // Invariant culture makes "2.5" parse the same under any locale; text that is
                    // not a number throws FormatException out through Load.
                    MinValue = double.Parse(strLine, CultureInfo.InvariantCulture);
                    bOK = true;
                    break;
                case 41:
                    MaxValue = double.Parse(strLine, CultureInfo.InvariantCulture);
                    bOK = true;
                    break;
                case 42:
                    StepValue = double.Parse(strLine, CultureInfo.InvariantCulture);
                    bOK = true;
                    break;
                case 50:
                    Tolerance = double.Parse(strLine, CultureInfo.InvariantCulture);
                    bOK = true;
                    break;
                case 71:
                    Level = int.Parse(strLine);
                    bOK = true;
                    break;
            }
        }

        return bOK;
    }

    /// <summary>
    /// Writes the STYLE record to a stream.
    /// </summary>
    /// <param name="file">The stream to write to.</param>
    public override void WriteRecord(TextWriter file)
    {
        base.WriteRecord(file);	// Entity-hood
        // The write order (3, 71, 40–50) differs from the switch order, which is harmless because
        // ReadRecord accepts codes in any order.
        Document.WriteCode(file, 3, Label);
        Document.WriteCode(file, 71, Level);
        Document.WriteCode(file, 40, MinValue);
        Document.WriteCode(file, 41, MaxValue);
        Document.WriteCode(file, 42, StepValue);
        Document.WriteCode(file, 50, Tolerance);
    }
}
