using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// Runs a user script (on application start, on open, on start, per pass, at the end, on stop) in
/// the script control, with the run state added as "Machine" (its members also as globals). The
/// program lines the script writes become segments that go on from the start segment, read by
/// the program's own parser. A script error comes out as ErrorDetailException.
/// </summary>
internal sealed class ScriptRunner : IDisposable
{
    private readonly IScriptDispatch control = new ScriptControl();
    private readonly ScriptState state = new ScriptState();
    private string script;

    public void Load(string text) { script = text; }
    public void LoadScript(string text) { Load(text); }

    public ScriptState GetState() { return state; }
    public ScriptState GetVariables() { return GetState(); }
    public ScriptState Output() { return GetState(); }

    /// <summary>Runs the loaded script from the start segment and returns the segments it wrote.</summary>
    public List<Segment3> Run(Segment3 start, ScriptState output)
    {
        Run(script, start, null, 0, false, false);
        return GetSegments(start, output);
    }

    public List<Segment3> Execute(Segment3 start, ScriptState output) { return Run(start, output); }

    public void Run(string text, Segment3 current, MotionPlan plan) { Run(text, current, plan, 0, false, false); }
    public void Run(string text, Segment3 current, MotionPlan plan, int pass) { Run(text, current, plan, pass, false, false); }
    public void Run(string text, Segment3 current, MotionPlan plan, bool busy, bool stopped) { Run(text, current, plan, 0, busy, stopped); }

    public void Run(string text, Segment3 current, MotionPlan plan, int pass, bool busy, bool stopped)
    {
        if (current != null)
        {
            AxisMapper.AxisMotion p = current.Position.WithUnits(AxisMapper.UNITS.Millimeters);
            state.X = p.GetX(); state.Y = p.GetY(); state.Z = p.GetZ();
            state.A = p.GetA(); state.B = p.GetB(); state.C = p.GetC();
            state.U = p.GetU(); state.V = p.GetV(); state.W = p.GetW();
        }
        state.Plan = plan;
        state.Pass = pass;
        state.Busy = busy;
        state.Stopped = stopped;
        try
        {
            control.InvokeWithFlag("Machine", state, true);
            control.SetName(text ?? string.Empty);
        }
        catch (Exception ex)
        {
            throw new ErrorDetailException(ex.GetType().Name, ex.Message);
        }
    }

    /// <summary>
    /// The lines the script wrote, read after a rapid to the start position that is itself left
    /// out, so relative moves go on from there. The segments keep the start segment's line.
    /// </summary>
    public List<Segment3> GetSegments(Segment3 start, ScriptState output)
    {
        List<Segment3> segments = new List<Segment3>();
        if (output.Lines.Count == 0)
        {
            return segments;
        }
        StringBuilder text = new StringBuilder();
        if (start != null)
        {
            text.AppendFormat(CultureInfo.InvariantCulture, "G21 G90 G0 X{0:0.######} Y{1:0.######} Z{2:0.######} A{3:0.######} B{4:0.######} C{5:0.######} U{6:0.######} V{7:0.######} W{8:0.######}\n", output.X, output.Y, output.Z, output.A, output.B, output.C, output.U, output.V, output.W);
        }
        text.Append(string.Join("\n", output.Lines));
        ProgramParser parser = new ProgramParser();
        MotionPlan plan = new MotionPlan();
        if (!parser.Parse(text.ToString(), plan))
        {
            throw new ErrorDetailException(null, parser.LastError().Describe());
        }
        for (int index = 0; index < plan.Count(); index++)
        {
            Segment3 segment = plan.GetMove(index);
            if (start != null)
            {
                if (segment.LineInfo != null && segment.LineInfo.GetNumber() == 1)
                {
                    continue;
                }
                segment.LineNumber = start.LineNumber;
                segment.SyncLine = start.SyncLine;
            }
            segments.Add(segment);
        }
        return segments;
    }

    public void Dispose()
    {
    }
}
