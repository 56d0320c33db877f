/*
 * Handles the main window's program commands, acting on the shared program from AppContext or
 * sending commands to the controller. Most handlers first return when their menu item is disabled,
 * and many also return while the machine is running or not in the ready state. Handlers that
 * change the program redraw it by clearing the machine view's renderer and loading the program
 * again. They show a message if that runs out of memory, restore the default cursor, then refresh
 * the summary list and menu state. Editing writes the program to a temporary file, records its
 * SHA-1 hash, starts an external editor and watches that file, setting reloadPending on change
 * until the editor exits.
 */
using System.Collections.Generic;
using CncMachine;

public sealed partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Runs when the point transform dialog closes with result. Only OK applies anything, but the
    /// dialog is closed and disposed in every case, so callers must not use it afterwards. Point
    /// values are stored in the settings first, and the fit is then built from those stored
    /// settings.
    /// </summary>
    private void ApplyTransformDialog(PointTransformDialog dialog, System.Windows.Forms.DialogResult result)
    {
        if (result == System.Windows.Forms.DialogResult.OK)
        {
            // Each input is read in the units from AppSettings.GetUnits() and converted to
            // millimeters before assignment, so the stored settings are in millimeters whatever
            // unit the user sees.
            AppSettings.GetSetting().TransFromPointX1 = new VALUE((double)dialog.fromPointX1Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSetting().TransFromPointY1 = new VALUE((double)dialog.fromPointY1Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);

            AppSettings.GetSetting().TransFromPointX2 = new VALUE((double)dialog.fromPointX2Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSetting().TransFromPointY2 = new VALUE((double)dialog.fromPointY2Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);

            AppSettings.GetSetting().TransFromPointX3 = new VALUE((double)dialog.fromPointX3Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSetting().TransFromPointY3 = new VALUE((double)dialog.fromPointY3Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);

            AppSettings.GetSetting().TransToPointX1 = new VALUE((double)dialog.toPointX1Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSetting().TransToPointY1 = new VALUE((double)dialog.toPointY1Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);

            AppSettings.GetSetting().TransToPointX2 = new VALUE((double)dialog.toPointX2Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSetting().TransToPointY2 = new VALUE((double)dialog.toPointY2Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);

            AppSettings.GetSetting().TransToPointX3 = new VALUE((double)dialog.toPointX3Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSetting().TransToPointY3 = new VALUE((double)dialog.toPointY3Input.Value, AppSettings.GetUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);


            // The three from-points and three to-points are rebuilt from the just-stored
            // millimeter settings, each with Z fixed at 0. List positions pair up, so from-point 1
            // maps to to-point 1, and so on.
            List<AxisMapper.AxisScalar> fromPoints = new List<AxisMapper.AxisScalar>();
            fromPoints.Add(new AxisMapper.AxisScalar((double)AppSettings.GetSetting().TransFromPointX1, (double)AppSettings.GetSetting().TransFromPointY1, 0, AxisMapper.UNITS.Millimeters));
            fromPoints.Add(new AxisMapper.AxisScalar((double)AppSettings.GetSetting().TransFromPointX2, (double)AppSettings.GetSetting().TransFromPointY2, 0, AxisMapper.UNITS.Millimeters));
            fromPoints.Add(new AxisMapper.AxisScalar((double)AppSettings.GetSetting().TransFromPointX3, (double)AppSettings.GetSetting().TransFromPointY3, 0, AxisMapper.UNITS.Millimeters));

            List<AxisMapper.AxisScalar> toPoints = new List<AxisMapper.AxisScalar>();
            toPoints.Add(new AxisMapper.AxisScalar((double)AppSettings.GetSetting().TransToPointX1, (double)AppSettings.GetSetting().TransToPointY1, 0, AxisMapper.UNITS.Millimeters));
            toPoints.Add(new AxisMapper.AxisScalar((double)AppSettings.GetSetting().TransToPointX2, (double)AppSettings.GetSetting().TransToPointY2, 0, AxisMapper.UNITS.Millimeters));
            toPoints.Add(new AxisMapper.AxisScalar((double)AppSettings.GetSetting().TransToPointX3, (double)AppSettings.GetSetting().TransToPointY3, 0, AxisMapper.UNITS.Millimeters));

            // All coefficients start at zero and stay zero if FitPolynomial returns false.
            double coeffX0 = 0;
            double coeffX1 = 0;
            double coeffX2 = 0;
            double coeffY0 = 0;
            double coeffY1 = 0;
            double coeffY2 = 0;

            double[,] matrix;
            if (MathHelpers.FitPolynomial(fromPoints.ToArray(), toPoints.ToArray(), out matrix))
            {
                // Coefficients are read from column degree + 1 + axis of the fitted matrix, at
                // rows 0, 1 and degree. With degree 2, X uses column 3 and Y uses column 4, each
                // at rows 0, 1 and 2.
                int degree = 2;
                int axis = 0;
                int row = 0;
                coeffX0 = matrix[row, axis + degree + 1];
                row = 1;
                coeffX1 = matrix[row, axis + degree + 1];
                coeffX2 = matrix[degree, axis + degree + 1];

                axis = 1;
                row = 0;
                coeffY0 = matrix[row, axis + degree + 1];
                row = 1;
                coeffY1 = matrix[row, axis + degree + 1];
                coeffY2 = matrix[degree, axis + degree + 1];
            }

            // When the fit failed every coefficient is zero, so hasTransform is false and false is
            // passed as the transform flag to Interpolate.
            bool hasTransform = (coeffX0 != 0 || coeffX1 != 0 || coeffX1 != 0 || coeffY0 != 0 || coeffY1 != 0 || coeffY1 != 0);


            // If the dialog names an existing file, the controller is reset and the file submitted
            // so its layers can be counted. hasLayer becomes true only when CountLayer for C2 is
            // above zero. Any exception here is swallowed and leaves hasLayer false.
            bool hasLayer = false;
            try
            {
                if (System.IO.File.Exists(dialog.filePathBox.Text))
                {
                    AppContext.GetController().Reset();
                    AppContext.GetController().Submit(dialog.filePathBox.Text);

                    hasLayer = (AppContext.GetController().CountLayer(LayerMask.C2) > 0);
                }
            }
            catch { }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // The first argument is the negation of hasLayer and the third is hasLayer itself, so
            // exactly one of them is true. The six coefficients are passed even when hasTransform
            // is false.
            AppContext.GetProgram().Interpolate(!hasLayer, AppSettings.GetSetting().InterpolationResolution, hasLayer, hasTransform, coeffX0, coeffX1, coeffX2, coeffY0, coeffY1, coeffY2);

            try
            {
                // The renderer is cleared and reloaded from the program. An out-of-memory failure
                // while loading shows a message instead of ending the handler, and finally
                // restores the cursor either way.
                this.MachineView.Renderer.Clear();
                this.MachineView.Renderer.Load(AppContext.GetProgram());
            }
            catch (System.OutOfMemoryException)
            {
                MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, true);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

            // Summary and menu state are refreshed after the redraw so they reflect the
            // reinterpolated program.
            PopulateSummaryList();
            UpdateMenuState();
        }
        dialog.Close();
        dialog.Dispose();
    }

    /// <summary>
    /// Sets new feed and traverse rates on every segment of the program. The dialog opens with the
    /// rates currently in effect, converted into display units.
    /// </summary>
    private void ShowFeedRatesDialog(object sender, System.EventArgs e)
    {
        if (!feedRatesMenuItem.Enabled)
            return;

        using (TwoNumberDialog dialog = new TwoNumberDialog())
        {
            string title = feedRatesMenuItem.Text;

            // The feed shown is the override speed while a speed override is active, otherwise the
            // configured feed.
            string feedLabel = ResourceText.LocalizeOrDefault(AppSettings.GetSetting().LanguageIdx, StringTable.Get(1491353153), StringTable.Get(1491353201));
            VALUE feed;
            if (AppSettings.IsSpeedOverrideActive())
                feed = AppSettings.GetOverrideSpeed();
            else
                feed = AppSettings.GetSetting().Feed;

            string traverseLabel = ResourceText.LocalizeOrDefault(AppSettings.GetSetting().LanguageIdx, StringTable.Get(1491353190), StringTable.Get(1491455495));
            VALUE traverse;
            // Traverse shows the override speed only when the override is active and not limited
            // to feed moves. With SpeedOverrideFeedOnly set, the configured traverse is shown even
            // during an override.
            if (AppSettings.IsSpeedOverrideActive() && !AppSettings.GetSetting().SpeedOverrideFeedOnly)
                traverse = AppSettings.GetOverrideSpeed();
            else
                traverse = AppSettings.GetSetting().Traverse;

            if (dialog.Prompt(this, title, feedLabel, feed.ToVALUE(AppSettings.GetUnits()).Number, traverseLabel, traverse.ToVALUE(AppSettings.GetUnits()).Number) == System.Windows.Forms.DialogResult.OK)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // SegmentCount is read again on each pass. A value of zero or less in either box
                // leaves that rate unchanged. For example, 0 for feed and 500 for traverse sets
                // only TraverseRate, to 500 in display units, on every segment. Each segment is
                // fetched, changed and written back with SetSegment.
                for (int index = 0; index < AppContext.GetProgram().SegmentCount(); index++)
                {
                    Segment3 segment = AppContext.GetProgram().GetSegment(index);
                    if (dialog.GetFirstValue() > 0)
                        segment.FeedRate = new VALUE(dialog.GetFirstValue(), AppSettings.GetUnits());
                    if (dialog.GetSecondValue() > 0)
                        segment.TraverseRate = new VALUE(dialog.GetSecondValue(), AppSettings.GetUnits());
                    AppContext.GetProgram().SetSegment(index, segment);
                }
                // The job time is worked out again from the new rates, as the other transforms do.
                AppContext.GetProgram().Recalculate();
                this.Cursor = System.Windows.Forms.Cursors.Default;

                PopulateSummaryList();
                UpdateMenuState();
            }
        }
    }


    /// <summary>
    /// Empties the program, then redraws and refreshes like the other program commands. While any
    /// job is active it only shows a message, a localized text plus a suffix, and changes nothing.
    /// </summary>
    private void ClearProgramClick(object sender, System.EventArgs e)
    {
        if (!clearProgramMenuItem.Enabled)
            return;

        if (AppContext.GetProgram().ActiveJobCount() > 0)
        {
            string message = ResourceText.LocalizeOrDefault(AppSettings.GetSetting().LanguageIdx, StringTable.Get(1491353221), StringTable.Get(1491353274)) + StringTable.Get(1491353490);
            MessageDialog.Show(this, message, AppContext.GetAppTitle(),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk, true);

            return;
        }

        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        // The program is cleared before the renderer reloads, so the view is rebuilt from the
        // emptied program.
        AppContext.GetProgram().Clear();
        try
        {
            this.MachineView.Renderer.Clear();
            this.MachineView.Renderer.Load(AppContext.GetProgram());
        }
        catch (System.OutOfMemoryException)
        {
            MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetAppTitle(),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand, true);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        PopulateSummaryList();
        UpdateMenuState();
    }

    /// <summary>
    /// Same flow as ClearProgramClick, but calls ClearTable and appends a different suffix to the
    /// message shown while a job is active.
    /// </summary>
    private void ClearTableClick(object sender, System.EventArgs e)
    {
        if (!clearTableMenuItem.Enabled)
            return;

        if (AppContext.GetProgram().ActiveJobCount() > 0)
        {
            string message = ResourceText.LocalizeOrDefault(AppSettings.GetSetting().LanguageIdx, StringTable.Get(1491353221), StringTable.Get(1491353274)) + StringTable.Get(1491353527);
            MessageDialog.Show(this, message, AppContext.GetAppTitle(),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk, true);
            return;
        }

        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        AppContext.GetProgram().ClearTable();

        try
        {
            this.MachineView.Renderer.Clear();
            this.MachineView.Renderer.Load(AppContext.GetProgram());
        }
        catch (System.OutOfMemoryException)
        {
            MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetAppTitle(),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand, true);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        PopulateSummaryList();
        UpdateMenuState();
    }

    /// <summary>
    /// Reinterpolates with true as the first flag, the configured resolution and false as the third
    /// flag, then redraws and refreshes.
    /// </summary>
    private void StartInterpolationClick(object sender, System.EventArgs e)
    {
        if (!startInterpolationMenuItem.Enabled)
            return;

        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        AppContext.GetProgram().Interpolate(true, AppSettings.GetSetting().InterpolationResolution, false);

        try
        {
            this.MachineView.Renderer.Clear();
            this.MachineView.Renderer.Load(AppContext.GetProgram());
        }
        catch (System.OutOfMemoryException)
        {
            MessageDialog.Show(this, StringTable.Get(1491349860),
                AppContext.GetAppTitle(),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand, true);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        PopulateSummaryList();
        UpdateMenuState();
    }

    /// <summary>
    /// Passing false as the first flag to Interpolate is the only difference from
    /// StartInterpolationClick; the redraw and refresh steps are the same.
    /// </summary>
    private void StopInterpolationClick(object sender, System.EventArgs e)
    {
        if (!stopInterpolationMenuItem.Enabled)
            return;

        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        AppContext.GetProgram().Interpolate(false, AppSettings.GetSetting().InterpolationResolution, false);

        try
        {
            this.MachineView.Renderer.Clear();
            this.MachineView.Renderer.Load(AppContext.GetProgram());
        }
        catch (System.OutOfMemoryException)
        {
            MessageDialog.Show(this, StringTable.Get(1491349860),
                AppContext.GetAppTitle(),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand, true);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        PopulateSummaryList();
        UpdateMenuState();
    }

    /// <summary>
    /// start GCode editor.
    /// </summary>
    private void OpenGCodeInEditor(object sender, System.EventArgs e)
    {
        if (!editGCodeMenuItem.Enabled)
            return;

        if (!hasProgram)
            return;

        // The editor defaults to a path from the string table and is replaced by the configured
        // GCodeEditor only when that file exists.
        string editorPath = StringTable.Get(1491353516);
        if (System.IO.File.Exists(AppSettings.GetSetting().GCodeEditor))
            editorPath = AppSettings.GetSetting().GCodeEditor;                 // holen
        System.IO.FileStream stream = null;
        try
        {
            // reloadPath is a field shared with OnGCodeFileChanged, which compares change events
            // against it, and OnGCodeEditorExited, which sets it to null.
            reloadPath = CreateTempFile();

            // The program is written to the temporary file in the current output format. The
            // writer is disposed before the file is opened again for hashing.
            stream = new System.IO.FileStream(reloadPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
            {
                WriteProgramOutput(writer, AppContext.GetProgram(), AppContext.GetOutputFormat(), false);
            }

            stream.Close();
            // The file is reopened read-only and its SHA-1 hash stored in fileHash, a fingerprint
            // of the content as written before the editor runs.
            stream = new System.IO.FileStream(reloadPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
            using (System.Security.Cryptography.SHA1Managed sha = new System.Security.Cryptography.SHA1Managed())
            {
                fileHash = sha.ComputeHash(stream);
            }
            stream.Close();

            // A previous Process object is disposed before a new one replaces it. Disposing
            // releases the object but does not end an editor that is still running.
            if (editorProcess != null)
            {
                editorProcess.Dispose();
            }

            editorProcess = new System.Diagnostics.Process();
            editorProcess.StartInfo.FileName = editorPath;
            // The path is quoted so a temporary path containing spaces reaches the editor as one
            // argument. EnableRaisingEvents must be true for Exited to fire.
            editorProcess.StartInfo.Arguments = "\"" + reloadPath + "\"";
            editorProcess.StartInfo.UseShellExecute = false;
            editorProcess.EnableRaisingEvents = true;
            editorProcess.Exited += new System.EventHandler(OnGCodeEditorExited);
            editorProcess.Start();

            if (fileWatcher != null)
            {
                fileWatcher.Dispose();
            }

            // The watcher covers the whole temporary directory, so OnGCodeFileChanged filters
            // events down to reloadPath. Any exception while writing, hashing or starting the
            // editor is swallowed, leaving the command without a message.
            fileWatcher = new System.IO.FileSystemWatcher(System.IO.Path.GetDirectoryName(reloadPath));
            fileWatcher.Changed += new System.IO.FileSystemEventHandler(OnGCodeFileChanged);
            fileWatcher.EnableRaisingEvents = true;
        }
        catch 
        { }
    }

    /// <summary>
    /// Sets reloadPending only for a Changed event whose full path equals reloadPath, compared
    /// ignoring case. Other files in the watched directory are ignored. With no synchronizing
    /// object set, the watcher raises this on a thread-pool thread.
    /// </summary>
    private void OnGCodeFileChanged(object sender, System.IO.FileSystemEventArgs e)
    {
        if (string.Equals(e.FullPath, reloadPath, System.StringComparison.InvariantCultureIgnoreCase) && e.ChangeType == System.IO.WatcherChangeTypes.Changed)
        {
            reloadPending = true;
        }
    }

    /// <summary>
    /// Ends the editor session when the editor exits. Watcher events are switched off and the
    /// handler removed before disposal, and reloadPath is cleared so no later event can match. The
    /// process object is then released. With no synchronizing object set, Exited arrives on a
    /// thread-pool thread. Errors are swallowed.
    /// </summary>
    private void OnGCodeEditorExited(object sender, System.EventArgs e)
    {
        try
        {
            if (fileWatcher != null)
            {
                fileWatcher.EnableRaisingEvents = false;
                // Removing with a new delegate instance works because delegates with the same
                // target and method compare equal.
                fileWatcher.Changed -= new System.IO.FileSystemEventHandler(OnGCodeFileChanged);
                fileWatcher.Dispose();
                fileWatcher = null;
            }

            reloadPath = null;

            if (editorProcess != null)
            {
                editorProcess.EnableRaisingEvents = false;
                editorProcess.Dispose();
                editorProcess = null;
            }
        }
        catch 
        { }
    }

    /// <summary>
    /// Shows the document's entities in one ItemListForm, created on first use and reused
    /// afterwards, together with the last opened file path. Nothing happens without a document or
    /// without an entity list.
    /// </summary>
    private void ShowMachineReportClick(object sender, System.EventArgs e)
    {
        if (!machineReportMenuItem.Enabled)
            return;

        if (AppContext.GetDocument() != null && AppContext.GetDocument().GetEntities() != null)
        {
            if (dxfPanel == null)
                dxfPanel = new ItemListForm();
            dxfPanel.ShowItemsFor(this, AppSettings.GetSetting().LastFileOpen, (System.Collections.Generic.List<DrawableEntity>)AppContext.GetDocument().GetEntities());
        }
    }

    /// <summary>
    /// Writes the program in the current output format into a string and puts it on the clipboard;
    /// an empty result clears the clipboard instead.
    /// </summary>
    private void CopyProgramToClipboardClick(object sender, System.EventArgs e)
    {
        if (!copyMenuItem.Enabled)
            return;

        if (!hasProgram)
            return;

        System.Text.StringBuilder builder = new System.Text.StringBuilder();

        using (System.IO.StringWriter writer = new System.IO.StringWriter(builder))
        {
            WriteProgramOutput(writer, AppContext.GetProgram(), AppContext.GetOutputFormat(), false);
        }
        try
        {
            // With copy false the data is not kept after the application exits. The call retries
            // up to 10 times, 100 milliseconds apart, while the clipboard is busy. Clipboard
            // failures are swallowed.
            if (builder.Length > 0)
                System.Windows.Forms.Clipboard.SetDataObject(builder.ToString(), false, 10, 100);
            else
                System.Windows.Forms.Clipboard.Clear();
        }
        catch { }
    }

    /// <summary>
    /// Text einfügen.
    /// </summary>
    private void PasteProgramFromClipboardClick(object sender, System.EventArgs e)
    {
        if (!pasteMenuItem.Enabled)
            return;

        // GetText returns an empty string when there is no text. Trim removes only spaces, CR and
        // LF, so text made of just those leaves the current document untouched.
        string clipboardText = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
        string text = clipboardText.Trim(new char[] { ' ', '\r', '\n' });
        if (!string.IsNullOrEmpty(text))
        {
            // The document is reset only once there is text to load.
            ResetDocument();

            // The text is encoded with code page 1250 into a memory stream, wrapped in
            // ConditionalCloseStream and passed to OpenFile with a name from the string table,
            // reading everything before parsing.
            using (System.IO.MemoryStream memory = new System.IO.MemoryStream(System.Text.Encoding.GetEncoding(1250).GetBytes(text)))
            {
                using (ConditionalCloseStream stream = new ConditionalCloseStream(memory))
                {
                    OpenFile(StringTable.Get(1491353562), stream, false, EncodingMode.ReadAllFileBeforeParse);

                    // Only after OpenFile returns is SetCloseBase(true) set and the wrapper
                    // closed; the memory stream is then closed explicitly as well.
                    stream.SetCloseBase(true);
                    stream.Close();
                }
                memory.Close();
            }
        }
    }


    /// <summary>
    /// Acts only in the ready state. It halts the controller with (true, false), passes the
    /// negation of IsRunning to Simulation, and refreshes the menus.
    /// </summary>
    private void ToggleSimulationClick(object sender, System.EventArgs e)
    {
        if (!simulationMenuItem.Enabled)
            return;

        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        AppContext.GetController().Halt(true, false);
        AppSettings.Simulation(!AppSettings.IsRunning());
        isDetailed = true;
        UpdateMenuState();
    }

    /// <summary>
    /// Runs the program in Line mode with 1 and 0 as third and fourth arguments, the positions
    /// where InsertRepeatClick passes its count and InsertSelectedClick its selected index.
    /// </summary>
    private void InsertMoveClick(object sender, System.EventArgs e)
    {
        if (!runMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        RunProgram(AppContext.GetProgram(), MotionSequencer.RunMode.Line, 1, 0, false, null, null);
    }

    private void InsertRepeatClick(object sender, System.EventArgs e)
    {
        if (!insertRepeatMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        // Prompt receives the localized title and label, then 1d, 0 and 10000. On OK, GetValue is
        // cast to int and passed where InsertMoveClick passes 1.
        using (OneNumberDialog dialog = new OneNumberDialog())
        {
            if (dialog.Prompt(this, ResourceText.LocalizeOrDefault(AppSettings.GetSetting().LanguageIdx, StringTable.Get(1491360332), StringTable.Get(1491353591)), ResourceText.LocalizeOrDefault(AppSettings.GetSetting().LanguageIdx, StringTable.Get(1491353574), StringTable.Get(1491453268)), 1d, 0, 10000) == System.Windows.Forms.DialogResult.OK)
                RunProgram(AppContext.GetProgram(), MotionSequencer.RunMode.Line, (int)dialog.GetValue(), 0, false, null, null);
        }
    }

    /// <summary>
    /// Imports a binary command file and submits its packets straight to the controller. It
    /// requires not running, the ready state and a device that is not busy.
    /// </summary>
    private void OpenProgramFileClick(object sender, System.EventArgs e)
    {
        if (!openProgramMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;
        
        if (IsDeviceBusy())
            return;

        // The file dialog starts in the folder of the last opened file only when that folder still
        // exists.
        if (!string.IsNullOrEmpty(AppSettings.GetSetting().LastFileOpen) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(AppSettings.GetSetting().LastFileOpen)))
            importFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(AppSettings.GetSetting().LastFileOpen);

        importFileDialog.Filter = StringTable.Get(1491353365);

        System.Windows.Forms.DialogResult result = importFileDialog.ShowDialog(this);
        if (result == System.Windows.Forms.DialogResult.OK)
        {
            // DoEvents lets pending window messages run after the dialog closes, before the
            // blocking read.
            System.Windows.Forms.Application.DoEvents();

            List<Command> commands;
            commands = new List<Command>();
            string fileName = importFileDialog.FileName;

            using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                using (XorBinaryReader reader = new XorBinaryReader(stream))
                {
                    byte[] buffer = null;
                    // Blocks of up to 64 bytes are read until the reader returns null or an empty
                    // array. Each non-empty block becomes one TailPacket; if the reader returns
                    // 64, 64 and 22 bytes and then nothing, three packets result.
                    while (true)
                    {
                        buffer = reader.ReadBytes(64);

                        if (buffer == null || buffer.Length == 0)
                            break;

                        TailPacket packet = new TailPacket(buffer);

                        commands.Add(packet);
                    }
                    reader.Close();
                    // A null buffer discards every collected command and shows an error. The
                    // controller state below is still set, but nothing is submitted.
                    if (buffer == null)
                    {
                        commands.Clear();
                        MessageDialog.Show(this, StringTable.Get(1491353393),
                            AppContext.GetAppTitle(),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand, true);
                    }
                }
            }

            // Before submitting, the controller is put in the CommandList busy state and its
            // current file and source are cleared.
            AppContext.GetController().State = EventHub.BusyState.CommandList;
            AppContext.GetController().CurrentFile = null;
            AppContext.GetController().CurrentSource = null;

            // Unregistered copies are limited to 25 moves. Registered ones get -10, and because
            // the check needs maxMoves above zero, they have no limit.
            bool limited = false;
            int maxMoves = 25;

            if (!IsRegistered())
                limited = true;

            if (!limited)
                maxMoves = -10;

            int moveCount = 0;
            foreach (Command command in commands)
            {
                // The check runs before each submit, and moveCount counts only CNCMove and
                // CNCMoveList. With 25, the loop stops at the first command after 26 move commands
                // have been sent. Other command types in between are still submitted.
                if ((maxMoves > 0) && (moveCount > maxMoves))
                {
                    ShowMessage(ResourceText.Localize(AppSettings.GetSetting().LanguageIdx, StringTable.Get(1491353387), StringTable.Get(1491353432), maxMoves));
                    break;
                }

                AppContext.GetController().Submit(command);

                if (command.GetCommandType() == CncCommand.CNCMove || command.GetCommandType() == CncCommand.CNCMoveList)
                    moveCount++;
            }
        }
    }

    /// <summary>
    /// Runs in TGeo mode starting from the first selected file-list entry, or -1 when nothing is
    /// selected.
    /// </summary>
    private void InsertSelectedClick(object sender, System.EventArgs e)
    {
        if (!insertSelectedMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        int selectedIndex = -1;
        if (fileList.SelectedIndices.Count > 0)
            selectedIndex = fileList.SelectedIndices[0];

        RunProgram(AppContext.GetProgram(), MotionSequencer.RunMode.TGeo, 1, selectedIndex, false, null, null);
    }

    /// <summary>
    /// Sends an SD card start command carrying the current simulation flag to the controller.
    /// </summary>
    private void StartSdCardClick(object sender, System.EventArgs e)
    {
        if (!sdCardStartMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        AppContext.GetController().Send(new SdCardCommand(CncCommand.CNCSDCardStart, true, AppSettings.Simulation()));
    }

    /// <summary>
    /// Only in the ready state: turns a requested redraw into a pending one, halts the controller
    /// with (false, false) and refreshes the menus.
    /// </summary>
    private void ToggleDryRunClick(object sender, System.EventArgs e)
    {
        if (!dryRunMenuItem.Enabled)
            return;

        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        if (redrawRequested) redrawPending = true;
        AppContext.GetController().Halt(false, false);
        isDetailed = true;
        UpdateMenuState();
    }

    /// <summary>
    /// Resumes when paused and pauses otherwise, but only when not running and in the ready state.
    /// </summary>
    private void ToggleRunClick(object sender, System.EventArgs e)
    {
        if (!runPauseMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;
        if (AppSettings.IsPaused())
            AppContext.GetController().Resume();
        else
            AppContext.GetController().Pause();

        isDetailed = true;
        UpdateMenuState();
    }

    /// <summary>
    /// This and the next three insert handlers share the guards of InsertMoveClick and differ only
    /// in the RunMode passed to RunProgram.
    /// </summary>
    private void InsertLinearClick(object sender, System.EventArgs e)
    {
        if (!insertLinearMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        RunProgram(AppContext.GetProgram(), MotionSequencer.RunMode.SingleIncLine, 1, 0, false, null, null);
    }

    private void InsertRapidClick(object sender, System.EventArgs e)
    {
        if (!insertRapidMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        RunProgram(AppContext.GetProgram(), MotionSequencer.RunMode.SingleIncCircleInCenter, 1, 0, false, null, null);
    }

    private void InsertDwellClick(object sender, System.EventArgs e)
    {
        if (!insertDwellMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        RunProgram(AppContext.GetProgram(), MotionSequencer.RunMode.SingleCircleInCenter, 1, 0, false, null, null);
    }

    private void InsertToolChangeClick(object sender, System.EventArgs e)
    {
        if (!insertToolChangeMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        RunProgram(AppContext.GetProgram(), MotionSequencer.RunMode.SingleIncLineCircle, 1, 0, false, null, null);
    }

    /// <summary>
    /// Switches mode one. When it is on, sends an AxisCommand with Off as its third argument and
    /// Unchanged as its second; otherwise sends On. The menu item and button are checked to match
    /// the state sent, not a state read back.
    /// </summary>
    private void ToggleSpindleClick(object sender, System.EventArgs e)
    {
        if (!ModeOneMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        if (AppSettings.GetModeOneState() == AxisMapper.SwitchState.On)
        {
            AppContext.GetController().Send(new AxisCommand(true, AxisMapper.SwitchState.Unchanged, AxisMapper.SwitchState.Off));
            ModeOneMenuItem.Checked = false;
            ModeOneButton.Checked = false;
        }
        else
        {
            AppContext.GetController().Send(new AxisCommand(true, AxisMapper.SwitchState.Unchanged, AxisMapper.SwitchState.On));
            ModeOneMenuItem.Checked = true;
            ModeOneButton.Checked = true;
        }

        isDetailed = true;
        UpdateMenuState();
    }

    /// <summary>
    /// Same as ToggleSpindleClick for mode two, which goes in the second AxisCommand argument with
    /// the third left Unchanged.
    /// </summary>
    private void ToggleCoolantClick(object sender, System.EventArgs e)
    {
        if (!ModeTwoMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        if (AppSettings.GetModeTwoState() == AxisMapper.SwitchState.On)
        {
            AppContext.GetController().Send(new AxisCommand(true, AxisMapper.SwitchState.Off, AxisMapper.SwitchState.Unchanged));
            ModeTwoMenuItem.Checked = false;
            ModeTwoButton.Checked = false;
        }
        else
        {
            AppContext.GetController().Send(new AxisCommand(true, AxisMapper.SwitchState.On, AxisMapper.SwitchState.Unchanged));
            ModeTwoMenuItem.Checked = true;
            ModeTwoButton.Checked = true;
        }

        isDetailed = true;
        UpdateMenuState();
    }

    /// <summary>
    /// When rotating either way, sends Stopped; otherwise sends the direction from Drive. Both send
    /// the current speed converted by RotateCommand.ToDeviceSpeed and set the menu item and button
    /// to match.
    /// </summary>
    private void ToggleSpindleDirectionClick(object sender, System.EventArgs e)
    {
        if (!ModeThreeMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        if (AppSettings.GetRotationDirection() == AxisMapper.RotationDirection.CW || AppSettings.GetRotationDirection() == AxisMapper.RotationDirection.CCW)
        {
            AxisMapper.RotationDirection direction = AxisMapper.RotationDirection.Stopped;
            double speed = RotateCommand.ToDeviceSpeed(1 * SpeedProvider.GetSpeed().Value);
            AppContext.GetController().Send(new RotateCommand(true, direction, speed));
            ModeThreeMenuItem.Checked = false;
            ModeThreeButton.Checked = false;
        }
        else
        {
            AxisMapper.RotationDirection direction = Drive.GetInstance().GetDirection();
            double speed = RotateCommand.ToDeviceSpeed(1 * SpeedProvider.GetSpeed().Value);
            AppContext.GetController().Send(new RotateCommand(true, direction, speed));
            ModeThreeMenuItem.Checked = true;
            ModeThreeButton.Checked = true;
        }
        isDetailed = true;
        UpdateMenuState();
    }

    /// <summary>
    /// Acts only while already rotating CW or CCW: it resends the Drive direction with the current
    /// device speed and marks mode three checked. In other states it does nothing, and it never
    /// touches isDetailed or menu state.
    /// </summary>
    private void SetSpindleRunningClick(object sender, System.EventArgs e)
    {
        if (!ModeThreeMenuItem.Enabled)
            return;

        if (AppSettings.IsRunning())
            return;
        if (AppSettings.GetMachineState() != AppSettings.GetReadyState())
            return;

        if (AppSettings.GetRotationDirection() == AxisMapper.RotationDirection.CW || AppSettings.GetRotationDirection() == AxisMapper.RotationDirection.CCW)
        {
            AxisMapper.RotationDirection direction = Drive.GetInstance().GetDirection();
            double speed = RotateCommand.ToDeviceSpeed(1 * SpeedProvider.GetSpeed().Value);
            AppContext.GetController().Send(new RotateCommand(true, direction, speed));
            ModeThreeMenuItem.Checked = true;
            ModeThreeButton.Checked = true;
        }
    }

}
