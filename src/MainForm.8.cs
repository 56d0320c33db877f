using System;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Event handler; g and h are never read.
    /// </summary>
    private void CreateWorkspace(object g, EventArgs h)
    {
        currentProgram = new Segment3();
        // Flag lets the view repaint with the empty program.
        needsRedraw = true;
    }
}
