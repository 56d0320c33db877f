using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CncMachine.Display.CNC;

/// <summary>
/// What the drawing list and the diagnostics window ask of the main view: highlighting the
/// moves written for selected entities, opening a drawing, confirming a save and the GL version.
/// </summary>
internal sealed partial class RenderContext
{
    /// <summary>
    /// Shows the moves of the given program lines (0-based) as the view's selection; an empty
    /// list clears it.
    /// </summary>
    public void HighlightEntities(List<int> lines)
    {
        List<Segment3> segments = new List<Segment3>();
        foreach (int line in lines)
            segments.AddRange(AppContext.GetProgram().GetMovesForLine(line + 1));
        if (segments.Count == 0)
            this.ClearSelection();
        else
            this.LoadSelection(new MotionPlan(segments));
        this.control.Invalidate();
    }

    /// <summary>Opens a program or drawing from a stream in the main window, named by name.</summary>
    public void OpenStream(string name, Stream stream, bool append, EncodingMode mode)
    {
        AppContext.GetMainForm().OpenFile(name, stream, append, mode);
    }

    /// <summary>Asks before a drawing is written.</summary>
    public bool ConfirmSave()
    {
        return MessageBox.Show(AppContext.GetMainForm(), "Save the drawing?", AppContext.GetTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
    }

    /// <summary>The GL version the driver reports, as major.minor; 0 when it cannot be read.</summary>
    public double GetGlVersion()
    {
        int major = 0, minor = 0;
        try
        {
            GlApi.GetInteger(GetPName.MajorVersion, out major);
            GlApi.GetInteger(GetPName.MinorVersion, out minor);
        }
        catch
        {
            return 0d;
        }
        return major + minor / 10d;
    }

}
