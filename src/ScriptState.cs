using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// What a user script sees and leaves: the position it starts from (mm), the pass number of a
/// loop script, whether the machine is busy and whether the run was stopped, and the program;
/// the script writes program lines with Code() and sets StartExec to start the program again.
/// </summary>
[ComVisible(true)]
public sealed class ScriptState
{
    public double X, Y, Z, A, B, C, U, V, W;
    public int Pass;
    public bool Busy;
    public bool Stopped;
    public bool StartExec;
    public MotionPlan Plan;

    internal readonly List<string> Lines = new List<string>();

    public void Code(string line)
    {
        Lines.Add(line);
    }
}
