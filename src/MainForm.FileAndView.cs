/*
 * Handles the main window's menu commands: exporting generated programs, loading and saving
 * settings, switching and fitting the 3D machine view, toggling display options and stepping
 * through the program listing. Most handlers first check that their own menu item is enabled and
 * return if it is not, so a shortcut or toolbar route cannot run a disabled command. Display
 * toggles copy a menu item's Checked value into the shared AppSettings default instance and then
 * refresh MachineView. The three export handlers share one pattern: a dialog writes into a memory
 * stream, which is rewound and handed to OpenFile as if it were a file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using CncMachine;
using CncMachine.Display;
using CncMachine.Display.CNC;


public sealed partial class MainForm : Form
{
    //// ACTION
    private void ExportWithFirstExporter(object sender, EventArgs e)
    {
        // Nothing is exported while IsDeviceBusy reports true, so no stream or dialog is created.
        if (IsDeviceBusy())
        {
            return;
        }
        // The memory stream lives only for this call; the dialog and OpenFile never see it
        // directly, only the wrapper around it.
        MemoryStream msSetting;
        using (msSetting = new MemoryStream())
        {
            using (ConditionalCloseStream streamSetting = new ConditionalCloseStream(msSetting))
            {
                // Base closing is off for the whole time the dialog and OpenFile use the wrapper,
                // and is switched back on only just before the wrapper is closed at the end of
                // this method.
                streamSetting.SetCloseBase(false);
                using (ExportSettingsForm form = new ExportSettingsForm())
                {
                    if (form.ShowForOutput(this, streamSetting) == DialogResult.OK)
                    {
                        // Writing moves the stream position past the data, so it is rewound to 0
                        // for OpenFile to read the generated content from its start.
                        streamSetting.Position = 0;
                        // The name given to OpenFile comes from StringTable, and all three export
                        // handlers pass the same name, false and EncodingMode.Default.
                        OpenFile(StringTable.Get(1491349793), streamSetting, false, EncodingMode.Default);
                    }
                }
                streamSetting.SetCloseBase(true);
                streamSetting.Close();
            }
            msSetting.Close();
        }
    }
    /// <summary>
    /// Same flow as ExportWithFirstExporter, except that GridExportDialog.ShowExport writes into
    /// the stream.
    /// </summary>
    private void ExportWithSecondExporter(object sender, EventArgs e)
    {
        if (IsDeviceBusy())
        {
            return;
        }
        MemoryStream msSetting;
        using (msSetting = new MemoryStream())
        {
            using (ConditionalCloseStream streamSetting = new ConditionalCloseStream(msSetting))
            {
                streamSetting.SetCloseBase(false);

                using (GridExportDialog form = new GridExportDialog())
                {
                    if (form.ShowExport(this, streamSetting) == DialogResult.OK)
                    {
                        streamSetting.Position = 0;
                        OpenFile(StringTable.Get(1491349793), streamSetting, false, EncodingMode.Default);
                    }
                }
                streamSetting.SetCloseBase(true);
                streamSetting.Close();
            }
            msSetting.Close();
        }
    }
    /// <summary>
    /// Same flow again, with SpiralExportDialog.ShowExportDialog writing into the stream.
    /// </summary>
    private void ExportWithThirdExporter(object sender, EventArgs e)
    {
        if (IsDeviceBusy())
        {
            return;
        }
        MemoryStream msSetting;
        using (msSetting = new MemoryStream())
        {
            using (ConditionalCloseStream streamSetting = new ConditionalCloseStream(msSetting))
            {
                streamSetting.SetCloseBase(false);
                using (SpiralExportDialog form = new SpiralExportDialog())
                {
                    if (form.ShowExportDialog(this, streamSetting) == DialogResult.OK)
                    {
                        streamSetting.Position = 0;
                        OpenFile(StringTable.Get(1491349793), streamSetting, false, EncodingMode.Default);
                    }
                }
                streamSetting.SetCloseBase(true);
                streamSetting.Close();
            }
            msSetting.Close();
        }
    }

    /// <summary>
    /// Each of the four program exports checks its guarding menu item first and then programLoaded,
    /// so no export runs before a program is loaded.
    /// </summary>
    private void RunPieCommand(object sender, EventArgs e)
    {
        if (!miActionLiveEditGCode.Enabled)
            return;
        if (!programLoaded)
            return;

        ExportFullProgram();
    }
    private void RunPifCommand(object sender, EventArgs e)
    {
        if (!miActionLiveMDI.Enabled)
            return;
        if (!programLoaded)
            return;
        ExportProgramCode();
    }
    private void RunPigCommand(object sender, EventArgs e)
    {
        if (!miActionLiveEditProject.Enabled)
            return;
        if (!programLoaded)
            return;
        ExportProgramSummary();
    }

    private void RunPihCommand(object sender, EventArgs e)
    {
        if (!miActionLivePause.Enabled)
            return;
        if (!programLoaded)
            return;
        ExportBinaryProgram();
    }
    /// <summary>
    /// Unlike the export commands, ShowSettingsDialog does not require a loaded program.
    /// </summary>
    private void RunPhuCommand(object sender, EventArgs e)
    {
        if (!miActionLiveStop.Enabled)
            return;
        ShowSettingsDialog();
    }

    /// <summary>
    /// Opens the chooser in the folder of the last settings file when that folder still exists, and
    /// otherwise in the dialog's default folder. On OK the path is remembered, then the file is
    /// read with Setting.Load and handed to ApplySettings.
    /// </summary>
    private void OpenSettingsFile(object sender, EventArgs e)
    {
        if (!miActionSettingsLoad.Enabled)
            return;
        DialogResult result;

        using (OpenFileDialog dlgOpen = new OpenFileDialog())
        {
            // IsNullOrEmpty is checked first so Path.GetDirectoryName is only called on a
            // remembered path.
            if (!string.IsNullOrEmpty(AppSettings.GetDefault().LastFileSettingsOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.GetDefault().LastFileSettingsOpen)))
                dlgOpen.InitialDirectory = Path.GetDirectoryName(AppSettings.GetDefault().LastFileSettingsOpen);
            dlgOpen.Filter = StringTable.Get(1491349841);

            result = dlgOpen.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                // The path is stored before loading, so the next open or save dialog starts in
                // this folder even if Load or ApplySettings throws.
                AppSettings.GetDefault().LastFileSettingsOpen = dlgOpen.FileName;
                Setting StreamSettings = Setting.Load(dlgOpen.FileName);
                ApplySettings(StreamSettings);
            }
        }
    }

    /// <summary>
    /// Uses the same start-folder rule and filter as OpenSettingsFile; DefaultExt is appended when
    /// the user types a name without an extension.
    /// </summary>
    private void SaveSettingsFile(object sender, EventArgs e)
    {
        if (!miActionSettingsSave.Enabled)
            return;
        DialogResult result;
        using (SaveFileDialog dlgSave = new SaveFileDialog())
        {
            if (!string.IsNullOrEmpty(AppSettings.GetDefault().LastFileSettingsOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.GetDefault().LastFileSettingsOpen)))
            {
                dlgSave.InitialDirectory = Path.GetDirectoryName(AppSettings.GetDefault().LastFileSettingsOpen);
            }
            dlgSave.DefaultExt = StringTable.Get(1491448763);
            dlgSave.Filter = StringTable.Get(1491349841);

            result = dlgSave.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                // Both remembered paths are updated before Save writes the default settings to the
                // chosen file.
                AppSettings.GetDefault().LastFileOtherOpen = string.Empty;
                AppSettings.GetDefault().LastFileSettingsOpen = dlgSave.FileName;
                AppSettings.GetDefault().Save(dlgSave.FileName);
            }
        }
    }
    /// <summary>
    /// Close runs the form's normal closing sequence, including any FormClosing handlers.
    /// </summary>
    private void CloseWindow(object sender, EventArgs e)
    {
        if (!miActionQuit.Enabled)
            return;
        this.Close();
    }

    /// <summary>
    /// Makes the axis drop-down act like a radio group: the clicked item is checked, the others are
    /// unchecked, and the clicked item's position becomes the active axis. Counting starts at 0 and
    /// the loop stops at the first item that is not a ToolStripMenuItem, so items after a separator
    /// are neither counted nor changed. Example: clicking the third item gives iSelected 2, which
    /// is passed to SetActiveAxis and GetAxisOffsetForIndex.
    /// </summary>
    private void ApplyCheckedDropDownItem(object sender, EventArgs e)
    {
        int iSelected = 0;

        foreach (ToolStripItem tsi in axisMenuItem.DropDownItems)
        {
            if (!(tsi is ToolStripMenuItem))
                break;
            // A disabled item is unchecked even if it was clicked; then no axis change happens and
            // the group can end with nothing checked.
            if (tsi == sender && tsi.Enabled)
            {
                (tsi as ToolStripMenuItem).Checked = true;
                // The order is: store the active axis, give the renderer that axis's offset, then
                // set the camera's world point back to Vector3.Zero.
                AppSettings.SetActiveAxis(iSelected);
                MachineView.Renderer.ChangeViewSettings(GetAxisOffsetForIndex(iSelected));
                MachineView.Renderer.GetCamera().ChangeWorld(Vector3.Zero);
            }
            else
            {
                (tsi as ToolStripMenuItem).Checked = false;
            }
            iSelected++;
        }
        // Runs once after the loop, so menu enablement reflects the final check states.
        UpdateMenuState();
    }

    //// VIEW
    private void SetViewTop(object sender, EventArgs e)
    {
        if (!miActionViewPlanTop.Enabled)
            return;
        MachineView.Renderer.ChangeViewType(ViewTypeEnum.Top);
    }
    private void SetViewSide(object sender, EventArgs e)
    {
        if (!miActionViewPlanLeft.Enabled)
            return;

        MachineView.Renderer.ChangeViewType(ViewTypeEnum.Side);
    }
    private void SetViewFront(object sender, EventArgs e)
    {
        if (!miActionViewPlanFront.Enabled)
            return;

        MachineView.Renderer.ChangeViewType(ViewTypeEnum.Front);
    }
    private void SetViewPerspective(object sender, EventArgs e)
    {
        if (!miActionViewPan.Enabled)
            return;

        MachineView.Renderer.ChangeViewType(ViewTypeEnum.Perspective);
    }
    /// <summary>
    /// The scale factor is 20/23 ≈ 0.870 here and 23/20 = 1.15 in SetZoomLevelEnlarged, so one step
    /// of each cancels out: 0.870 × 1.15 = 1.
    /// </summary>
    private void SetZoomLevelReduced(object sender, EventArgs e)
    {
        if (!miActionViewZoomIn.Enabled)
            return;

        MachineView.Renderer.ChangeScale(20f / 23f);
    }
    private void SetZoomLevelEnlarged(object sender, EventArgs e)
    {
        if (!miActionViewZoomOut.Enabled)
            return;

        MachineView.Renderer.ChangeScale(23f / 20f);
    }
    /// <summary>
    /// After the reset, the field of view is set so that a span of 40 fits at 1.5 times the
    /// camera's Z distance, plus 10%: fov = 2·atan(20 / (1.5·|z|)) · 1.1. Example: z = 100 gives
    /// 2·atan(0.1333) ≈ 0.265 rad, then 0.292 rad. Reset must come first because the formula reads
    /// the camera position it leaves.
    /// </summary>
    private void ResetCameraDistance(object sender, EventArgs e)
    {
        if (!miActionViewZoomReset.Enabled)
            return;
        MachineView.Renderer.Reset();
        float i = 40f;
        float j = (float)(2.0 * Math.Atan((i / 2) / (1.5 * Math.Abs(MachineView.Renderer.GetCamera().GetPosition().Z))));
        MachineView.Renderer.ChangeFov((float)(j * 1.1));
        this.MachineView.Refresh();
    }
    /// <summary>
    /// Aims the camera at the preview's centre and widens the field of view to fit the program's
    /// size. When the machine reports no lines, it fits the span between the two axis limits
    /// instead. The centre is the midpoint of the preview minimum and maximum in work coordinates,
    /// shifted by AxisOffset through ApplyOffset and converted to millimetres.
    /// </summary>
    private void FitViewToExtents(object sender, EventArgs e)
    {
        if (!miActionViewZoomFit.Enabled)
            return;

        AxisMapper.AxisMotion vpMid_ABS = PointCollection.ApplyOffset((AppContext.GetMachine().GetPreviewMaximumWcs() + AppContext.GetMachine().GetPreviewMinimumWcs()) / 2d, AppSettings.GetDefault().AxisOffset, true, true);
        AxisMapper.AxisMotion vp = vpMid_ABS.WithUnits(AxisMapper.UNITS.MILLIMETER);

        // The target is built per axis from the camera's GetX and GetY factors, its negated view
        // direction and the centre. It is then turned by the negated camera rotation about Z and
        // by the camera angles. Both are in radians and become degrees through 180/π, so π/2 turns
        // into 90.
        AxisMapper.AxisScalar info = new AxisMapper.AxisScalar(MachineView.Renderer.GetCamera().GetX() * (-MachineView.Renderer.GetCamera().GetDirection().X) + vp.GetX(), MachineView.Renderer.GetCamera().GetY() * (-MachineView.Renderer.GetCamera().GetDirection().Y) + vp.GetY(), (-MachineView.Renderer.GetCamera().GetDirection().Z) + vp.GetZ(), AxisMapper.UNITS.MILLIMETER);
        info = AxisMapper.AxisScalar.RotateZ(info, -MachineView.Renderer.GetCamera().GetRotation() * 180 / Math.PI);
        info = AxisMapper.AxisScalar.RotateXYZ(info, MachineView.Renderer.GetCamera().GetX() * (-MachineView.Renderer.GetCamera().GetAngles().X) * 180 / Math.PI, MachineView.Renderer.GetCamera().GetY() * (MachineView.Renderer.GetCamera().GetAngles().Y) * 180 / Math.PI, 0);
        info.X = info.X * MachineView.Renderer.GetCamera().GetX();
        info.Y = info.Y * MachineView.Renderer.GetCamera().GetY();
        // After the rotations, X and Y are scaled again by the same factors, and Z is taken from
        // the camera eye rather than from the centre.
        info.Z = MachineView.Renderer.GetCamera().GetEye().Z;

        // The program's size uses the job-coordinate preview extents, while the centre above uses
        // the work-coordinate ones.
        AxisMapper.AxisMotion vpSizeTest = AppContext.GetMachine().GetPreviewMaximumJob() - AppContext.GetMachine().GetPreviewMinimumJob();
        AxisMapper.AxisMotion vpSize = vpSizeTest.WithUnits(AxisMapper.UNITS.MILLIMETER);
        if (AppContext.GetMachine() != null)
        {
            if (AppContext.GetMachine().GetLinesActual() > 0)
            {// fit the pattern's size
                MachineView.Renderer.GetCamera().ChangeWorld(info.ToVector());
                // The span is twice the larger of the X and Y sizes, at least 100, and fov =
                // 2·atan((max/2) / (1.5·|z|)). Example: a 30 × 60 size gives max 120, and with z =
                // 200 that is 2·atan(0.2) ≈ 0.395 rad.
                float max = (float)Math.Max(vpSize.GetX(), vpSize.GetY()) * 2;
                if (max < 100) { max = 100; }
                float _fov = (float)(2.0 * Math.Atan((max / 2) / (1.5 * Math.Abs(MachineView.Renderer.GetCamera().GetPosition().Z))));
                MachineView.Renderer.ChangeFov(_fov);
                this.MachineView.Refresh();
                // Returning here skips the travel-based fit below.
                return;
            }
        }
        // fit the travels
        MachineView.Renderer.GetCamera().ChangeWorld(info.ToVector());

        // Without loaded lines, the span is the difference between the two limits in millimetres
        // times 1.2, again at least 100. Example: limits that differ by 300 give 360.
        AxisMapper.AxisMotion l2 = AppSettings.GetDefault().AxisLimit2;
        float max1 = (float)(l2.CalculateValue(AxisMapper.UNITS.MILLIMETER) - AppSettings.GetDefault().AxisLimit1.CalculateValue(AxisMapper.UNITS.MILLIMETER)) * 1.2f;
        if (max1 < 100) { max1 = 100; }
        float _fov1 = (float)(2.0 * Math.Atan((max1 / 2) / (1.5 * Math.Abs(MachineView.Renderer.GetCamera().GetPosition().Z))));
        MachineView.Renderer.ChangeFov(_fov1);

        this.MachineView.Refresh();
    }

    /// <summary>
    /// Vertical puts the splitter 250 pixels from the right edge and horizontal puts it 133 pixels
    /// from the bottom, so the second panel keeps a fixed size whatever the window size.
    /// Orientation is set first because SplitterDistance is measured along the new orientation.
    /// Example: a width of 1000 gives 750.
    /// </summary>
    private void ToggleSplitOrientation(object sender, EventArgs e)
    {
        if (!miActionViewLayout.Enabled)
            return;
        if (this.splitContainer.Orientation == Orientation.Horizontal)
        {
            this.splitContainer.Orientation = Orientation.Vertical;
            this.splitContainer.SplitterDistance = this.splitContainer.Width - 250;
        }
        else
        {
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.SplitterDistance = this.splitContainer.Height - 133;
        }
    }
    /// <summary>
    /// Only the camera's world point is cleared here, whereas ResetViewPosition resets the whole
    /// renderer.
    /// </summary>
    private void ResetViewRotation(object sender, EventArgs e)
    {
        if (!miActionViewResetCameraPan.Enabled)
            return;

        MachineView.Renderer.GetCamera().ChangeWorld(Vector3.Zero);
    }
    private void ResetViewPosition(object sender, EventArgs e)
    {
        if (!miActionViewSpindleRadius.Enabled)
            return;

        MachineView.Renderer.Reset();
    }
    /// <summary>
    /// ResetSpeedFactor copies ScaleY into ScaleX and flips runRequested. The increase and decrease
    /// handlers multiply or divide by 1.2 only while runRequested is true. When it is false they
    /// first restore ScaleX from ScaleY and set the flag, without scaling. Example: 1.0 becomes
    /// 1.2, then 1.44, and one decrease brings it back to 1.2.
    /// </summary>
    private void ResetSpeedFactor(object sender, EventArgs e)
    {
        if (!miActionViewFollowStart.Enabled)
            return;

        ScaleX = ScaleY;
        runRequested = !runRequested;
    }
    private void IncreaseSpeedFactor(object sender, EventArgs e)
    {
        if (!miActionViewFollowIn.Enabled)
            return;

        if (runRequested)
            ScaleX *= 1.2;
        else
        {
            ScaleX = ScaleY;
            runRequested = true;
        }
    }
    private void DecreaseSpeedFactor(object sender, EventArgs e)
    {
        if (!miActionViewFollowOut.Enabled)
            return;

        if (runRequested)
            ScaleX /= 1.2;
        else
        {
            ScaleX = ScaleY;
            runRequested = true;
        }
    }
    /// <summary>
    /// The handler reads Checked instead of flipping it, so it relies on the menu item having
    /// already changed its own check before this runs.
    /// </summary>
    private void ToggleViewGrid(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGrid = miActionViewGrid.Checked;
        MachineView.Refresh();
    }
    /// <summary>
    /// One menu item drives both the axes flag and the arrows flag.
    /// </summary>
    private void ToggleViewAxesAndArrows(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewAxes = miActionViewAxes.Checked;
        AppSettings.GetDefault().DisplayViewArrows = miActionViewAxes.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewBox(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewBox = miActionViewBox.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewTool(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewTool = miActionViewTool.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewToolHandle(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewToolHandle = miActionViewToolHandle.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewHome(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewHome = miActionViewHome.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewPark(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewPark = miActionViewPark.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewToolLength(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewToolLength = miActionViewToolLength.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewToolChange(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewToolChange = miActionViewToolChange.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewStoredPos(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewStoredPos = miActionViewStoredPositions.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewLabels(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewLabels = miActionViewLabels.Checked;
        MachineView.Refresh();
    }
    /// <summary>
    /// One menu item sets both extents flags.
    /// </summary>
    private void ToggleViewExtents(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewExtents = miActionViewExtents.Checked;
        AppSettings.GetDefault().DisplayViewExtentsFeed = miActionViewExtents.Checked;
    }
    private void ToggleViewDirection(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewDirection = miActionViewDirection.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewCompleted(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewCompleted = miActionViewCompleted.Checked;
        MachineView.Refresh();
    }
    /// <summary>
    /// The gauge handlers for X through W each map one menu item to one flag in the same way.
    /// </summary>
    private void ToggleViewGaugeX(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeX = miActionViewGaugeX.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewGaugeY(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeY = miActionViewGaugeY.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewGaugeZ(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeZ = miActionViewGaugeZ.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewGaugeA(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeA = miActionViewGaugeA.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewGaugeB(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeB = miActionViewGaugeB.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewGaugeC(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeC = miActionViewGaugeC.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewGaugeU(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeU = miActionViewGaugeU.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewGaugeV(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeV = miActionViewGaugeV.Checked;
        MachineView.Refresh();
    }
    private void ToggleViewGaugeW(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewGaugeW = miActionViewGaugeW.Checked;
        MachineView.Refresh();
    }
    /// <summary>
    /// The size toggles between 1 and 10: anything above 1 becomes 1, and anything at or below 1
    /// becomes 10 (5 gives 1, 0 gives 10). The menu check is then derived from the new value rather
    /// than flipped, so it always matches the stored setting.
    /// </summary>
    private void ToggleViewToolSize(object sender, EventArgs e)
    {
        if (AppSettings.GetDefault().DisplayViewToolSize > 1)
            AppSettings.GetDefault().DisplayViewToolSize = 1;
        else
            AppSettings.GetDefault().DisplayViewToolSize = 10;
        miActionViewToolSize.Checked = AppSettings.GetDefault().DisplayViewToolSize > 1;

        // Both widths are set before ReloadShaders, and the two ChangeValues calls come after it.
        MachineView.Renderer.SetToolWidthTop((float)AppSettings.GetDefault().DisplayViewToolSize);
        MachineView.Renderer.SetToolWidthBottom((float)AppSettings.GetDefault().DisplayViewToolSize);
        MachineView.Renderer.ReloadShaders();
        MachineView.Renderer.ChangeValues(true, AxisMapper.AxisMotion.ZeroOffset, -1);
        MachineView.Renderer.ChangeValues(true, redrawRequested);
        MachineView.Refresh();
    }
    /// <summary>
    /// Makes the same two ChangeValues calls, in the same order, as the tool size toggle, then
    /// refreshes.
    /// </summary>
    private void ToggleViewToolRadius(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewToolRadius = miActionViewToolRadius.Checked;
        MachineView.Renderer.ChangeValues(true, AxisMapper.AxisMotion.ZeroOffset, -1);
        MachineView.Renderer.ChangeValues(true, redrawRequested);
        MachineView.Refresh();
    }
    /// <summary>
    /// Turning follow on resets the renderer; turning it off leaves the view as it is.
    /// </summary>
    private void ToggleViewFollowTool(object sender, EventArgs e)
    {
        AppSettings.GetDefault().DisplayViewFollowTool = miActionViewFollowTool.Checked;
        if (AppSettings.GetDefault().DisplayViewFollowTool)
            MachineView.Renderer.Reset();
    }

    /// <summary>
    /// Switches between Perspective and Orthogonal. Any other projection is left unchanged but is
    /// still saved. The menu item is checked whenever the stored projection is not Perspective.
    /// </summary>
    private void ToggleProjection(object sender, EventArgs e)
    {
        if (!miActionViewTypeProjection.Enabled)
            return;
        if (MachineView.Renderer.GetCamera().GetProjection() == Projection.Perspective)
            MachineView.Renderer.GetCamera().SetProjection(Projection.Orthogonal);
        else if (MachineView.Renderer.GetCamera().GetProjection() == Projection.Orthogonal)
            MachineView.Renderer.GetCamera().SetProjection(Projection.Perspective);
        AppSettings.GetDefault().DisplayProjection = (int)MachineView.Renderer.GetCamera().GetProjection();
        miActionViewTypeProjection.Checked = AppSettings.GetDefault().DisplayProjection != (int)Projection.Perspective;
    }
    /// <summary>
    /// Unlike the display toggles, this handler flips the item's Checked value itself, then stores
    /// it and calls UpdateMaterialMenu.
    /// </summary>
    private void ToggleMaterialSolid(object sender, EventArgs e)
    {
        if (!miActionViewTypeStyle.Enabled)
            return;
        miActionViewTypeStyle.Checked = !miActionViewTypeStyle.Checked;
        AppSettings.GetDefault().DisplayMaterialSolid = miActionViewTypeStyle.Checked;
        UpdateMaterialMenu();
    }
    /// <summary>
    /// Material items are those after the first separator; all of them are unchecked first, while
    /// the one that was checked is remembered. Clicking that same item again leaves none checked
    /// and stores a null material with index -1. Clicking another item checks it. The stored index
    /// counts every item in the drop-down: with [A, B, separator, M1], M1 is index 3.
    /// </summary>
    private void SelectMaterial(object sender, EventArgs e)
    {
        ToolStripMenuItem checkedItem = null;
        bool after = false;
        foreach (ToolStripItem tsi in materialMenu.DropDownItems)
        {
            if (after && tsi is ToolStripMenuItem)
            {
                if ((tsi as ToolStripMenuItem).Checked)
                    checkedItem = tsi as ToolStripMenuItem;
                (tsi as ToolStripMenuItem).Checked = false;
            }
            if (tsi is ToolStripSeparator)
                after = true;
        }
        // Items are unchecked even when the sender is not a menu item; the handler then returns
        // without storing anything.
        if (!(sender is ToolStripMenuItem)) return;
        Material m = (sender as ToolStripMenuItem).Tag as Material;

        int index = materialMenu.DropDownItems.IndexOf(sender as ToolStripMenuItem);

        if (sender == checkedItem)
            m = null;
        if (m != null)
            (sender as ToolStripMenuItem).Checked = true;
        AppSettings.SetMaterial(m);

        if (m == null)
            index = -1;
        AppSettings.GetDefault().DisplayMaterial = index;
        MachineView.Renderer.ChangeValues(m);
        UpdateMenuState();
    }

    /// <summary>
    /// Sets every enabled option to the opposite of the select-all check; the transform box is only
    /// checked when transformation is both valid and enabled. The tri-state is then worked out from
    /// the three boxes. Example: selecting all with an invalid transformation leaves transform
    /// unchecked, which gives Indeterminate.
    /// </summary>
    private void ToggleAllOptions(object sender, EventArgs e)
    {
        bool check = !miActionViewSelectAll.Checked;
        if (checkAxisOffset.Enabled)
            checkAxisOffset.Checked = check;
        if (checkOffsetActive.Enabled)
            checkOffsetActive.Checked = check;
        if (transformCheckBox.Enabled)
            transformCheckBox.Checked = check && AppSettings.GetDefault().Transformation_Valid && AppSettings.GetDefault().Transformation_Enabled;
        miActionViewSelectAll.Checked = check;
        if (checkAxisOffset.Checked && checkOffsetActive.Checked && transformCheckBox.Checked)
            miActionViewSelectAll.CheckState = CheckState.Checked;
        else if (!checkAxisOffset.Checked && !checkOffsetActive.Checked && !transformCheckBox.Checked)
            miActionViewSelectAll.CheckState = CheckState.Unchecked;
        else
            miActionViewSelectAll.CheckState = CheckState.Indeterminate;

        needsRedraw = true;
        UpdateMenuState();
    }
    /// <summary>
    /// Each single-option toggle flips its box and recomputes the select-all tri-state. All three
    /// checked gives Checked, none gives Unchecked, and any mix gives Indeterminate; needsRedraw is
    /// then set.
    /// </summary>
    private void ToggleFirstOption(object sender, EventArgs e)
    {
        checkAxisOffset.Checked = !checkAxisOffset.Checked;
        if (checkAxisOffset.Checked && checkOffsetActive.Checked && transformCheckBox.Checked)
            miActionViewSelectAll.CheckState = CheckState.Checked;
        else if (!checkAxisOffset.Checked && !checkOffsetActive.Checked && !transformCheckBox.Checked)
            miActionViewSelectAll.CheckState = CheckState.Unchecked;
        else
            miActionViewSelectAll.CheckState = CheckState.Indeterminate;
        
        needsRedraw = true;
        UpdateMenuState();
    }
    private void ToggleSecondOption(object sender, EventArgs e)
    {
        checkOffsetActive.Checked = !checkOffsetActive.Checked;
        if (checkAxisOffset.Checked && checkOffsetActive.Checked && transformCheckBox.Checked)
            miActionViewSelectAll.CheckState = CheckState.Checked;
        else if (!checkAxisOffset.Checked && !checkOffsetActive.Checked && !transformCheckBox.Checked)
            miActionViewSelectAll.CheckState = CheckState.Unchecked;
        else
            miActionViewSelectAll.CheckState = CheckState.Indeterminate;
        
        needsRedraw = true;
        UpdateMenuState();
    }
    private void ToggleThirdOption(object sender, EventArgs e)
    {
        transformCheckBox.Checked = !transformCheckBox.Checked;
        if (checkAxisOffset.Checked && checkOffsetActive.Checked && transformCheckBox.Checked)
            miActionViewSelectAll.CheckState = CheckState.Checked;
        else if (!checkAxisOffset.Checked && !checkOffsetActive.Checked && !transformCheckBox.Checked)
            miActionViewSelectAll.CheckState = CheckState.Unchecked;
        else
            miActionViewSelectAll.CheckState = CheckState.Indeterminate;
        
        needsRedraw = true;
        UpdateMenuState();
    }

    //// WINDOW
    private void SelectNextItem(object sender, EventArgs e)
    {
        if (!miWindowGcodeNextLine.Enabled)
            return;
        if (fileList.Items.Count == 0)
            return;

        int index = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            index = this.fileList.SelectedIndices[0] + 1;
        if (index >= this.fileList.Items.Count)
            index = 0;
        // MultiSelect is turned off while the item is selected and back on afterwards, so the new
        // selection replaces the old one; EnsureVisible then scrolls it into view.
        fileList.MultiSelect = false;
        fileList.Items[index].Selected = true;
        fileList.MultiSelect = true;
        fileList.EnsureVisible(index);
    }

    private void SelectNextPage(object sender, EventArgs e)
    {
        if (!miWindowGcodePageUp.Enabled)
            return;
        if (fileList.Items.Count == 0)
            return;

        int index = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            index = this.fileList.SelectedIndices[0] + 50;
        if (index >= this.fileList.Items.Count)
            index = 0;
        fileList.MultiSelect = false;
        fileList.Items[index].Selected = true;
        fileList.MultiSelect = true;
        fileList.EnsureVisible(index);
    }
    private void SelectPreviousItem(object sender, EventArgs e)
    {
        if (!miWindowGcodePrevLine.Enabled)
            return;
        if (fileList.Items.Count == 0)
            return;

        int index = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            index = this.fileList.SelectedIndices[0] - 1;
        if (index < 0)
            index = this.fileList.Items.Count - 1;
        fileList.MultiSelect = false;
        fileList.Items[index].Selected = true;
        fileList.MultiSelect = true;
        fileList.EnsureVisible(index);
    }
    private void SelectPreviousPage(object sender, EventArgs e)
    {
        if (!miWindowGcodePageDown.Enabled)
            return;
        if (fileList.Items.Count == 0)
            return;

        int index = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            index = this.fileList.SelectedIndices[0] - 50;
        if (index < 0)
            index = this.fileList.Items.Count - 1;
        fileList.MultiSelect = false;
        fileList.Items[index].Selected = true;
        fileList.MultiSelect = true;
        fileList.EnsureVisible(index);
    }
    /// <summary>
    /// Searches AppContext.GetLines forward from the line after the selection (or from 0) for the
    /// first entry whose IsMove is true, and selects the list item at the same index. There is no
    /// wrap-around, and with no match the selection stays as it was.
    /// </summary>
    private void SelectNextMatchingItem(object sender, EventArgs e)
    {
        if (!miWindowGcodeXNextLine.Enabled)
            return;
        int index = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            index = this.fileList.SelectedIndices[0] + 1;

        for (int i = index; i < AppContext.GetLines().Count; i++)
        {
            LineEntry item = AppContext.GetLines()[i];
            if (i > fileList.Items.Count)
                break;

            if (item.IsMove())
            {
                fileList.MultiSelect = false;
                fileList.Items[i].Selected = true;
                fileList.MultiSelect = true;
                fileList.EnsureVisible(i);
                break;
            }
        }
        fileList.Refresh();
    }
    private void SelectPreviousMatchingItem(object sender, EventArgs e)
    {
        if (!miWindowGcodeXPrevLine.Enabled)
            return;
        int index = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            index = this.fileList.SelectedIndices[0] - 1;

        for (int i = index; i >= 0; i--)
        {
            LineEntry item = AppContext.GetLines()[i];
            if (i > fileList.Items.Count)
                break;

            if (item.IsMove())
            {
                fileList.MultiSelect = false;
                fileList.Items[i].Selected = true;
                fileList.MultiSelect = true;
                fileList.EnsureVisible(i);
                break;
            }
        }
        fileList.Refresh();
    }
}
