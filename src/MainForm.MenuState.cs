/*
 * Recomputes the enabled, checked and visible state of the main form's menus, toolbar buttons,
 * offset check boxes and program scroll bar from the device connection, the loaded program, the
 * machine queue and the stored settings. UpdateMenuState first derives a few shared flags
 * (connected, fileLoaded, asleep, simulationvsConnect) from form fields and global state. It then
 * sets the menu items, and only after that copies their states onto the toolbar buttons, so the
 * buttons mirror whatever the menu items ended with. OnTimerTick advances playback, asks for
 * machine status, and after a short freeze calls UpdateMenuState again. ReportProgress and
 * TrackScrollPosition are progress callbacks that pump the message loop and always return true.
 */
using System;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;
using CncMachine;
using static AxisMapper;

public sealed partial class MainForm : System.Windows.Forms.Form
{
	//**********************************************************************************
	private void UpdateMenuState()
	//**********************************************************************************
	{
		// Connection state is read once here and reused by every device-related item below, so all
		// items see the same value within one pass.
		bool connected = AppContext.GetDevice().IsConnected();
		// A file counts as loaded only when the program exists and has lines and the line list is
		// non-null and non-empty. The null checks come first, so the && chain never calls
		// GetLineCount or Count on a null reference.
		bool fileLoaded = (AppContext.GetProgram() != null && AppContext.GetProgram().GetLineCount() > 0 && AppContext.GetLines()!=null && AppContext.GetLines().Count > 0) ? true : false;

		// asleep is true while the form is frozen, while a detailed pass was requested, while the
		// machine queue holds commands, or while free buffer space is below the configured
		// minimum. For example, 10 free against a minimum of 32 makes asleep true, and most motion
		// items below are then disabled.
		bool asleep = (isFrozen == true || isDetailed == true || AppContext.GetMachine().GetQueueLength() > 0 || (AppSettings.GetBufferFree() < AppSettings.GetBufferMinimum())) ? true : false;
		// True when the simulation state equals the connection state. Most device commands use
		// this as their final enabled value once the running, connected and asleep checks pass.
		bool simulationvsConnect = AppSettings.GetSimulationState() == AppSettings.GetConnectionState() ? true : false;
		// Used only for the leaf entries of the user-commands menu further down; it is false while
		// asleep and on MK1 devices.
		bool menuEnable = !asleep && AppSettings.GetDeviceMode() != DeviceMode.MK1;

		// isDetailed has already been folded into asleep above and is cleared here, so it affects
		// only this one pass unless something sets it again before the next call.
		isDetailed = false;

		fileMenu.Enabled = true;
		openMenuItem.Enabled = true;
		reloadMenuItem.Enabled = true;
		recentFilesMenu.Enabled = true;
		// Copies the open item's state, which must already be set on the line above for the button
		// to match.
		openRecentButton.Enabled = openMenuItem.Enabled;
		exportMenuItem.Enabled = true;
		importMenuItem.Enabled = true;
		exitMenuItem.Enabled = true;
		settingsFileMenuItem.Enabled = true;
		optionsMenuItem.Enabled = true;
		languageMenuItem.Enabled = true;
		// Expert entries are hidden as well as disabled outside expert mode, so they do not appear
		// greyed out.
		expertMenuItem.Enabled = AppContext.IsExpertMode(); expertMenuItem.Visible = AppContext.IsExpertMode();

		// Saving, exporting and printing need both a loaded file and the isProgramValid flag; a
		// loaded but invalid program leaves these four disabled.
		saveMenuItem.Enabled = fileLoaded == true && isProgramValid == true ? true : false;
		saveAsMenuItem.Enabled = fileLoaded == true && isProgramValid == true ? true : false;
		exportProgramMenuItem.Enabled = fileLoaded == true && isProgramValid == true ? true : false;
		printProgramMenuItem.Enabled = fileLoaded == true && isProgramValid == true ? true : false;

		editMenu.Enabled = true;
		undoMenuItem.Enabled = true;
		redoMenuItem.Enabled = true;
		editorMenuItem.Enabled = true;
		viewMenu.Enabled = true;
		zoomMenu.Enabled = true;
		zoomInMenuItem.Enabled = true;
		zoomOutMenuItem.Enabled = true;
		zoomFitMenuItem.Enabled = true;
		viewTopMenuItem.Enabled = true;
		viewFrontMenuItem.Enabled = true;
		viewSideMenuItem.Enabled = true;
		viewIsoMenuItem.Enabled = true;
		viewResetMenuItem.Enabled = true;
		rotateMenuItem.Enabled = true;
		panMenuItem.Enabled = true;
		displayMenuItem.Enabled = true;
		// Playback only makes sense with program lines, so these items follow fileLoaded alone and
		// ignore the connection.
		playbackMenuItem.Enabled = fileLoaded;
		playbackForwardMenuItem.Enabled = fileLoaded;
		playbackBackMenuItem.Enabled = fileLoaded;
		windowsMenu.Enabled = true;
		// The jog item is usable once a jog window object exists. It is checked only when that
		// window's form is visible, and the && short-circuit keeps GetForm from being called on
		// null.
		jogWindowMenuItem.Enabled = !(jogWindow == null);
		jogWindowMenuItem.Checked = jogWindow != null && jogWindow.GetForm().Visible == true;
		toolbarMenu.Enabled = true;
		// The toolbar-size item stays enabled and its check mirrors the stored configuration flag.
		toolbarLargeMenuItem.Enabled = true; toolbarLargeMenuItem.Checked = AppSettings.GetConfig().DisplayToolbarLarge;
		displayOptionsMenu.Enabled = true;
		// The display toggles below only mirror configuration flags into Checked. Their Enabled
		// state is left to the parent menus set above.
		viewGridMenuItem.Checked = AppSettings.GetConfig().DisplayViewGrid;
		viewAxesMenuItem.Checked = AppSettings.GetConfig().DisplayViewAxes;
		viewBoxMenuItem.Checked = AppSettings.GetConfig().DisplayViewBox;
		viewToolMenuItem.Checked = AppSettings.GetConfig().DisplayViewTool;
		viewToolHandleMenuItem.Checked = AppSettings.GetConfig().DisplayViewToolHandle;
		viewHomeMenuItem.Checked = AppSettings.GetConfig().DisplayViewHome;
		viewParkMenuItem.Checked = AppSettings.GetConfig().DisplayViewPark;
		viewToolChangeMenuItem.Checked = AppSettings.GetConfig().DisplayViewToolChange;
		viewToolLengthMenuItem.Checked = AppSettings.GetConfig().DisplayViewToolLength;
		viewStoredPosMenuItem.Checked = AppSettings.GetConfig().DisplayViewStoredPos;
		viewLabelsMenuItem.Checked = AppSettings.GetConfig().DisplayViewLabels;
		viewExtentsMenuItem.Checked = AppSettings.GetConfig().DisplayViewExtents;
		viewDirectionMenuItem.Checked = AppSettings.GetConfig().DisplayViewDirection;
		viewCompletedMenuItem.Checked = AppSettings.GetConfig().DisplayViewCompleted;
		viewGaugeXMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeX; viewGaugeYMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeY; viewGaugeZMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeZ;
		viewGaugeAMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeA; viewGaugeBMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeB; viewGaugeCMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeC;
		viewGaugeUMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeU; viewGaugeVMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeV; viewGaugeWMenuItem.Checked = AppSettings.GetConfig().DisplayViewGaugeW;

		// Perspective is checked for every stored projection value other than Orthogonal.
		viewPerspectiveMenuItem.Checked = ((DrawProjection)AppSettings.GetConfig().DisplayProjection == DrawProjection.Orthogonal ? false : true);
		// Checked only for a tool size above 1: a stored 1 shows unchecked and a stored 2 shows
		// checked.
		viewToolSizeMenuItem.Checked = AppSettings.GetConfig().DisplayViewToolSize > 1 ? true : false;
		viewToolRadiusMenuItem.Checked = AppSettings.GetConfig().DisplayViewToolRadius;
		viewFollowToolMenuItem.Checked = AppSettings.GetConfig().DisplayViewFollowTool;
		axisMenuItem.Enabled = true;
		materialMenu.Enabled = true;
		materialSolidMenuItem.Enabled = true;
		materialSolidMenuItem.Checked = AppSettings.GetConfig().DisplayMaterialSolid;
		drawingMenu.Enabled = true;
		programMenu.Enabled = true;
		showPathMenuItem.Enabled = fileLoaded;
		showWireMenuItem.Enabled = fileLoaded;
		pathNavigatorMenuItem.Enabled = fileLoaded;
		wireNavigatorMenuItem.Enabled = fileLoaded;
		editProgramMenuItem.Enabled = fileLoaded;
		saveProgramMenuItem.Enabled = fileLoaded;
		FindNextMenu.Enabled = fileLoaded;
		FindPrevMenu.Enabled = fileLoaded;
		FindNextTextMenu.Enabled = fileLoaded;
		FindPrevTextMenu.Enabled = fileLoaded;
		selectMenu.Enabled = true;
		SelectNextMarkedMenu.Enabled = fileLoaded;
		SelectPrevMarkedMenu.Enabled = fileLoaded;
		SelectAllMarkedMenu.Enabled = fileLoaded;
		InvertMarkMenu.Enabled = fileLoaded;
		ClearSelectionMenu.Enabled = fileLoaded;
		transformMenu.Enabled = true;
		ChangeSettingsMenu.Enabled = fileLoaded;
		OffsetMenu.Enabled = fileLoaded;
		NegateOffsetMenu.Enabled = fileLoaded;
		CenterOffsetMenu.Enabled = fileLoaded;
		CenterMenu.Enabled = fileLoaded;
		InsertMenu.Enabled = fileLoaded;
		ToggleFirstMenu.Enabled = fileLoaded;
		ToggleSecondMenu.Enabled = fileLoaded;
		ToggleThirdMenu.Enabled = fileLoaded;
		ScaleMenu.Enabled = fileLoaded;
		// Interpolation needs a loaded file and is also unavailable in MK1 device mode.
		InterpolateMenu.Enabled = fileLoaded && AppSettings.GetDeviceMode() != DeviceMode.MK1;
		ProgramNameMenu.Enabled = fileLoaded;
		optimizeMenuItem.Enabled = fileLoaded;
		// Both foam items require a configuration whose machine type is Foam, besides a loaded
		// file.
		foamWarpMenuItem.Enabled = fileLoaded && AppSettings.GetConfig() != null && AppSettings.GetConfig().MachineType == CncMachine.MachineTypeEnum.Foam;
		foamSyncMenuItem.Enabled = fileLoaded && AppSettings.GetConfig() != null && AppSettings.GetConfig().MachineType == CncMachine.MachineTypeEnum.Foam;

		statisticsMenuItem.Enabled = fileLoaded;
		boundsMenuItem.Enabled = fileLoaded;
		// Generating and exporting code also need isProgramValid, unlike most program items, which
		// need only a loaded file.
		generateMenuItem.Enabled = fileLoaded && isProgramValid;
		// Post-processing needs a post-processor that has a template. The null checks
		// short-circuit before GetTemplate is called.
		postprocessMenuItem.Enabled = fileLoaded && AppContext.GetPostProcessor() != null && AppContext.GetPostProcessor().GetTemplate() != null;

		exportCodeMenuItem.Enabled = fileLoaded && isProgramValid;
		utilitiesMenu.Enabled = true;
		machineMenu.Enabled = true;

		// Start/stop depends only on the connection. Its check shows whether a job is running.
		startStopMenuItem.Enabled = connected; startStopMenuItem.Checked = AppSettings.IsJobRunning();
		// The usual motion rule: the item is off while a job runs, while disconnected or while
		// asleep, and otherwise takes simulationvsConnect. For example, connected, idle and awake
		// with simulation state not equal to connection state gives false.
		runMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		runFromLineMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		runSelectedMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		runLineMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		// Same rule as the run items, plus the device must not be in MK1 mode.
		runFromCursorMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetDeviceMode() != DeviceMode.MK1);
		// Stop and pause skip the asleep test, so a non-empty machine queue or low buffer does not
		// disable them.
		stopMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected ? false : simulationvsConnect);
		pauseMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected ? false : simulationvsConnect);
		homeMenu.Enabled = true;
		homeMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		homeAxisMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		parkMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		toolChangeMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToMenu.Enabled = true;
		// The homing-sequence toggle skips the job-running test. Its check comes from
		// configuration regardless of whether it is enabled.
		homingSequenceMenuItem.Enabled = (!connected || asleep ? false : simulationvsConnect); homingSequenceMenuItem.Checked = AppSettings.GetConfig().GoToPositionUseHomingSequence;
		goToZeroMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToHomeMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToParkMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToToolChangeMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);

		// Each of the nine stored-position targets follows the same motion rule.
		goToStoredPos1MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToStoredPos2MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToStoredPos3MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToStoredPos4MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToStoredPos5MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToStoredPos6MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToStoredPos7MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToStoredPos8MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToStoredPos9MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);

		goToPositionMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		goToOffsetMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		moveMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		jogMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);

		setPositionMenu.Enabled = true;
		// The check mirrors the configuration flag that every set-position item below also
		// requires.
		setPositionEnableMenuItem.Checked = AppSettings.GetConfig().SetPositionEnable;
		// Setting zero, park, tool change, stored positions, offsets and per-axis values all need
		// an idle, connected, awake machine, matching simulation and connection states, and
		// SetPositionEnable in the configuration.
		setZeroMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setParkMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setToolChangeMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos1MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos2MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos3MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos4MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos5MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos6MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos7MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos8MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		storePos9MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setPositionMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setOffsetPositionMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisZeroMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);

		setAxisXMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisYMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisZMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisAMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisBMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisCMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisUMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisVMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		setAxisWMenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);

		// Clear-all needs the axis home sequence enabled in configuration and the usual idle,
		// connected, awake and matching-state conditions. When LimitKeysSingleInput is set, it
		// also needs the active procedure to be 0.
		menuClearAll.Enabled = AppSettings.GetConfig().AxisHomeSeqEnabled && (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && (!AppSettings.GetConfig().LimitKeysSingleInput || AppSettings.GetActiveProcedure() == 0));

		// The three mode items skip the asleep test. Mode three is checked whenever the spindle
		// direction is CW or CCW.
		ModeOneMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected ? false : simulationvsConnect); ModeOneMenuItem.Checked = AppSettings.GetOutputOneState() == SwitchState.On;
		ModeTwoMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected ? false : simulationvsConnect); ModeTwoMenuItem.Checked = AppSettings.GetOutputTwoState() == SwitchState.On;
		ModeThreeMenuItem.Enabled = (AppSettings.IsJobRunning() || !connected ? false : simulationvsConnect); ModeThreeMenuItem.Checked = AppSettings.GetSpindleDirection() == RotationDirection.CW || AppSettings.GetSpindleDirection() == RotationDirection.CCW;
		// The three low axis-mask items follow the job and connection rule without the asleep
		// test.
		axisMask1MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected ? false : simulationvsConnect); axisMask2MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected ? false : simulationvsConnect);
		axisMask4MenuItem.Enabled = (AppSettings.IsJobRunning() || !connected ? false : simulationvsConnect);
		// The higher axis-mask items use the same conditions in positive form and also exclude MK1
		// device mode.
		axisMask8MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && simulationvsConnect && AppSettings.GetDeviceMode() != DeviceMode.MK1);
		axisMask16MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && simulationvsConnect && AppSettings.GetDeviceMode() != DeviceMode.MK1);
		axisMask32MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && simulationvsConnect && AppSettings.GetDeviceMode() != DeviceMode.MK1);
		axisMask64MenuItem.Enabled = (!AppSettings.IsJobRunning() && connected && simulationvsConnect && AppSettings.GetDeviceMode() != DeviceMode.MK1);

		// Each item is checked when its bit is set in the axis mask. A mask of 5 (binary 101)
		// checks the 1 and 4 items and leaves the 2 item unchecked.
		axisMask1MenuItem.Checked = (AppSettings.GetAxisMask() & 1u) == 1u; axisMask2MenuItem.Checked = (AppSettings.GetAxisMask() & 2u) == 2u;
		axisMask4MenuItem.Checked = (AppSettings.GetAxisMask() & 4u) == 4u; axisMask8MenuItem.Checked = (AppSettings.GetAxisMask() & 8u) == 8u;
		axisMask16MenuItem.Checked = (AppSettings.GetAxisMask() & 16u) == 16u; axisMask32MenuItem.Checked = (AppSettings.GetAxisMask() & 32u) == 32u;
		axisMask64MenuItem.Checked = (AppSettings.GetAxisMask() & 64u) == 64u;

		// On MK1 this writes into the configuration itself, so the change outlasts this call. It
		// runs before transformUsable is computed, which makes transformUsable false on MK1.
		if(AppSettings.GetDeviceMode() == DeviceMode.MK1) AppSettings.GetConfig().Transformation_Enabled = false;
		// An offset is usable when it differs from the zero offset. The transformation is usable
		// only when it is both valid and enabled.
		bool axisOffsetUsable = AppSettings.GetConfig().AxisOffset != AxisMotion.ZeroOffset, workOffsetUsable = AppSettings.GetActiveOffset() != AxisMotion.ZeroOffset, transformUsable = (AppSettings.GetConfig().Transformation_Valid && AppSettings.GetConfig().Transformation_Enabled==true);
		checkAxisOffset.Enabled = axisOffsetUsable;
		checkOffsetActive.Enabled = workOffsetUsable;
		transformCheckBox.Enabled = transformUsable;
		// Check boxes that cannot be used are forced off, so the combined box below never counts a
		// stale check.
		if(!axisOffsetUsable) checkAxisOffset.Checked = false;
		if(!workOffsetUsable) checkOffsetActive.Checked = false;
		if(!transformUsable) transformCheckBox.Checked = false; 
		// The combined box is tri-state: all three checked gives Checked, none gives Unchecked,
		// and a mix gives Indeterminate. For example, with both offsets checked and the
		// transformation forced off, the result is Indeterminate. When none of the three is
		// usable, the box is disabled and unchecked.
		transformAllCheckBox.Enabled = axisOffsetUsable || workOffsetUsable || transformUsable;
		if(!(axisOffsetUsable || workOffsetUsable || transformUsable)) transformAllCheckBox.Checked = false; 
		else if(checkAxisOffset.Checked && checkOffsetActive.Checked && transformCheckBox.Checked) transformAllCheckBox.CheckState = CheckState.Checked;
		else if(!checkAxisOffset.Checked && !checkOffsetActive.Checked && !transformCheckBox.Checked) transformAllCheckBox.CheckState = CheckState.Unchecked;
		else transformAllCheckBox.CheckState = CheckState.Indeterminate;

		// The offset and axis-selection items below use the standard motion rule.
		menuClearOffset.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuApplyToolOffset.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask1.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask2.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask4.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask3.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask192.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask56.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask8.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask16.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask32.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask64.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask128.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSelectAxisMask256.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSetOffset.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuResetOffset.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuEditOffset.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuToolWidth.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuToolLength.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuApplyCorner.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		// These three are disabled under the same conditions as the motion items and when the
		// states do not match. Otherwise they follow fileLoaded, because they act on the loaded
		// program.
		menuNegateOffset.Enabled = (AppSettings.IsJobRunning() || !connected || asleep || !simulationvsConnect ? false : fileLoaded);
		menuHalfOffset.Enabled = (AppSettings.IsJobRunning() || !connected || asleep || !simulationvsConnect ? false : fileLoaded);
		menuFoamSurface.Enabled = (AppSettings.IsJobRunning() || !connected || asleep || !simulationvsConnect ? false : fileLoaded);
		// The material-positioning items additionally need a probe object to be present.
		menuCenterMaterial.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetProbe() != null);
		menuPositionMaterial.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetProbe() != null);
		menuCenterMaterialX.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetProbe() != null);
		menuCenterMaterialY.Enabled = (!AppSettings.IsJobRunning() && connected && !asleep && simulationvsConnect && AppSettings.GetProbe() != null);
		menuToolSensor.Enabled = true;
		// Recording items need the tool sensor enabled, no active procedure (0), the usual idle
		// and connected conditions, and a non-MK1 device.
		menuRecordA.Enabled = (AppSettings.GetConfig().ToolSensor_Enabled && !AppSettings.IsJobRunning() && AppSettings.GetActiveProcedure() == 0 && connected && !asleep && simulationvsConnect && !(AppSettings.GetDeviceMode() == DeviceMode.MK1));
		menuRecordB.Enabled = (AppSettings.GetConfig().ToolSensor_Enabled && !AppSettings.IsJobRunning() && AppSettings.GetActiveProcedure() == 0 && connected && !asleep && simulationvsConnect && !(AppSettings.GetDeviceMode() == DeviceMode.MK1));
		// The tool table and tool editor depend only on the device mode, not on the connection.
		menuToolTable.Enabled = !(AppSettings.GetDeviceMode() == DeviceMode.MK1);
		menuRecordC.Enabled = (AppSettings.GetConfig().ToolSensor_Enabled && !AppSettings.IsJobRunning() && AppSettings.GetActiveProcedure() == 0 && connected && !asleep && simulationvsConnect && !(AppSettings.GetDeviceMode() == DeviceMode.MK1));
		menuRecordD.Enabled = (AppSettings.GetConfig().ToolSensor_Enabled && !AppSettings.IsJobRunning() && AppSettings.GetActiveProcedure() == 0 && connected && !asleep && simulationvsConnect && !(AppSettings.GetDeviceMode() == DeviceMode.MK1));
		menuToolEditor.Enabled = !(AppSettings.GetDeviceMode() == DeviceMode.MK1);
		// The sensor cycle is off when the tool sensor is disabled, a job runs, a procedure is
		// active, the machine is disconnected or asleep. Otherwise it takes simulationvsConnect.
		menuToolSensorCycle.Enabled = (!AppSettings.GetConfig().ToolSensor_Enabled || AppSettings.IsJobRunning() || AppSettings.GetActiveProcedure() != 0 || !connected || asleep ? false : simulationvsConnect);
		menuTool.Enabled = true;
		// Tool setting also requires that no procedure is active.
		menuSetTool.Enabled = (AppSettings.IsJobRunning() || AppSettings.GetActiveProcedure() != 0 || !connected || asleep ? false : simulationvsConnect);
		menuSetToolOffset.Enabled = (AppSettings.IsJobRunning() || AppSettings.GetActiveProcedure() != 0 || !connected || asleep ? false : simulationvsConnect);
		menuHomeSetup.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		menuSensorReturn.Enabled = (!AppSettings.GetConfig().ToolSensor_Enabled || AppSettings.IsJobRunning() || AppSettings.GetActiveProcedure() != 0 || !connected || asleep ? false : simulationvsConnect);
		menuSensorMeasure.Enabled = (!AppSettings.GetConfig().ToolSensor_Enabled || AppSettings.IsJobRunning() || AppSettings.GetActiveProcedure() != 0 || !connected || asleep ? false : simulationvsConnect);
		menuOffsetNote.Enabled = (AppSettings.IsJobRunning() || !connected || asleep ? false : simulationvsConnect);
		// The B-variant sensor items combine the tool-sensor conditions with SetPositionEnable.
		menuSensorReturnB.Enabled = (AppSettings.GetConfig().ToolSensor_Enabled && !AppSettings.IsJobRunning() && AppSettings.GetActiveProcedure() == 0 && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		menuSensorProbeB.Enabled = (AppSettings.GetConfig().ToolSensor_Enabled && !AppSettings.IsJobRunning() && AppSettings.GetActiveProcedure() == 0 && connected && !asleep && simulationvsConnect && AppSettings.GetConfig().SetPositionEnable);
		menuProbe.Enabled = true;
		menuCalibrate.Enabled = true;
		menuSaveReference.Enabled = true;
		menuApplyReference.Enabled = true;
		menuUserCommands.Enabled = true;
		// Walks the user-commands menu three levels deep. Only ToolStripMenuItems without children
		// receive menuEnable, so submenu parents keep their own state. Separators and other item
		// types are skipped, and a fourth level is not visited.
		foreach (ToolStripItem p in menuUserCommands.DropDownItems)
		{
			if (!(p is ToolStripMenuItem)) continue;
			if (((ToolStripMenuItem)p).DropDownItems.Count == 0) p.Enabled = menuEnable;
			foreach (ToolStripItem p2 in ((ToolStripMenuItem)p).DropDownItems)
			{
				if (!(p2 is ToolStripMenuItem)) continue;
				if (((ToolStripMenuItem)p2).DropDownItems.Count == 0) p2.Enabled = menuEnable;
				foreach (ToolStripItem p3 in ((ToolStripMenuItem)p2).DropDownItems)
				{
					if (!(p3 is ToolStripMenuItem)) continue;
					if (((ToolStripMenuItem)p3).DropDownItems.Count == 0) p3.Enabled = menuEnable;
				}
			}
		}

		// Each axis counter, the feed counter and the angle are read and converted to text once,
		// then shared by all the value items below.
		String Xs = AppContext.GetMachine().GetCounter(AxisMotion.ToButtons(CompareFlags.X)).ToString(), Ys = AppContext.GetMachine().GetCounter(AxisMotion.ToButtons(CompareFlags.Y)).ToString(), Zs = AppContext.GetMachine().GetCounter(AxisMotion.ToButtons(CompareFlags.Z)).ToString(), As = AppContext.GetMachine().GetCounter(AxisMotion.ToButtons(CompareFlags.A)).ToString(), Bs = AppContext.GetMachine().GetCounter(AxisMotion.ToButtons(CompareFlags.B)).ToString(), Fs = AppContext.GetMachine().GetCounter(AxisMotion.ToButtons(CompareFlags.Feed)).ToString(), Cs = AppContext.GetMachine().GetCounter(AxisMotion.ToButtons(CompareFlags.C)).ToString(), Tdeg = AppContext.GetMachine().GetAngle().ToString();

		// Several menu items show the same axis value. SetShortcutLabel replaces any earlier value
		// in parentheses instead of stacking a new one.
		SetShortcutLabel(xValueMenuItem1, Xs); SetShortcutLabel(xValueMenuItem2, Xs); SetShortcutLabel(yValueMenuItem1, Ys); SetShortcutLabel(yValueMenuItem2, Ys); SetShortcutLabel(yValueMenuItem3, Ys); SetShortcutLabel(zValueMenuItem1, Zs); SetShortcutLabel(zValueMenuItem2, Zs); SetShortcutLabel(zValueMenuItem3, Zs);
		SetShortcutLabel(aValueMenuItem1, As); SetShortcutLabel(aValueMenuItem2, As); SetShortcutLabel(aValueMenuItem3, As); SetShortcutLabel(bValueMenuItem1, Bs); SetShortcutLabel(bValueMenuItem2, Bs); SetShortcutLabel(bValueMenuItem3, Bs); SetShortcutLabel(cValueMenuItem1, Cs); SetShortcutLabel(cValueMenuItem2, Cs);
		SetShortcutLabel(feedValueMenuItem1, Fs); SetShortcutLabel(feedValueMenuItem2, Fs);
		SetShortcutLabel(angleValueMenuItem, Tdeg);

		// Soft limits need a non-zero soft-limit setting and a non-MK1 device, besides the usual
		// connected, awake and matching-state conditions. The check skips the connection test and
		// combines the stored enable flag with the same two device conditions.
		softLimitsMenuItem.Enabled = (connected && !asleep && simulationvsConnect && AppSettings.GetDeviceMode() != DeviceMode.MK1 && AppSettings.GetConfig().AxisSoftLimit != AxisMotion.ZeroOffset);
		softLimitsMenuItem.Checked = (AppSettings.GetConfig().SoftLimitsEnable && AppSettings.GetDeviceMode() != DeviceMode.MK1 && AppSettings.GetConfig().AxisSoftLimit != AxisMotion.ZeroOffset);

		// Expert mode gates the device-maintenance entries below.
		bool alsEnable = AppContext.IsExpertMode();

		deviceMenu.Enabled = true;
		programMenuItem.Enabled = true;
		readAllMenuItem.Enabled = true;
		eraseAllMenuItem.Enabled = true;
		verifyMenuItem.Enabled = alsEnable;
		// These two entries are also disabled in MK2 device mode.
		helpMenuItemY.Enabled = (alsEnable && !(AppSettings.GetDeviceMode() == DeviceMode.MK2));
		helpMenuItemV.Enabled = (alsEnable && !(AppSettings.GetDeviceMode() == DeviceMode.MK2));
		helpMenuItemW.Enabled = alsEnable;
		helpMenuItemX.Enabled = alsEnable;
		viewMenuItemJ.Enabled = alsEnable;
		viewMenuItemM.Enabled = alsEnable;
		viewMenuItemS.Enabled = alsEnable;
		viewMenuItemV.Enabled = alsEnable;
		viewMenuItemL.Enabled = alsEnable;
		viewMenuItemK.Enabled = alsEnable;
		
		// Outside expert mode the entries are taken out of the device menu, not just disabled.
		// This method never adds them back, so a later switch to expert mode does not restore them
		// here.
		if (!alsEnable) {
			deviceMenu.DropDownItems.Remove(verifyMenuItem);
			deviceMenu.DropDownItems.Remove(helpMenuItemS);
			deviceMenu.DropDownItems.Remove(helpMenuItemU);
			deviceMenu.DropDownItems.Remove(helpMenuItemV);
			deviceMenu.DropDownItems.Remove(helpMenuItemY);
			deviceMenu.DropDownItems.Remove(helpMenuItemW);
			deviceMenu.DropDownItems.Remove(helpMenuItemX);
			deviceMenu.DropDownItems.Remove(viewMenuItemJ);
			deviceMenu.DropDownItems.Remove(viewMenuItemM);
			deviceMenu.DropDownItems.Remove(viewMenuItemS);
			deviceMenu.DropDownItems.Remove(viewMenuItemN);
			deviceMenu.DropDownItems.Remove(viewMenuItemV);
			deviceMenu.DropDownItems.Remove(viewMenuItemL);
			deviceMenu.DropDownItems.Remove(viewMenuItemK);
		}
		
		toolsMenu.Enabled = true;
		openManualMenuItem.Enabled = true;
		setupMenuItem.Enabled = true;
		importProjectMenuItem.Enabled = true;
		saveProjectMenuItem.Enabled = true;
		showInfoMenuItem.Enabled = true;
		refreshMenuItem.Enabled = true;
		reportMenuItem.Enabled = true;
		// The four expert items are shown or hidden by expert mode only; their enabled state is
		// not changed here.
		expertItem1.Visible = AppContext.IsExpertMode(); expertItem2.Visible = AppContext.IsExpertMode(); expertItem3.Visible = AppContext.IsExpertMode(); expertItem4.Visible = AppContext.IsExpertMode();
		// The toolbar buttons copy their menu items' states, so they must be set after all the
		// menu assignments above.
		startStopButton.Enabled = startStopMenuItem.Enabled; startStopButton.Checked = AppSettings.IsJobRunning();
		openButton.Enabled = openMenuItem.Enabled;
		runButton.Enabled = runMenuItem.Enabled;
		stopButton.Enabled = stopMenuItem.Enabled;
		pauseButton.Enabled = pauseMenuItem.Enabled; pauseButton.Checked = AppSettings.IsJobPaused();

		zoomInButton.Enabled = zoomInMenuItem.Enabled;
		zoomOutButton.Enabled = zoomOutMenuItem.Enabled;
		zoomFitButton.Enabled = zoomFitMenuItem.Enabled;
		viewTopButton.Enabled = viewTopMenuItem.Enabled;
		viewFrontButton.Enabled = viewFrontMenuItem.Enabled;
		viewSideButton.Enabled = viewSideMenuItem.Enabled;
		viewResetButton.Enabled = viewResetMenuItem.Enabled;
		viewIsoButton.Enabled = viewIsoMenuItem.Enabled;
		ModeOneButton.Enabled = ModeOneMenuItem.Enabled; ModeOneButton.Checked = ModeOneMenuItem.Checked;
		ModeTwoButton.Enabled = ModeTwoMenuItem.Enabled; ModeTwoButton.Checked = ModeTwoMenuItem.Checked;
		ModeThreeButton.Enabled = ModeThreeMenuItem.Enabled; ModeThreeButton.Checked = ModeThreeMenuItem.Checked;
		setZeroButton.Enabled = setZeroMenuItem.Enabled;
		goToZeroButton.Enabled = goToZeroMenuItem.Enabled;
		goToHomeButton.Enabled = goToHomeMenuItem.Enabled;
		goToParkButton.Enabled = goToParkMenuItem.Enabled;
		goToToolChangeButton.Enabled = goToToolChangeMenuItem.Enabled;
		goToPositionButton.Enabled = goToPositionMenuItem.Enabled;
		goToOffsetButton.Enabled = goToOffsetMenuItem.Enabled;
		clearAllButton.Enabled = menuClearAll.Enabled;
		clearOffsetButton.Enabled = menuClearOffset.Enabled;
		setOffsetButton.Enabled = menuSetOffset.Enabled;
		resetOffsetButton.Enabled = menuResetOffset.Enabled;
		// The sensor-cycle button's check comes from the machine's SensorCycleActive flag, not
		// from any menu item.
		toolSensorCycleButton.Enabled = menuToolSensorCycle.Enabled; toolSensorCycleButton.Checked = AppContext.GetMachine().SensorCycleActive;
		sensorReturnButton.Enabled = menuSensorReturn.Enabled;
		sensorMeasureButton.Enabled = menuSensorMeasure.Enabled;

		// When the program has no lines but the virtual list still has items, the list is scrolled
		// to the top before its virtual size is set to 0, which empties it (a virtual list's
		// Items.Clear() throws under Mono). This keeps it from asking for rows that no longer exist.
		if(AppContext.GetLines().Count == 0 && fileList.Items.Count > 0) { fileList.EnsureVisible(0); fileList.VirtualListSize = 0; }
		// The scroll bar needs program lines, segments and a positive length, and it is disabled
		// while asleep.
		scrollBar.Enabled = AppContext.GetProgram().GetLineCount() > 0 && AppContext.GetProgram().GetSegmentCount() > 0 && (double)AppContext.GetProgram().GetLength() > 0 && !asleep;
		
		if (scrollBar.Enabled == true)
		{
			// While a redraw is pending, the enabled scroll bar's range is left untouched.
			if (redrawRequested == false)
			{
				// The range is set only when a current segment with a source exists; otherwise it
				// collapses to zero below.
				Segment3 curp = AppContext.GetProgram().GetCurrentSegment();

				if (curp != null && curp.GetSource() != null)
				{
					scrollBar.Minimum = 0;
					// The maximum is the truncated program length plus 1. LargeChange is 1 plus
					// one hundredth of the range, capped at 50. For example, a length of 2345.6
					// gives a maximum of 2346 and a LargeChange of 24, while 9000 gives 9001 and a
					// LargeChange of 50.
					scrollBar.Maximum = (int)((double)AppContext.GetProgram().GetLength()) + 1;
					scrollBar.LargeChange = Math.Min(50, 1 + (scrollBar.Maximum - scrollBar.Minimum) / 100);
					scrollBar.SmallChange = 1;
					// Returns early so the zero range below is not applied. Value is left as it
					// is.
					return;
				}
				
				// No current segment: the range and position collapse to zero even though the bar
				// stays enabled.
				scrollBar.Minimum = 0;
				scrollBar.Maximum = 0;
				scrollBar.Value = 0;
			}
		}
		else
		{
			// The two handlers are detached while the range and value are reset, so this
			// programmatic reset to 0 is not reported to them. They are attached again right
			// after.
			scrollBar.Scroll -= new ScrollEventHandler(this.OnScrollMoved);
			scrollBar.ValueChanged -= new EventHandler(OnScrollValueChanged);
			scrollBar.Minimum = 0;
			scrollBar.Maximum = 0;
			scrollBar.Value = scrollBar.Minimum;
			scrollBar.Scroll += new ScrollEventHandler(this.OnScrollMoved);
			scrollBar.ValueChanged += new EventHandler(OnScrollValueChanged);
		}
	}
	//************************************************************************
	private void SetShortcutLabel(ToolStripMenuItem g, string i) {
	//************************************************************************
		if(g.ShortcutKeyDisplayString == null) g.ShortcutKeyDisplayString = String.Empty;
		// Strips the first "(...)" group from the current text and prepends the new value. For
		// example, "(12) Ctrl+X" with value 15 has a=0 and b=3, so four characters are removed,
		// leaving "Ctrl+X" and giving "(15) Ctrl+X".
		string s = g.ShortcutKeyDisplayString;
		// Only the first '(' and the first ')' are found. If that ')' comes before the '(',
		// nothing is removed and the new prefix is added in front of the old text.
		int a = g.ShortcutKeyDisplayString.IndexOf('('), b = g.ShortcutKeyDisplayString.IndexOf(')');
		if(a >= 0) 
			if(b > a) 
				try {
					s = s.Remove(a , b - a + 1).Trim();
				} catch { }
		// An empty or null display string ends up as "(value) " with a trailing space.
		g.ShortcutKeyDisplayString = "("+i+") "+s;
	}
	//**********************************************************************************************
	private bool ReportProgress(long msgv, long maxv, string msg, int interval)
	//**********************************************************************************************
	{
		// Acts as a progress callback and always returns true. Any exception from the controls is
		// swallowed by the catch below.
		int current;
		try {
			// Calling with maxv 0 starts a new run: the counter and bar are reset, the message is
			// shown and pending UI events are processed.
			if(maxv == 0) { progressCounter = 0; progressBar.Value = 0; statusLabel.Text = msg; Application.DoEvents(); }
			// The counter also increases on the reset call, so the first counted call is 1.
			progressCounter++;
			// With interval 0 the bar updates on every call. With interval 100 it updates on calls
			// 100, 200 and so on.
			if(interval == 0 || progressCounter % interval == 0) {
				// maxv is cast to int before it becomes the bar maximum.
				if(maxv > 0) progressBar.Maximum = (int)maxv;
				// The bar value is written only when 0 < msgv < Maximum, so a value equal to the
				// maximum is not shown.
				if(msgv > 0) if(msgv < progressBar.Maximum) progressBar.Value = (int)msgv;
				if(msg != null) { statusLabel.Text = msg; Application.DoEvents(); }
			}
			// Every 10000th call processes UI events. If no message was given and the bar value is
			// above 100000, the status text shows the value and the maximum joined by a string
			// from the table.
			if(progressCounter%10000==0) { if(msg == null && progressBar.Value > 100000) statusLabel.Text = (current = progressBar.Value).ToString() + StringTable.Get(1491433960) + progressBar.Maximum.ToString(); Application.DoEvents(); }
		} catch { }
		return true;
	}
	//**********************************************************************************************
	private bool TrackScrollPosition(int test, int level)
	//**********************************************************************************************
	{
		// hasWarnings is set when the new count exceeds the previous elementCount, for example 5
		// followed by 7. It is never cleared here.
		if(test > elementCount) hasWarnings = true;
		elementCount = test;
		pathCount = level;
		// Processes pending UI events so the form stays responsive while the caller loops. The
		// method returns true in every case.
		Application.DoEvents();
		return true;
	}

	private void OnTimerTick(object g, EventArgs i)
	{
		// Counts ticks since the last machine-state refresh; the counter is reset below only when
		// that refresh runs.
		tickCount++;
		// The hovered item is cleared on every tick.
		hoverItem=null;
		// Playback advances only when it was requested, the program has a positive length and the
		// machine queue is empty.
		if (runRequested == true && AppContext.GetProgram() != null && (double)AppContext.GetProgram().GetLength() > 0 && AppContext.GetMachine().GetQueueLength() == 0)
		{
			// The position moves by ScaleX per tick and wraps to 0 once it passes the program
			// length. With a length of 100, a position of 98 and a ScaleX of 5, it reaches 103 and
			// restarts at 0.
			scrollPosition += ScaleX;

			if (scrollPosition > (double)AppContext.GetProgram().GetLength()) 
				scrollPosition = 0;

			this.SeekToPosition(scrollPosition);
			// The playback item stays checked only on ticks that actually advanced the position.
			playbackMenuItem.Checked = true; 
		}
		else playbackMenuItem.Checked = false;
		
		// After more than five ticks a redraw is flagged. Status is requested only while
		// updateCount is 0.
		if(tickCount > 5) {
			needsRedraw = true;
			if(updateCount==0) AppSettings.RequestStatus(0);
			}
		// The refresh, and the reset of both counters, happen only while ShowSplash is true.
		// Otherwise tickCount keeps growing.
		if(needsRedraw == true && ShowSplash == true)
		{
			RefreshMachineState();
			tickCount = 0;
			updateCount = 0;
		}
		if (isFrozen == true)
		{
			// runStep is not reset in this method. Once it exceeds 4, the freeze ends and
			// UpdateMenuState runs again with isFrozen false, so asleep no longer includes the
			// freeze.
			runStep++;
			if(runStep>4) { isFrozen = false; UpdateMenuState(); }
		}
	}

}
