/*
 * Builds small test programs in memory and hands each one to OpenFile as if it were a file. Every
 * handler follows the same sequence. It sizes coordinates from the display units and the test
 * depth setting, then writes lines from StringTable templates through a StreamWriter into a
 * ConditionalCloseStream over a MemoryStream. It then rewinds the stream, calls OpenFile, and
 * releases the streams. The grid and diamond handlers write integer coordinates, and the grid
 * handlers add a one-value line after each point. The frame and star handlers write a depth header
 * line and double-valued coordinates formatted with the invariant culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Management;
using System.Resources;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Writes nine coordinate lines tracing the border of a square of side 2*step, starting and
    /// ending at the origin, with a one-value line after each of the first eight. For any unit
    /// other than Inches, step is 3, giving (0,0),(3,0),(6,0),(6,3),(6,6),(3,6),(0,6),(0,3),(0,0).
    /// For Inches, step is 1 and the same shape spans 0..2.
    /// </summary>
    private void ExportGridSmall(object sender, EventArgs e)
    {
        using (MemoryStream buffer = new MemoryStream())
        {
            // The wrapper sits between the writer and the MemoryStream, and its close behaviour is
            // switched below so the buffer can still be read after the writer is closed.
            using (ConditionalCloseStream stream = new ConditionalCloseStream(buffer))
            {
                int step;
                double fullValue, halfValue;
                #region data...
                step = 3;
                // Both depth values come from the stored test depth Number without unit
                // conversion. The (int) casts below truncate toward zero, so a Number of 5 gives a
                // full value of 5 and a half value of 2 (from 2.5).
                fullValue = AppSettings.GetTestDepth().Number;
                halfValue = AppSettings.GetTestDepth().Number / 2;
                if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                {
                    step = 1;
                }
                #endregion

                // This must run before the writer is created. StreamWriter.Close closes the stream
                // it wraps, and the Position reset and OpenFile read that follow rely on the
                // stream still being usable.
                stream.SetCloseBase(false);

                using (StreamWriter writer = new StreamWriter(stream))
                {
                    #region data...
                    // The same looked-up line opens and closes the output. Between them, each
                    // point is a two-argument template line followed by a one-argument value line.
                    writer.WriteLine(StringTable.Get(1491422083));
                    writer.WriteLine(StringTable.Get(1491462226));
                    // All arguments here are ints, so the current culture does not change the
                    // digits written.
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, 0));
                    // Across the eight points the value lines run half, full, full, half, half,
                    // full, full, half.
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)halfValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), step, 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)fullValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (2 * step), 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)fullValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (2 * step), step));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)halfValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (2 * step), (2 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)halfValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), step, (2 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)fullValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, (2 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)fullValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, step));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)halfValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, 0));
                    writer.WriteLine(StringTable.Get(1491462208));
                    writer.WriteLine(StringTable.Get(1491422083));
                    #endregion
                    // Closing flushes the writer's buffered text into the stream. Without it, the
                    // rewind below could expose only part of the program.
                    writer.Close();
                }
                // Rewind so OpenFile reads from the first written byte rather than from the end of
                // the buffer.
                stream.Position = 0;
                this.OpenFile(StringTable.Get(1491389841), stream, false, default(EncodingMode));
                // Re-enabling base closing lets this Close release the wrapped stream as well. The
                // enclosing using blocks then dispose streams that are already closed.
                stream.SetCloseBase(true);
                stream.Close();
            }
            // MemoryStream accepts Close being called again, so this is harmless even if the
            // wrapper's Close already released it.
            buffer.Close();
        }
    }

    /// <summary>
    /// Traces the border of a square of side 4*step through sixteen points plus the return to the
    /// origin, each followed by a value line. With step 30, the corners are
    /// (0,0),(120,0),(120,120),(0,120), and each edge is split at 30, 60 and 90. For Inches, step
    /// is 1 and the square spans 0..4.
    /// </summary>
    private void ExportGridLarge(object sender, EventArgs e)
    {
        using (MemoryStream buffer = new MemoryStream())
        {
            using (ConditionalCloseStream stream = new ConditionalCloseStream(buffer))
            {
                int step;
                double firstValue, secondValue;
                #region data...
                step = 30;
                // Both variables read the same test depth Number, so every value line in this
                // method carries the same truncated integer whichever of the two it names.
                firstValue = AppSettings.GetTestDepth().Number;
                secondValue = AppSettings.GetTestDepth().Number;
                if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                {
                    step = 1;
                }
                #endregion

                stream.SetCloseBase(false);

                using (StreamWriter writer = new StreamWriter(stream))
                {
                    #region data...
                    writer.WriteLine(StringTable.Get(1491422083));
                    writer.WriteLine(StringTable.Get(1491462226));
                    // Compared with ExportGridSmall, an extra fixed line follows the opening pair,
                    // and another (key 1491462928) follows the last point.
                    writer.WriteLine(StringTable.Get(1491462918));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)secondValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), step, 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)firstValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (2 * step), 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)secondValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (3 * step), 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)firstValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (4 * step), 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)firstValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (4 * step), step));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)secondValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (4 * step), (2 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)firstValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (4 * step), (3 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)secondValue));
                    // The far corner (4*step, 4*step), e.g. (120,120), is the halfway point of the
                    // sixteen-point loop.
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (4 * step), (4 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)secondValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (3 * step), (4 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)firstValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (2 * step), (4 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)secondValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), step, (4 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)firstValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, (4 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)firstValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, (3 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)secondValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, (2 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)firstValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, step));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)secondValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, 0));
                    writer.WriteLine(StringTable.Get(1491462928));
                    writer.WriteLine(StringTable.Get(1491462208));
                    writer.WriteLine(StringTable.Get(1491422083));
                    #endregion
                    writer.Close();
                }
                stream.Position = 0;
                this.OpenFile(StringTable.Get(1491389841), stream, false, default(EncodingMode));
                stream.SetCloseBase(true);
                stream.Close();
            }
            buffer.Close();
        }
    }

    /// <summary>
    /// Writes nine points on the border of a 2*step square, but only the first point is followed by
    /// a value line, and four of the points use a second two-argument template. With step 50, the
    /// points are (0,0),(50,0),(100,0),(100,50),(100,100),(50,100),(0,100),(0,50),(0,0). For
    /// Inches, step is 2 and the square spans 0..4.
    /// </summary>
    private void ExportDiamondPattern(object sender, EventArgs e)
    {
        using (MemoryStream buffer = new MemoryStream())
        {
            using (ConditionalCloseStream stream = new ConditionalCloseStream(buffer))
            {
                int step;
                double halfValue;
                #region data...
                step = 50;
                // halfValue uses the unconverted depth Number and is truncated only at its single
                // use, so a Number of 3 gives 1.
                halfValue = AppSettings.GetTestDepth().Number / 2;
                if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                {
                    step = 2;
                }
                #endregion

                stream.SetCloseBase(false);

                using (StreamWriter writer = new StreamWriter(stream))
                {
                    #region data...
                    writer.WriteLine(StringTable.Get(1491422083));
                    writer.WriteLine(StringTable.Get(1491462226));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453778), (int)halfValue));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), step, 0));
                    // From here the lines switch between the 1491453796 and 1491453768 templates.
                    // With step 50, the 1491453768 template covers (100,0), (100,50), (50,100) and
                    // the final (0,0).
                    writer.WriteLine(String.Format(StringTable.Get(1491453768), (2 * step), 0));
                    writer.WriteLine(String.Format(StringTable.Get(1491453768), (2 * step), step));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), (2 * step), (2 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453768), step, (2 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, (2 * step)));
                    writer.WriteLine(String.Format(StringTable.Get(1491453796), 0, step));
                    writer.WriteLine(String.Format(StringTable.Get(1491453768), 0, 0));
                    writer.WriteLine(StringTable.Get(1491462208));
                    writer.WriteLine(StringTable.Get(1491422083));
                    #endregion
                    writer.Close();
                }
                stream.Position = 0;
                this.OpenFile(StringTable.Get(1491389841), stream, false, default(EncodingMode));
                stream.SetCloseBase(true);
                stream.Close();
            }
            buffer.Close();
        }
    }

    /// <summary>
    /// Writes a depth header, then a start point at the origin using the 1491453768 template, then
    /// three points forming a long thin triangle. The path goes out to (length, spacing), back to
    /// (0, 2*spacing), and home to the origin.
    /// </summary>
    private void ExportFrameOne(object sender, EventArgs e)
    {
        using (MemoryStream buffer = new MemoryStream())
        {
            using (ConditionalCloseStream stream = new ConditionalCloseStream(buffer))
            {
                double length, spacing;
                #region data...
                // These defaults are used unchanged for any unit other than Inches, giving points
                // (1270,25) and (0,50).
                double defaultLength = 1270;
                double defaultSpacing = 25;

                length = defaultLength;
                spacing = defaultSpacing;

                if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                {
                    // 1270 / 25.4 is exactly 50, so the rounded length is 50. Spacing is set to 1
                    // directly rather than converted, which would give about 0.98.
                    length = Math.Round(defaultLength / 25.4);
                    spacing = 1;
                }
                #endregion

                stream.SetCloseBase(false);
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    #region data...
                    writer.WriteLine(StringTable.Get(1491422083));
                    // The header template differs by unit, but both branches pass the test depth
                    // converted by ToVALUE into the display units, unlike the grid methods, which
                    // use the stored Number.
                    if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                    {
                        // InvariantCulture keeps a '.' decimal separator in the written number
                        // whatever the user's locale, which matters because this value is a
                        // double.
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389305), new object[1] { AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number }));
                    }
                    else
                    {
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388566), new object[1] { AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number }));
                    }
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453768), new object[2] { 0, 0 }));
                    // length and spacing are doubles, so they are formatted through the same
                    // invariant culture as the header.
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { length, (1 * spacing) }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { 0, (2 * spacing) }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { 0, 0 }));
                    writer.WriteLine(StringTable.Get(1491422083));
                    #endregion
                    writer.Close();
                }
                stream.Position = 0;
                this.OpenFile(StringTable.Get(1491389841), stream, false, default(EncodingMode));
                stream.SetCloseBase(true);
                stream.Close();
            }
            buffer.Close();
        }
    }

    /// <summary>
    /// Follows the same steps as ExportFrameOne with the two coordinates swapped, so the triangle
    /// lies along the other axis. With the defaults, the points are (0,0), (25,1270), (50,0) and
    /// back to (0,0).
    /// </summary>
    private void ExportFrameTwo(object sender, EventArgs e)
    {
        using (MemoryStream buffer = new MemoryStream())
        {
            using (ConditionalCloseStream stream = new ConditionalCloseStream(buffer))
            {
                double length, spacing;
                #region data...
                double defaultLength = 1270;
                double defaultSpacing = 25;

                length = defaultLength;
                spacing = defaultSpacing;

                // Uses the same unit rule as ExportFrameOne: Inches gives a length of 50 and a
                // spacing of 1.
                if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                {
                    length = Math.Round(defaultLength / 25.4);
                    spacing = 1;
                }
                #endregion

                stream.SetCloseBase(false);
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    #region data...
                    writer.WriteLine(StringTable.Get(1491422083));
                    if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                    {
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389305), new object[1] { AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number }));
                    }
                    else
                    {
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388566), new object[1] { AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number }));
                    }
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453768), new object[2] { 0, 0 }));
                    // These arguments are the swapped order of the matching lines in
                    // ExportFrameOne, so a change to the defaults or the shape there needs the
                    // mirrored change here.
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { (1 * spacing), length }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { (2 * spacing), 0 }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { 0, 0 }));
                    writer.WriteLine(StringTable.Get(1491422083));
                    #endregion
                    writer.Close();
                }
                stream.Position = 0;
                this.OpenFile(StringTable.Get(1491389841), stream, false, default(EncodingMode));
                stream.SetCloseBase(true);
                stream.Close();
            }
            buffer.Close();
        }
    }


    /// <summary>
    /// Writes a closed path from the origin: up to (side, side+1), across to (2*side, 0), down to
    /// (side, -side-1), and back to the origin. The result is a diamond whose top and bottom are
    /// pushed one unit further from the axis.
    /// </summary>
    private void ExportStarPatternPlus(object sender, EventArgs e)
    {
        using (MemoryStream buffer = new MemoryStream())
        {
            using (ConditionalCloseStream stream = new ConditionalCloseStream(buffer))
            {
                double side;
                #region data...
                // side is the converted test depth divided by 4*sqrt(2), about 5.657. A depth of
                // 10 gives side ≈ 1.768, so the points are about (1.768, 2.768), (3.536, 0) and
                // (1.768, -2.768). Because side is in display units, the fixed offset of 1 below
                // is added in those units too.
                side = AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number / (4 * Math.Sqrt(2));
                #endregion

                stream.SetCloseBase(false);
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    #region G-Code...
                    writer.WriteLine(StringTable.Get(1491422083));
                    if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                    {
                        // The same unit-dependent header as the frame methods, carrying the
                        // converted depth with a '.' decimal separator.
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389305), new object[1] { AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number }));
                    }
                    else
                    {
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388566), new object[1] { AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number }));
                    }
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453768), new object[2] { 0, 0 }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { side, (side + 1) }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { (2 * side), 0 }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { side, (-side - 1) }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { 0, 0 }));
                    writer.WriteLine(StringTable.Get(1491422083));
                    #endregion
                    writer.Close();
                }
                // The rewind, OpenFile, and close sequence matches every other handler: the base
                // stream stays open for the read, and only afterwards is base closing re-enabled.
                stream.Position = 0;
                this.OpenFile(StringTable.Get(1491389841), stream, false, default(EncodingMode));
                stream.SetCloseBase(true);
                stream.Close();
            }
            buffer.Close();
        }
    }

    /// <summary>
    /// Has the same outline as ExportStarPatternPlus, but the one-unit vertical offset is
    /// subtracted, pulling the top and bottom points toward the axis. With a depth of 10 they are
    /// about (1.768, 0.768) and (1.768, -0.768).
    /// </summary>
    private void ExportStarPatternMinus(object sender, EventArgs e)
    {
        using (MemoryStream buffer = new MemoryStream())
        {
            using (ConditionalCloseStream stream = new ConditionalCloseStream(buffer))
            {
                double side;
                #region data...
                // side is computed exactly as in ExportStarPatternPlus, so the two patterns share
                // the same width of 2*side.
                side = AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number / (4 * Math.Sqrt(2));
                #endregion

                stream.SetCloseBase(false);
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    #region data...
                    writer.WriteLine(StringTable.Get(1491422083));
                    if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                    {
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389305), new object[1] { AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number }));
                    }
                    else
                    {
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388566), new object[1] { AppSettings.GetTestDepth().ToVALUE(AppSettings.GetDisplayUnits()).Number }));
                    }
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453768), new object[2] { 0, 0 }));
                    // When side is less than 1, side - 1 becomes negative and -side + 1 positive,
                    // so the top and bottom points swap sides of the axis. When side is exactly 1,
                    // both land on the axis.
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { side, (side - 1) }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { (2 * side), 0 }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { side, (-side + 1) }));
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[2] { 0, 0 }));
                    writer.WriteLine(StringTable.Get(1491422083));
                    #endregion
                    writer.Close();
                }
                stream.Position = 0;
                this.OpenFile(StringTable.Get(1491389841), stream, false, default(EncodingMode));
                stream.SetCloseBase(true);
                stream.Close();
            }
            // As in the other handlers, this second Close on the MemoryStream has no further
            // effect if the wrapper already released it.
            buffer.Close();
        }
    }
}
