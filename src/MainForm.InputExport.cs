/*
 * Drives the form's command input, program runs and file exports through the shared AppContext
 * services. Text entered in the search box goes into a case-insensitive history walked by
 * historyIndex. It then either selects a numbered record or is parsed by LoadProgram into a
 * MotionPlan, which runs on the device while the UI keeps pumping messages. The export handlers
 * share one save dialog and write the current plan as text through the parser, or as a binary
 * stream by running the plan through the sequencer with the event hub's outputs pointed at the
 * file and restored afterwards. Language selection rebuilds localized menu checks, macro entries
 * and toolbar tooltips, and the jog handlers build labels and distances from an override or the
 * saved jog distance.
 */
using CncMachine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Ends a run. It flags the stop, releases any captured text output, tells the user why the run
    /// stopped if the program end was not reached, logs the time and refreshes the menus.
    /// </summary>
    private void ReportSessionStart()
    {
        bool limitReached = false;
        bool notFinished = false;

        if (!this.IsProgramEndReached())
        {
            notFinished = true;
        }

        // The limit is 25 segments only while the program is unfinished. Otherwise -10 makes the
        // check below false, so limitReached can only be true together with notFinished. Example:
        // unfinished with segmentCount 30 gives 30 >= 25, and the message shows 25.
        int threshold = 25;
        if (!notFinished)
        {
            threshold = -10;
        }
        if (threshold > 0 && AppContext.Sequencer().segmentCount >= threshold)
        {
            limitReached = true;
        }

        // stopRequested is set before the text output is released.
        this.stopRequested = true;
        if (AppContext.Events().TextOutput != null)
        {
            // Close, Dispose and then null, so that no later write goes to a closed writer left on
            // the event hub.
            AppContext.Events().TextOutput.Close();
            AppContext.Events().TextOutput.Dispose();
            AppContext.Events().TextOutput = null;
        }

        // A finished program shows no message. An unfinished one shows the localized segment-limit
        // text when the limit was hit, and otherwise the default stop message.
        if (notFinished && limitReached)
        {
            this.ShowStopMessage(ResourceText.Localize(AppSettings.Current().LanguageIdx, StringTable.Get(1491353387), StringTable.Get(1491353432), new object[] { threshold }));
        }
        else if (notFinished)
        {
            this.ShowStopMessage(null);
        }

        AppContext.Log(StringTable.Get(1491390045) + DateTime.Now.ToString(StringTable.Get(1491387521)));

        this.UpdateMenuState();
    }

    /// <summary>
    /// Clears every I2C and UART output flag in the current settings before asking, so they stay
    /// cleared even if the user cancels. Only OK goes on to ProgramDevice, with a null sender.
    /// </summary>
    private void ResetOutputsAndConfirm()
    {
        AppSettings.Current().Spindle_I2C = false;
        AppSettings.Current().Coolant_I2C = false;
        AppSettings.Current().OutM62M63_I2C = false;
        AppSettings.Current().OutM64M65_I2C = false;
        AppSettings.Current().OutCurrentPosition_I2C = false;
        AppSettings.Current().OutCurrentPosition_UART = false;

        // The prompt text ends with the local stamp, formatted by a table format string.
        string message = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491390024), StringTable.Get(1491390060)) + StringTable.Get(1491420728) + AppSettings.LocalStamp().ToString(StringTable.Get(1491390387));
        if (MessageDialog.Show(this, message, AppContext.Title(), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, true) == DialogResult.OK)
        {
            this.ProgramDevice(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Parses text into a new plan and, when parsing succeeds and the controller stamp is set, runs
    /// it on the device and blocks until the sequencer is idle. plan is always assigned, even on
    /// the early returns. The return value is the parse result, not the outcome of the run.
    /// </summary>
    private bool LoadProgram(string text, out MotionPlan plan)
    {
        plan = new MotionPlan();

        this.runRequested = false;

        // Each guard returns false before anything is parsed or cleared: settings locked,
        // controller and local stamps differing, device busy, or the form already frozen.
        if (AppSettings.IsLocked())
        {
            return false;
        }

        if (AppSettings.ControllerStamp() != AppSettings.LocalStamp())
        {
            return false;
        }

        if (this.IsDeviceBusy())
        {
            return false;
        }

        if (this.isFrozen)
        {
            return false;
        }

        // Set before the UI reset and the parse. While it stays true, any further call stops at
        // the isFrozen check above and returns false.
        this.isFrozen = true;
        this.runStep = 0;

        this.runMenuItem.Enabled = false;
        // The scene, progress bar and status text are cleared before parsing, so a failed parse
        // leaves them empty.
        this.MachineView.Scene.Clear();

        this.progressBar.Value = 0;
        this.progressBar.Maximum = 0;
        this.statusLabel.Text = string.Empty;

        bool parsed = AppContext.Parser().Parse(text, plan);
        if (!parsed)
        {
            // On failure the user sees a localized header followed by the parser's description of
            // its last error, and no run happens.
            MessageDialog.Show(this, ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491386665), StringTable.Get(1491386693)) + StringTable.Get(1491386744) + AppContext.Parser().LastError().Describe(), ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491386826), StringTable.Get(1491421298)), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        else if (AppSettings.ControllerStamp() > DateTime.MinValue)
        {
            // The stamps are compared again after parsing; if they no longer match, outputs are
            // reset and the user is asked before the device is programmed.
            if (AppSettings.ControllerStamp() != AppSettings.LocalStamp())
            {
                this.ResetOutputsAndConfirm();
            }
            else
            {
                // Device state with both capture outputs set to null, so this run goes to the
                // device and not to an export file.
                AppContext.Events().State = EventHub.BusyState.Device;
                AppContext.Events().BinaryOutput = null;
                AppContext.Events().TextOutput = null;

                // The speed scroll bar value is applied as a millimetre speed before the sequencer
                // starts at offset 0.
                AppSettings.ApplySpeed(new VALUE((double)this.speedScrollBar.Value, AxisMapper.UNITS.Millimeter));
                AppContext.Sequencer().Start(false, plan, MotionSequencer.RunMode.Normal, 0, 1, 0, null, true, true, null, null);

                // Polls in 100 ms steps and calls DoEvents between them, so the window keeps
                // repainting and handling input while this method blocks.
                while (!AppContext.Sequencer().WaitForIdle(100))
                {
                    Application.DoEvents();
                }
            }
        }

        return parsed;
    }

    /// <summary>
    /// Strips leading slashes and selects the record with that unsigned number. Example: "//12"
    /// becomes "12" and selects record 12. Text such as "-3", "abc" or an empty remainder fails
    /// TryParse and returns false without calling Select.
    /// </summary>
    private bool SelectRecordFromInput(string input)
    {
        bool selected = false;
        input = input.TrimStart('/');
        uint number;
        if (uint.TryParse(input, out number))
        {
            selected = AppContext.Records().Select(number);
        }
        return selected;
    }

    /// <summary>
    /// Replaces the current culture's decimal separator with '.', so a culture using ',' still
    /// enters '.'. A backslash is replaced with '\0'. A separator longer than one character never
    /// equals the single typed character, so it is not mapped.
    /// </summary>
    private void FilterDecimalKey(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
        {
            e.KeyChar = '.';
        }
        else if (e.KeyChar == '\\')
        {
            e.KeyChar = '\0';
        }
    }

    private void HandleCommandKey(object sender, KeyEventArgs e)
    {
        // Any Control combination is marked handled here and is not treated as a command.
        if ((e.Modifiers & Keys.Control) == Keys.Control)
        {
            e.Handled = true;
        }
        else if (e.KeyCode == Keys.Return)
        {
            // Enter submits the box text. An empty box only moves the focus and marks the key
            // handled.
            string command = this.searchBox.Text;
            if (!string.IsNullOrEmpty(command))
            {
                this.searchBox.Text = string.Empty;

                string last = null, secondLast = null, thirdLast = null;
                if (this.CompletedNames.Count > 0)
                {
                    last = this.CompletedNames[this.CompletedNames.Count - 1];
                }
                if (this.CompletedNames.Count > 1)
                {
                    secondLast = this.CompletedNames[this.CompletedNames.Count - 2];
                }
                if (this.CompletedNames.Count > 2)
                {
                    thirdLast = this.CompletedNames[this.CompletedNames.Count - 3];
                }

                // A command is added to the history only if it differs, ignoring case under the
                // invariant culture, from each of the last three entries. Example: with history
                // ending "G0 X1", "M3", "G1 Y2", typing "m3" adds nothing. A null last entry means
                // the history is empty, so the command is always added.
                if (last == null || (!command.Equals(last, StringComparison.InvariantCultureIgnoreCase) && !command.Equals(secondLast, StringComparison.InvariantCultureIgnoreCase) && !command.Equals(thirdLast, StringComparison.InvariantCultureIgnoreCase)))
                {
                    this.CompletedNames.Add(command);
                }
                // Points one past the newest entry, so the next Up shows the newest command.
                this.historyIndex = this.CompletedNames.Count;

                // Text with the table prefix selects a record. Anything else is parsed and run as
                // a program, and the plan that comes back is discarded.
                if (command.StartsWith(StringTable.Get(1491433960)))
                {
                    this.SelectRecordFromInput(command);
                }
                else
                {
                    MotionPlan plan;
                    this.LoadProgram(command, out plan);
                }
            }

            // Focus leaves the box for chromePanel unless the MDIFocus setting keeps it in the
            // input.
            if (!AppSettings.Current().MDIFocus)
            {
                this.chromePanel.Focus();
            }

            e.Handled = true;
        }
        else
        {
            e.Handled = false;
        }
    }

    /// <summary>
    /// Backspace in an empty box hands the focus back to chromePanel, and Backspace is always
    /// marked handled. The configured repeat key works as a two-press toggle on pendingRepeat.
    /// </summary>
    private void HandleBackKey(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Back)
        {
            if (this.searchBox.Text.Length == 0)
            {
                this.chromePanel.Focus();
            }

            e.Handled = true;
        }
        else if (e.KeyData == this.repeatKey)
        {
            // The refresh timer is stopped while the focus and pendingRepeat change, and restarted
            // afterwards.
            this.refreshTimer.Stop();
            this.chromePanel.Focus();

            // The first press arms pendingRepeat as an empty string. The next press passes it to
            // SelectRecordFromInput and resets it to null. An empty string fails the number parse,
            // so nothing is selected unless pendingRepeat holds digits by then.
            if (this.pendingRepeat == null)
            {
                this.pendingRepeat = string.Empty;
            }
            else
            {
                this.SelectRecordFromInput(this.pendingRepeat);
                this.pendingRepeat = null;
            }

            this.refreshTimer.Start();

            e.Handled = true;
        }
    }

    private void NavigateHistoryUp(object sender, EventArgs e)
    {
        this.searchBox.Focus();
        this.MoveHistory(Keys.Up);
    }

    private void NavigateHistoryDown(object sender, EventArgs e)
    {
        this.searchBox.Focus();
        this.MoveHistory(Keys.Down);
    }

    /// <summary>
    /// Moves historyIndex one step and shows the entry there. Valid positions run from -1 to Count,
    /// and both ends show an empty box. Keys other than Up and Down return false and change
    /// nothing.
    /// </summary>
    private bool MoveHistory(Keys key)
    {
        if (key == Keys.Up)
        {
            this.historyIndex--;
        }
        else if (key == Keys.Down)
        {
            this.historyIndex++;
        }
        else
        {
            return false;
        }

        // Example with three entries: from index 3, Up gives 2 and shows the newest entry. From 0,
        // Up gives -1 and an empty box. From -1, Down gives 0 and the oldest entry.
        if (this.historyIndex >= this.CompletedNames.Count)
        {
            this.historyIndex = this.CompletedNames.Count;
            this.searchBox.Text = string.Empty;
        }
        else if (this.historyIndex < 0)
        {
            this.historyIndex = -1;
            this.searchBox.Text = string.Empty;
        }
        else if (this.historyIndex >= 0 && this.historyIndex < this.CompletedNames.Count)
        {
            this.searchBox.Focus();
            this.searchBox.Text = this.CompletedNames[this.historyIndex];
            // Puts the caret after the recalled text, so typing continues at its end.
            this.searchBox.SelectionStart = this.searchBox.Text.Length;
        }
        return true;
    }

    /// <summary>
    /// Shows the selected record's title and description as a tooltip while the box holds the
    /// record prefix and a number that Records().Select finds. In every other case the tooltip is
    /// cleared.
    /// </summary>
    private void UpdateInputTooltip(object sender, EventArgs e)
    {
        bool found = false;
        string title = null;
        string description = null;
        string text = this.searchBox.Text;

        if (text.StartsWith(StringTable.Get(1491433960)))
        {
            // Leading slashes are trimmed before parsing, the same way SelectRecordFromInput does.
            text = text.TrimStart('/');
            uint number;
            if (uint.TryParse(text, out number))
            {
                found = AppContext.Records().Select(number, out title, out description);
            }
        }

        if (!found)
        {
            this.inputToolTip.RemoveAll();
            this.inputToolTip.ToolTipTitle = string.Empty;
            return;
        }

        this.inputToolTip.ToolTipTitle = title;
        if (this.searchBox.Focused)
        {
            // The tooltip is shown only while the box has focus. It falls back to the title when
            // there is no description, sits 50 pixels above the anchor and disappears after 5000
            // ms.
            this.inputToolTip.Show(description ?? title, this.inputToolTipAnchor, 0, -50, 5000);
        }
    }

    /// <summary>
    /// Writes the full program text, including the document lines, to a file the user picks. Like
    /// the other exports, it does nothing unless both the plan and the document are non-null and
    /// non-empty.
    /// </summary>
    private void ExportFullProgram()
    {
        bool hasProgram = AppContext.Plan() != null && AppContext.Plan().Count() > 0 && AppContext.Document() != null && AppContext.Document().Count > 0;
        if (!hasProgram)
        {
            return;
        }

        // The default file name is the parsed file's name without its extension plus a table
        // suffix. The dialog starts in the folder of the last opened file only if that folder
        // still exists.
        this.exportFileDialog.FileName = Path.GetFileNameWithoutExtension(AppContext.Parser().FileName()) + StringTable.Get(1491349783);
        if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOpen)))
        {
            this.exportFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOpen);
        }
        this.exportFileDialog.DefaultExt = StringTable.Get(1491349783);
        this.exportFileDialog.Filter = StringTable.Get(1491352613);

        DialogResult result = this.exportFileDialog.ShowDialog(this);
        // Writing needs both an OK answer and exportEnabled. FileMode.Create replaces any existing
        // file at that path.
        if (result == DialogResult.OK && this.exportEnabled)
        {
            using (FileStream stream = new FileStream(this.exportFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding(1250)))
            {
                // DoEvents lets the closed dialog's area repaint before the wait cursor appears
                // and the write blocks.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                this.WriteProgramOutput(writer, AppContext.Plan(), AppContext.Document(), true);
                this.Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// Exports the program code through WriteProgramCode. It also requires a non-empty document,
    /// although only the plan is written.
    /// </summary>
    private void ExportProgramCode()
    {
        bool hasProgram = AppContext.Plan() != null && AppContext.Plan().Count() > 0 && AppContext.Document() != null && AppContext.Document().Count > 0;
        if (!hasProgram)
        {
            return;
        }

        this.exportFileDialog.FileName = Path.GetFileNameWithoutExtension(AppContext.Parser().FileName()) + StringTable.Get(1491455289);
        if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOpen)))
        {
            this.exportFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOpen);
        }
        this.exportFileDialog.DefaultExt = StringTable.Get(1491455289);
        this.exportFileDialog.Filter = StringTable.Get(1491455278);

        DialogResult result = this.exportFileDialog.ShowDialog(this);
        if (result == DialogResult.OK && this.exportEnabled)
        {
            using (FileStream stream = new FileStream(this.exportFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding(1250)))
            {
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                this.WriteProgramCode(writer, AppContext.Plan());
                this.Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// Exports the summary that the parser produces for the plan, with the same dialog and guards
    /// as the other exports.
    /// </summary>
    private void ExportProgramSummary()
    {
        bool hasProgram = AppContext.Plan() != null && AppContext.Plan().Count() > 0 && AppContext.Document() != null && AppContext.Document().Count > 0;
        if (!hasProgram)
        {
            return;
        }

        this.exportFileDialog.FileName = Path.GetFileNameWithoutExtension(AppContext.Parser().FileName()) + StringTable.Get(1491352768);
        if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOpen)))
        {
            this.exportFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOpen);
        }
        this.exportFileDialog.DefaultExt = StringTable.Get(1491352768);
        this.exportFileDialog.Filter = StringTable.Get(1491390372);

        DialogResult result = this.exportFileDialog.ShowDialog(this);
        if (result == DialogResult.OK && this.exportEnabled)
        {
            using (FileStream stream = new FileStream(this.exportFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding(1250)))
            {
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                this.WriteProgramSummary(writer, AppContext.Plan());
                this.Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// Exports the plan as a binary stream produced by running it through the sequencer. Unlike the
    /// text exports it uses a fixed default file name, and it reports any exception in a message
    /// box after restoring the cursor.
    /// </summary>
    private void ExportBinaryProgram()
    {
        bool hasProgram = AppContext.Plan() != null && AppContext.Plan().Count() > 0 && AppContext.Document() != null && AppContext.Document().Count > 0;
        if (!hasProgram)
        {
            return;
        }

        this.exportFileDialog.FileName = StringTable.Get(1491390410);
        if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOpen)))
        {
            this.exportFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOpen);
        }
        this.exportFileDialog.DefaultExt = StringTable.Get(1491390439);
        this.exportFileDialog.Filter = StringTable.Get(1491353365);

        DialogResult result = this.exportFileDialog.ShowDialog(this);
        if (result == DialogResult.OK && this.exportEnabled)
        {
            try
            {
                using (FileStream stream = new FileStream(this.exportFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                using (XorBinaryWriter writer = new XorBinaryWriter(stream))
                {
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;
                    // Only the binary writer is passed, so the capture runs with no text output.
                    this.WriteBinaryProgram(writer, null, AppContext.Plan());
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageDialog.Show(this, ex.Message, AppContext.Title(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
    }

    /// <summary>
    /// Passes the plan and document to the parser from position 0. full selects the parser's full
    /// output.
    /// </summary>
    private void WriteProgramOutput(TextWriter writer, MotionPlan plan, LineDocument document, bool full)
    {
        AppContext.Parser().Write(writer, plan, document, 0, full);
    }

    private void WriteProgramCode(TextWriter writer, MotionPlan plan)
    {
        ProgramParser parser = AppContext.Parser();
        // The fourth Write argument is true when the parser has a header or the file was loaded as
        // UTF-8 or one of the UTF-16 encodings.
        bool extendedOutput = AppContext.Parser().Header() != null
            || this.loadResult == EncodingMode.Utf8
            || this.loadResult == EncodingMode.BigEndianUnicode
            || this.loadResult == EncodingMode.Unicode;
        parser.Write(writer, plan, 0, extendedOutput);
    }

    private void WriteProgramSummary(TextWriter writer, MotionPlan plan)
    {
        AppContext.Parser().WriteSummary(writer, plan, 0);
    }

    /// <summary>
    /// Runs the plan with the sequencer while the event hub sends the run's output to the given
    /// writers instead of the device. A null or empty plan returns before any hub state changes.
    /// The finally block always puts the hub back to device state with both outputs set to null,
    /// even when the run throws.
    /// </summary>
    private void WriteBinaryProgram(BinaryWriter binaryWriter, StreamWriter textWriter, MotionPlan plan)
    {
        this.runRequested = false;
        if (plan == null)
        {
            return;
        }
        if (plan.Count() == 0)
        {
            return;
        }

        // The state starts at None, and Capture is added for each non-null writer. With no writers
        // the run happens in state None.
        AppContext.Events().State = EventHub.BusyState.None;
        if (binaryWriter != null)
        {
            AppContext.Events().State |= EventHub.BusyState.Capture;
            AppContext.Events().BinaryOutput = binaryWriter;
        }
        if (textWriter != null)
        {
            AppContext.Events().State |= EventHub.BusyState.Capture;
            AppContext.Events().TextOutput = textWriter;
        }

        try
        {
            int startOffset = -10;
            AppSettings.ApplySpeed(new VALUE((double)this.speedScrollBar.Value, AxisMapper.UNITS.Millimeter));
            // Starts at startOffset -10 with both flags false, unlike the device run in
            // LoadProgram, which passes offset 0 and true, true.
            AppContext.Sequencer().Start(false, plan, MotionSequencer.RunMode.Normal, startOffset, 1, 0, null, false, false, null, null);

            // Blocks until idle, pumping messages every 100 ms like LoadProgram.
            while (!AppContext.Sequencer().WaitForIdle(100))
            {
                Application.DoEvents();
            }
        }
        finally
        {
            AppContext.Events().State = EventHub.BusyState.Device;
            AppContext.Events().BinaryOutput = null;
            AppContext.Events().TextOutput = null;
        }
    }

    /// <summary>
    /// Handles a click on a language item. Checks are cleared up to the first item that is not a
    /// menu item, such as a separator. The clicked item's Tag must hold a boxed int, which becomes
    /// the language index.
    /// </summary>
    private void SelectLanguage(object sender, EventArgs e)
    {
        foreach (ToolStripItem item in this.languageMenuItem.DropDownItems)
        {
            if (!(item is ToolStripMenuItem))
            {
                break;
            }
            ((ToolStripMenuItem)item).Checked = false;
        }

        ToolStripMenuItem selected = sender as ToolStripMenuItem;
        if (selected == null)
        {
            return;
        }
        int index = (int)selected.Tag;

        // The language is looked up with table fallbacks, the menu is re-checked and rebuilt for
        // the current LanguageIdx, and then the settings are saved.
        AppSettings.Current().Language = AppContext.Languages().Get(index, StringTable.Get(1491444140), StringTable.Get(1491390444));

        selected.Checked = true;
        this.ApplyLanguageMenu(AppSettings.Current().LanguageIdx);

        AppSettings.Current().Save();
    }

    /// <summary>
    /// Rebuilds the language checks, the localized macro entries and the toolbar tooltips for the
    /// current language, then refreshes the info panel and summary list.
    /// </summary>
    private void ApplyLanguageMenu(int languageIndex)
    {
        AppContext.Languages().Get(languageIndex);

        foreach (ToolStripItem item in this.languageMenuItem.DropDownItems)
        {
            if (!(item is ToolStripMenuItem))
            {
                break;
            }
            ((ToolStripMenuItem)item).Checked = ((int)item.Tag == AppSettings.Current().LanguageIdx);
        }

        // Macro items start right after the anchor item. If the anchor is missing, IndexOf gives
        // -1 and the position becomes 0.
        int insertIndex = this.macroMenuItem.DropDownItems.IndexOf(this.macroAnchorMenuItem) + 1;
        for (int position = insertIndex; position <= insertIndex + 9; position++)
        {
            // Always reads at insertIndex, because each Remove shifts the next item into that
            // slot. At most ten menu items are removed, and removal stops at the first item that
            // is not a menu item.
            ToolStripMenuItem oldItem = this.macroMenuItem.DropDownItems[insertIndex] as ToolStripMenuItem;
            if (oldItem == null)
            {
                break;
            }
            this.macroMenuItem.DropDownItems.Remove(oldItem);
        }

        // Inserting at the same index from 9 down to 1 leaves the macros in order 1 to 9. Numbers
        // without a localized entry are skipped.
        for (int number = 9; number > 0; number--)
        {
            string entry = AppContext.Languages().Get(AppSettings.Current().LanguageIdx, StringTable.Get(1491390226) + number.ToString(), null, true);
            if (!string.IsNullOrEmpty(entry))
            {
                // Each entry is text@tag, with empty pieces dropped. Example: "Help@target" gives
                // the text "Help" and the Tag "target". "@x" gives the text "x" and no Tag.
                string[] parts = entry.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length > 0)
                {
                    ToolStripMenuItem macroItem = new ToolStripMenuItem();
                    macroItem.Text = parts[0];
                    macroItem.Click += this.OpenLinkFromTag;

                    if (parts.Length > 1)
                    {
                        macroItem.Tag = parts[1];
                    }

                    this.macroMenuItem.DropDownItems.Insert(insertIndex, macroItem);
                }
            }
        }

        // Each toolbar tooltip is copied from its menu item's freshly localized text.
        this.mainToolButton1.ToolTipText = this.mainMenuItem1.Text;
        this.mainToolButton2.ToolTipText = this.mainMenuItem2.Text;
        this.runToolButton.ToolTipText = this.runMenuItem.Text;
        this.mainToolButton4.ToolTipText = this.mainMenuItem4.Text;
        this.mainToolButton5.ToolTipText = this.mainMenuItem5.Text;
        this.sideToolButton1.ToolTipText = this.sideMenuItem1.Text;
        this.sideToolButton2.ToolTipText = this.sideMenuItem2.Text;
        this.sideToolButton3.ToolTipText = this.sideMenuItem3.Text;
        this.sideToolButton4.ToolTipText = this.sideMenuItem4.Text;
        this.sideToolButton5.ToolTipText = this.sideMenuItem5.Text;
        this.sideToolButton6.ToolTipText = this.sideMenuItem6.Text;
        this.sideToolButton7.ToolTipText = this.sideMenuItem7.Text;
        this.sideToolButton8.ToolTipText = this.sideMenuItem8.Text;
        // The output pin number is appended only when that pin is configured above 0.
        this.ModeOneButton.ToolTipText = this.ModeOneMenuItem.Text + StringTable.Get(1491390209) + (AppSettings.Current().CoolantM7_OutputPin > 0 ? StringTable.Get(1491390261) + AppSettings.Current().CoolantM7_OutputPin.ToString() + StringTable.Get(1491421976) : string.Empty);
        this.ModeTwoButton.ToolTipText = this.ModeTwoMenuItem.Text + StringTable.Get(1491390267) + (AppSettings.Current().CoolantM8_OutputPin > 0 ? StringTable.Get(1491390261) + AppSettings.Current().CoolantM8_OutputPin.ToString() + StringTable.Get(1491421976) : string.Empty);
        this.ModeThreeButton.ToolTipText = this.ModeThreeMenuItem.Text + StringTable.Get(1491390255) + (AppSettings.Current().Spindle_OutputPin > 0 ? StringTable.Get(1491390261) + AppSettings.Current().Spindle_OutputPin.ToString() + StringTable.Get(1491421976) : string.Empty);
        this.groupToolButton.ToolTipText = this.groupMenu.Text + StringTable.Get(1491420909) + this.groupMenuItem.Text;
        this.axisToolButton1.ToolTipText = this.axisMenu.Text + StringTable.Get(1491420909) + this.axisMenuItem1.Text;
        this.axisToolButton2.ToolTipText = this.axisMenu.Text + StringTable.Get(1491420909) + this.axisMenuItem2.Text;
        this.axisToolButton3.ToolTipText = this.axisMenu.Text + StringTable.Get(1491420909) + this.axisMenuItem3.Text;
        this.axisToolButton4.ToolTipText = this.axisMenu.Text + StringTable.Get(1491420909) + this.axisMenuItem4.Text;
        this.axisToolButton5.ToolTipText = this.axisMenu.Text + StringTable.Get(1491420909) + this.axisMenuItem5.Text;
        this.axisToolButton6.ToolTipText = this.axisMenu.Text + StringTable.Get(1491420909) + this.axisMenuItem6.Text;
        this.clearAllToolButton.ToolTipText = this.menuClearAll.Text;
        this.clearOffsetToolButton.ToolTipText = this.offsetMenu.Text + StringTable.Get(1491420909) + this.menuClearOffset.Text;
        this.offsetToolButton2.ToolTipText = this.offsetMenu.Text + StringTable.Get(1491420909) + this.offsetMenuItem2.Text;
        this.offsetToolButton3.ToolTipText = this.offsetMenu.Text + StringTable.Get(1491420909) + this.offsetMenuItem3.Text;
        this.toolSensorCycleToolButton.ToolTipText = this.offsetMenu.Text + StringTable.Get(1491420909) + this.menuToolSensorCycle.Text;
        this.sensorReturnToolButton.ToolTipText = this.sensorMenu.Text + StringTable.Get(1491420909) + this.menuSensorReturn.Text;
        this.sensorMeasureToolButton.ToolTipText = this.sensorMenu.Text + StringTable.Get(1491420909) + this.menuSensorMeasure.Text;

        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMapper.AxisMotion.ZeroOffset, 0d);

        this.PopulateSummaryList();
    }

    /// <summary>
    /// Labels each jog distance menu item with the base distance times its multiplier, in display
    /// units, and opens the menu at the button's top-left corner. The base is the override when it
    /// is non-zero, otherwise the saved JogDistance. Example: a base of 0.1 mm shown in millimetres
    /// labels the items 0.1, 0.1, 0.2, 0.5, 1, 2, 5 and 10.
    /// </summary>
    private void UpdateJogDistanceMenu(object sender, EventArgs e)
    {
        VALUE distance = this.jogDistanceOverride;
        if (distance.Number == 0d)
        {
            distance = AppSettings.Current().JogDistance;
        }

        // Values are converted to display units before multiplying and are formatted with the
        // invariant culture, so the decimal point is always '.'.
        this.SetShortcutLabel(this.jogDistanceBaseMenuItem, string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491390291), distance.ToVALUE(AppSettings.DisplayUnits()).Number));
        this.SetShortcutLabel(this.jogDistance1MenuItem, string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491390291), 1.0 * distance.ToVALUE(AppSettings.DisplayUnits()).Number));
        this.SetShortcutLabel(this.jogDistance2MenuItem, string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491390291), 2.0 * distance.ToVALUE(AppSettings.DisplayUnits()).Number));
        this.SetShortcutLabel(this.jogDistance5MenuItem, string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491390291), 5.0 * distance.ToVALUE(AppSettings.DisplayUnits()).Number));
        this.SetShortcutLabel(this.jogDistance10MenuItem, string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491390291), 10.0 * distance.ToVALUE(AppSettings.DisplayUnits()).Number));
        this.SetShortcutLabel(this.jogDistance20MenuItem, string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491390291), 20.0 * distance.ToVALUE(AppSettings.DisplayUnits()).Number));
        this.SetShortcutLabel(this.jogDistance50MenuItem, string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491390291), 50.0 * distance.ToVALUE(AppSettings.DisplayUnits()).Number));
        this.SetShortcutLabel(this.jogDistance100MenuItem, string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491390291), 100.0 * distance.ToVALUE(AppSettings.DisplayUnits()).Number));
        this.jogDistanceMenu.Show(this.jogDistanceButton, new Point(0, 0));
    }

    /// <summary>
    /// A jog distance item: the jogs move the distance its label shows, the base distance (the
    /// override, or the settings' when it is 0) times the item's multiplier (its Tag).
    /// </summary>
    private void SelectJogDistance(object sender, EventArgs e)
    {
        VALUE distance = this.jogDistanceOverride.Number != 0d ? this.jogDistanceOverride : AppSettings.Current().JogDistance;
        // The Tag must hold a boxed double, because the unboxing cast throws for any other type,
        // including int.
        this.jogInput.Distance = distance * (double)((ToolStripItem)sender).Tag;
    }

    /// <summary>
    /// From the enum's default value the style moves to Multi, and from Multi to Single. Any other
    /// value is left unchanged. The menu check then shows whether the style is Single.
    /// </summary>
    private void ToggleJogStyle(object sender, EventArgs e)
    {
        if (AppSettings.Current().JogStyle == default(JogStyleEnum))
        {
            AppSettings.Current().JogStyle = JogStyleEnum.Multi;
        }
        else if (AppSettings.Current().JogStyle == JogStyleEnum.Multi)
        {
            AppSettings.Current().JogStyle = JogStyleEnum.Single;
        }

        this.singleJogMenuItem.Checked = (AppSettings.Current().JogStyle == JogStyleEnum.Single);
    }
}
