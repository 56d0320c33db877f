/*
 * Shows the moves of a MotionPlan in a tool window. An outline tree groups consecutive moves by
 * source line and a flat tree lists each move once; selecting a node in either fills the details
 * box. LoadContent rebuilds both trees and then runs the sequencer in calculate mode, copying its
 * log into the debug tab when debug output is on. ShowReport sets the plan, and a user close only
 * hides the form so the same instance can be shown again.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using CncMachine;

/// <summary>
/// Dialog that lists the moves of a motion plan
/// </summary>
public sealed class ReportForm : System.Windows.Forms.Form
{
    #region Fields
    /// <summary>
    /// Set by ShowReport and read by LoadContent and HandleAfterSelect; node tags are indexes into
    /// this plan.
    /// </summary>
    private MotionPlan program;
    private System.ComponentModel.IContainer components;
    private TreeView outlineTree;
    private TabControl tabControl;
    private TabPage outlineTab;
    private TabPage flatTab;
    private TreeView flatTree;
    private TextBox detailsTextBox;
    private TabPage debugTab;
    private TextBox debugTextBox;
    #endregion

    #region Constructor
    public ReportForm()
    {
        InitializeComponent();

        // Subscribe to CultureInfo changes
        if (AppContext.IsLocalizationEnabled())
        {
            // Manage Culture
            FormBinder mC = new FormBinder();
            mC.SetCulture(AppContext.GetCulture());
            mC.Bind(this);
        }

        // Both trees share one handler, because every node's Tag holds a move index whichever tree
        // it is in.
        outlineTree.AfterSelect += new TreeViewEventHandler(HandleAfterSelect);
        flatTree.AfterSelect += new TreeViewEventHandler(HandleAfterSelect);
    }
    #endregion

    #region Public Method
    /// <summary>
    /// Each call reloads the content, so calling it while the window is open refreshes it; the form
    /// is shown modeless and the result is always OK.
    /// </summary>
    public DialogResult ShowReport(Form owner, MotionPlan program)
    {
        this.program = program;

        this.LoadContent();

        if (!this.Visible)
        {
            this.Show(owner);
        }

        return DialogResult.OK;
    }
    #endregion

    #region Private Method
    private void LoadContent() //Load the content
    {
        // A missing or empty plan clears the trees and leaves the debug log untouched.
        if (program == null || program.Count() == 0)
        {
            // Removing a newly created delegate works because delegates for the same method on the
            // same instance compare equal; the handlers stay detached while the nodes are rebuilt.
            outlineTree.AfterSelect -= new TreeViewEventHandler(HandleAfterSelect);
            flatTree.AfterSelect -= new TreeViewEventHandler(HandleAfterSelect);
            outlineTree.Nodes.Clear();
            flatTree.Nodes.Clear();
            detailsTextBox.Clear();
            outlineTree.AfterSelect += new TreeViewEventHandler(HandleAfterSelect);
            flatTree.AfterSelect += new TreeViewEventHandler(HandleAfterSelect);
            return;
        }

        outlineTree.AfterSelect -= new TreeViewEventHandler(HandleAfterSelect);
        flatTree.AfterSelect -= new TreeViewEventHandler(HandleAfterSelect);

        outlineTree.Nodes.Clear(); //outline
        // Starting at -1 makes the first move open a parent unless its line number is -1; while tn
        // is null, moves are left out of the outline.
        int cur_line = -1;
        TreeNode tn = null;
        for (int i = 0; i < program.Count(); i++)
        {
            Segment3 block = program.GetMove(i);
            if (block.LineNumber != cur_line)
            {
                tn = new TreeNode();

                tn.Text = block.LineNumber.ToString() + ": " + block.CommandText;
                tn.Tag = i;
                if (block.GetLinearMove() != null)
                {
                    if (block.GetLinearMove().IsActive)
                       tn.Text +=  " Last in Contour";
                    // The thresholds are read from the current settings on every build.
                    if (block.GetLinearMove().GetTravel() < AppSettings.GetCurrent().OptimizationThreshold)
                        tn.Text += " Small Arc";
                    if (block.GetLinearMove().GetRotationXDegrees() <= AppSettings.GetCurrent().LookaheadAngle)
                        tn.Text += " Small Angle";
                }

                outlineTree.Nodes.Add(tn);
            }
            cur_line = block.LineNumber;

            if (tn != null)
            {
                TreeNode tn1 = new TreeNode();
                tn1.Text = block.GetKind().ToString() + " / Len: " + block.Length.ToString() + "mm";
                tn1.Tag = i;
                tn.Nodes.Add(tn1);
            }
        }

        flatTree.Nodes.Clear(); //flat
        for (int i = 0; i < program.Count(); i++)
        {
            Segment3 block = program.GetMove(i);
            TreeNode node = new TreeNode();
            node.Text = block.GetKind().ToString() + " / Len: " + block.Length.ToString() + "mm" +
                (block.CommandText != null ? " /cmdline: " + block.LineNumber + ": " + block.CommandText : String.Empty);
            if (block.GetLinearMove() != null)
            {
                double len = (double)LinearMove.SelectValue(block).ToVALUE(AxisMapper.UNITS.Millimeters);
                // Formatted with the invariant culture, unlike the Length text.
                node.Text += " /arclen: " + len.ToString("0.000", CultureInfo.InvariantCulture);
            }
            node.Tag = i;
            flatTree.Nodes.Add(node);
        }

        outlineTree.AfterSelect += new TreeViewEventHandler(HandleAfterSelect);
        flatTree.AfterSelect += new TreeViewEventHandler(HandleAfterSelect);

        using (MemoryStream mem = new MemoryStream())
        {
            using (BinaryWriter bw = new BinaryWriter(mem))
            {
                StringBuilder sbtest = null;
                StringWriter sw = null;

                if (AppContext.IsDebugOutputEnabled())
                {
                    sbtest = new StringBuilder();
                    sw = new StringWriter(sbtest);
                }

                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                AppContext.GetEventHub().Busy = EventHub.BusyState.Calculating;
                AppContext.GetEventHub().LogWriter = sw;
                // Runs over the whole plan in calculate mode, with the string writer as the log,
                // or null when debug output is off.
                AppContext.GetSequencer().Start(false, program,
                    MotionSequencer.RunMode.Calculate,
                    0, 1, 0, null, false, true, null, null);

                // Messages are pumped between 100-unit waits so the window stays responsive until
                // the calculation ends.
                while (!AppContext.GetSequencer().WaitForIdle(100)) //wait until precal is done
                {
                    Application.DoEvents();
                }

                AppContext.GetEventHub().Busy = EventHub.BusyState.Idle;
                // The log writer is detached from the event hub before the string writer is
                // closed.
                AppContext.GetEventHub().LogWriter = null;
                this.Cursor = Cursors.Default;

                bw.Close();

                if (sw != null)
                    sw.Close();

                // With debug output off, the debug tab keeps its earlier text.
                if (sbtest != null)
                    debugTextBox.Text = sbtest.ToString();
            }

            mem.Close();
        }
    }

    /// <summary>
    /// Places three tabs for the outline tree, the flat tree and the debug box above the details
    /// box, and makes the form a sizable topmost tool window centered on its parent; control names
    /// and texts come from StringTable.
    /// </summary>
    private void InitializeComponent()
    {
        this.outlineTree = new System.Windows.Forms.TreeView();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.outlineTab = new System.Windows.Forms.TabPage();
        this.flatTab = new System.Windows.Forms.TabPage();
        this.flatTree = new System.Windows.Forms.TreeView();
        this.detailsTextBox = new System.Windows.Forms.TextBox();
        this.debugTab = new System.Windows.Forms.TabPage();
        this.debugTextBox = new System.Windows.Forms.TextBox();
        this.tabControl.SuspendLayout();
        this.outlineTab.SuspendLayout();
        this.flatTab.SuspendLayout();
        this.debugTab.SuspendLayout();
        this.SuspendLayout();
        // 
        // outlineTree
        // 
        this.outlineTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.outlineTree.Location = new System.Drawing.Point(3, 3);
        this.outlineTree.Name = StringTable.Get(1491411682);
        this.outlineTree.Size = new System.Drawing.Size(556, 276);
        this.outlineTree.TabIndex = 1;
        // 
        // tabControl
        // 
        this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tabControl.Controls.Add(this.outlineTab);
        this.tabControl.Controls.Add(this.flatTab);
        this.tabControl.Controls.Add(this.debugTab);
        this.tabControl.Location = new System.Drawing.Point(12, 12);
        this.tabControl.Name = StringTable.Get(1491409094);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(570, 308);
        this.tabControl.TabIndex = 25;
        // 
        // outlineTab
        // 
        this.outlineTab.Controls.Add(this.outlineTree);
        this.outlineTab.Location = new System.Drawing.Point(4, 22);
        this.outlineTab.Name = StringTable.Get(1491412665);
        this.outlineTab.Padding = new System.Windows.Forms.Padding(3);
        this.outlineTab.Size = new System.Drawing.Size(562, 282);
        this.outlineTab.TabIndex = 0;
        this.outlineTab.Text = StringTable.Get(1491411476);
        this.outlineTab.UseVisualStyleBackColor = true;
        // 
        // flatTab
        // 
        this.flatTab.Controls.Add(this.flatTree);
        this.flatTab.Location = new System.Drawing.Point(4, 22);
        this.flatTab.Name = StringTable.Get(1491411480);
        this.flatTab.Padding = new System.Windows.Forms.Padding(3);
        this.flatTab.Size = new System.Drawing.Size(562, 282);
        this.flatTab.TabIndex = 1;
        this.flatTab.Text = StringTable.Get(1491411510);
        this.flatTab.UseVisualStyleBackColor = true;
        // 
        // flatTree
        // 
        this.flatTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flatTree.Location = new System.Drawing.Point(3, 3);
        this.flatTree.Name = StringTable.Get(1491411495);
        this.flatTree.Size = new System.Drawing.Size(556, 276);
        this.flatTree.TabIndex = 3;
        // 
        // detailsTextBox
        // 
        this.detailsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.detailsTextBox.Font = new System.Drawing.Font(StringTable.Get(1491411542), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.detailsTextBox.Location = new System.Drawing.Point(12, 326);
        this.detailsTextBox.Multiline = true;
        this.detailsTextBox.Name = StringTable.Get(1491411524);
        this.detailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.detailsTextBox.Size = new System.Drawing.Size(570, 189);
        this.detailsTextBox.TabIndex = 26;
        // 
        // debugTab
        // 
        this.debugTab.Controls.Add(this.debugTextBox);
        this.debugTab.Location = new System.Drawing.Point(4, 22);
        this.debugTab.Name = StringTable.Get(1491411574);
        this.debugTab.Padding = new System.Windows.Forms.Padding(3);
        this.debugTab.Size = new System.Drawing.Size(562, 282);
        this.debugTab.TabIndex = 2;
        this.debugTab.Text = StringTable.Get(1491411578);
        this.debugTab.UseVisualStyleBackColor = true;
        // 
        // debugTextBox
        // 
        this.debugTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.debugTextBox.Font = new System.Drawing.Font(StringTable.Get(1491411542), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.debugTextBox.Location = new System.Drawing.Point(6, 6);
        this.debugTextBox.Multiline = true;
        this.debugTextBox.Name = StringTable.Get(1491411553);
        this.debugTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.debugTextBox.Size = new System.Drawing.Size(550, 270);
        this.debugTextBox.TabIndex = 0;
        this.debugTextBox.WordWrap = false;
        // 
        // ReportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(594, 527);
        this.Controls.Add(this.detailsTextBox);
        this.Controls.Add(this.tabControl);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1491411861);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1491411510);
        this.TopMost = true;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
        this.tabControl.ResumeLayout(false);
        this.outlineTab.ResumeLayout(false);
        this.flatTab.ResumeLayout(false);
        this.debugTab.ResumeLayout(false);
        this.debugTab.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    #region Event Handling
    private void HandleAfterSelect(object sender, TreeViewEventArgs e)
    {
        // Cleared before any check, so a null node, a non-integer Tag or an index outside the plan
        // leaves the box empty.
        detailsTextBox.Clear();
        StringBuilder sb = new StringBuilder();
        if (e.Node == null)
            return;

        int pos = -1;
        if (e.Node.Tag is int)
            pos = (int)e.Node.Tag;

        if ((pos >= 0) && (pos < program.Count()))
        {
            Segment3 block = program.GetMove(pos);

            sb.AppendLine();
            sb.AppendLine("Command Line: " + block.SourceLine);
            sb.AppendLine("Length: " + block.TotalLength.ToString());
            sb.AppendLine("_BlockType: " + block.BlockType.ToString());
            sb.AppendLine("TravelType: " + block.Travel.ToAxisScalar().ToString());
            if (block.GetLinearMove() != null)
            {
                sb.AppendLine("Radius: " + block.Radius);
                sb.AppendLine("ArcLen: " + block.GetLinearMove().GetTravel().ToString("0.000000", CultureInfo.InvariantCulture));
                sb.AppendLine("ArcAngl: " + block.GetLinearMove().GetRotationXDegrees().ToString("0.000000", CultureInfo.InvariantCulture));
                sb.AppendLine("EndAngl: " + block.GetLinearMove().GetRotationYDegrees().ToString("0.000000", CultureInfo.InvariantCulture));
                sb.AppendLine("Speed mm/s: " + block.GetLinearMove().offsetX.ToString("0.000000", CultureInfo.InvariantCulture));
                sb.AppendLine("Speed mm/min: " + block.GetLinearMove().offsetY.ToString("0.000000", CultureInfo.InvariantCulture));
                sb.AppendLine("Last in Contour: " + block.GetLinearMove().IsActive.ToString());

                if (block.GetPath() != null)
                {
                    sb.AppendLine("Pos Start Arc: " + block.GetPath().GetStartPoint());
                    sb.AppendLine("Pos End Arc: " + block.GetPath().GetEndPoint());
                }

                sb.AppendLine("-------------------");
            }
        }

        detailsTextBox.Text = sb.ToString();
    }

    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        // Only a user close becomes a hide; a close for any other reason proceeds normally.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            this.Hide();
            e.Cancel = true;
        }
    }
    #endregion

    #region Dispose
    protected override void
    Dispose(bool g)
    {
        if (g && components != null)
            components.Dispose();
        base.Dispose( g );
    }
    #endregion
}
