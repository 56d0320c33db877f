/*
 * Builds short line-by-line text documents in memory and hands each one to OpenFile. Every click
 * handler follows the same sequence. It wraps a MemoryStream in a ConditionalCloseStream and turns
 * off base closing, writes lines built from StringTable entries through a StreamWriter, and closes
 * the writer. It then rewinds, passes the stream to OpenFile, and finally turns base closing back
 * on and closes the stream. The handlers differ only in the lines they write: closed equal-sided
 * paths whose alternating values come from AppSettings, shapes sized by the display units, a shape
 * of fixed size, and a fixed list of entries. Every document starts and ends with table entry
 * 1491422083.
 */
using System;

using System.Windows.Forms;

using System.Globalization;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Writes a closed path of ten points, each 100 units from the one before, and returns to (0,0)
    /// on the last point. Before each point it writes entry 1491453778 with an integer that
    /// alternates between the full test depth and half of it.
    /// </summary>
    private void preset1_Click(object sender, EventArgs e)
    {
        // The MemoryStream holds the whole document, so nothing touches the disk and the stream is
        // gone when the handler ends.
        using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
        {
            // The depth is read twice, once for each value, so both reads see whatever AppSettings
            // returns at click time.
            double x = AppSettings.GetTestDepth().Number;
            // The half value is truncated by the (int) casts below: a depth of 5 gives x = 5 and y
            // = 2, not 2.5.
            double y = AppSettings.GetTestDepth().Number / 2;

            // Everything the writer produces goes through cstream. OpenFile later reads the
            // document back from cstream.
            using (ConditionalCloseStream cstream = new ConditionalCloseStream(mem))
            {
                // StreamWriter.Close also closes the stream beneath it. Clearing base closing here
                // is what the code relies on so that mem keeps its bytes and cstream can still be
                // rewound and read after the writer is closed.
                cstream.SetCloseBase(false);

                // StreamWriter writes UTF-8 by default, so OpenFile receives UTF-8 text.
                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(cstream))
                {
                    stream.WriteLine(StringTable.Get(1491422083));
                    stream.WriteLine(StringTable.Get(1491462226));
                    // Only the integer is formatted here, and it is formatted under the current
                    // culture. The coordinate lines use InvariantCulture so that a decimal point
                    // is never replaced by a comma.
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    // Start point. The final point repeats (0,0), so the path ends where it began.
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 0, 0));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 100.0, 0.0));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    // Worked side length: from (100, 0) to (180.9017, 58.7785) the steps are
                    // 80.9017 and 58.7785, and sqrt(6545.1 + 3454.9) = 100. Every other
                    // consecutive pair in this list also comes out at 100.
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 180.9017, 58.7785));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 211.8034, 153.8842));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 180.9017, 248.9898));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 100.0, 307.7684));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 0.0, 307.7684));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), -80.9017, 248.9898));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), -111.8034, 153.8842));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), -80.9017, 58.7785));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    // Closing point, equal to the first, after ten equal sides.
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 0, 0));
                    stream.WriteLine(StringTable.Get(1491462208));
                    stream.WriteLine(StringTable.Get(1491422083));
                    // Closing the writer flushes its buffer into cstream. Without this the rewind
                    // below could expose a document that is missing its last lines.
                    stream.Close();
                }

                // Rewind so that OpenFile reads from the first byte rather than from the end of
                // what was just written.
                cstream.Position = 0;

                // The document name comes from table entry 1491389841 and is the same for every
                // handler. The stream is handed over still open, and the code closes it only after
                // OpenFile returns.
                this.OpenFile(StringTable.Get(1491389841), cstream, false, default(EncodingMode));

                // Base closing is turned back on only after OpenFile is done, so this Close is the
                // step meant to reach mem as well.
                cstream.SetCloseBase(true);
                cstream.Close();
            }
            mem.Close();
        }
    }

    /// <summary>
    /// Same sequence as preset1_Click, but the path has twelve points, each 100 units from the
    /// previous one, before it returns to (0,0). The depth entry again alternates between the full
    /// and the half test depth before every point.
    /// </summary>
    private void preset2_Click(object sender, EventArgs e)
    {
        using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
        {
            // Same two values as preset1_Click: the full depth and its half, truncated to integers
            // when written.
            double x = AppSettings.GetTestDepth().Number;
            double y = AppSettings.GetTestDepth().Number / 2;

            using (ConditionalCloseStream cstream = new ConditionalCloseStream(mem))
            {
                cstream.SetCloseBase(false);

                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(cstream))
                {
                    stream.WriteLine(StringTable.Get(1491422083));
                    stream.WriteLine(StringTable.Get(1491462226));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 0, 0));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 100.0, 0.0));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    // Worked side length: from (100, 0) to (186.6025, 50.0) the steps are 86.6025
                    // and 50, and sqrt(7500 + 2500) = 100.
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 186.6025, 50.0));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 236.6025, 136.6025));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 236.6025, 236.6025));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 186.6025, 323.2051));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 100.0, 373.2051));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 0.0, 373.2051));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), -86.6025, 323.2051));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), -136.6025, 236.6025));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), -136.6025, 136.6025));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)y));
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), -86.6025, 50.0));
                    stream.WriteLine(string.Format(StringTable.Get(1491453778), (int)x));
                    // Twelfth side, back to the start point.
                    stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), 0, 0));

                    stream.WriteLine(StringTable.Get(1491462208));
                    stream.WriteLine(StringTable.Get(1491422083));

                    // The flush has to happen before the rewind, exactly as in preset1_Click.
                    stream.Close();
                }

                cstream.Position = 0;

                this.OpenFile(StringTable.Get(1491389841), cstream, false, default(EncodingMode));

                cstream.SetCloseBase(true);
                cstream.Close();
            }
            mem.Close();
        }

    }

    /// <summary>
    /// Writes a square outline of side 20 traced as (0,0), (20,0), (20,20), (0,20), (0,0), with
    /// extra table lines around each move. The size is fixed and does not depend on the display
    /// units.
    /// </summary>
    private void rectangle_Click(object sender, EventArgs e)
    {
        using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
        {
            // zup is never changed, so every line guarded by it is always written. Setting it to
            // false would drop all those extra entries and keep only the point and height lines.
            bool zup = true;
            // x and y hold the current corner. They are updated inside the Format arguments, so
            // each point line prints the value after the move.
            int x = 0;
            int y = 0;
            int offset = 20;
            // Fills entry 1491392091 each time it is written. The value stays 2 throughout.
            int height = 2;
            using (ConditionalCloseStream cstream = new ConditionalCloseStream(mem))
            {
                cstream.SetCloseBase(false);

                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(cstream))
                {
                    stream.WriteLine(StringTable.Get(1491422083));
                    if (zup) stream.WriteLine(StringTable.Get(1491392012));
                    if (zup) stream.WriteLine(StringTable.Get(1491392036));
                    // No InvariantCulture is given here, but the arguments are integers, so the
                    // culture does not change the text.
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), x, y));
                    // x becomes 20 before formatting, so this line writes (20, 0).
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), x = x + offset, y));
                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392117));

                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392096));
                    // y becomes 20, so this line writes (20, 20).
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), x, y = y + offset));
                    if (zup) stream.WriteLine(StringTable.Get(1491392012));
                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392412));

                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392117));
                    if (zup) stream.WriteLine(StringTable.Get(1491392096));
                    // x returns to 0, so this line writes (0, 20).
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), x = x - offset, y));
                    if (zup) stream.WriteLine(StringTable.Get(1491392012));
                    if (zup) stream.WriteLine(StringTable.Get(1491392036));
                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392096));

                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392117));
                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392437));
                    // y returns to 0, so this line writes (0, 0), and the outline is closed.
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), x, y = y - offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392036));
                    stream.WriteLine(string.Format(StringTable.Get(1491392091), height));
                    if (zup) stream.WriteLine(StringTable.Get(1491392012));

                    stream.WriteLine(StringTable.Get(1491422083));

                    // Flushes the buffered lines into cstream before the rewind.
                    stream.Close();
                }

                cstream.Position = 0;

                this.OpenFile(StringTable.Get(1491389841), cstream, false, default(EncodingMode));

                cstream.SetCloseBase(true);
                cstream.Close();
            }
            mem.Close();
        }
    }

    /// <summary>
    /// Writes a square with corners (0,0), (0,offset), (offset,offset), (offset,0) and back to
    /// (0,0). A table line comes before each move.
    /// </summary>
    private void square_Click(object sender, EventArgs e)
    {
        using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
        {
            // The side is 60, or 2 when the display units are inches. Any other unit keeps 60.
            int offset = 60;
            if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                offset = 2;

            using (ConditionalCloseStream cstream = new ConditionalCloseStream(mem))
            {
                cstream.SetCloseBase(false);

                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(cstream))
                {
                    stream.WriteLine(StringTable.Get(1491422083));
                    // The start point is written before the first entry between moves, so the
                    // shape begins at the origin.
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), 0, 0));

                    stream.WriteLine(StringTable.Get(1491462226));
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), 0, offset));
                    stream.WriteLine(StringTable.Get(1491462208));
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), offset, offset));
                    // This move is preceded by entry 1491462233, while the moves on either side
                    // use 1491462208.
                    stream.WriteLine(StringTable.Get(1491462233));
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), offset, 0));
                    stream.WriteLine(StringTable.Get(1491462208));
                    stream.WriteLine(string.Format(StringTable.Get(1491453796), 0, 0));

                    stream.WriteLine(StringTable.Get(1491422083));

                    // The flush must come before the rewind, as in the other handlers.
                    stream.Close();
                }

                cstream.Position = 0;

                this.OpenFile(StringTable.Get(1491389841), cstream, false, default(EncodingMode));

                cstream.SetCloseBase(true);
                cstream.Close();
            }
            mem.Close();
        }
    }

    /// <summary>
    /// Writes a start value of 0 and then offset, 2*offset and 3*offset, with a fixed table line
    /// before each value. For example, with offset 30 the values are 0, 30, 60 and 90.
    /// </summary>
    private void rectangle30_Click(object sender, EventArgs e)
    {
        using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
        {
            // The step is 30, or 1 in inches, so the last value is 90 or 3.
            int offset = 30;
            if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                offset = 1;

            using (ConditionalCloseStream cstream = new ConditionalCloseStream(mem))
            {
                cstream.SetCloseBase(false);

                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(cstream))
                {
                    stream.WriteLine(StringTable.Get(1491422083));
                    // string.Format is called here with no arguments. If this entry held a
                    // {0}-style placeholder it would throw FormatException, and any doubled braces
                    // would be reduced to single ones.
                    stream.WriteLine(string.Format(StringTable.Get(1491392430)));

                    // Entry 1491392466 carries the start value. Entry 1491392456 below carries
                    // each later multiple of offset.
                    stream.WriteLine(string.Format(StringTable.Get(1491392466), 0));
                    stream.WriteLine(string.Format(StringTable.Get(1491392452)));
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491392506)));
                    // The multiples are computed from offset each time rather than accumulated, so
                    // each value is exact: 2*30 = 60.
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), 2 * offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491392452)));
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), 3 * offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491392430)));

                    stream.WriteLine(StringTable.Get(1491422083));

                    // Flushes before the rewind.
                    stream.Close();
                }

                cstream.Position = 0;

                this.OpenFile(StringTable.Get(1491389841), cstream, false, default(EncodingMode));

                cstream.SetCloseBase(true);
                cstream.Close();
            }
            mem.Close();
        }
    }

    /// <summary>
    /// Same value sequence as rectangle30_Click (0, offset, 2*offset, 3*offset), but before each
    /// value it alternates between entries 1491462208 and 1491462226.
    /// </summary>
    private void hline_Click(object sender, EventArgs e)
    {
        using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
        {
            // As in rectangle30_Click, the step is 30, or 1 when the display units are inches.
            int offset = 30;
            if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                offset = 1;

            using (ConditionalCloseStream cstream = new ConditionalCloseStream(mem))
            {
                cstream.SetCloseBase(false);

                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(cstream))
                {
                    stream.WriteLine(StringTable.Get(1491422083));
                    stream.WriteLine(string.Format(StringTable.Get(1491462208)));

                    // The start value is always 0, whatever the units.
                    stream.WriteLine(string.Format(StringTable.Get(1491392466), 0));
                    stream.WriteLine(string.Format(StringTable.Get(1491462226)));
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491462208)));
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), 2 * offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491462226)));
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), 3 * offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491462208)));

                    stream.WriteLine(StringTable.Get(1491422083));

                    // Flushes before the rewind.
                    stream.Close();
                }

                cstream.Position = 0;

                this.OpenFile(StringTable.Get(1491389841), cstream, false, default(EncodingMode));

                cstream.SetCloseBase(true);
                cstream.Close();
            }
            mem.Close();
        }
    }

    /// <summary>
    /// Same value sequence as hline_Click, but the same entry, 1491392494, is written before every
    /// value and once more after the last one.
    /// </summary>
    private void vline_Click(object sender, EventArgs e)
    {
        using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
        {
            // The step is 30, or 1 in inches, giving values 0, 30, 60, 90 or 0, 1, 2, 3.
            int offset = 30;
            if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches)
                offset = 1;

            using (ConditionalCloseStream cstream = new ConditionalCloseStream(mem))
            {
                cstream.SetCloseBase(false);

                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(cstream))
                {
                    stream.WriteLine(StringTable.Get(1491422083));
                    // This call also passes no format arguments, so the entry must not contain
                    // placeholders.
                    stream.WriteLine(string.Format(StringTable.Get(1491392494)));

                    stream.WriteLine(string.Format(StringTable.Get(1491392466), 0));
                    stream.WriteLine(string.Format(StringTable.Get(1491392494)));
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491392494)));
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), 2 * offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491392494)));
                    stream.WriteLine(string.Format(StringTable.Get(1491392456), 3 * offset));
                    stream.WriteLine(string.Format(StringTable.Get(1491392494)));

                    stream.WriteLine(StringTable.Get(1491422083));

                    // Flushes before the rewind.
                    stream.Close();
                }

                cstream.Position = 0;

                this.OpenFile(StringTable.Get(1491389841), cstream, false, default(EncodingMode));

                cstream.SetCloseBase(true);
                cstream.Close();
            }
            mem.Close();
        }
    }

    /// <summary>
    /// Writes a fixed document of 22 table entries between the shared first and last entries. No
    /// setting or unit changes what it contains.
    /// </summary>
    private void wheel_Click(object sender, EventArgs e)
    {
        using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
        {
            using (ConditionalCloseStream cstream = new ConditionalCloseStream(mem))
            {
                cstream.SetCloseBase(false);

                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(cstream))
                {
                    stream.WriteLine(StringTable.Get(1491422083));
                    // The order of these lines is the order they appear in the document, so
                    // reordering them changes what OpenFile receives.
                    stream.WriteLine(StringTable.Get(1491462744));
                    stream.WriteLine(StringTable.Get(1491463062));
                    stream.WriteLine(StringTable.Get(1491392272));
                    stream.WriteLine(StringTable.Get(1491392309));
                    stream.WriteLine(StringTable.Get(1491392300));
                    stream.WriteLine(StringTable.Get(1491392321));
                    stream.WriteLine(StringTable.Get(1491392366));
                    stream.WriteLine(StringTable.Get(1491391640));
                    stream.WriteLine(StringTable.Get(1491389537));
                    stream.WriteLine(StringTable.Get(1491391695));
                    stream.WriteLine(StringTable.Get(1491391728));
                    stream.WriteLine(StringTable.Get(1491391543));
                    stream.WriteLine(StringTable.Get(1491391559));
                    stream.WriteLine(StringTable.Get(1491391615));
                    stream.WriteLine(StringTable.Get(1491391584));
                    stream.WriteLine(StringTable.Get(1491391930));
                    stream.WriteLine(StringTable.Get(1491391988));
                    stream.WriteLine(StringTable.Get(1491391746));
                    stream.WriteLine(StringTable.Get(1491391824));
                    stream.WriteLine(StringTable.Get(1491391818));
                    stream.WriteLine(StringTable.Get(1491392506));
                    stream.WriteLine(StringTable.Get(1491391124));
                    // The shared closing entry, written last as in every other handler.
                    stream.WriteLine(StringTable.Get(1491422083));

                    // Flushes before the rewind.
                    stream.Close();
                }

                cstream.Position = 0;

                // Same name entry and arguments as every other handler. Only the stream contents
                // differ.
                this.OpenFile(StringTable.Get(1491389841), cstream, false, default(EncodingMode));

                // Base closing is restored after OpenFile returns, so the following Close can also
                // release mem.
                cstream.SetCloseBase(true);
                cstream.Close();
            }

            mem.Close();
        }
    }
}
