/*
 * Shows a reusable, modeless confirmation window for a program segment that carries a user
 * command. The window reports which of three buttons was pressed. ShowReport fills three labels
 * with localized text built from the segment, clears the result flags and shows the form if it is
 * hidden. Each button handler sets exactly one flag and closes the form. The FormClosing handler
 * turns a user close into a hide, so the same instance keeps its state for the getters and can be
 * shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ConfirmDialog : Form
{
    /// <summary>
    /// Segment passed to the latest ShowReport call and handed back unchanged by GetReport.
    /// </summary>
    private Segment3 currentSegment;
    /// <summary>
    /// ShowReport resets all three flags to false, and each button handler sets exactly one of
    /// them, so at most one is true. If the window is closed from the title bar, all three stay
    /// false.
    /// </summary>
    private bool aborted;
    private bool accepted;
    private bool declined;

    private System.ComponentModel.IContainer components = null;
    private Label labelTop;
    private GroupBox groupBox;
    private Button SendPause0;
    private Button SendContinue2;
    private CheckBox RememberAndDoNotAsk;
    private Label labelMid;
    private Label labelBottom;
    private Button FastSetPause2;

    public ConfirmDialog()
    {
        InitializeComponent();

        // Runs after InitializeComponent so that the binder finds the controls already created.
        if (AppContext.IsLocalizationEnabled())
        {
            FormBinder binder = new FormBinder();
            binder.SetSource(AppContext.GetFormBinderSource());
            binder.Apply(this);
        }
    }

    public void ShowReport(Form owner, string title, Segment3 segment)
    {
        // Strips spaces and periods from both ends of the title, so "Pause..." becomes "Pause".
        Text = title.Trim(' ', '.');

        // Each button and the checkbox is translated by its key, with the control's current text
        // passed to the lookup.
        FastSetPause2.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "{BB821678-42BC-4781-A356-9E4A0747DB80}", FastSetPause2.Text);
        SendPause0.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "{BB821677-42BC-4781-A356-9E4A0747DB80}", SendPause0.Text);
        SendContinue2.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "{BB821679-42BC-4781-A356-9E4A0747DB80}", SendContinue2.Text);
        RememberAndDoNotAsk.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "{BB821681-42BC-4781-A356-9E4A0747DB80}", RememberAndDoNotAsk.Text);
        // Cleared on every showing so that an earlier tick does not carry into a new question.
        RememberAndDoNotAsk.Checked = false;

        this.currentSegment = segment;
        aborted = false;
        accepted = false;
        declined = false;

        string header = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "At least one block in the program contain an user command:",
            "Minst ett block i programmet används för att ange en manuell kommandorad:")
            + Environment.NewLine + Environment.NewLine;

        // Built from up to three sections, each followed by a blank line. Trailing line breaks are
        // trimmed at the end.
        string details = string.Empty;
        if (!string.IsNullOrEmpty(segment.Subprogram))
        {
            details += ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Command #01:  ", "Kommando #01:  ")
                + "  " + segment.Subprogram;
            details += Environment.NewLine;
            details += Environment.NewLine;
        }

        if (segment.GetCommand() == AxisMapper.MachineCommand.PROGRAM_PAUSE)
        {
            // The parameter number is narrowed to a byte before the cast to the pause enum. Values
            // that match no listed case add no section.
            AxisMapper.PauseCode PauseType = (AxisMapper.PauseCode)(byte)segment.Parameter.Number;
            switch (PauseType)
            {
                // These pause kinds add nothing to the details.
                case AxisMapper.PauseCode.UNTIL_NEXT_SOLID_STATEMENT:
                case AxisMapper.PauseCode.CHECK_DRY_RUN:
                case AxisMapper.PauseCode.TOOL_CHANGE:
                case AxisMapper.PauseCode.UNTIL_POINT_RESTORE:
                    break;
                case AxisMapper.PauseCode.SPINDLE_01_START:
                    details += ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Command #02:  ", "Kommando #02:  ")
                        + "  " + segment.SelectedTool.ToString();
                    details += Environment.NewLine;
                    // Collects one indented line per tool that has the selected number. With no
                    // matching tools it trims down to empty and is not added.
                    string toolText = "  ";

                    CncMachine.Tools ToolsWithNumber = AppSettings.GetSettings().Tools.FindByNumber(segment.SelectedTool);
                    foreach (CncMachine.Tool tl in ToolsWithNumber)
                    {
                        if (!string.IsNullOrEmpty(tl.Name))
                        {
                            toolText += tl.Name + ",  ";
                        }
                        if (tl.Diameter.Number > 0)
                        {
                            // Uses invariant culture with up to five decimals, so 6.35 prints as
                            // "6.35" and 3.0 prints as "3". A unit other than millimeters or
                            // inches gets no suffix.
                            toolText += tl.Diameter.ToVALUE(AppSettings.GetDisplayUnits()).Number.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture) + " ";
                            switch (AppSettings.GetDisplayUnits())
                            {
                                case AxisMapper.UNITS.Millimeters:
                                    toolText += "mm";
                                    break;
                                case AxisMapper.UNITS.Inches:
                                    toolText += "in";
                                    break;
                            }
                        }
                        if (!string.IsNullOrEmpty(tl.Description))
                        {
                            toolText += tl.Description + ",  ";
                        }
                        // Drops the trailing separator of the current tool. For example "
                        // Endmill,  " becomes "  Endmill".
                        toolText = toolText.TrimEnd().TrimEnd(',');
                        toolText += System.Environment.NewLine + "  ";
                    }
                    // Removes the trailing newline and indent left after the last tool.
                    toolText = toolText.TrimEnd().TrimEnd(';');
                    if (!string.IsNullOrEmpty(toolText))
                    {
                        details += toolText + System.Environment.NewLine;
                    }
                    details += System.Environment.NewLine;

                    break;
                case AxisMapper.PauseCode.SPINDLE_01_START_NO_CHECK:

                    details += ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Command #02:  ", "Kommando #02:  ")
                        + "  " + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Ignore tool check / conflict.",
                        "Ignorera verktygskontroll + konflikt.");
                    details += System.Environment.NewLine;
                    details += System.Environment.NewLine;
                    break;
                case AxisMapper.PauseCode.SPINDLE_02_START:

                    details += ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "M03/M04 on spindle #2.", "M03/M04 på spindel #2. Inte hanterat.");
                    // A direction outside these three cases adds only the line break.
                    switch (segment.SpindleDirection)
                    {
                        case AxisMapper.RotationDirection.CW:
                            details += "  " + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Clockwise", "Medurs");
                            break;
                        case AxisMapper.RotationDirection.CCW:
                            details += "  " + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Counter clockwise", "Moturs");
                            break;
                        case AxisMapper.RotationDirection.Stopped:
                            details += "  " + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Stopped.", "Stop.");
                            break;
                    }
                    details += System.Environment.NewLine;
                    details += System.Environment.NewLine;

                    break;
            }
        }
        if (!string.IsNullOrEmpty(segment.Comment))
        {
            details += ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Command #03:  ", "Kommando #03:  ")
                + "  " + segment.Comment;
            details += Environment.NewLine;
            details += Environment.NewLine;
        }
        details = details.Trim();

        string question = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "What would you like to do?",
            "Hur vill du göra nu?");

        labelTop.Text = header;
        labelMid.Text = details;
        labelBottom.Text = question;

        // A call while the window is already visible only refreshes its texts and flags. Show is
        // modeless, so the result must be read later through the getters.
        if (!Visible)
        {
            Show(owner);
        }
    }

    public Segment3 GetReport()
    {
        return this.currentSegment;
    }

    public bool IsAborted()
    {
        return aborted;
    }

    public bool IsAccepted()
    {
        return accepted;
    }

    public bool IsDeclined()
    {
        return declined;
    }

    /// <summary>
    /// Reads the checkbox live, so the value comes from the control rather than from a stored copy.
    /// </summary>
    public bool IsOptionChecked()
    {
        return RememberAndDoNotAsk.Checked;
    }

    /// <summary>
    /// This handler is wired to FastSetPause2 in InitializeComponent.
    /// </summary>
    private void AbortButton_Click(object sender, EventArgs e)
    {
        aborted = true;
        accepted = false;
        declined = false;

        Close();
    }

    /// <summary>
    /// This handler is wired to SendPause0, which is also the form's AcceptButton, so pressing
    /// Enter runs it too.
    /// </summary>
    private void YesButton_Click(object sender, EventArgs e)
    {
        aborted = false;
        accepted = true;
        declined = false;

        Close();
    }

    /// <summary>
    /// This handler is wired to SendContinue2.
    /// </summary>
    private void NoButton_Click(object sender, EventArgs e)
    {
        aborted = false;
        accepted = false;
        declined = true;

        Close();
    }

    private void ConfirmDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Form.Close reports UserClosing, so the button handlers also end here. The form is hidden
        // instead of disposed, and its flags and segment stay readable.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            Hide();
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Releases the designer container when it exists, then lets the base form dispose its
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout with layout suspended. The group box holds the three labels, and the
    /// buttons and checkbox are anchored to the bottom so they follow a resize.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelTop = new Label();
        this.groupBox = new GroupBox();
        this.labelMid = new Label();
        this.labelBottom = new Label();
        this.RememberAndDoNotAsk = new CheckBox();
        this.SendPause0 = new Button();
        this.SendContinue2 = new Button();
        this.FastSetPause2 = new Button();
        this.groupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // labelTop
        // 
        this.labelTop.AutoSize = true;
        this.labelTop.Font = new Font(this.Font.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.labelTop.Location = new Point(10, 16);
        this.labelTop.Name = "labelTop";
        this.labelTop.Size = new Size(39, 13);
        this.labelTop.TabIndex = 0;
        this.labelTop.Text = string.Empty;
        // 
        // groupBox
        // 
        this.groupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
        this.groupBox.Controls.Add(this.labelMid);
        this.groupBox.Controls.Add(this.labelBottom);
        this.groupBox.Controls.Add(this.labelTop);
        this.groupBox.Location = new Point(12, 12);
        this.groupBox.Name = "groupBox";
        this.groupBox.Size = new Size(413, 198);
        this.groupBox.TabIndex = 0;
        this.groupBox.TabStop = false;
        // 
        // labelMid
        // 
        this.labelMid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
        this.labelMid.AutoEllipsis = true;
        this.labelMid.Font = new Font(this.Font.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.labelMid.Location = new Point(22, 39);
        this.labelMid.Name = "labelMid";
        this.labelMid.Size = new Size(385, 127);
        this.labelMid.TabIndex = 1;
        this.labelMid.Text = string.Empty;
        // 
        // labelBottom
        // 
        this.labelBottom.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.labelBottom.AutoSize = true;
        this.labelBottom.Font = new Font(this.Font.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.labelBottom.Location = new Point(10, 166);
        this.labelBottom.Name = "labelBottom";
        this.labelBottom.Size = new Size(39, 13);
        this.labelBottom.TabIndex = 2;
        this.labelBottom.Text = string.Empty;
        // 
        // RememberAndDoNotAsk
        // 
        this.RememberAndDoNotAsk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.RememberAndDoNotAsk.AutoSize = true;
        this.RememberAndDoNotAsk.Location = new Point(25, 220);
        this.RememberAndDoNotAsk.Name = "RememberAndDoNotAsk";
        this.RememberAndDoNotAsk.Size = new Size(74, 17);
        this.RememberAndDoNotAsk.TabIndex = 1;
        this.RememberAndDoNotAsk.Text = "Remember";
        this.RememberAndDoNotAsk.UseVisualStyleBackColor = true;
        // 
        // SendPause0
        // 
        this.SendPause0.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.SendPause0.DialogResult = DialogResult.Yes;
        this.SendPause0.Location = new Point(269, 216);
        this.SendPause0.Name = "SendPause0";
        this.SendPause0.Size = new Size(75, 23);
        this.SendPause0.TabIndex = 3;
        this.SendPause0.Text = "Yes";
        this.SendPause0.UseVisualStyleBackColor = true;
        this.SendPause0.Click += new EventHandler(this.YesButton_Click);
        // 
        // SendContinue2
        // 
        this.SendContinue2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.SendContinue2.DialogResult = DialogResult.No;
        this.SendContinue2.Location = new Point(350, 216);
        this.SendContinue2.Name = "SendContinue2";
        this.SendContinue2.Size = new Size(75, 23);
        this.SendContinue2.TabIndex = 4;
        this.SendContinue2.Text = "No";
        this.SendContinue2.UseVisualStyleBackColor = true;
        this.SendContinue2.Click += new EventHandler(this.NoButton_Click);
        // 
        // FastSetPause2
        // 
        this.FastSetPause2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.FastSetPause2.DialogResult = DialogResult.Abort;
        this.FastSetPause2.Location = new Point(105, 216);
        this.FastSetPause2.Name = "FastSetPause2";
        this.FastSetPause2.Size = new Size(75, 23);
        this.FastSetPause2.TabIndex = 2;
        this.FastSetPause2.Text = "Abort";
        this.FastSetPause2.UseVisualStyleBackColor = true;
        this.FastSetPause2.Click += new EventHandler(this.AbortButton_Click);
        // 
        // ConfirmDialog
        // 
        this.AcceptButton = this.SendPause0;
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(437, 250);
        this.Controls.Add(this.FastSetPause2);
        this.Controls.Add(this.SendContinue2);
        this.Controls.Add(this.SendPause0);
        this.Controls.Add(this.RememberAndDoNotAsk);
        this.Controls.Add(this.groupBox);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ConfirmDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.FormClosing += new FormClosingEventHandler(this.ConfirmDialog_FormClosing);
        this.groupBox.ResumeLayout(false);
        this.groupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
