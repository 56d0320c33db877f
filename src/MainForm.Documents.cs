/*
 * Manages the main form's document and device workflow. It loads G-code, DXF or settings files
 * into the shared lines, program and loader held by AppContext, and keeps the file list, material
 * and tool menus, recent-files menu and machine view in step with AppSettings.Current().
 * ResetDocument clears all of that state, so OpenFile and SaveAndApplySettings call it before they
 * rebuild anything. Device connect, disconnect and status messages set the busy flags.
 * IsDeviceBusy checks the device queue and buffer, and that check guards both the settings dialog
 * and RunProgram. RunProgram then checks bounds and hands a MotionPlan to the sequencer.
 */
using CncMachine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

public sealed partial class MainForm : System.Windows.Forms.Form {
    /// <summary>
    /// Fills a two-column ListView's second column to the client width, less the first column and 5
    /// px. For example, a client 500 px wide with a 120 px first column gives 375 px. The width is
    /// set, and the list invalidated, only when it differs from the current width. Senders that are
    /// not ListViews, and lists without exactly two columns, are ignored.
    /// </summary>
    private void ResizeFileListColumns(object sender, System.EventArgs e) {
        System.Windows.Forms.ListView listView = sender as System.Windows.Forms.ListView;
        if (listView == null) {
            return;
        }

        if (listView.Columns.Count == 2) {
            int width = listView.Columns[1].Width;
            Rectangle client = listView.ClientRectangle;
            if (width != client.Width - listView.Columns[0].Width - 5) {
                System.Windows.Forms.ColumnHeader column = listView.Columns[1];
                Rectangle area = listView.ClientRectangle;
                column.Width = area.Width - listView.Columns[0].Width - 5;
                listView.Invalidate();
            }
        }
    }

    /// <summary>
    /// Refuses to open while the device still has queued or buffered motion. IsDeviceBusy has
    /// already shown the message in that case.
    /// </summary>
    private void ShowSettingsDialog() {
        if (IsDeviceBusy()) {
            return;
        }

        CncSettingsForm dialog = this.settingsDialog;
        // The dialog is given Clone() of the current settings. Only an OK result goes on to
        // SaveAndApplySettings, so Cancel leaves AppSettings as it was.
        if (dialog.ShowSettings((System.Windows.Forms.Form)this, AppSettings.Current().Clone()) != System.Windows.Forms.DialogResult.OK) {
            return;
        }

        this.SaveAndApplySettings(settingsDialog.GetSettings());
    }

    /// <summary>
    /// Prepares a loaded settings file for use. Fields that describe the running installation (file
    /// name, toolbar size, versions, start and update-check times, last-opened paths) are
    /// overwritten with the current values, so a loaded file never replaces them.
    /// </summary>
    private void ApplySettings(Setting settings) {
        settings.Filename = AppSettings.Current().Filename;
        settings.DisplayToolbarLarge = AppSettings.Current().DisplayToolbarLarge;
        settings.VersionSW = AppSettings.Current().VersionSW;
        settings.VersionHW = AppSettings.Current().VersionHW;
        settings.VersionNET = AppSettings.Current().VersionNET;
        settings.LastApplicatonStart = AppSettings.Current().LastApplicatonStart;
        settings.LastCheckUpdate = AppSettings.Current().LastCheckUpdate;
        settings.DoCheckUpdate = AppSettings.Current().DoCheckUpdate;
        settings.DoCheckDriver = AppSettings.Current().DoCheckDriver;
        settings.LastFileOpen = AppSettings.Current().LastFileOpen;
        settings.LastFileSettingsOpen = AppSettings.Current().LastFileSettingsOpen;
        settings.LastFileOtherOpen = AppSettings.Current().LastFileOtherOpen;
        // Merges the recent files: the loaded file's entries come first, then the current ones.
        // Duplicates and paths that no longer exist are dropped. For example, loaded [a, b] and
        // current [b, c], with b missing on disk, give [a, c].
        System.Collections.Generic.List<string> recentFiles = new System.Collections.Generic.List<string>();
        foreach (string file in settings.RecentFiles) {
            if (!recentFiles.Contains(file) && File.Exists(file)) {
                recentFiles.Add(file);
            }
        }
        foreach (string file in AppSettings.Current().RecentFiles) {
            if (!recentFiles.Contains(file) && File.Exists(file)) {
                recentFiles.Add(file);
            }
        }
        settings.RecentFiles.Clear();
        settings.RecentFiles.AddRange((System.Collections.Generic.IEnumerable<string>)recentFiles);
        // Saves and applies the merged settings, then raises the settings-changed handler and
        // rebuilds the recent-files menu from the result.
        this.SaveAndApplySettings(settings);
        HandleSettingsChanged((object)null, System.EventArgs.Empty);
        UpdateRecentFilesMenu();
    }

    /// <summary>
    /// Clears the open document first, because the new settings can change how the program is
    /// interpreted and displayed. Invalid settings are not copied or saved. A localized message is
    /// shown instead.
    /// </summary>
    private void SaveAndApplySettings(Setting settings) {
        ResetDocument();
        int i;
        if (settings.Valid) {
            AppSettings.Current().CopyFrom(settings);
            AppSettings.Current().Save();
            // Reconfigures the loader before the view and menus are refreshed, so they see the new
            // settings.
            AppContext.GetLoader().Configure();
            this.RefreshView(true);
            UpdateMaterialMenu();
            UpdateToolMenus();
            // The device is initialized only when the stored activation date matches the expected
            // one. Otherwise the settings are still saved and displayed.
            if (AppSettings.GetActivationDate() == AppSettings.GetExpectedActivationDate()) {
                AppContext.GetDevice().Initialize(true);
            }
            // Pumps the message queue ten times with 2 ms sleeps (at least about 20 ms), so the UI
            // can process what the refresh and device initialization queued.
            for (i = 0; i < 10; i++) {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(2);
            }
            return;
        }
        string message = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491386826), StringTable.Get(1491421298));
        MessageDialog.Show((IWin32Window)this, message, AppContext.GetTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, true);
    }

    /// <summary>
    /// Pushes the current settings into the 3D view, the checkboxes, the speed scrollbar, the jog
    /// controls and the window title. With resetView true, an initialized display also gets its
    /// camera, zoom (1), tool size and origin reset. With false, only the settings-driven values
    /// are reapplied.
    /// </summary>
    private void RefreshView(bool resetView) {
        if (!AppContext.IsThemeApplied()) {
            this.ApplyTheme();
        }

        MachineView.Display.SetBackColor(Color.FromArgb(AppSettings.Current().ColorDisplayBackground));
        if (MachineView.Display.IsInitialized()) {
            if (resetView) {
                MachineView.Display.ResetView();
                MachineView.Display.SetZoom(1f);
                MachineView.Display.SetToolDiameter((float)AppSettings.Current().DisplayViewToolSize);
                MachineView.Display.SetToolLength((float)AppSettings.Current().DisplayViewToolSize);
                MachineView.Display.SetOrigin(true, AxisMapper.AxisMotion.ZeroOffset, -1);
                MachineView.Display.SetAutoRedraw(true, redrawRequested);
            }
        }

        // The same active-axis offset is used both as the machine axis offset and as the display
        // offset.
        MachineView.Display.SetAxisOffset(this.GetAxisOffsetForIndex((int)AppSettings.GetActiveAxis().Index));
        MachineView.Display.SetDisplayOffset(this.GetAxisOffsetForIndex((int)AppSettings.GetActiveAxis().Index));
        MachineView.Display.GetCamera().SetProjection((Projection)AppSettings.Current().DisplayProjection);
        if (AppSettings.Current().AxisOffset != AxisMapper.AxisMotion.ZeroOffset) {
            ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
        }

        // MK1 devices never run with transformation enabled. The setting is forced off before
        // transformCheckBox reads it, so the box shows the forced value.
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1) {
            AppSettings.Current().Transformation_Enabled = false;
        }

        setOffsetCheckBox.Checked = AppSettings.Current().SetOffset;
        transformCheckBox.Checked = AppSettings.Current().Transformation_Enabled;
        double maxSpeed = AppSettings.Current().CalcMaxSpeedMM_Max();
        double minSpeed = 1d;
        AppSettings.SetSpeedOverride(AppSettings.Current().SpeedOverride);
        // A feed below 0.001 counts as unset and is restored from the stored Feed in millimetres.
        // The next line then caps any feed at maxSpeed. For example, with maxSpeed 2000, a feed of
        // 3000 becomes 2000.
        if (AppSettings.GetFeed().Number < 0.001) {
            AppSettings.SetFeed(new VALUE(Math.Min(AppSettings.Current().Feed.ToVALUE(AxisMapper.UNITS.Millimeters).Number, maxSpeed), AxisMapper.UNITS.Millimeters));
        }

        AppSettings.SetFeed(new VALUE(Math.Min((double)AppSettings.GetFeed(), maxSpeed), AxisMapper.UNITS.Millimeters));
        // Picks a step size from the magnitude of the maximum speed. It is 5000 from 100000 up,
        // then 1000, 500, 100, 50, and 10 below 100.
        int step;
        if (maxSpeed >= 100000d) {
            step = 5000;
        } else if (maxSpeed >= 10000d) {
            step = 1000;
        } else if (maxSpeed >= 5000d) {
            step = 500;
        } else if (maxSpeed >= 1000d) {
            step = 100;
        } else if (maxSpeed >= 100d) {
            step = 50;
        } else {
            step = 10;
        }

        // The scrollbar maximum is padded by step - 1 and the minimum is 2. For example, maxSpeed
        // 3000 gives step 100, so Maximum is 3099 and Minimum is 2.
        speedScrollBar.Maximum = (int)maxSpeed + (step - 1);
        speedScrollBar.Minimum = (int)minSpeed + 1;
        // The feed is clamped into the scrollbar range before it is assigned. Any exception from
        // the assignment is ignored, and the scrollbar keeps its previous value.
        try {
            speedScrollBar.Value = Math.Max(Math.Min((int)AppSettings.GetFeed().Number, speedScrollBar.Maximum), speedScrollBar.Minimum);
        } catch {
        }

        // The handler is detached while Checked is set from the settings, so the programmatic
        // change does not run OnJogCheckedChanged. It is reattached straight afterwards.
        jogCheckBox.CheckedChanged -= new System.EventHandler(this.OnJogCheckedChanged);
        jogCheckBox.Checked = AppSettings.IsJogEnabled();
        jogCheckBox.CheckedChanged += new System.EventHandler(this.OnJogCheckedChanged);
        // The jog panel is enabled only while the jog setting is off.
        toolPanel.GetJogPanel().SetEnabled(!AppSettings.IsJogEnabled());
        singleJogMenuItem.Checked = AppSettings.Current().JogStyle == JogStyleEnum.Single;
        viewPanel.UpdateLayout();
        if (secondaryPanel != null) {
            secondaryPanel.UpdateLayout();
        }

        // The title is the application title, plus the description when one is set, plus a marker
        // when ReadOnlyInt is true. The file path is not included here; OpenFile adds it after a
        // successful load.
        Text = AppContext.GetTitle() + (string.IsNullOrEmpty(AppSettings.Current().Description) ? string.Empty : StringTable.Get(1491421969) + AppSettings.Current().Description + StringTable.Get(1491421976)) + (AppSettings.Current().ReadOnlyInt ? StringTable.Get(1491350892) : string.Empty);
        MachineView.Refresh();
        needsRedraw = true;
    }

    /// <summary>
    /// Rebuilds the material menu from the settings and keeps the checked material. The index of
    /// the first checked item after a separator is remembered before the rebuild. The first two
    /// menu items are kept, and materials are appended from index 2, so each position maps to the
    /// same material slot as before.
    /// </summary>
    private void UpdateMaterialMenu() {
        Material selected = null;
        int index = -1;
        bool afterSeparator = false;
        foreach (System.Windows.Forms.ToolStripItem item in materialMenu.DropDownItems) {
            if (afterSeparator && item is System.Windows.Forms.ToolStripMenuItem && (item as System.Windows.Forms.ToolStripMenuItem).Checked) {
                index = materialMenu.DropDownItems.IndexOf(item);
                break;
            }

            if (item is System.Windows.Forms.ToolStripSeparator) {
                afterSeparator = true;
            }
        }

        int count, k;
        // Removes the item at index 2 count - 2 times. For example, a menu of 6 items loses 4 and
        // keeps its first two.
        for (count = materialMenu.DropDownItems.Count, k = 2; k < count; k++) {
            materialMenu.DropDownItems.Remove(materialMenu.DropDownItems[2]);
        }

        // When nothing was checked, the index stored in DisplayMaterial is used instead. It is
        // compared with menu positions, so 2 selects the first material.
        if (index == -1) {
            index = AppSettings.Current().DisplayMaterial;
        }

        foreach (Material material in AppSettings.Current().Materials) {
            System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuItem.Text = material.Name + StringTable.Get(1491421969) + Material.KindToLocalizedString(material.Kind) + StringTable.Get(1491421976);
            menuItem.Click += new System.EventHandler(SelectMaterial);
            menuItem.Tag = material;
            materialMenu.DropDownItems.Add((System.Windows.Forms.ToolStripItem)menuItem);
            if (index >= 0) {
                if (index == materialMenu.DropDownItems.IndexOf((System.Windows.Forms.ToolStripItem)menuItem)) {
                    menuItem.Checked = true;
                    selected = material;
                }
            }
        }

        // If the index matches no new item (for example, the list of materials got shorter),
        // selected stays null. DisplayMaterial is then stored as -1, and the display gets no
        // material.
        AppSettings.SetMaterial(selected);
        if (selected == null) {
            index = -1;
        }

        AppSettings.Current().DisplayMaterial = index;
        MachineView.Display.SetMaterial(selected);
    }

    /// <summary>
    /// Finds the material the same way UpdateMaterialMenu does: the Tag of the first checked item
    /// after a separator, or null when none is checked or the tag is not a Material.
    /// </summary>
    private Material GetSelectedMaterial() {
        System.Windows.Forms.ToolStripMenuItem selected = null;
        bool afterSeparator = false;
        foreach (System.Windows.Forms.ToolStripItem item in materialMenu.DropDownItems) {
            if (afterSeparator && item is System.Windows.Forms.ToolStripMenuItem && (item as System.Windows.Forms.ToolStripMenuItem).Checked) {
                selected = item as System.Windows.Forms.ToolStripMenuItem;
                break;
            }

            if (item is System.Windows.Forms.ToolStripSeparator) {
                afterSeparator = true;
            }
        }

        if (selected == null) {
            return null;
        }

        return selected.Tag as Material;
    }

    /// <summary>
    /// Rebuilds the select-tool and set-tool-offset menus side by side. Each starts with an entry
    /// whose Tag is null, then a separator, then one item per tool, wired to SelectTool and
    /// SetToolOffset respectively.
    /// </summary>
    private void UpdateToolMenus() {
        Tool tool = default(Tool);
        menuSetTool.DropDownItems.Clear();
        menuSetToolOffset.DropDownItems.Clear();
        System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem();
        menuItem.Text = StringTable.Get(1491345202);
        menuItem.Click += new System.EventHandler(SelectTool);
        menuItem.Tag = null;
        menuSetTool.DropDownItems.Add((System.Windows.Forms.ToolStripItem)menuItem);
        menuSetTool.DropDownItems.Add((System.Windows.Forms.ToolStripItem)new System.Windows.Forms.ToolStripSeparator());
        menuItem = new System.Windows.Forms.ToolStripMenuItem();
        menuItem.Text = StringTable.Get(1491345202);
        menuItem.Click += new System.EventHandler(SetToolOffset);
        menuItem.Tag = null;
        menuSetToolOffset.DropDownItems.Add((System.Windows.Forms.ToolStripItem)menuItem);
        menuSetToolOffset.DropDownItems.Add((System.Windows.Forms.ToolStripItem)new System.Windows.Forms.ToolStripSeparator());
        foreach (Tool item in AppSettings.Current().Tools) {
            tool = item;
            // Tools with a number of zero or less are left out of both menus.
            if (tool.Number <= 0) {
                continue;
            }

            menuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuItem.Text = (tool.Number > 0) ? (tool.Number + StringTable.Get(1491420909) + tool.Name) : (StringTable.Get(1491345202));
            menuItem.Click += new System.EventHandler(SelectTool);
            menuItem.Tag = tool;
            menuSetTool.DropDownItems.Add((System.Windows.Forms.ToolStripItem)menuItem);
            menuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuItem.Text = (tool.Number > 0) ? (tool.Number + StringTable.Get(1491420909) + tool.Name) : (StringTable.Get(1491345202));
            menuItem.Click += new System.EventHandler(SetToolOffset);
            menuItem.Tag = tool;
            menuSetToolOffset.DropDownItems.Add((System.Windows.Forms.ToolStripItem)menuItem);
        }
    }

    /// <summary>
    /// Lists recent files that still exist on disk, each opening through OpenRecentFile with its
    /// path in Tag. An empty list shows a single localized placeholder with no click handler. If
    /// every entry is missing, the menu ends up empty.
    /// </summary>
    private void UpdateRecentFilesMenu() {
        recentFilesMenu.DropDownItems.Clear();
        if (AppSettings.Current().RecentFiles.Count == 0) {
            recentFilesMenu.DropDownItems.Add(StringTable.Get(1491456360) + ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491386483), StringTable.Get(1491345202)) + StringTable.Get(1491421976));
            return;
        }

        foreach (string file in AppSettings.Current().RecentFiles) {
            if (!File.Exists(file)) {
                continue;
            }

            System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuItem.Text = file;
            menuItem.Click += new System.EventHandler(this.OpenRecentFile);
            menuItem.Tag = file;
            recentFilesMenu.DropDownItems.Add((System.Windows.Forms.ToolStripItem)menuItem);
        }
    }

    /// <summary>
    /// Reconnects the device: it disconnects and closes first, then opens the connection and
    /// connects. Messages are pumped with four 10 ms pauses so connection events can arrive. Any
    /// failure is logged and shown. The menu state is updated whether or not the reconnect
    /// succeeded.
    /// </summary>
    private void ReinitializeDevice() {
        try {
            PrepareDevice();
            AppContext.GetConnection().Open();
            AppContext.GetDevice().Connect();
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            System.Windows.Forms.Application.DoEvents();
        } catch (Exception ex) {
            MessageDialog.Show(AppContext.LogError(StringTable.Get(1491386875), ex));
        }

        UpdateMenuState();
    }

    /// <summary>
    /// Disconnects the device, then closes the connection after a short message pump. An exception
    /// at any step stops the rest and is ignored, so the connection may stay open if Disconnect
    /// throws.
    /// </summary>
    private void PrepareDevice() {
        try {
            AppContext.GetDevice().Disconnect();
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            System.Windows.Forms.Application.DoEvents();
            AppContext.GetConnection().Close();
        } catch {
            return;
        }
    }

    /// <summary>
    /// Logs every device message and keeps the busy flags in step with it. On Attached, MK1 and MK2
    /// devices are marked busy and their cached data and text are cleared. The boot and other modes
    /// are marked idle.
    /// </summary>
    private void OnDeviceMessage(object sender, DeviceMessage message) {
        AppContext.Log(StringTable.Get(1491386644) + message.Text);
        if (message.Kind == MessageKind.Attached) {
            switch (AppSettings.GetDeviceMode()) {
            case DeviceMode.MK1:
            case DeviceMode.MK2:
                deviceData = null;
                deviceText = null;
                deviceBusy = true;
                isBusy = true;
                break;
            case DeviceMode.MK1_boot:
            default:
                deviceBusy = false;
                isBusy = false;
                break;
            }

            return;
        }

        // On Ready, the flags are cleared. When busy is false, the view is refreshed without
        // resetting the camera and the menus are updated.
        if (message.Kind == MessageKind.Ready) {
            deviceBusy = false;
            isBusy = false;
            if (!busy) {
                this.RefreshView(false);
                UpdateMenuState();
            }

            System.Windows.Forms.Application.DoEvents();
            return;
        }

        if (message.Kind == MessageKind.Detached) {
            deviceBusy = false;
            isBusy = false;
            AppContext.Log(StringTable.Get(1491386675));
        }
    }

    internal void OpenFile(string path, System.IO.Stream stream, bool append, EncodingMode mode) {
        this.OpenFile(path, stream, append, mode, null);
    }

    /// <summary>
    /// Opens a document from a path or a stream. When lines is passed, it is handed to the loader
    /// as well. Settings-file extensions are diverted to ApplySettings. Otherwise the document is
    /// reset, loaded into the shared lines and program, shown, added to recent files, and
    /// optionally watched for changes and followed by the on-open script.
    /// </summary>
    internal void OpenFile(string path, System.IO.Stream stream, bool append, EncodingMode mode, System.Collections.Generic.List<string> lines) {
        Setting settings;
        if (!string.IsNullOrEmpty(path)) {
            // Settings files are applied, not loaded as a program. ReadOnlyInt is set to true, so
            // the title shows the marker.
            if (string.Equals(Path.GetExtension(path), StringTable.Get(1491448763), StringComparison.InvariantCultureIgnoreCase)) {
                AppSettings.Current().LastFileSettingsOpen = path;
                settings = Setting.Load(path);
                settings.ReadOnlyInt = true;
                this.ApplySettings(settings);
                return;
            }

            // For this extension (debug builds only), and for the next one, the method only
            // switches the cursor and returns. The document is not changed.
            if (AppContext.IsDebug() && string.Equals(Path.GetExtension(path), StringTable.Get(1491462801), StringComparison.InvariantCultureIgnoreCase)) {
                Cursor = Cursors.WaitCursor;
                Cursor = Cursors.Default;
                return;
            }

            if (string.Equals(Path.GetExtension(path), StringTable.Get(1491352804), StringComparison.InvariantCultureIgnoreCase)) {
                Cursor = Cursors.WaitCursor;
                Cursor = Cursors.Default;
                return;
            }
        }

        // Switching to a different path stops and disposes the watcher on the previous file and
        // forgets its reload path. Reopening the same path, or opening a stream with a null path,
        // keeps the watcher.
        if (currentFilePath != null) {
            if (path != null) {
                if (currentFilePath != path) {
                    if (fileWatcher != null) {
                        fileWatcher.EnableRaisingEvents = false;
                        fileWatcher.Changed -= new System.IO.FileSystemEventHandler(this.OnGCodeFileChanged);
                        fileWatcher.Dispose();
                        fileWatcher = null;
                        currentFilePath = null;
                        reloadPath = null;
                    }
                }
            }
        }

        ResetDocument();
        Cursor = Cursors.WaitCursor;
        System.Windows.Forms.Application.DoEvents();
        currentFilePath = path;
        // The loader fills the shared lines and program. Through ref mode it reports the kind of
        // file it recognized, which becomes loadResult. A failed load records EncodingMode.Error.
        bool loaded = AppContext.GetLoader().Load(path, stream, AppContext.GetLines(), AppContext.GetProgram(), append, ref mode, lines);
        if (loaded) {
            loadResult = mode;
        } else {
            loadResult = EncodingMode.Error;
        }

        if (AppContext.GetLoader().GetErrors().Count > 0) {
            // Loader errors are shown even after a successful load. The icon is a warning when the
            // load succeeded and an error when it failed.
            MessageDialog.Show((IWin32Window)this, ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491386665), StringTable.Get(1491386693)) + StringTable.Get(1491386744) + AppContext.GetLoader().GetErrors().ToText(), ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491386826), StringTable.Get(1491421298)), System.Windows.Forms.MessageBoxButtons.OK, loaded ? System.Windows.Forms.MessageBoxIcon.Exclamation : System.Windows.Forms.MessageBoxIcon.Hand, true);
        }

        fileList.VirtualListSize = AppContext.GetLines().Count;
        fileList.Columns[0].Width = 60;
        // A width of -2 sizes the column to its header first. It is then widened to fill the rest
        // of the client width, less 7 px. An emptied virtual list is not sized to its header (Mono
        // enumerates a virtual list's items for that, which throws).
        if (fileList.VirtualListSize > 0) fileList.Columns[1].Width = -2;
        fileList.Columns[2].Width = 30;
        if (fileList.Columns.Count == 3) {
            // For example, a client width of 800 px with the other columns at 60 and 30 px gives
            // 800 - 60 - 30 - 7 = 703 px.
            if (fileList.Columns[1].Width != fileList.ClientRectangle.Width - fileList.Columns[0].Width - fileList.Columns[2].Width - 7) {
                fileList.Columns[1].Width = fileList.ClientRectangle.Width - fileList.Columns[0].Width - fileList.Columns[2].Width - 7;
            }
        }

        if (fileList.Items.Count > 0) {
            fileList.EnsureVisible(0);
        }

        // Only loads from a file path (no stream) go into recent files. The path moves to the
        // front, and the list is capped at 20. For example, 21 entries lose the last one through
        // RemoveRange(20, 1).
        if (loaded && stream == null) {
            if (AppSettings.Current().RecentFiles.Contains(path)) {
                AppSettings.Current().RecentFiles.Remove(path);
            }

            AppSettings.Current().RecentFiles.Insert(0, path);
            if (AppSettings.Current().RecentFiles.Count > 20) {
                AppSettings.Current().RecentFiles.RemoveRange(20, AppSettings.Current().RecentFiles.Count - 20);
            }

            UpdateRecentFilesMenu();
        }

        // The path is appended to the title, and kept as LastFileOpen, only when the load
        // succeeded and the file exists. Otherwise LastFileOpen is cleared.
        if (loaded && File.Exists(path)) {
            Text = AppContext.GetTitle() + (string.IsNullOrEmpty(AppSettings.Current().Description) ? string.Empty : StringTable.Get(1491421969) + AppSettings.Current().Description + StringTable.Get(1491421976)) + (AppSettings.Current().ReadOnlyInt ? StringTable.Get(1491350892) : string.Empty) + StringTable.Get(1491420909) + path;
            AppSettings.Current().LastFileOpen = path;
        } else {
            Text = AppContext.GetTitle() + (string.IsNullOrEmpty(AppSettings.Current().Description) ? string.Empty : StringTable.Get(1491421969) + AppSettings.Current().Description + StringTable.Get(1491421976)) + (AppSettings.Current().ReadOnlyInt ? StringTable.Get(1491350892) : string.Empty);
            AppSettings.Current().LastFileOpen = null;
        }

        if (loaded && AppContext.GetLoader().GetEntities() != null) {
            // For DXF loads with DxfImport_CopyXYZUVW set, ConvertFlagsToHighBits runs only when
            // the program has no planar moves. When it has any, a message is shown instead. The
            // DXF panel is filled only while it is visible.
            if (loadResult == EncodingMode.DXF) {
                if (AppSettings.Current().DxfImport_CopyXYZUVW) {
                    if (AppContext.GetProgram().GetPlanarMoveCount() > 0) {
                        string message = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491353221), StringTable.Get(1491353274)) + StringTable.Get(1491353490);
                        MessageDialog.Show((IWin32Window)this, message, AppContext.GetTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, true);
                    } else {
                        AppContext.GetProgram().ConvertFlagsToHighBits();
                    }
                }

                if (dxfPanel != null && dxfPanel.Visible) {
                    dxfPanel.LoadItems(AppSettings.Current().LastFileOpen, (System.Collections.Generic.List<DrawableEntity>)AppContext.GetLoader().GetEntities());
                }
            }
        }

        // With ReloadChanges on, the first successful load sets the reload path. A later load
        // keeps it until a path change or a non-NC load clears it.
        if (loaded && reloadPath == null && AppSettings.Current().ReloadChanges) {
            reloadPath = currentFilePath;
        }

        // A watcher is created once, for successful NC loads that have a reload path. The file is
        // opened with FileShare.None and its SHA-1 is stored in fileHash. The directory is then
        // watched for changes; with no filter set, that covers every file in it. If anything
        // fails, no watcher is created.
        if (loaded && loadResult == EncodingMode.NC && reloadPath != null && currentFilePath != null) {
            if (fileWatcher == null) {
                if (System.IO.File.Exists(reloadPath)) {
                    try {
                        using (System.IO.FileStream fileStream = new System.IO.FileStream(reloadPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None)) {
                            using (SHA1Managed sha = new SHA1Managed()) {
                                fileHash = sha.ComputeHash(fileStream);
                            }

                            fileStream.Close();
                        }

                        fileWatcher = new FileSystemWatcher(Path.GetDirectoryName(reloadPath));
                        fileWatcher.Changed += new System.IO.FileSystemEventHandler(this.OnGCodeFileChanged);
                        fileWatcher.EnableRaisingEvents = true;
                    } catch {
                    }
                }
            }
        } else {
            // A failed or non-NC load removes the watcher and both paths. A successful NC load
            // with no reload path reaches this branch too, but changes nothing.
            if (!loaded || loadResult != EncodingMode.NC) {
                if (fileWatcher != null) {
                    fileWatcher.EnableRaisingEvents = false;
                    fileWatcher.Changed -= new System.IO.FileSystemEventHandler(this.OnGCodeFileChanged);
                    fileWatcher.Dispose();
                    fileWatcher = null;
                }

                currentFilePath = null;
                reloadPath = null;
            }
        }

        try {
            MachineView.Display.ClearProgram();
            MachineView.Display.SetProgram(AppContext.GetProgram());
        } catch (System.OutOfMemoryException) {
            MessageDialog.Show((IWin32Window)this, StringTable.Get(1491349860), AppContext.GetTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, true);
        }

        AppSettings.SetCurrentLine(0);
        PopulateSummaryList();
        UpdateMenuState();
        FitViewToExtents(null, System.EventArgs.Empty);
        System.Windows.Forms.Application.DoEvents();
        GC.Collect();
        if (AppSettings.Current().ScriptsGeneralOnOpenEnabled) {
            try {
                using (ScriptRunner runner = new ScriptRunner()) {
                    try {
                        runner.LoadScript(AppSettings.Current().ScriptsGeneralOnOpen);
                        System.Collections.Generic.List<Segment3> moves = runner.Execute(null, runner.GetVariables());
                        if (moves.Count > 0) {
                            MotionPlan plan = new MotionPlan(moves);
                            plan.Recalculate();
                            this.RunProgram(plan, MotionSequencer.RunMode.Normal, 1, 0, false, null, null);
                        }
                    } catch (ErrorDetailException ex) {
                        // Script errors carrying detail or a title show them after the base
                        // message. Any other exception, including one from creating or disposing
                        // the runner, reaches the outer catch, which shows the base message alone.
                        MessageDialog.Show((System.Windows.Forms.IWin32Window)this, StringTable.Get(1491409926) + ((ex.Detail == null) ? string.Empty : StringTable.Get(1491409970) + ex.Detail) + ((ex.Title == null) ? string.Empty : StringTable.Get(1491409967) + ex.Title), AppContext.GetTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, true);
                    }
                }
            } catch {
                MessageDialog.Show((System.Windows.Forms.IWin32Window)this, StringTable.Get(1491409926), AppContext.GetTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, true);
            }
        }

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Returns the form to an empty document. It clears the file path, the display's program and
    /// tool path, the shared lines, program and loader, and the DXF panel. It zeroes the run
    /// counters, resets the device, and refreshes the summary and menus. The watcher and reload
    /// path are left alone.
    /// </summary>
    internal void ResetDocument() {
        Cursor = Cursors.WaitCursor;
        Text = AppContext.GetTitle() + (string.IsNullOrEmpty(AppSettings.Current().Description) ? string.Empty : StringTable.Get(1491421969) + AppSettings.Current().Description + StringTable.Get(1491421976)) + (AppSettings.Current().ReadOnlyInt ? StringTable.Get(1491350892) : string.Empty);
        System.Windows.Forms.Application.DoEvents();
        currentFilePath = null;
        MachineView.Display.ClearProgram();
        MachineView.Display.ClearToolPath();
        AppContext.GetLines().Clear();
        AppContext.GetProgram().Reset();
        AppContext.GetLoader().Clear();
        if (dxfPanel != null) {
            dxfPanel.ClearItems();
        }

        elementCount = 0;
        segmentCount = 0;
        pathCount = 0;
        hasWarnings = false;
        skippedCount = 0;
        currentProgram = new Segment3();
        needsRedraw = true;
        AppContext.GetDevice().Reset(false, false);
        PopulateSummaryList();
        UpdateMenuState();
        System.Windows.Forms.Application.DoEvents();
        GC.Collect();
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Accepts a drag as a copy only when it carries dropped files.
    /// </summary>
    private void OnFileDragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
        if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) {
            e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            return;
        }

        e.Effect = System.Windows.Forms.DragDropEffects.None;
    }

    /// <summary>
    /// Opens only the first dropped file. The open is posted with BeginInvoke, so the drop event
    /// returns before loading starts. Any exception while reading the drop data is ignored.
    /// </summary>
    private void OnFileDrop(object sender, System.Windows.Forms.DragEventArgs e) {
        try {
            System.Array files = (System.Array)e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            if (files != null && files.Length > 0) {
                FileDropState state = new FileDropState();
                state.Owner = this;
                state.Message = files.GetValue(0).ToString();
                System.Windows.Forms.MethodInvoker invoker = new System.Windows.Forms.MethodInvoker(state.OpenDroppedFile);
                this.BeginInvoke(invoker);
                Activate();
            }
        } catch {
        }
    }

    /// <summary>
    /// Path.GetTempFileName creates an empty file and returns its path. The path is recorded so
    /// DeleteTempFiles can remove it.
    /// </summary>
    private string CreateTempFile() {
        string path = Path.GetTempFileName();
        PendingNames.Add(path);
        return path;
    }

    /// <summary>
    /// Deletes every recorded temp file that still exists. Failures are ignored so one locked file
    /// does not stop the rest.
    /// </summary>
    private void DeleteTempFiles() {
        foreach (string path in PendingNames) {
            try {
                if (File.Exists(path)) {
                    File.Delete(path);
                }
            } catch {
            }
        }
    }

    /// <summary>
    /// The device counts as busy while it has queued commands, or while its buffer is not
    /// completely free. For example, 60 free slots out of 64 counts as busy. When busy, a message
    /// is shown, so callers only need to return.
    /// </summary>
    private bool IsDeviceBusy() {
        bool deviceIsBusy = AppContext.GetDevice().GetQueuedCount() > 0 || AppSettings.GetFreeBufferCount() < AppSettings.GetBufferSize();
        if (deviceIsBusy) {
            string message = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491390163), StringTable.Get(1491390159));
            MessageDialog.Show((System.Windows.Forms.IWin32Window)this, message, AppContext.GetTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, true);
        }

        return deviceIsBusy;
    }

    /// <summary>
    /// Starts a motion plan on the sequencer. It checks the guards in order: locked, activation
    /// date mismatch, device busy, or already running. It then resets the counters, the progress
    /// bar and the status text, checks the bounds, and starts the sequencer.
    /// </summary>
    private void RunProgram(MotionPlan plan, MotionSequencer.RunMode mode, int repeat, int startLine, bool stepMode, System.Collections.Generic.List<Segment3> prefix, System.Collections.Generic.List<Segment3> suffix) {
        runRequested = false;
        if (AppSettings.IsLocked()) {
            return;
        }

        if (AppSettings.GetActivationDate() != AppSettings.GetExpectedActivationDate()) {
            return;
        }

        if (this.IsDeviceBusy()) {
            return;
        }

        // isFrozen blocks a second start while a run is already in progress.
        if (isFrozen) {
            return;
        }

        isFrozen = true;
        runStep = 0;
        runMenuItem.Enabled = false;
        MachineView.Display.ClearToolPath();
        elementCount = 0;
        segmentCount = 0;
        pathCount = 0;
        hasWarnings = false;
        skippedCount = 0;
        progressBar.Value = 0;
        progressBar.Maximum = 0;
        statusLabel.Text = string.Empty;
        if (plan == null) {
            return;
        }

        if (plan.Count() == 0) {
            return;
        }

        // Bounds are checked in millimetres, after the optional transform (skipped on MK1) and the
        // axis offset. An axis whose two limits are equal is not checked. For example, X limits
        // 0..300 and a shifted minimum X of -5 flag the plan, and the user may still go on with
        // OK.
        if (AppSettings.Current().CheckBoundaries) {
            bool outOfBounds = false;
            AxisMapper.AxisMotion min = plan.GetMinAllBound().WithUnits(AxisMapper.UNITS.Millimeters);
            AxisMapper.AxisMotion max = plan.GetMaxAllBound().WithUnits(AxisMapper.UNITS.Millimeters);
            if (AppSettings.Current().Transformation_Enabled) {
                if (AppSettings.GetDeviceMode() != DeviceMode.MK1) {
                    min = AppSettings.Transform(min);
                    max = AppSettings.Transform(max);
                }
            }

            min += AppSettings.Current().AxisOffset;
            max += AppSettings.Current().AxisOffset;
            if (AppSettings.Current().AxisLimit1.GetX() != AppSettings.Current().AxisLimit2.GetX()) {
                if (min.GetX() < AppSettings.Current().AxisLimit1.GetX()) {
                    outOfBounds = true;
                }
            }

            if (AppSettings.Current().AxisLimit1.GetX() != AppSettings.Current().AxisLimit2.GetX()) {
                if (max.GetX() > AppSettings.Current().AxisLimit2.GetX()) {
                    outOfBounds = true;
                }
            }

            if (AppSettings.Current().AxisLimit1.GetY() != AppSettings.Current().AxisLimit2.GetY()) {
                if (min.GetY() < AppSettings.Current().AxisLimit1.GetY()) {
                    outOfBounds = true;
                }
            }

            if (AppSettings.Current().AxisLimit1.GetY() != AppSettings.Current().AxisLimit2.GetY()) {
                if (max.GetY() > AppSettings.Current().AxisLimit2.GetY()) {
                    outOfBounds = true;
                }
            }

            if (outOfBounds) {
                string message = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491390181), StringTable.Get(1491389983));
                if (MessageDialog.Show((System.Windows.Forms.IWin32Window)this, message, AppContext.GetTitle(), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation, true) == DialogResult.Cancel) {
                    return;
                }
            }
        }

        bool reverse = false;
        bool slowTiming = false;
        // The thread priority passed to the sequencer is -10 when timing is reliable and 25 when
        // it is not.
        int priority = 25;
        if (!this.IsTimingReliable()) {
            slowTiming = true;
        }

        if (!slowTiming) {
            priority = -10;
        }

        // The run starts when the activation date matches, or in debug builds when no activation
        // date is set. Otherwise ResetOutputsAndConfirm runs instead.
        if (AppSettings.GetActivationDate() == AppSettings.GetExpectedActivationDate() || (AppContext.IsDebug() && AppSettings.GetActivationDate() == DateTime.MinValue)) {
            this.Cursor = Cursors.WaitCursor;
            if (runMode != LayerMask.None) {
                runMode = LayerMask.None;
            }

            AppContext.GetDevice().BusyState = EventHub.BusyState.Running;
            AppContext.GetDevice().FinishedCallback = null;
            AppContext.GetDevice().ProgressCallback = null;
            // The feed for the run comes from the speed scrollbar's current value, in millimetres.
            AppSettings.SetFeed(new VALUE((double)this.speedScrollBar.Value, AxisMapper.UNITS.Millimeters));
            AppContext.Log(StringTable.Get(1491389987) + System.DateTime.Now.ToString(StringTable.Get(1491387521)));
            AppContext.GetSequencer().Start(reverse, plan, mode, priority, repeat, startLine, new PlanOptions(this.ReportSessionStart), false, stepMode, prefix, suffix);
            this.Cursor = Cursors.Default;
        } else {
            this.ResetOutputsAndConfirm();
        }

        UpdateMenuState();
    }
}
