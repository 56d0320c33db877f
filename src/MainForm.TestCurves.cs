/*
 * Builds small test programs of G-code-style text entirely in memory and loads each one into the
 * form through OpenFile, with no file written to disk. Every handler follows the same steps: wrap
 * a MemoryStream in a ConditionalCloseStream, switch its close flag off, write lines between two
 * "%" markers with a StreamWriter, close the writer, rewind to position 0, pass the stream to
 * OpenFile, then switch the flag back on and close both streams. The handlers differ only in the
 * path they write: combs, a long zigzag, one arc, circles stacked along a sine profile, and a
 * hexagon and an octagon with alternating feeds.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Xml.XPath;
using System.Globalization;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Writes the comb as M03 S/P pairs rather than moves: each of the 25 passes emits four lines,
    /// so i = 0 gives S0 P140, S2 P140, S2 P0, S4 P0, and S climbs in steps of 2 to 100 on the last
    /// pass while P toggles between 140 and 0.
    /// </summary>
    void ExportRulerLines(object sender, EventArgs e)
    {
        MemoryStream s = new MemoryStream();
        using (ConditionalCloseStream fs = new ConditionalCloseStream(s))
        {
            // The flag stays off for as long as the StreamWriter wraps fs, and it is switched back
            // on only after OpenFile has read the data, so these calls must keep this order.
            fs.SetCloseBase(false);
            using (StreamWriter sw = new StreamWriter(fs))
            {
                sw.WriteLine("%");
                sw.WriteLine("F1000 G00 X0 Y0 Z0");
                for (int i = 0; i < 25; i++)
                {
                    sw.WriteLine("M03 S{0} P{1}", 4 * i, 140);
                    sw.WriteLine("M03 S{0} P{1}", 4 * i + 2, 140);
                    sw.WriteLine("M03 S{0} P{1}", 4 * i + 2, 0);
                    sw.WriteLine("M03 S{0} P{1}", 4 * (i + 1), 0);
                }
                sw.WriteLine("%");
                // Closing the writer flushes its buffered text into fs; rewinding or reading
                // before this would hand OpenFile a partial stream.
                sw.Close();
            }
            // Rewinds so OpenFile starts reading at the first "%" instead of at the end of the
            // written data.
            fs.Position = 0;
            OpenFile("Test", fs, false, EncodingMode.Default);
            fs.SetCloseBase(true);
            fs.Close();
        }
        s.Close();
    }

    void ExportScaleMarks(object sender, EventArgs e)
    {
        MemoryStream s = new MemoryStream();
        using (ConditionalCloseStream fs = new ConditionalCloseStream(s))
        {
            fs.SetCloseBase(false);
            using (StreamWriter sw = new StreamWriter(fs))
            {
                sw.WriteLine("%");
                sw.WriteLine("F1000 G00 X0 Y0 Z0");
                for (int i = 0; i < 25; i++)
                {
                    // Uses the same numbers as ExportRulerLines but as G01 moves: each pass rises
                    // to Y140 at X = 4i, steps 2 across, drops to Y0 and steps 2 more, so 25 teeth
                    // span X 0 to 100.
                    sw.WriteLine("G01 X{0} Y{1}", 4 * i, 140);
                    sw.WriteLine("G01 X{0} Y{1}", 4 * i + 2, 140);
                    sw.WriteLine("G01 X{0} Y{1}", 4 * i + 2, 0);
                    sw.WriteLine("G01 X{0} Y{1}", 4 * (i + 1), 0);
                }
                sw.WriteLine("%");
                sw.Close();
            }
            fs.Position = 0;
            OpenFile("Test", fs, false, EncodingMode.Default);
            fs.SetCloseBase(true);
            fs.Close();
        }
        s.Close();
    }

    void ExportLinearSeries(object sender, EventArgs e)
    {
        MemoryStream s = new MemoryStream();
        using (ConditionalCloseStream fs = new ConditionalCloseStream(s))
        {
            fs.SetCloseBase(false);
            using (StreamWriter sw = new StreamWriter(fs))
            {
                // x0 is the zigzag width along X, and dt is how far Y advances on every written
                // line.
                int x0 = 600;
                int imax = 10000;
                double dt = 0.05;
                double t = 0;
                double y = 0;
                sw.WriteLine("%");
                sw.WriteLine("M35");
                for (int i = 0; i < imax; i++)
                {
                    // The increment t += dt sits inside the argument, so Y advances before each
                    // line: the first pair prints Y0.05 and Y0.1, while X alternates between 0 and
                    // 600 because y never changes. The 10000 passes give 20000 lines, ending near
                    // Y1000; repeated addition of 0.05 can print long rounding digits.
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G00 X{0} Y{1}", y, t += dt));
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G00 X{0} Y{1}", y + x0, t += dt));
                }
                sw.WriteLine("%");
                sw.Close();
            }
            fs.Position = 0;
            OpenFile("Test", fs, false, EncodingMode.Default);
            fs.SetCloseBase(true);
            fs.Close();
        }
        s.Close();
    }

    void ExportAngleSpec(object sender, EventArgs e)
    {
        MemoryStream s = new MemoryStream();
        using (ConditionalCloseStream fs = new ConditionalCloseStream(s))
        {
            fs.SetCloseBase(false);
            using (StreamWriter sw = new StreamWriter(fs))
            {
                sw.WriteLine("%");
                sw.WriteLine("G00 X{0} Y{1} Z{2} A{3} ", 0, 50, 0, 0);
                // After positioning at X0 Y50, asks for a full 360-degree arc of radius 100.
                sw.WriteLine("G02 R{0} A{1}", 100, 360);
                sw.WriteLine("%");
                sw.Close();
            }
            fs.Position = 0;
            OpenFile("Test", fs, false, EncodingMode.Default);
            fs.SetCloseBase(true);
            fs.Close();
        }
        s.Close();
    }

    void ExportSineWave(object sender, EventArgs e)
    {
        MemoryStream s = new MemoryStream();
        using (ConditionalCloseStream fs = new ConditionalCloseStream(s))
        {
            fs.SetCloseBase(false);
            using (StreamWriter sw = new StreamWriter(fs))
            {
                sw.WriteLine("%");
                sw.WriteLine("X0 Y0 A360");

                double v = 1000;
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "F{0} Z0", v));
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G00 X{0} Y{1} Z{2} A{3}", 0, 0, 30, 0));
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "M03 S{0}", 15));

                for (int i = 0; i < 150; i += 5)
                {

                    // h follows half a sine wave over i: i = 0 gives 10, i = 75 gives the peak of
                    // 50, and the last value, i = 145, gives about 14.18.
                    double h = 10 + 40 * System.Math.Sin(Math.PI * (((double)i) / 150));

                    // окружность длины L0
                    double l0 = 2 * Math.PI * h;

                    // Dividing by v / 60 turns the per-minute feed into a per-second one, so s0 is
                    // the time for one circumference: h = 10 gives l0 of about 62.83 and s0 of
                    // about 3.77. a0 stays 21.6 on every pass because it does not depend on h.
                    double s0 = l0 / ((v) / 60);

                    double a0 = 360 / ((v) / 60);

                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "Z{0} X{1} G{2} A{3}", h, l0, s0, a0));
                    // i steps by 5, so the sweep direction alternates: multiples of 10 sweep A
                    // from 0 up to 360 and the others sweep from 360 down to 0, 73 lines each, so
                    // every circle starts where the previous one ended.
                    if (i % 10 == 0)
                    {
                        for (int k = 0; k <= 360; k += 5)
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "K {0} X{1} Y{2} A{3}", i, 0, h, k));
                    }
                    else
                        for (int k = 360; k >= 0; k -= 5)
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "K {0} X{1} Y{2} A{3}", i, 0, h, k));
                }
                sw.WriteLine("%");
                sw.Close();
            }
            fs.Position = 0;
            OpenFile("Test", fs, false, EncodingMode.Default);
            fs.SetCloseBase(true);
            fs.Close();
        }
        s.Close();
    }

    void ExportHexagonPoints(object sender, EventArgs e)
    {
        // slow is half the configured feed, and the (int) casts truncate, so a feed of 1001 writes
        // F1001 and F500.
        double speed = MainForm.hssfeed.Number;
        double slow = MainForm.hssfeed.Number / 2;
        MemoryStream s = new MemoryStream();
        using (ConditionalCloseStream fs = new ConditionalCloseStream(s))
        {
            fs.SetCloseBase(false);
            using (StreamWriter sw = new StreamWriter(fs))
            {
                sw.WriteLine("%");
                sw.WriteLine("M03");
                sw.WriteLine("F{0}", (int)speed);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 0, 0));
                sw.WriteLine("F{0}", (int)slow);
                // The vertices trace a regular hexagon with side 100 (86.6025 is about 100 times
                // √3/2). The edges alternate between the slow and the full feed, starting slow on
                // the edge to X100.
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 100, 0));
                sw.WriteLine("F{0}", (int)speed);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 150, 86.6025));
                sw.WriteLine("F{0}", (int)slow);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 100, 173.2051));
                sw.WriteLine("F{0}", (int)speed);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 0, 173.2051));
                sw.WriteLine("F{0}", (int)slow);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", -50, 86.6025));
                sw.WriteLine("F{0}", (int)speed);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 0, 0));
                // M05 closes the program that opened with M03 before the first move.
                sw.WriteLine("M05");
                sw.WriteLine("%");
                sw.Close();
            }
            fs.Position = 0;
            OpenFile("Test", fs, false, EncodingMode.Default);
            fs.SetCloseBase(true);
            fs.Close();
        }
        s.Close();
    }

    void ExportCirclePoints(object sender, EventArgs e)
    {
        MemoryStream s = new MemoryStream();
        using (ConditionalCloseStream fs = new ConditionalCloseStream(s))
        {
            fs.SetCloseBase(false);
            using (StreamWriter sw = new StreamWriter(fs))
            {
                // Same scheme as ExportHexagonPoints, but over an octagon with side 100, where
                // 70.7107 is about 100/√2; its eight edges alternate between the slow and the full
                // feed.
                double speed = MainForm.hssfeed.Number;
                double slow = MainForm.hssfeed.Number / 2;

                sw.WriteLine("%");
                sw.WriteLine("M03");
                sw.WriteLine("F{0}", (int)speed);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 0, 0));
                sw.WriteLine("F{0}", (int)slow);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 100, 0));
                sw.WriteLine("F{0}", (int)speed);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 170.7107, 70.7107));
                sw.WriteLine("F{0}", (int)slow);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 170.7107, 170.7107));
                sw.WriteLine("F{0}", (int)speed);
                // The 100d and 0d literals are doubles, but with the invariant culture they print
                // the same as the integer coordinates on the other lines.
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 100d, 241.4214));
                sw.WriteLine("F{0}", (int)slow);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 0d, 241.4214));
                sw.WriteLine("F{0}", (int)speed);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", -70.7107, 170.7107));
                sw.WriteLine("F{0}", (int)slow);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", -70.7107, 70.7107));
                sw.WriteLine("F{0}", (int)speed);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0} Y{1}", 0, 0));
                sw.WriteLine("M05");
                sw.WriteLine("%");
                sw.Close();
            }
            fs.Position = 0;
            OpenFile("Test", fs, false, EncodingMode.Default);
            fs.SetCloseBase(true);
            fs.Close();
        }
        s.Close();
    }

}
