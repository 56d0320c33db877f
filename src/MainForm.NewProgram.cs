using System;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Event handler; g and h are never read.
    /// </summary>
    private void CreateWorkspace(object g, EventArgs h)
    {
        // The new program is the empty document: lines, plan, summary and list emptied.
        ResetDocument();
        currentProgram = new Segment3();
        // Flag lets the view repaint with the empty program.
        needsRedraw = true;
    }
}
