using System;
using System.Collections.Generic;
using System.Globalization;
using CncMachine;

/// <summary>
/// One error met while reading a program: the 1-based line, its text and what was wrong.
/// </summary>
public sealed class ParseError
{
    public int LineNumber;
    public string Text;
    public string Message;

    public ParseError(int lineNumber, string text, string message)
    {
        LineNumber = lineNumber;
        Text = text;
        Message = message;
    }

    public string Describe()
    {
        return "Line " + LineNumber.ToString(CultureInfo.InvariantCulture) + ": " + Message + " (" + Text + ")";
    }
}

/// <summary>Errors of one load, one per faulty line.</summary>
public sealed class ParseErrorList : List<ParseError>
{
    public string ToText()
    {
        List<string> text = new List<string>();
        foreach (ParseError error in this)
        {
            text.Add(error.Describe());
        }
        return string.Join(Environment.NewLine, text.ToArray());
    }
}

/// <summary>
/// Reads G-code blocks into Segment3 entries of a MotionPlan. It keeps the modal state between
/// lines (units G20/G21, distance mode G90/G91, plane G17/G18/G19, motion mode, feed, spindle,
/// tool, coordinate system, position), so each segment carries the state in force at its block.
/// A line with a word it does not know gives an error and no segments; the lines after it are
/// read as usual.
/// </summary>
public sealed partial class ProgramParser
{
    private AxisMapper.UNITS units;
    private AxisMapper.PositionMode positionMode;
    private AxisMapper.Plane plane;
    private int motionMode;
    private bool absoluteArcCenter;
    private VALUE feed;
    private double feedNumber;
    private bool feedGiven;
    private AxisMapper.RotationDirection spindleDirection;
    private double spindleSpeed;
    private int activeTool;
    private int selectedTool;
    private int toolRadiusCompensation;
    private VALUE toolLength;
    private VALUE toolRadius;
    private int coordinateSystem;
    private AxisMapper.AxisMotion position;
    private string fileName;
    private string header;
    private ParseError lastError;

    private const string AxisLetters = "XYZABCUVW";

    public ProgramParser()
    {
        Begin(null);
    }

    /// <summary>Starts a new program: the modal state goes back to its power-on values.</summary>
    public void Begin(string name)
    {
        fileName = name;
        header = null;
        lastError = null;
        units = AxisMapper.UNITS.Millimeters;
        positionMode = AxisMapper.PositionMode.Absolute;
        plane = AxisMapper.Plane.XY;
        motionMode = 0;
        absoluteArcCenter = false;
        feed = AppSettings.Current().Feed;
        feedGiven = false;
        spindleDirection = AxisMapper.RotationDirection.Stopped;
        spindleSpeed = 0.0;
        activeTool = 0;
        selectedTool = 0;
        toolRadiusCompensation = 40;
        toolLength = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
        toolRadius = new VALUE(0.0, AxisMapper.UNITS.Millimeters);
        coordinateSystem = 0;
        position = MotionPlan.InUnits(AxisMapper.AxisMotion.ZeroOffset, units);
    }

    public string FileName()
    {
        return fileName;
    }

    public ParseError LastError()
    {
        return lastError;
    }

    /// <summary>The '%' line a program starts with, or null when it has none.</summary>
    public string Header()
    {
        return header;
    }

    /// <summary>
    /// Reads typed text (one or more lines) into plan, going on from the current state. Returns
    /// false when a line had an error; LastError then tells which.
    /// </summary>
    public bool Parse(string text, MotionPlan plan)
    {
        ParseErrorList errors = new ParseErrorList();
        string[] lines = text.Replace("\r\n", "\n").Split('\n');
        for (int index = 0; index < lines.Length; index++)
        {
            ParseLine(new LineEntry(index + 1, lines[index]), plan, errors);
        }
        plan.Recalculate();
        return errors.Count == 0;
    }

    /// <summary>Reads one program line and adds its segments to plan, or its error to errors.</summary>
    public void ParseLine(LineEntry line, MotionPlan plan, ParseErrorList errors)
    {
        string text = line.GetText() ?? string.Empty;
        if (line.GetNumber() == 1 && text.TrimStart().StartsWith("%"))
        {
            header = text.Trim();
        }
        string comment = null;
        Dictionary<char, double> words = new Dictionary<char, double>();
        List<double> gCodes = new List<double>();
        List<int> mCodes = new List<int>();
        string error = Tokenize(text, words, gCodes, mCodes, ref comment);
        if (error == null)
        {
            error = Check(words, gCodes, mCodes);
        }
        if (error != null)
        {
            lastError = new ParseError(line.GetNumber(), text, error);
            errors.Add(lastError);
            line.HasError = true;
            return;
        }
        int first = plan.Count();
        try
        {
            Execute(line, text, comment, words, gCodes, mCodes, plan);
        }
        catch (LineException exception)
        {
            errors.Add(exception.Error);
            line.HasError = true;
            return;
        }
        if (plan.Count() == first && comment != null)
        {
            Add(plan, line, text, comment, AxisMapper.MachineCommand.COMMENT);
        }
    }

    /// <summary>
    /// Splits a line into letter-number words. Comments in brackets or after ';' are taken out,
    /// as are a leading block-delete '/' and '%' marks. Returns an error text or null.
    /// </summary>
    private static string Tokenize(string text, Dictionary<char, double> words, List<double> gCodes, List<int> mCodes, ref string comment)
    {
        int index = 0;
        while (index < text.Length)
        {
            char c = text[index];
            if (char.IsWhiteSpace(c) || c == '%' || (c == '/' && index == 0))
            {
                index++;
                continue;
            }
            if (c == '(')
            {
                int end = text.IndexOf(')', index);
                if (end < 0)
                {
                    return "Unclosed comment";
                }
                if (comment == null)
                {
                    comment = text.Substring(index + 1, end - index - 1);
                }
                index = end + 1;
                continue;
            }
            if (c == ';')
            {
                if (comment == null)
                {
                    comment = text.Substring(index + 1);
                }
                break;
            }
            char letter = char.ToUpperInvariant(c);
            if (letter < 'A' || letter > 'Z')
            {
                return "Unknown word '" + c + "'";
            }
            index++;
            while (index < text.Length && text[index] == ' ')
            {
                index++;
            }
            int start = index;
            while (index < text.Length && (char.IsDigit(text[index]) || text[index] == '.' || ((text[index] == '-' || text[index] == '+') && index == start)))
            {
                index++;
            }
            double value;
            if (!double.TryParse(text.Substring(start, index - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return "Bad number after '" + letter + "'";
            }
            if (letter == 'G')
            {
                gCodes.Add(value);
            }
            else if (letter == 'M')
            {
                mCodes.Add((int)value);
            }
            else if ("NOXYZABCUVWIJKRFSTPHDQL".IndexOf(letter) >= 0)
            {
                if (words.ContainsKey(letter))
                {
                    return "Word '" + letter + "' given twice";
                }
                words[letter] = value;
            }
            else
            {
                return "Unknown word '" + letter + "'";
            }
        }
        return null;
    }

    private static readonly double[] KnownG = { 0, 1, 2, 3, 4, 17, 18, 19, 20, 21, 40, 41, 42, 43, 49, 54, 55, 56, 57, 58, 59, 90, 91, 90.1, 91.1, 92, 94 };
    // M35 (Linear series test program) and M447 (Gerber import, spindle speed in P) are written by
    // the program itself; they are read and give no block.
    private static readonly int[] KnownM = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 30, 35, 62, 63, 64, 65, 447 };

    private static string Check(Dictionary<char, double> words, List<double> gCodes, List<int> mCodes)
    {
        foreach (double g in gCodes)
        {
            // A G word with a fraction other than the known ones (the Sine wave test program writes
            // a ring's time there) is read and left without effect; whole codes must be known.
            if (Array.IndexOf(KnownG, g) < 0 && g == Math.Floor(g))
            {
                return "Unsupported code G" + g.ToString(CultureInfo.InvariantCulture);
            }
        }
        foreach (int m in mCodes)
        {
            if (Array.IndexOf(KnownM, m) < 0)
            {
                return "Unsupported code M" + m.ToString(CultureInfo.InvariantCulture);
            }
        }
        return null;
    }

    private Segment3 Add(MotionPlan plan, LineEntry line, string text, string comment, AxisMapper.MachineCommand command)
    {
        Segment3 segment = new Segment3();
        segment.Units = units;
        segment.speedOverride = units;
        segment.PositionMode = positionMode;
        segment.Plane = plane;
        segment.MotionMode = motionMode;
        segment.feedValue = feed;
        segment.rapidValue = AppSettings.Current().Traverse;
        segment.SpindleDirection = spindleDirection;
        segment.SpindleSpeed = spindleSpeed;
        segment.ActiveTool = activeTool;
        segment.SelectedTool = selectedTool;
        segment.ToolRadiusCompensation = toolRadiusCompensation;
        segment.ToolLength = toolLength;
        segment.ToolRadius = toolRadius;
        segment.CoordinateSystem = coordinateSystem;
        segment.LineNumber = line.GetNumber();
        segment.SyncLine = line.GetNumber();
        segment.SourceLine = text;
        segment.CommandText = text.Trim();
        segment.Comment = comment;
        segment.LineInfo = line;
        segment.Source = segment;
        segment.Position = position;
        segment.SetCommand(command);
        plan.Add(segment);
        return segment;
    }

    private void Execute(LineEntry line, string text, string comment, Dictionary<char, double> words, List<double> gCodes, List<int> mCodes, MotionPlan plan)
    {
        double value;
        // The F number counts in the units in force for the moves, so G20/G21 on the same line
        // or later lines apply to it.
        if (words.TryGetValue('F', out value))
        {
            feedNumber = value;
            feedGiven = true;
        }
        if (words.TryGetValue('S', out value))
        {
            spindleSpeed = value;
        }
        if (words.TryGetValue('T', out value))
        {
            selectedTool = (int)value;
            Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_TOOL_SELECTED);
        }
        if (mCodes.Contains(6))
        {
            activeTool = selectedTool;
            Add(plan, line, text, comment, AxisMapper.MachineCommand.CHANGE_TOOL);
        }
        if (mCodes.Contains(3) || mCodes.Contains(4) || mCodes.Contains(5))
        {
            spindleDirection = mCodes.Contains(3) ? AxisMapper.RotationDirection.CW : mCodes.Contains(4) ? AxisMapper.RotationDirection.CCW : AxisMapper.RotationDirection.Stopped;
            Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_SPINDLE_DIRECTION);
        }
        if (mCodes.Contains(7) || mCodes.Contains(9))
        {
            Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_MIST).OutputValue = new VALUE(mCodes.Contains(7) ? 1.0 : 0.0, AxisMapper.UNITS.None);
        }
        if (mCodes.Contains(8) || mCodes.Contains(9))
        {
            Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_FLOOD).OutputValue = new VALUE(mCodes.Contains(8) ? 1.0 : 0.0, AxisMapper.UNITS.None);
        }
        // M62/M63 switch output P on/off with the motion, M64/M65 at once; a Q value goes with it.
        foreach (int m in mCodes)
        {
            if (m >= 62 && m <= 65)
            {
                Segment3 output = Add(plan, line, text, comment, m <= 63 ? AxisMapper.MachineCommand.SET_OUTPUT1 : AxisMapper.MachineCommand.SET_OUTPUT2);
                output.OutputNumber = new VALUE(words.TryGetValue('P', out value) ? value : 0.0, AxisMapper.UNITS.None);
                output.OutputValue = new VALUE(m == 62 || m == 64 ? 1.0 : 0.0, AxisMapper.UNITS.None);
                if (words.TryGetValue('Q', out value))
                {
                    output.Data = new double[] { value };
                }
            }
        }
        if (gCodes.Contains(4))
        {
            Add(plan, line, text, comment, AxisMapper.MachineCommand.DWELL).Parameter = new VALUE(words.TryGetValue('P', out value) ? value : 0.0, AxisMapper.UNITS.None);
        }
        foreach (double g in gCodes)
        {
            if (g == 17 || g == 18 || g == 19)
            {
                plane = g == 17 ? AxisMapper.Plane.XY : g == 18 ? AxisMapper.Plane.ZX : AxisMapper.Plane.YZ;
                Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_PLANE);
            }
            else if (g == 20 || g == 21)
            {
                units = g == 20 ? AxisMapper.UNITS.Inches : AxisMapper.UNITS.Millimeters;
                position = MotionPlan.InUnits(position, units);
                Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_UNIT_TYPE);
            }
            else if (g == 40 || g == 41 || g == 42)
            {
                // D names the tool whose radius is used; the tool in the spindle without it.
                toolRadiusCompensation = (int)g;
                toolRadius = g == 40 ? new VALUE(0.0, AxisMapper.UNITS.Millimeters) : AppSettings.Current().Tools.GetTool(words.TryGetValue('D', out value) ? (int)value : activeTool).Diameter / 2.0;
            }
            else if (g == 43 || g == 49)
            {
                // H names the tool whose length offset is used; the tool in the spindle without it.
                int lengthTool = g == 49 ? 0 : words.TryGetValue('H', out value) ? (int)value : activeTool;
                toolLength = g == 49 ? new VALUE(0.0, AxisMapper.UNITS.Millimeters) : AppSettings.Current().Tools.GetTool(lengthTool).ZOffset;
                Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_TOOL_LENGTH_OFFSET).Parameter = new VALUE(lengthTool, AxisMapper.UNITS.None);
            }
            else if (g >= 54 && g <= 59)
            {
                coordinateSystem = (int)g - 54;
            }
            else if (g == 90 || g == 91)
            {
                positionMode = g == 90 ? AxisMapper.PositionMode.Absolute : AxisMapper.PositionMode.Incremental;
                Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_DISTANCE_MODE);
            }
            else if (g == 90.1 || g == 91.1)
            {
                absoluteArcCenter = g == 90.1;
                Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_DISTANCE_MODE_IJK);
            }
            else if (g == 0 || g == 1 || g == 2 || g == 3)
            {
                motionMode = (int)g;
            }
        }
        if (feedGiven)
        {
            feed = new VALUE(feedNumber, units);
        }
        if (words.ContainsKey('F'))
        {
            Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_FEED_RATE);
        }
        bool hasAxis = false;
        bool setPosition = gCodes.Contains(92);
        AxisMapper.AxisMotion target = position;
        // The move drives the axes written on the line, whether or not their value changes.
        AxisMapper.AxisFlags written = AxisMapper.AxisFlags.None;
        for (int axis = 0; axis < AxisLetters.Length; axis++)
        {
            if (words.TryGetValue(AxisLetters[axis], out value))
            {
                // G92 gives the position itself, whatever the distance mode.
                hasAxis = true;
                written |= (AxisMapper.AxisFlags)(1 << axis);
                target = SetAxis(target, axis, positionMode == AxisMapper.PositionMode.Incremental && !setPosition ? GetAxis(target, axis) + value : value);
            }
        }
        if (hasAxis && setPosition)
        {
            position = target;
            Add(plan, line, text, comment, AxisMapper.MachineCommand.SET_ORIGIN_OFFSET);
        }
        else if (hasAxis || ((motionMode == 2 || motionMode == 3) && (words.ContainsKey('I') || words.ContainsKey('J') || words.ContainsKey('K'))))
        {
            AddMove(line, text, comment, words, plan, target, written);
            line.HasMove = true;
        }
        if (mCodes.Contains(0) || mCodes.Contains(1))
        {
            Add(plan, line, text, comment, AxisMapper.MachineCommand.PROGRAM_PAUSE).Parameter = new VALUE(mCodes.Contains(0) ? 0.0 : 1.0, AxisMapper.UNITS.None);
        }
        if (mCodes.Contains(2) || mCodes.Contains(30))
        {
            Add(plan, line, text, comment, AxisMapper.MachineCommand.PROGRAM_END);
        }
    }

    private void AddMove(LineEntry line, string text, string comment, Dictionary<char, double> words, MotionPlan plan, AxisMapper.AxisMotion target, AxisMapper.AxisFlags axes)
    {
        AxisMapper.AxisMotion start = position;
        if (motionMode == 0 || motionMode == 1)
        {
            Segment3 move = Add(plan, line, text, comment, motionMode == 0 ? AxisMapper.MachineCommand.TRAVERSE_STRAIGHT : AxisMapper.MachineCommand.FEED_STRAIGHT);
            move.SetMove(new LinearMove(), start, target, axes);
            position = target;
            return;
        }
        // In-plane axes: U and V span the plane, W is normal to it (XY: X,Y,Z; ZX: Z,X,Y; YZ: Y,Z,X).
        int u = plane == AxisMapper.Plane.XY ? 0 : plane == AxisMapper.Plane.YZ ? 1 : 2;
        int v = plane == AxisMapper.Plane.XY ? 1 : plane == AxisMapper.Plane.YZ ? 2 : 0;
        char uOffset = "IJK"[u];
        char vOffset = "IJK"[v];
        // An arc drives both axes of its plane, written or not.
        axes |= (AxisMapper.AxisFlags)((1 << u) | (1 << v));
        double su = GetAxis(start, u), sv = GetAxis(start, v);
        double eu = GetAxis(target, u), ev = GetAxis(target, v);
        double direction = motionMode == 2 ? -1.0 : 1.0;
        double cu, cv;
        double value;
        if (words.TryGetValue('R', out value))
        {
            double du = eu - su, dv = ev - sv;
            double chord = Math.Sqrt(du * du + dv * dv);
            double half = chord / 2.0;
            if (chord == 0.0)
            {
                // An R arc that ends where it starts in its plane is an arc of 0 degrees (the Angles
                // test program): the plane's axes stay and the other axes written move straight.
                Segment3 straight = Add(plan, line, text, comment, AxisMapper.MachineCommand.FEED_STRAIGHT);
                straight.SetMove(new LinearMove(), start, target, axes);
                position = target;
                return;
            }
            if (Math.Abs(value) < half - 1e-6)
            {
                ParseError error = new ParseError(line.GetNumber(), text, "Arc radius does not fit the end point");
                lastError = error;
                throw new LineException(error);
            }
            double height = Math.Sqrt(Math.Max(0.0, value * value - half * half));
            // A positive R takes the short way round: the centre lies left of the chord for a
            // counter-clockwise arc and right of it for a clockwise one; a negative R swaps sides.
            double side = direction * Math.Sign(value);
            cu = su + du / 2.0 - side * height * dv / chord;
            cv = sv + dv / 2.0 + side * height * du / chord;
        }
        else
        {
            double iu = words.TryGetValue(uOffset, out value) ? value : 0.0;
            double iv = words.TryGetValue(vOffset, out value) ? value : 0.0;
            cu = absoluteArcCenter ? iu : su + iu;
            cv = absoluteArcCenter ? iv : sv + iv;
        }
        Segment3 arc = Add(plan, line, text, comment, AxisMapper.MachineCommand.FEED_ARC);
        arc.ArcDirection = new VALUE(direction, AxisMapper.UNITS.None);
        arc.OriginU = new VALUE(cu, units);
        arc.OriginV = new VALUE(cv, units);
        arc.CenterFormat = true;
        arc.SetMove(new ArcPath(), start, target, axes);
        arc.Radius = arc.GetArc().Radius();
        arc.ArcAngle = arc.GetArc().SweepDegrees();
        position = target;
    }

    private static double GetAxis(AxisMapper.AxisMotion motion, int axis)
    {
        switch (axis)
        {
            case 0: return motion.GetX();
            case 1: return motion.GetY();
            case 2: return motion.GetZ();
            case 3: return motion.GetA();
            case 4: return motion.GetB();
            case 5: return motion.GetC();
            case 6: return motion.GetU();
            case 7: return motion.GetV();
            default: return motion.GetW();
        }
    }

    private static AxisMapper.AxisMotion SetAxis(AxisMapper.AxisMotion motion, int axis, double value)
    {
        switch (axis)
        {
            case 0: motion.SetX(value); break;
            case 1: motion.SetY(value); break;
            case 2: motion.SetZ(value); break;
            case 3: motion.SetA(value); break;
            case 4: motion.SetB(value); break;
            case 5: motion.SetC(value); break;
            case 6: motion.SetU(value); break;
            case 7: motion.SetV(value); break;
            default: motion.SetW(value); break;
        }
        return motion;
    }

    /// <summary>
    /// Writes the program as text: each line of document from start that holds G-code blocks is
    /// written again from the plan, so edits of the plan are kept, with its comment. The other
    /// lines (blank lines, lines with errors) are copied when full is set and left out otherwise.
    /// </summary>
    public void Write(System.IO.TextWriter writer, MotionPlan plan, LineDocument document, int start, bool full)
    {
        for (int index = start; index < document.Count; index++)
        {
            List<Segment3> blocks = plan.GetMovesForLine(document[index].GetNumber());
            List<string> words = new List<string>();
            bool hasMotion = false;
            foreach (Segment3 block in blocks)
            {
                // A feed move writes its own F word; the line's feed block would give F twice.
                if (block.GetCommand() == AxisMapper.MachineCommand.SET_FEED_RATE && blocks.Exists(b => b.IsFeed()))
                {
                    continue;
                }
                string code = ToCode(block, false);
                // Each motion block goes on a line of its own (an interpolated arc gives many): two
                // on one line would give each axis word twice.
                if (code.Length > 0 && block.HasMotion() && hasMotion)
                {
                    writer.WriteLine(string.Join(" ", words.ToArray()));
                    words.Clear();
                }
                if (code.Length > 0)
                {
                    hasMotion |= block.HasMotion();
                    words.Add(code);
                }
            }
            if (blocks.Count > 0 && !string.IsNullOrEmpty(blocks[0].Comment))
            {
                words.Add("(" + blocks[0].Comment + ")");
            }
            if (words.Count > 0)
            {
                writer.WriteLine(string.Join(" ", words.ToArray()));
            }
            else if (full)
            {
                writer.WriteLine(document[index].GetText());
            }
        }
    }

    /// <summary>Writes the G-code of the plan's blocks from start, one block a line; extended keeps comments.</summary>
    public void Write(System.IO.TextWriter writer, MotionPlan plan, int start, bool extended)
    {
        if (extended && header != null)
        {
            writer.WriteLine(header);
        }
        for (int index = start; index < plan.Count(); index++)
        {
            string code = ToCode(plan.GetMove(index), extended);
            if (code.Length > 0)
            {
                writer.WriteLine(code);
            }
        }
    }

    /// <summary>Writes the figures of the program summary: extents, work extents, distance and times.</summary>
    public void WriteSummary(System.IO.TextWriter writer, MotionPlan plan, int start)
    {
        writer.WriteLine("File: " + fileName);
        writer.WriteLine("Minimum: " + plan.GetMinimum().ToString());
        writer.WriteLine("Maximum: " + plan.GetMaximum().ToString());
        writer.WriteLine("Work minimum: " + plan.GetWorkMinimum().ToString());
        writer.WriteLine("Work maximum: " + plan.GetWorkMaximum().ToString());
        writer.WriteLine("Distance (mm): " + plan.GetTotalDistance().ToString("0.0000", CultureInfo.InvariantCulture));
        writer.WriteLine("Feed time (min): " + plan.GetTotalFeedTime().ToString("0.0000", CultureInfo.InvariantCulture));
        writer.WriteLine("Rapid time (min): " + plan.GetTotalRapidTime().ToString("0.0000", CultureInfo.InvariantCulture));
        writer.WriteLine("Blocks: " + (plan.Count() - start).ToString(CultureInfo.InvariantCulture));
    }

    private static string Number(double value)
    {
        return value.ToString("0.######", CultureInfo.InvariantCulture);
    }

    /// <summary>The G-code of one block, with absolute positions and arc centres relative to the start.</summary>
    private static string ToCode(Segment3 block, bool withComment)
    {
        string code = string.Empty;
        LinearMove move = block.GetLinearMove();
        switch (block.GetCommand())
        {
            case AxisMapper.MachineCommand.TRAVERSE_STRAIGHT:
            case AxisMapper.MachineCommand.FEED_STRAIGHT:
            case AxisMapper.MachineCommand.FEED_ARC:
                if (move == null)
                {
                    break;
                }
                AxisMapper.AxisMotion end = MotionPlan.InUnits(move.GetEndPosition(), block.Units);
                ArcPath arc = block.GetArc();
                code = arc != null ? (arc.Direction() < 0 ? "G2" : "G3") : block.IsFeed() ? "G1" : "G0";
                for (int axis = 0; axis < AxisLetters.Length; axis++)
                {
                    double value = GetAxis(end, axis);
                    if (axis < 3 || value != GetAxis(MotionPlan.InUnits(move.GetStartPosition(), block.Units), axis))
                    {
                        code += " " + AxisLetters[axis] + Number(value);
                    }
                }
                if (arc != null)
                {
                    AxisMapper.AxisMotion from = MotionPlan.InUnits(move.GetStartPosition(), block.Units);
                    double su, sv;
                    GetInPlane(from, block.Plane, out su, out sv);
                    string letters = block.Plane == AxisMapper.Plane.XY ? "IJ" : block.Plane == AxisMapper.Plane.YZ ? "JK" : "KI";
                    code += " " + letters[0] + Number(block.OriginU.ToVALUE(block.Units).Number - su) + " " + letters[1] + Number(block.OriginV.ToVALUE(block.Units).Number - sv);
                }
                if (block.IsFeed())
                {
                    code += " F" + Number(block.FeedRate.ToVALUE(block.Units).Number);
                }
                break;
            case AxisMapper.MachineCommand.SET_UNIT_TYPE:
                code = block.Units == AxisMapper.UNITS.Inches ? "G20" : "G21";
                break;
            case AxisMapper.MachineCommand.SET_PLANE:
                code = block.Plane == AxisMapper.Plane.XY ? "G17" : block.Plane == AxisMapper.Plane.ZX ? "G18" : "G19";
                break;
            case AxisMapper.MachineCommand.SET_DISTANCE_MODE:
                // Positions are always written absolute.
                code = "G90";
                break;
            case AxisMapper.MachineCommand.SET_FEED_RATE:
                code = "F" + Number(block.FeedRate.ToVALUE(block.Units).Number);
                break;
            case AxisMapper.MachineCommand.SET_SPINDLE_DIRECTION:
                code = (block.SpindleDirection == AxisMapper.RotationDirection.CW ? "M3" : block.SpindleDirection == AxisMapper.RotationDirection.CCW ? "M4" : "M5") + " S" + Number(block.SpindleSpeed);
                break;
            case AxisMapper.MachineCommand.SET_TOOL_SELECTED:
                code = "T" + block.SelectedTool.ToString(CultureInfo.InvariantCulture);
                break;
            case AxisMapper.MachineCommand.CHANGE_TOOL:
                code = "M6";
                break;
            case AxisMapper.MachineCommand.SET_MIST:
                code = block.OutputValue.Number != 0.0 ? "M7" : "M9";
                break;
            case AxisMapper.MachineCommand.SET_FLOOD:
                code = block.OutputValue.Number != 0.0 ? "M8" : "M9";
                break;
            case AxisMapper.MachineCommand.DWELL:
                code = "G4 P" + Number(block.Parameter.Number);
                break;
            case AxisMapper.MachineCommand.PROGRAM_PAUSE:
                code = block.Parameter.Number != 0.0 ? "M1" : "M0";
                break;
            case AxisMapper.MachineCommand.PROGRAM_END:
                code = "M2";
                break;
            case AxisMapper.MachineCommand.SET_OUTPUT1:
            case AxisMapper.MachineCommand.SET_OUTPUT2:
                code = (block.GetCommand() == AxisMapper.MachineCommand.SET_OUTPUT1 ? (block.OutputValue.Number > 0.0 ? "M62" : "M63") : (block.OutputValue.Number > 0.0 ? "M64" : "M65")) + " P" + Number(block.OutputNumber.Number);
                if (block.Data is double[])
                {
                    code += " Q" + Number(((double[])block.Data)[0]);
                }
                break;
            case AxisMapper.MachineCommand.SET_TOOL_LENGTH_OFFSET:
                code = block.Parameter.Number > 0.0 ? "G43 H" + Number(block.Parameter.Number) : "G49";
                break;
            case AxisMapper.MachineCommand.SET_ORIGIN_OFFSET:
                code = "G92";
                for (int axis = 0; axis < AxisLetters.Length; axis++)
                {
                    code += " " + AxisLetters[axis] + Number(GetAxis(MotionPlan.InUnits(block.Position, block.Units), axis));
                }
                break;
        }
        if (withComment && !string.IsNullOrEmpty(block.Comment))
        {
            code = (code + " (" + block.Comment + ")").Trim();
        }
        return code;
    }

    private static void GetInPlane(AxisMapper.AxisMotion point, AxisMapper.Plane plane, out double u, out double v)
    {
        switch (plane)
        {
            case AxisMapper.Plane.XY: u = point.GetX(); v = point.GetY(); break;
            case AxisMapper.Plane.YZ: u = point.GetY(); v = point.GetZ(); break;
            default: u = point.GetZ(); v = point.GetX(); break;
        }
    }

    /// <summary>Raised while a line is being turned into segments; it carries the line's error.</summary>
    private sealed class LineException : Exception
    {
        public readonly ParseError Error;

        public LineException(ParseError error)
        {
            Error = error;
        }
    }
}
