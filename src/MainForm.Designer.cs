using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.ComponentModel.Design;
using System.IO;
using System.Drawing.Drawing2D;
using System.Management;
public sealed partial class MainForm : System.Windows.Forms.Form
{
	// The controls, in the plain style of the designer files beside this one.
	private System.ComponentModel.IContainer components;
	private ToolStripContainer toolStripContainer;
	private TexturedPanel chromePanel;
	private TexturedPanel mainPanel;
	private TexturedPanel padPanelTop;
	private TexturedPanel padPanelLeft;
	private TexturedPanel padPanelRight;
	private SplitContainer splitContainer;
	private Panel viewport;
	private Panel overlayPanel;
	private Panel scriptPanel;
	private Panel helpPanel;
	private Panel fillPanel;
	private ListView fileList;
	private ColumnHeader lineNumberColumn;
	private ColumnHeader lineTextColumn;
	private VScrollBar scrollBar;
	private TextBox searchBox;
	private ListView summaryListView;
	private ColumnHeader summaryNameColumn;
	private ColumnHeader summaryValueColumn;
	private ListView infoList;
	private ColumnHeader infoNameColumn;
	private ColumnHeader infoValueColumn;
	private AxisScrollPanel axisPanel;
	private FlowLayoutPanel optionsPanel;
	private CheckBox checkAxisOffset;
	private CheckBox checkOffsetActive;
	private CheckBox transformCheckBox;
	private CheckBox transformAllCheckBox;
	private CheckBox jogCheckBox;
	private CheckBox setOffsetCheckBox;
	private HScrollBar speedScrollBar;
	private HScrollBar spindleSpeedBar;
	private ViewModeHost viewMode;
	private MachineView MachineView;
	private ValuePanel navigationBar;
	private ValuePanel toolPanel;
	private JoystickPad viewPanel;
	private JoystickPad secondaryPanel;
	private StatusStrip statusStrip;
	private ToolStripStatusLabel statusLabel;
	private ToolStripStatusLabel statusLabel2;
	private ToolStripStatusLabel statusFlagsLabel;
	private ToolStripProgressBar progressBar;
	private ToolStripProgressBar bufferProgressBar;
	private ToolStripStatusLabel bufferLabel;
	private Timer refreshTimer;
	private OpenFileDialog openFileDialog;
	private OpenFileDialog importFileDialog;
	private SaveFileDialog exportFileDialog;
	private ToolTip inputToolTip;
	private ContextMenuStrip jogDistanceMenu;
	private Button jogDistanceButton;
	private ColumnHeader lineFlagColumn;
	private MenuStrip mainMenu;
	private ToolStrip topToolBarFirst;
	private ToolStrip topToolBarSecond;
	private ToolStrip topToolBarThird;
	private ToolStrip leftToolBarFirst;
	private ToolStrip leftToolBarSecond;
	private ToolStrip leftToolBarThird;
	private ToolStripMenuItem fileMenu;
	private ToolStripMenuItem openMenuItem;
	private ToolStripMenuItem reloadMenuItem;
	private ToolStripMenuItem recentFilesMenu;
	private ToolStripMenuItem importMenuItem;
	private ToolStripMenuItem openProgramMenuItem;
	private ToolStripMenuItem importProjectMenuItem;
	private ToolStripMenuItem exportMenuItem;
	private ToolStripMenuItem miActionLiveEditGCode;
	private ToolStripMenuItem miActionLiveMDI;
	private ToolStripMenuItem miActionLiveEditProject;
	private ToolStripMenuItem miActionLivePause;
	private ToolStripMenuItem exportPointsMenuItem;
	private ToolStripMenuItem saveProjectMenuItem;
	private ToolStripMenuItem saveMenuItem;
	private ToolStripMenuItem saveAsMenuItem;
	private ToolStripMenuItem exportProgramMenuItem;
	private ToolStripMenuItem printProgramMenuItem;
	private ToolStripMenuItem settingsFileMenuItem;
	private ToolStripMenuItem miActionSettingsLoad;
	private ToolStripMenuItem miActionSettingsSave;
	private ToolStripMenuItem optionsMenuItem;
	private ToolStripMenuItem languageMenuItem;
	private ToolStripMenuItem expertMenuItem;
	private ToolStripMenuItem expertItem1;
	private ToolStripMenuItem expertItem2;
	private ToolStripMenuItem expertItem3;
	private ToolStripMenuItem expertItem4;
	private ToolStripMenuItem exitMenuItem;
	private ToolStripMenuItem editMenu;
	private ToolStripMenuItem undoMenuItem;
	private ToolStripMenuItem redoMenuItem;
	private ToolStripMenuItem copyMenuItem;
	private ToolStripMenuItem pasteMenuItem;
	private ToolStripMenuItem clearProgramMenuItem;
	private ToolStripMenuItem clearTableMenuItem;
	private ToolStripMenuItem newProgramMenuItem;
	private ToolStripMenuItem editorMenuItem;
	private ToolStripMenuItem editGCodeMenuItem;
	private ToolStripMenuItem insertMenuItem;
	private ToolStripMenuItem insertLinearMenuItem;
	private ToolStripMenuItem insertRapidMenuItem;
	private ToolStripMenuItem insertDwellMenuItem;
	private ToolStripMenuItem insertToolChangeMenuItem;
	private ToolStripMenuItem insertRepeatMenuItem;
	private ToolStripMenuItem insertSelectedMenuItem;
	private ToolStripMenuItem feedRatesMenuItem;
	private ToolStripMenuItem viewMenu;
	private ToolStripMenuItem zoomMenu;
	private ToolStripMenuItem zoomInMenuItem;
	private ToolStripMenuItem zoomOutMenuItem;
	private ToolStripMenuItem zoomFitMenuItem;
	private ToolStripMenuItem zoomResetMenuItem;
	private ToolStripMenuItem viewTopMenuItem;
	private ToolStripMenuItem viewFrontMenuItem;
	private ToolStripMenuItem viewSideMenuItem;
	private ToolStripMenuItem viewIsoMenuItem;
	private ToolStripMenuItem viewResetMenuItem;
	private ToolStripMenuItem rotateMenuItem;
	private ToolStripMenuItem panMenuItem;
	private ToolStripMenuItem displayMenuItem;
	private ToolStripMenuItem playbackMenuItem;
	private ToolStripMenuItem playbackForwardMenuItem;
	private ToolStripMenuItem playbackBackMenuItem;
	private ToolStripMenuItem displayOptionsMenu;
	private ToolStripMenuItem viewGridMenuItem;
	private ToolStripMenuItem viewAxesMenuItem;
	private ToolStripMenuItem viewBoxMenuItem;
	private ToolStripMenuItem viewToolMenuItem;
	private ToolStripMenuItem viewToolHandleMenuItem;
	private ToolStripMenuItem viewHomeMenuItem;
	private ToolStripMenuItem viewParkMenuItem;
	private ToolStripMenuItem viewToolChangeMenuItem;
	private ToolStripMenuItem viewToolLengthMenuItem;
	private ToolStripMenuItem viewStoredPosMenuItem;
	private ToolStripMenuItem viewLabelsMenuItem;
	private ToolStripMenuItem viewExtentsMenuItem;
	private ToolStripMenuItem viewDirectionMenuItem;
	private ToolStripMenuItem viewCompletedMenuItem;
	private ToolStripMenuItem viewGaugeXMenuItem;
	private ToolStripMenuItem viewGaugeYMenuItem;
	private ToolStripMenuItem viewGaugeZMenuItem;
	private ToolStripMenuItem viewGaugeAMenuItem;
	private ToolStripMenuItem viewGaugeBMenuItem;
	private ToolStripMenuItem viewGaugeCMenuItem;
	private ToolStripMenuItem viewGaugeUMenuItem;
	private ToolStripMenuItem viewGaugeVMenuItem;
	private ToolStripMenuItem viewGaugeWMenuItem;
	private ToolStripMenuItem viewToolSizeMenuItem;
	private ToolStripMenuItem viewToolRadiusMenuItem;
	private ToolStripMenuItem viewFollowToolMenuItem;
	private ToolStripMenuItem viewPerspectiveMenuItem;
	private ToolStripMenuItem axisMenuItem;
	private ToolStripMenuItem axisOffsetMenuItem;
	private ToolStripMenuItem axisOffset1MenuItem;
	private ToolStripMenuItem axisOffset2MenuItem;
	private ToolStripMenuItem materialMenu;
	private ToolStripMenuItem materialSolidMenuItem;
	private ToolStripMenuItem programMenu;
	private ToolStripMenuItem showPathMenuItem;
	private ToolStripMenuItem showWireMenuItem;
	private ToolStripMenuItem pathNavigatorMenuItem;
	private ToolStripMenuItem wireNavigatorMenuItem;
	private ToolStripMenuItem editProgramMenuItem;
	private ToolStripMenuItem saveProgramMenuItem;
	private ToolStripMenuItem FindNextMenu;
	private ToolStripMenuItem FindPrevMenu;
	private ToolStripMenuItem FindNextTextMenu;
	private ToolStripMenuItem FindPrevTextMenu;
	private ToolStripMenuItem selectMenu;
	private ToolStripMenuItem SelectNextMarkedMenu;
	private ToolStripMenuItem SelectPrevMarkedMenu;
	private ToolStripMenuItem SelectAllMarkedMenu;
	private ToolStripMenuItem InvertMarkMenu;
	private ToolStripMenuItem ClearSelectionMenu;
	private ToolStripMenuItem miWindowGcodeNextLine;
	private ToolStripMenuItem miWindowGcodePrevLine;
	private ToolStripMenuItem miWindowGcodePageUp;
	private ToolStripMenuItem miWindowGcodePageDown;
	private ToolStripMenuItem miWindowGcodeXNextLine;
	private ToolStripMenuItem miWindowGcodeXPrevLine;
	private ToolStripMenuItem transformMenu;
	private ToolStripMenuItem ChangeSettingsMenu;
	private ToolStripMenuItem OffsetMenu;
	private ToolStripMenuItem NegateOffsetMenu;
	private ToolStripMenuItem CenterOffsetMenu;
	private ToolStripMenuItem CenterMenu;
	private ToolStripMenuItem InsertMenu;
	private ToolStripMenuItem ToggleFirstMenu;
	private ToolStripMenuItem ToggleSecondMenu;
	private ToolStripMenuItem ToggleThirdMenu;
	private ToolStripMenuItem ScaleMenu;
	private ToolStripMenuItem InterpolateMenu;
	private ToolStripMenuItem ProgramNameMenu;
	private ToolStripMenuItem startInterpolationMenuItem;
	private ToolStripMenuItem stopInterpolationMenuItem;
	private ToolStripMenuItem optimizeMenuItem;
	private ToolStripMenuItem foamWarpMenuItem;
	private ToolStripMenuItem foamSyncMenuItem;
	private ToolStripMenuItem statisticsMenuItem;
	private ToolStripMenuItem boundsMenuItem;
	private ToolStripMenuItem generateMenuItem;
	private ToolStripMenuItem miGenerateFirst;
	private ToolStripMenuItem miGenerateSecond;
	private ToolStripMenuItem miGenerateThird;
	private ToolStripMenuItem postprocessMenuItem;
	private ToolStripMenuItem exportCodeMenuItem;
	private ToolStripMenuItem machineMenu;
	private ToolStripMenuItem startStopMenuItem;
	private ToolStripMenuItem runMenuItem;
	private ToolStripMenuItem runFromLineMenuItem;
	private ToolStripMenuItem runSelectedMenuItem;
	private ToolStripMenuItem runLineMenuItem;
	private ToolStripMenuItem runFromCursorMenuItem;
	private ToolStripMenuItem stopMenuItem;
	private ToolStripMenuItem pauseMenuItem;
	private ToolStripMenuItem simulationMenuItem;
	private ToolStripMenuItem sdCardStartMenuItem;
	private ToolStripMenuItem machineReportMenuItem;
	private ToolStripMenuItem homeMenu;
	private ToolStripMenuItem homeMenuItem;
	private ToolStripMenuItem homeAxisMenuItem;
	private ToolStripMenuItem parkMenuItem;
	private ToolStripMenuItem toolChangeMenuItem;
	private ToolStripMenuItem goToMenu;
	private ToolStripMenuItem homingSequenceMenuItem;
	private ToolStripMenuItem goToZeroMenuItem;
	private ToolStripMenuItem goToHomeMenuItem;
	private ToolStripMenuItem goToParkMenuItem;
	private ToolStripMenuItem goToToolChangeMenuItem;
	private ToolStripMenuItem goToStoredPos1MenuItem;
	private ToolStripMenuItem goToStoredPos2MenuItem;
	private ToolStripMenuItem goToStoredPos3MenuItem;
	private ToolStripMenuItem goToStoredPos4MenuItem;
	private ToolStripMenuItem goToStoredPos5MenuItem;
	private ToolStripMenuItem goToStoredPos6MenuItem;
	private ToolStripMenuItem goToStoredPos7MenuItem;
	private ToolStripMenuItem goToStoredPos8MenuItem;
	private ToolStripMenuItem goToStoredPos9MenuItem;
	private ToolStripMenuItem goToPositionMenuItem;
	private ToolStripMenuItem goToOffsetMenuItem;
	private ToolStripMenuItem moveMenuItem;
	private ToolStripMenuItem jogMenuItem;
	private ToolStripMenuItem setPositionMenu;
	private ToolStripMenuItem setPositionEnableMenuItem;
	private ToolStripMenuItem setZeroMenuItem;
	private ToolStripMenuItem setAxisXMenuItem;
	private ToolStripMenuItem setAxisYMenuItem;
	private ToolStripMenuItem setAxisZMenuItem;
	private ToolStripMenuItem setAxisAMenuItem;
	private ToolStripMenuItem setAxisBMenuItem;
	private ToolStripMenuItem setAxisCMenuItem;
	private ToolStripMenuItem setAxisUMenuItem;
	private ToolStripMenuItem setAxisVMenuItem;
	private ToolStripMenuItem setAxisWMenuItem;
	private ToolStripMenuItem setParkMenuItem;
	private ToolStripMenuItem setToolChangeMenuItem;
	private ToolStripMenuItem storePos1MenuItem;
	private ToolStripMenuItem storePos2MenuItem;
	private ToolStripMenuItem storePos3MenuItem;
	private ToolStripMenuItem storePos4MenuItem;
	private ToolStripMenuItem storePos5MenuItem;
	private ToolStripMenuItem storePos6MenuItem;
	private ToolStripMenuItem storePos7MenuItem;
	private ToolStripMenuItem storePos8MenuItem;
	private ToolStripMenuItem storePos9MenuItem;
	private ToolStripMenuItem setPositionMenuItem;
	private ToolStripMenuItem setOffsetPositionMenuItem;
	private ToolStripMenuItem setAxisZeroMenuItem;
	private ToolStripMenuItem storeMenu;
	private ToolStripMenuItem storeAxisPos1MenuItem;
	private ToolStripMenuItem storeAxisPos2MenuItem;
	private ToolStripMenuItem storeAxisPos3MenuItem;
	private ToolStripMenuItem storeAxisPos4MenuItem;
	private ToolStripMenuItem storeAxisPos5MenuItem;
	private ToolStripMenuItem storeAxisPos6MenuItem;
	private ToolStripMenuItem storeAxisPos7MenuItem;
	private ToolStripMenuItem storeAxisPos8MenuItem;
	private ToolStripMenuItem storeAxisPos9MenuItem;
	private ToolStripMenuItem storeAxisPark1MenuItem;
	private ToolStripMenuItem storeAxisPark2MenuItem;
	private ToolStripMenuItem storeAxis1OffsetMenuItem;
	private ToolStripMenuItem storeAxis2OffsetMenuItem;
	private ToolStripMenuItem storeAxis3OffsetMenuItem;
	private ToolStripMenuItem storeAxis4OffsetMenuItem;
	private ToolStripMenuItem storeAxis5OffsetMenuItem;
	private ToolStripMenuItem storeAxis6OffsetMenuItem;
	private ToolStripMenuItem storeAxis7OffsetMenuItem;
	private ToolStripMenuItem storeAxis8OffsetMenuItem;
	private ToolStripMenuItem storeAxis9OffsetMenuItem;
	private ToolStripMenuItem parkAxis1MenuItem;
	private ToolStripMenuItem parkAxis2MenuItem;
	private ToolStripMenuItem saveWorkOriginMenuItem;
	private ToolStripMenuItem saveMachineOriginMenuItem;
	private ToolStripMenuItem saveWorkOriginOffsetMenuItem;
	private ToolStripMenuItem saveMachineOriginOffsetMenuItem;
	private ToolStripMenuItem offsetMenu;
	private ToolStripMenuItem menuClearOffset;
	private ToolStripMenuItem menuSetOffset;
	private ToolStripMenuItem menuResetOffset;
	private ToolStripMenuItem menuApplyToolOffset;
	private ToolStripMenuItem menuSelectAxisMask1;
	private ToolStripMenuItem menuSelectAxisMask2;
	private ToolStripMenuItem menuSelectAxisMask4;
	private ToolStripMenuItem menuSelectAxisMask3;
	private ToolStripMenuItem menuSelectAxisMask8;
	private ToolStripMenuItem menuSelectAxisMask16;
	private ToolStripMenuItem menuSelectAxisMask32;
	private ToolStripMenuItem menuSelectAxisMask56;
	private ToolStripMenuItem menuSelectAxisMask64;
	private ToolStripMenuItem menuSelectAxisMask128;
	private ToolStripMenuItem menuSelectAxisMask192;
	private ToolStripMenuItem menuSelectAxisMask256;
	private ToolStripMenuItem menuEditOffset;
	private ToolStripMenuItem menuToolWidthPlus;
	private ToolStripMenuItem menuToolWidthMinus;
	private ToolStripMenuItem menuToolLengthPlus;
	private ToolStripMenuItem menuToolLengthMinus;
	private ToolStripMenuItem menuApplyCorner;
	private ToolStripMenuItem menuNegateOffset;
	private ToolStripMenuItem menuHalfOffset;
	private ToolStripMenuItem menuFoamSurface;
	private ToolStripMenuItem menuCenterMaterial;
	private ToolStripMenuItem menuPositionMaterial;
	private ToolStripMenuItem menuCenterMaterialX;
	private ToolStripMenuItem menuCenterMaterialY;
	private ToolStripMenuItem menuSurfaceDistance;
	private ToolStripMenuItem menuOffsetNote;
	private ToolStripMenuItem menuHomeSetup;
	private ToolStripMenuItem menuToolSensor;
	private ToolStripMenuItem menuToolSensorCycle;
	private ToolStripMenuItem menuSensorReturn;
	private ToolStripMenuItem menuSensorMeasure;
	private ToolStripMenuItem menuSensorReturnB;
	private ToolStripMenuItem menuSensorProbeB;
	private ToolStripMenuItem menuRecordA;
	private ToolStripMenuItem menuRecordB;
	private ToolStripMenuItem menuRecordC;
	private ToolStripMenuItem menuRecordD;
	private ToolStripMenuItem menuCalibrate;
	private ToolStripMenuItem menuSaveReference;
	private ToolStripMenuItem menuApplyReference;
	private ToolStripMenuItem menuTool;
	private ToolStripMenuItem menuSetTool;
	private ToolStripMenuItem menuSetToolOffset;
	private ToolStripMenuItem menuToolTable;
	private ToolStripMenuItem menuToolEditor;
	private ToolStripMenuItem menuToolWidth;
	private ToolStripMenuItem menuToolLength;
	private ToolStripMenuItem menuProbe;
	private ToolStripMenuItem menuClearAll;
	private ToolStripMenuItem menuUserCommands;
	private ToolStripMenuItem macroMenuItem;
	private ToolStripMenuItem macroAnchorMenuItem;
	private ToolStripMenuItem ModeOneMenuItem;
	private ToolStripMenuItem ModeTwoMenuItem;
	private ToolStripMenuItem ModeThreeMenuItem;
	private ToolStripMenuItem spindleOnMenuItem;
	private ToolStripMenuItem spindleModeMenuItem;
	private ToolStripMenuItem speedUpMenuItem;
	private ToolStripMenuItem speedDownMenuItem;
	private ToolStripMenuItem axisMask1MenuItem;
	private ToolStripMenuItem axisMask2MenuItem;
	private ToolStripMenuItem axisMask4MenuItem;
	private ToolStripMenuItem axisMask8MenuItem;
	private ToolStripMenuItem axisMask16MenuItem;
	private ToolStripMenuItem axisMask32MenuItem;
	private ToolStripMenuItem axisMask64MenuItem;
	private ToolStripMenuItem jogDistanceBaseMenuItem;
	private ToolStripMenuItem jogDistance1MenuItem;
	private ToolStripMenuItem jogDistance2MenuItem;
	private ToolStripMenuItem jogDistance5MenuItem;
	private ToolStripMenuItem jogDistance10MenuItem;
	private ToolStripMenuItem jogDistance20MenuItem;
	private ToolStripMenuItem jogDistance50MenuItem;
	private ToolStripMenuItem jogDistance100MenuItem;
	private ToolStripMenuItem singleJogMenuItem;
	private ToolStripMenuItem softLimitsMenuItem;
	private ToolStripMenuItem transformMenuItem;
	private ToolStripMenuItem transformAMenuItem;
	private ToolStripMenuItem transformBMenuItem;
	private ToolStripMenuItem xValueMenuItem1;
	private ToolStripMenuItem yValueMenuItem1;
	private ToolStripMenuItem zValueMenuItem1;
	private ToolStripMenuItem aValueMenuItem1;
	private ToolStripMenuItem bValueMenuItem1;
	private ToolStripMenuItem cValueMenuItem1;
	private ToolStripMenuItem feedValueMenuItem1;
	private ToolStripMenuItem xValueMenuItem2;
	private ToolStripMenuItem yValueMenuItem2;
	private ToolStripMenuItem yValueMenuItem3;
	private ToolStripMenuItem zValueMenuItem2;
	private ToolStripMenuItem zValueMenuItem3;
	private ToolStripMenuItem aValueMenuItem2;
	private ToolStripMenuItem aValueMenuItem3;
	private ToolStripMenuItem bValueMenuItem2;
	private ToolStripMenuItem bValueMenuItem3;
	private ToolStripMenuItem cValueMenuItem2;
	private ToolStripMenuItem feedValueMenuItem2;
	private ToolStripMenuItem angleValueMenuItem;
	private ToolStripMenuItem utilitiesMenu;
	private ToolStripMenuItem drawingMenu;
	private ToolStripMenuItem testSquareMenuItem;
	private ToolStripMenuItem testDoubleMenuItem;
	private ToolStripMenuItem testGridMenuItem;
	private ToolStripMenuItem testHelpMenuItem;
	private ToolStripMenuItem testStepMenuItem;
	private ToolStripMenuItem testWaveMenuItem;
	private ToolStripMenuItem testDotGridMenuItem;
	private ToolStripMenuItem testDotLatticeMenuItem;
	private ToolStripMenuItem testDelayedMenuItem;
	private ToolStripMenuItem testScaleTableMenuItem;
	private ToolStripMenuItem testMeasuredMenuItem;
	private ToolStripMenuItem testHalfLatticeMenuItem;
	private ToolStripMenuItem testGridSmallMenuItem;
	private ToolStripMenuItem testGridLargeMenuItem;
	private ToolStripMenuItem testDiamondMenuItem;
	private ToolStripMenuItem testFrameOneMenuItem;
	private ToolStripMenuItem testFrameTwoMenuItem;
	private ToolStripMenuItem testStarPlusMenuItem;
	private ToolStripMenuItem testStarMinusMenuItem;
	private ToolStripMenuItem testRulerMenuItem;
	private ToolStripMenuItem testScaleMarksMenuItem;
	private ToolStripMenuItem testLinearMenuItem;
	private ToolStripMenuItem testAngleMenuItem;
	private ToolStripMenuItem testSineMenuItem;
	private ToolStripMenuItem testHexagonMenuItem;
	private ToolStripMenuItem testCircleMenuItem;
	private ToolStripMenuItem testPreset1MenuItem;
	private ToolStripMenuItem testPreset2MenuItem;
	private ToolStripMenuItem testRectangleMenuItem;
	private ToolStripMenuItem testSquare2MenuItem;
	private ToolStripMenuItem testRectangle30MenuItem;
	private ToolStripMenuItem testHLineMenuItem;
	private ToolStripMenuItem testVLineMenuItem;
	private ToolStripMenuItem testWheelMenuItem;
	private ToolStripMenuItem exportSamplesMenu;
	private ToolStripMenuItem sampleMenuItem1;
	private ToolStripMenuItem sampleMenuItem2;
	private ToolStripMenuItem sampleMenuItem3;
	private ToolStripMenuItem sampleMenuItem4;
	private ToolStripMenuItem sampleMenuItem5;
	private ToolStripMenuItem sampleMenuItem6;
	private ToolStripMenuItem sampleMenuItem7;
	private ToolStripMenuItem sampleMenuItem8;
	private ToolStripMenuItem sampleMenuItem9;
	private ToolStripMenuItem sampleMenuItem10;
	private ToolStripMenuItem sampleMenuItem11;
	private ToolStripMenuItem windowsMenu;
	private ToolStripMenuItem jogWindowMenuItem;
	private ToolStripMenuItem toolbarMenu;
	private ToolStripMenuItem toolbarLargeMenuItem;
	private ToolStripMenuItem deviceMenu;
	private ToolStripMenuItem programMenuItem;
	private ToolStripMenuItem readAllMenuItem;
	private ToolStripMenuItem eraseAllMenuItem;
	private ToolStripMenuItem verifyMenuItem;
	private ToolStripMenuItem helpMenuItemS;
	private ToolStripMenuItem helpMenuItemU;
	private ToolStripMenuItem helpMenuItemV;
	private ToolStripMenuItem helpMenuItemW;
	private ToolStripMenuItem helpMenuItemX;
	private ToolStripMenuItem helpMenuItemY;
	private ToolStripMenuItem viewMenuItemJ;
	private ToolStripMenuItem viewMenuItemK;
	private ToolStripMenuItem viewMenuItemL;
	private ToolStripMenuItem viewMenuItemM;
	private ToolStripMenuItem viewMenuItemN;
	private ToolStripMenuItem viewMenuItemS;
	private ToolStripMenuItem viewMenuItemV;
	private ToolStripMenuItem toolsMenu;
	private ToolStripMenuItem openManualMenuItem;
	private ToolStripMenuItem webLinkMenuItem;
	private ToolStripMenuItem setupMenuItem;
	private ToolStripMenuItem showInfoMenuItem;
	private ToolStripMenuItem refreshMenuItem;
	private ToolStripMenuItem reportMenuItem;
	private ToolStripMenuItem helpMenuItem;
	private ToolStripMenuItem aboutMenuItem;
	private ToolStripButton openButton;
	private ToolStripDropDownButton openRecentButton;
	private ToolStripButton startStopButton;
	private ToolStripButton runButton;
	private ToolStripButton stopButton;
	private ToolStripButton pauseButton;
	private ToolStripButton ModeOneButton;
	private ToolStripButton ModeTwoButton;
	private ToolStripButton ModeThreeButton;
	private ToolStripButton spindleCwButton;
	private ToolStripButton spindleCcwButton;
	private ToolStripButton option1Button;
	private ToolStripButton option2Button;
	private ToolStripButton option3Button;
	private ToolStripButton option4Button;
	private ToolStripButton option5Button;
	private ToolStripButton option6Button;
	private ToolStripButton option7Button;
	private ToolStripButton zoomInButton;
	private ToolStripButton zoomOutButton;
	private ToolStripButton zoomFitButton;
	private ToolStripButton viewTopButton;
	private ToolStripButton viewFrontButton;
	private ToolStripButton viewSideButton;
	private ToolStripButton viewResetButton;
	private ToolStripButton viewIsoButton;
	private ToolStripButton setZeroButton;
	private ToolStripButton goToZeroButton;
	private ToolStripButton goToHomeButton;
	private ToolStripButton goToParkButton;
	private ToolStripButton goToToolChangeButton;
	private ToolStripButton goToPositionButton;
	private ToolStripButton goToOffsetButton;
	private ToolStripButton clearAllButton;
	private ToolStripButton clearOffsetButton;
	private ToolStripButton setOffsetButton;
	private ToolStripButton resetOffsetButton;
	private ToolStripButton toolSensorCycleButton;
	private ToolStripButton sensorReturnButton;
	private ToolStripButton sensorMeasureButton;
	private ToolStripMenuItem input1MenuItem;
	private ToolStripMenuItem input2MenuItem;
	private ToolStripButton input1Button;
	private ToolStripButton input2Button;
	private ToolStripMenuItem testDrillMenuItem;
	private ToolStripMenuItem testFacingMenuItem;
	private ToolStripMenuItem testFrameMenuItem;
	private ToolStripMenuItem testCircleProgramMenuItem;
	private ToolStripMenuItem testCornerMenuItem;
	private ToolStripMenuItem testBoundsMenuItem;
	private ToolStripMenuItem testMeshMenuItem;
	private ToolStripMenuItem testTextMenuItem;
	private ToolStripMenuItem testRandomMenuItem;
	private ToolStripMenuItem outputSelfTestMenuItem;
	private ToolStripMenuItem stlSliceTestMenuItem;
	private ToolStripMenuItem scrollLineUpMenuItem;
	private ToolStripMenuItem scrollLineDownMenuItem;
	private ToolStripMenuItem scrollPageUpMenuItem;
	private ToolStripMenuItem scrollPageDownMenuItem;
	private ToolStripMenuItem historyUpMenuItem;
	private ToolStripMenuItem historyDownMenuItem;

	// Names that the handlers use for the same items as the fields above.
	private ToolStripMenuItem zeroAxis1Item { get { return this.setAxisXMenuItem; } }
	private ToolStripMenuItem storedPos1Item { get { return this.goToStoredPos1MenuItem; } }
	private ToolStripMenuItem axisStoredPos1Item { get { return this.storePos1MenuItem; } }
	private ToolStripMenuItem zeroAxis2Item { get { return this.setAxisYMenuItem; } }
	private ToolStripMenuItem storedPos2Item { get { return this.goToStoredPos2MenuItem; } }
	private ToolStripMenuItem axisStoredPos2Item { get { return this.storePos2MenuItem; } }
	private ToolStripMenuItem zeroAxis3Item { get { return this.setAxisZMenuItem; } }
	private ToolStripMenuItem storedPos3Item { get { return this.goToStoredPos3MenuItem; } }
	private ToolStripMenuItem axisStoredPos3Item { get { return this.storePos3MenuItem; } }
	private ToolStripMenuItem zeroAxis4Item { get { return this.setAxisAMenuItem; } }
	private ToolStripMenuItem storedPos4Item { get { return this.goToStoredPos4MenuItem; } }
	private ToolStripMenuItem axisStoredPos4Item { get { return this.storePos4MenuItem; } }
	private ToolStripMenuItem zeroAxis5Item { get { return this.setAxisBMenuItem; } }
	private ToolStripMenuItem storedPos5Item { get { return this.goToStoredPos5MenuItem; } }
	private ToolStripMenuItem axisStoredPos5Item { get { return this.storePos5MenuItem; } }
	private ToolStripMenuItem zeroAxis6Item { get { return this.setAxisCMenuItem; } }
	private ToolStripMenuItem storedPos6Item { get { return this.goToStoredPos6MenuItem; } }
	private ToolStripMenuItem axisStoredPos6Item { get { return this.storePos6MenuItem; } }
	private ToolStripMenuItem zeroAxis7Item { get { return this.setAxisUMenuItem; } }
	private ToolStripMenuItem storedPos7Item { get { return this.goToStoredPos7MenuItem; } }
	private ToolStripMenuItem axisStoredPos7Item { get { return this.storePos7MenuItem; } }
	private ToolStripMenuItem zeroAxis8Item { get { return this.setAxisVMenuItem; } }
	private ToolStripMenuItem storedPos8Item { get { return this.goToStoredPos8MenuItem; } }
	private ToolStripMenuItem axisStoredPos8Item { get { return this.storePos8MenuItem; } }
	private ToolStripMenuItem zeroAxis9Item { get { return this.setAxisWMenuItem; } }
	private ToolStripMenuItem storedPos9Item { get { return this.goToStoredPos9MenuItem; } }
	private ToolStripMenuItem axisStoredPos9Item { get { return this.storePos9MenuItem; } }
	private ToolStripMenuItem moveToTargetItem { get { return this.goToZeroMenuItem; } }
	private ToolStripMenuItem moveToZeroItem { get { return this.goToHomeMenuItem; } }
	private ToolStripMenuItem park1Item { get { return this.goToParkMenuItem; } }
	private ToolStripMenuItem park2Item { get { return this.goToToolChangeMenuItem; } }
	private ToolStripMenuItem refPoint1Item { get { return this.goToPositionMenuItem; } }
	private ToolStripMenuItem refPoint2Item { get { return this.goToOffsetMenuItem; } }
	private ToolStripMenuItem editTargetItem { get { return this.moveMenuItem; } }
	private ToolStripMenuItem moveToSelectedItem { get { return this.jogMenuItem; } }
	private ToolStripMenuItem homingSequenceItem { get { return this.homingSequenceMenuItem; } }
	private ToolStripMenuItem setPositionEnableItem { get { return this.setPositionEnableMenuItem; } }
	private ToolStripMenuItem setTargetItem { get { return this.setZeroMenuItem; } }
	private ToolStripMenuItem axisPark1Item { get { return this.setParkMenuItem; } }
	private ToolStripMenuItem axisPark2Item { get { return this.setToolChangeMenuItem; } }
	private ToolStripMenuItem axisRefPoint1Item { get { return this.setPositionMenuItem; } }
	private ToolStripMenuItem axisRefPoint2Item { get { return this.setOffsetPositionMenuItem; } }
	private ToolStripMenuItem editAxisTargetItem { get { return this.setAxisZeroMenuItem; } }
	private ToolStripMenuItem miActionViewPlanTop { get { return this.viewTopMenuItem; } }
	private ToolStripMenuItem miActionViewPlanLeft { get { return this.viewSideMenuItem; } }
	private ToolStripMenuItem miActionViewPlanFront { get { return this.viewFrontMenuItem; } }
	private ToolStripMenuItem miActionViewPan { get { return this.viewIsoMenuItem; } }
	private ToolStripMenuItem miActionViewZoomIn { get { return this.zoomInMenuItem; } }
	private ToolStripMenuItem miActionViewZoomOut { get { return this.zoomOutMenuItem; } }
	private ToolStripMenuItem miActionViewZoomReset { get { return this.zoomResetMenuItem; } }
	private ToolStripMenuItem miActionViewZoomFit { get { return this.zoomFitMenuItem; } }
	private ToolStripMenuItem miActionViewLayout { get { return this.panMenuItem; } }
	private ToolStripMenuItem miActionViewResetCameraPan { get { return this.viewResetMenuItem; } }
	private ToolStripMenuItem miActionViewSpindleRadius { get { return this.rotateMenuItem; } }
	private ToolStripMenuItem miActionViewFollowStart { get { return this.playbackMenuItem; } }
	private ToolStripMenuItem miActionViewFollowIn { get { return this.playbackForwardMenuItem; } }
	private ToolStripMenuItem miActionViewFollowOut { get { return this.playbackBackMenuItem; } }
	private ToolStripMenuItem miActionViewStoredPositions { get { return this.viewStoredPosMenuItem; } }
	private ToolStripMenuItem miActionViewTypeProjection { get { return this.viewPerspectiveMenuItem; } }
	private ToolStripMenuItem miActionViewTypeStyle { get { return this.materialSolidMenuItem; } }
	private ToolStripMenuItem mainMenuItem1 { get { return this.openMenuItem; } }
	private ToolStripMenuItem mainMenuItem2 { get { return this.startStopMenuItem; } }
	private ToolStripMenuItem mainMenuItem4 { get { return this.stopMenuItem; } }
	private ToolStripMenuItem mainMenuItem5 { get { return this.pauseMenuItem; } }
	private ToolStripMenuItem axisMenu { get { return this.goToMenu; } }
	private ToolStripMenuItem groupMenu { get { return this.setPositionMenu; } }
	private ToolStripMenuItem groupMenuItem { get { return this.setZeroMenuItem; } }
	private ToolStripMenuItem offsetMenuItem2 { get { return this.menuSetOffset; } }
	private ToolStripMenuItem offsetMenuItem3 { get { return this.menuResetOffset; } }
	private ToolStripMenuItem sensorMenu { get { return this.menuToolSensor; } }
	private ToolStripMenuItem miActionViewGrid { get { return this.viewGridMenuItem; } }
	private ToolStripMenuItem miActionViewAxes { get { return this.viewAxesMenuItem; } }
	private ToolStripMenuItem miActionViewBox { get { return this.viewBoxMenuItem; } }
	private ToolStripMenuItem miActionViewTool { get { return this.viewToolMenuItem; } }
	private ToolStripMenuItem miActionViewToolHandle { get { return this.viewToolHandleMenuItem; } }
	private ToolStripMenuItem miActionViewHome { get { return this.viewHomeMenuItem; } }
	private ToolStripMenuItem miActionViewPark { get { return this.viewParkMenuItem; } }
	private ToolStripMenuItem miActionViewToolChange { get { return this.viewToolChangeMenuItem; } }
	private ToolStripMenuItem miActionViewToolLength { get { return this.viewToolLengthMenuItem; } }
	private ToolStripMenuItem miActionViewLabels { get { return this.viewLabelsMenuItem; } }
	private ToolStripMenuItem miActionViewExtents { get { return this.viewExtentsMenuItem; } }
	private ToolStripMenuItem miActionViewDirection { get { return this.viewDirectionMenuItem; } }
	private ToolStripMenuItem miActionViewCompleted { get { return this.viewCompletedMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeX { get { return this.viewGaugeXMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeY { get { return this.viewGaugeYMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeZ { get { return this.viewGaugeZMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeA { get { return this.viewGaugeAMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeB { get { return this.viewGaugeBMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeC { get { return this.viewGaugeCMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeU { get { return this.viewGaugeUMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeV { get { return this.viewGaugeVMenuItem; } }
	private ToolStripMenuItem miActionViewGaugeW { get { return this.viewGaugeWMenuItem; } }
	private ToolStripMenuItem miActionViewToolSize { get { return this.viewToolSizeMenuItem; } }
	private ToolStripMenuItem miActionViewToolRadius { get { return this.viewToolRadiusMenuItem; } }
	private ToolStripMenuItem miActionViewFollowTool { get { return this.viewFollowToolMenuItem; } }
	private ToolStripMenuItem sideMenuItem1 { get { return this.zoomInMenuItem; } }
	private ToolStripMenuItem sideMenuItem2 { get { return this.zoomOutMenuItem; } }
	private ToolStripMenuItem sideMenuItem3 { get { return this.zoomFitMenuItem; } }
	private ToolStripMenuItem sideMenuItem4 { get { return this.viewTopMenuItem; } }
	private ToolStripMenuItem sideMenuItem5 { get { return this.viewFrontMenuItem; } }
	private ToolStripMenuItem sideMenuItem6 { get { return this.viewSideMenuItem; } }
	private ToolStripMenuItem sideMenuItem7 { get { return this.viewResetMenuItem; } }
	private ToolStripMenuItem sideMenuItem8 { get { return this.viewIsoMenuItem; } }
	private ToolStripMenuItem axisMenuItem1 { get { return this.goToZeroMenuItem; } }
	private ToolStripMenuItem axisMenuItem2 { get { return this.goToHomeMenuItem; } }
	private ToolStripMenuItem axisMenuItem3 { get { return this.goToParkMenuItem; } }
	private ToolStripMenuItem axisMenuItem4 { get { return this.goToToolChangeMenuItem; } }
	private ToolStripMenuItem axisMenuItem5 { get { return this.goToPositionMenuItem; } }
	private ToolStripMenuItem axisMenuItem6 { get { return this.goToOffsetMenuItem; } }
	private ToolStripButton mainToolButton1 { get { return this.openButton; } }
	private ToolStripButton mainToolButton2 { get { return this.startStopButton; } }
	private ToolStripButton runToolButton { get { return this.runButton; } }
	private ToolStripButton mainToolButton4 { get { return this.stopButton; } }
	private ToolStripButton mainToolButton5 { get { return this.pauseButton; } }
	private ToolStripButton groupToolButton { get { return this.setZeroButton; } }
	private ToolStripButton clearAllToolButton { get { return this.clearAllButton; } }
	private ToolStripButton clearOffsetToolButton { get { return this.clearOffsetButton; } }
	private ToolStripButton offsetToolButton2 { get { return this.setOffsetButton; } }
	private ToolStripButton offsetToolButton3 { get { return this.resetOffsetButton; } }
	private ToolStripButton toolSensorCycleToolButton { get { return this.toolSensorCycleButton; } }
	private ToolStripButton sensorReturnToolButton { get { return this.sensorReturnButton; } }
	private ToolStripButton sensorMeasureToolButton { get { return this.sensorMeasureButton; } }
	private ToolStripButton sideToolButton1 { get { return this.zoomInButton; } }
	private ToolStripButton sideToolButton2 { get { return this.zoomOutButton; } }
	private ToolStripButton sideToolButton3 { get { return this.zoomFitButton; } }
	private ToolStripButton sideToolButton4 { get { return this.viewTopButton; } }
	private ToolStripButton sideToolButton5 { get { return this.viewFrontButton; } }
	private ToolStripButton sideToolButton6 { get { return this.viewSideButton; } }
	private ToolStripButton sideToolButton7 { get { return this.viewResetButton; } }
	private ToolStripButton sideToolButton8 { get { return this.viewIsoButton; } }
	private ToolStripButton axisToolButton1 { get { return this.goToZeroButton; } }
	private ToolStripButton axisToolButton2 { get { return this.goToHomeButton; } }
	private ToolStripButton axisToolButton3 { get { return this.goToParkButton; } }
	private ToolStripButton axisToolButton4 { get { return this.goToToolChangeButton; } }
	private ToolStripButton axisToolButton5 { get { return this.goToPositionButton; } }
	private ToolStripButton axisToolButton6 { get { return this.goToOffsetButton; } }
	private CheckBox miActionViewSelectAll { get { return this.transformAllCheckBox; } }
	private ToolStripMenuItem dryRunMenuItem { get { return this.stopMenuItem; } }
	private ToolStripMenuItem runPauseMenuItem { get { return this.pauseMenuItem; } }
	private ToolStripMenuItem miActionLiveStop { get { return this.optionsMenuItem; } }
	private ToolStripMenuItem miActionQuit { get { return this.exitMenuItem; } }
	private ToolStripMenuItem RenameMenu { get { return this.ChangeSettingsMenu; } }
	private Control inputToolTipAnchor { get { return this.searchBox; } }

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.toolStripContainer = new ToolStripContainer();
		this.chromePanel = new TexturedPanel();
		this.mainPanel = new TexturedPanel();
		this.padPanelTop = new TexturedPanel();
		this.padPanelLeft = new TexturedPanel();
		this.padPanelRight = new TexturedPanel();
		this.splitContainer = new SplitContainer();
		this.viewport = new Panel();
		this.overlayPanel = new Panel();
		this.scriptPanel = new Panel();
		this.helpPanel = new Panel();
		this.fillPanel = new Panel();
		this.fileList = new ListView();
		this.lineNumberColumn = new ColumnHeader();
		this.lineTextColumn = new ColumnHeader();
		this.scrollBar = new VScrollBar();
		this.searchBox = new TextBox();
		this.summaryListView = new ListView();
		this.summaryNameColumn = new ColumnHeader();
		this.summaryValueColumn = new ColumnHeader();
		this.infoList = new ListView();
		this.infoNameColumn = new ColumnHeader();
		this.infoValueColumn = new ColumnHeader();
		this.axisPanel = new AxisScrollPanel();
		this.optionsPanel = new FlowLayoutPanel();
		this.checkAxisOffset = new CheckBox();
		this.checkOffsetActive = new CheckBox();
		this.transformCheckBox = new CheckBox();
		this.transformAllCheckBox = new CheckBox();
		this.jogCheckBox = new CheckBox();
		this.setOffsetCheckBox = new CheckBox();
		this.speedScrollBar = new HScrollBar();
		this.spindleSpeedBar = new HScrollBar();
		this.viewMode = new ViewModeHost();
		this.MachineView = new MachineView();
		this.navigationBar = new ValuePanel("Feed");
		this.toolPanel = new ValuePanel("Tool");
		this.viewPanel = new JoystickPad();
		this.statusStrip = new StatusStrip();
		this.statusLabel = new ToolStripStatusLabel();
		this.statusLabel2 = new ToolStripStatusLabel();
		this.statusFlagsLabel = new ToolStripStatusLabel();
		this.progressBar = new ToolStripProgressBar();
		this.bufferProgressBar = new ToolStripProgressBar();
		this.bufferLabel = new ToolStripStatusLabel();
		this.refreshTimer = new Timer(this.components);
		this.openFileDialog = new OpenFileDialog();
		this.importFileDialog = new OpenFileDialog();
		this.exportFileDialog = new SaveFileDialog();
		this.inputToolTip = new ToolTip(this.components);
		this.jogDistanceMenu = new ContextMenuStrip(this.components);
		this.jogDistanceButton = new Button();
		this.lineFlagColumn = new ColumnHeader();
		this.mainMenu = new MenuStrip();
		this.topToolBarFirst = new ToolStrip();
		this.topToolBarSecond = new ToolStrip();
		this.topToolBarThird = new ToolStrip();
		this.leftToolBarFirst = new ToolStrip();
		this.leftToolBarSecond = new ToolStrip();
		this.leftToolBarThird = new ToolStrip();
		this.fileMenu = new ToolStripMenuItem();
		this.openMenuItem = new ToolStripMenuItem();
		this.reloadMenuItem = new ToolStripMenuItem();
		this.recentFilesMenu = new ToolStripMenuItem();
		this.importMenuItem = new ToolStripMenuItem();
		this.openProgramMenuItem = new ToolStripMenuItem();
		this.importProjectMenuItem = new ToolStripMenuItem();
		this.exportMenuItem = new ToolStripMenuItem();
		this.miActionLiveEditGCode = new ToolStripMenuItem();
		this.miActionLiveMDI = new ToolStripMenuItem();
		this.miActionLiveEditProject = new ToolStripMenuItem();
		this.miActionLivePause = new ToolStripMenuItem();
		this.exportPointsMenuItem = new ToolStripMenuItem();
		this.saveProjectMenuItem = new ToolStripMenuItem();
		this.saveMenuItem = new ToolStripMenuItem();
		this.saveAsMenuItem = new ToolStripMenuItem();
		this.exportProgramMenuItem = new ToolStripMenuItem();
		this.printProgramMenuItem = new ToolStripMenuItem();
		this.settingsFileMenuItem = new ToolStripMenuItem();
		this.miActionSettingsLoad = new ToolStripMenuItem();
		this.miActionSettingsSave = new ToolStripMenuItem();
		this.optionsMenuItem = new ToolStripMenuItem();
		this.languageMenuItem = new ToolStripMenuItem();
		this.expertMenuItem = new ToolStripMenuItem();
		this.expertItem1 = new ToolStripMenuItem();
		this.expertItem2 = new ToolStripMenuItem();
		this.expertItem3 = new ToolStripMenuItem();
		this.expertItem4 = new ToolStripMenuItem();
		this.exitMenuItem = new ToolStripMenuItem();
		this.editMenu = new ToolStripMenuItem();
		this.undoMenuItem = new ToolStripMenuItem();
		this.redoMenuItem = new ToolStripMenuItem();
		this.copyMenuItem = new ToolStripMenuItem();
		this.pasteMenuItem = new ToolStripMenuItem();
		this.clearProgramMenuItem = new ToolStripMenuItem();
		this.clearTableMenuItem = new ToolStripMenuItem();
		this.newProgramMenuItem = new ToolStripMenuItem();
		this.editorMenuItem = new ToolStripMenuItem();
		this.editGCodeMenuItem = new ToolStripMenuItem();
		this.insertMenuItem = new ToolStripMenuItem();
		this.insertLinearMenuItem = new ToolStripMenuItem();
		this.insertRapidMenuItem = new ToolStripMenuItem();
		this.insertDwellMenuItem = new ToolStripMenuItem();
		this.insertToolChangeMenuItem = new ToolStripMenuItem();
		this.insertRepeatMenuItem = new ToolStripMenuItem();
		this.insertSelectedMenuItem = new ToolStripMenuItem();
		this.feedRatesMenuItem = new ToolStripMenuItem();
		this.viewMenu = new ToolStripMenuItem();
		this.zoomMenu = new ToolStripMenuItem();
		this.zoomInMenuItem = new ToolStripMenuItem();
		this.zoomOutMenuItem = new ToolStripMenuItem();
		this.zoomFitMenuItem = new ToolStripMenuItem();
		this.zoomResetMenuItem = new ToolStripMenuItem();
		this.viewTopMenuItem = new ToolStripMenuItem();
		this.viewFrontMenuItem = new ToolStripMenuItem();
		this.viewSideMenuItem = new ToolStripMenuItem();
		this.viewIsoMenuItem = new ToolStripMenuItem();
		this.viewResetMenuItem = new ToolStripMenuItem();
		this.rotateMenuItem = new ToolStripMenuItem();
		this.panMenuItem = new ToolStripMenuItem();
		this.displayMenuItem = new ToolStripMenuItem();
		this.playbackMenuItem = new ToolStripMenuItem();
		this.playbackForwardMenuItem = new ToolStripMenuItem();
		this.playbackBackMenuItem = new ToolStripMenuItem();
		this.displayOptionsMenu = new ToolStripMenuItem();
		this.viewGridMenuItem = new ToolStripMenuItem();
		this.viewAxesMenuItem = new ToolStripMenuItem();
		this.viewBoxMenuItem = new ToolStripMenuItem();
		this.viewToolMenuItem = new ToolStripMenuItem();
		this.viewToolHandleMenuItem = new ToolStripMenuItem();
		this.viewHomeMenuItem = new ToolStripMenuItem();
		this.viewParkMenuItem = new ToolStripMenuItem();
		this.viewToolChangeMenuItem = new ToolStripMenuItem();
		this.viewToolLengthMenuItem = new ToolStripMenuItem();
		this.viewStoredPosMenuItem = new ToolStripMenuItem();
		this.viewLabelsMenuItem = new ToolStripMenuItem();
		this.viewExtentsMenuItem = new ToolStripMenuItem();
		this.viewDirectionMenuItem = new ToolStripMenuItem();
		this.viewCompletedMenuItem = new ToolStripMenuItem();
		this.viewGaugeXMenuItem = new ToolStripMenuItem();
		this.viewGaugeYMenuItem = new ToolStripMenuItem();
		this.viewGaugeZMenuItem = new ToolStripMenuItem();
		this.viewGaugeAMenuItem = new ToolStripMenuItem();
		this.viewGaugeBMenuItem = new ToolStripMenuItem();
		this.viewGaugeCMenuItem = new ToolStripMenuItem();
		this.viewGaugeUMenuItem = new ToolStripMenuItem();
		this.viewGaugeVMenuItem = new ToolStripMenuItem();
		this.viewGaugeWMenuItem = new ToolStripMenuItem();
		this.viewToolSizeMenuItem = new ToolStripMenuItem();
		this.viewToolRadiusMenuItem = new ToolStripMenuItem();
		this.viewFollowToolMenuItem = new ToolStripMenuItem();
		this.viewPerspectiveMenuItem = new ToolStripMenuItem();
		this.axisMenuItem = new ToolStripMenuItem();
		this.axisOffsetMenuItem = new ToolStripMenuItem();
		this.axisOffset1MenuItem = new ToolStripMenuItem();
		this.axisOffset2MenuItem = new ToolStripMenuItem();
		this.materialMenu = new ToolStripMenuItem();
		this.materialSolidMenuItem = new ToolStripMenuItem();
		this.programMenu = new ToolStripMenuItem();
		this.showPathMenuItem = new ToolStripMenuItem();
		this.showWireMenuItem = new ToolStripMenuItem();
		this.pathNavigatorMenuItem = new ToolStripMenuItem();
		this.wireNavigatorMenuItem = new ToolStripMenuItem();
		this.editProgramMenuItem = new ToolStripMenuItem();
		this.saveProgramMenuItem = new ToolStripMenuItem();
		this.FindNextMenu = new ToolStripMenuItem();
		this.FindPrevMenu = new ToolStripMenuItem();
		this.FindNextTextMenu = new ToolStripMenuItem();
		this.FindPrevTextMenu = new ToolStripMenuItem();
		this.selectMenu = new ToolStripMenuItem();
		this.SelectNextMarkedMenu = new ToolStripMenuItem();
		this.SelectPrevMarkedMenu = new ToolStripMenuItem();
		this.SelectAllMarkedMenu = new ToolStripMenuItem();
		this.InvertMarkMenu = new ToolStripMenuItem();
		this.ClearSelectionMenu = new ToolStripMenuItem();
		this.miWindowGcodeNextLine = new ToolStripMenuItem();
		this.miWindowGcodePrevLine = new ToolStripMenuItem();
		this.miWindowGcodePageUp = new ToolStripMenuItem();
		this.miWindowGcodePageDown = new ToolStripMenuItem();
		this.miWindowGcodeXNextLine = new ToolStripMenuItem();
		this.miWindowGcodeXPrevLine = new ToolStripMenuItem();
		this.transformMenu = new ToolStripMenuItem();
		this.ChangeSettingsMenu = new ToolStripMenuItem();
		this.OffsetMenu = new ToolStripMenuItem();
		this.NegateOffsetMenu = new ToolStripMenuItem();
		this.CenterOffsetMenu = new ToolStripMenuItem();
		this.CenterMenu = new ToolStripMenuItem();
		this.InsertMenu = new ToolStripMenuItem();
		this.ToggleFirstMenu = new ToolStripMenuItem();
		this.ToggleSecondMenu = new ToolStripMenuItem();
		this.ToggleThirdMenu = new ToolStripMenuItem();
		this.ScaleMenu = new ToolStripMenuItem();
		this.InterpolateMenu = new ToolStripMenuItem();
		this.ProgramNameMenu = new ToolStripMenuItem();
		this.startInterpolationMenuItem = new ToolStripMenuItem();
		this.stopInterpolationMenuItem = new ToolStripMenuItem();
		this.optimizeMenuItem = new ToolStripMenuItem();
		this.foamWarpMenuItem = new ToolStripMenuItem();
		this.foamSyncMenuItem = new ToolStripMenuItem();
		this.statisticsMenuItem = new ToolStripMenuItem();
		this.boundsMenuItem = new ToolStripMenuItem();
		this.generateMenuItem = new ToolStripMenuItem();
		this.miGenerateFirst = new ToolStripMenuItem();
		this.miGenerateSecond = new ToolStripMenuItem();
		this.miGenerateThird = new ToolStripMenuItem();
		this.postprocessMenuItem = new ToolStripMenuItem();
		this.exportCodeMenuItem = new ToolStripMenuItem();
		this.machineMenu = new ToolStripMenuItem();
		this.startStopMenuItem = new ToolStripMenuItem();
		this.runMenuItem = new ToolStripMenuItem();
		this.runFromLineMenuItem = new ToolStripMenuItem();
		this.runSelectedMenuItem = new ToolStripMenuItem();
		this.runLineMenuItem = new ToolStripMenuItem();
		this.runFromCursorMenuItem = new ToolStripMenuItem();
		this.stopMenuItem = new ToolStripMenuItem();
		this.pauseMenuItem = new ToolStripMenuItem();
		this.simulationMenuItem = new ToolStripMenuItem();
		this.sdCardStartMenuItem = new ToolStripMenuItem();
		this.machineReportMenuItem = new ToolStripMenuItem();
		this.homeMenu = new ToolStripMenuItem();
		this.homeMenuItem = new ToolStripMenuItem();
		this.homeAxisMenuItem = new ToolStripMenuItem();
		this.parkMenuItem = new ToolStripMenuItem();
		this.toolChangeMenuItem = new ToolStripMenuItem();
		this.goToMenu = new ToolStripMenuItem();
		this.homingSequenceMenuItem = new ToolStripMenuItem();
		this.goToZeroMenuItem = new ToolStripMenuItem();
		this.goToHomeMenuItem = new ToolStripMenuItem();
		this.goToParkMenuItem = new ToolStripMenuItem();
		this.goToToolChangeMenuItem = new ToolStripMenuItem();
		this.goToStoredPos1MenuItem = new ToolStripMenuItem();
		this.goToStoredPos2MenuItem = new ToolStripMenuItem();
		this.goToStoredPos3MenuItem = new ToolStripMenuItem();
		this.goToStoredPos4MenuItem = new ToolStripMenuItem();
		this.goToStoredPos5MenuItem = new ToolStripMenuItem();
		this.goToStoredPos6MenuItem = new ToolStripMenuItem();
		this.goToStoredPos7MenuItem = new ToolStripMenuItem();
		this.goToStoredPos8MenuItem = new ToolStripMenuItem();
		this.goToStoredPos9MenuItem = new ToolStripMenuItem();
		this.goToPositionMenuItem = new ToolStripMenuItem();
		this.goToOffsetMenuItem = new ToolStripMenuItem();
		this.moveMenuItem = new ToolStripMenuItem();
		this.jogMenuItem = new ToolStripMenuItem();
		this.setPositionMenu = new ToolStripMenuItem();
		this.setPositionEnableMenuItem = new ToolStripMenuItem();
		this.setZeroMenuItem = new ToolStripMenuItem();
		this.setAxisXMenuItem = new ToolStripMenuItem();
		this.setAxisYMenuItem = new ToolStripMenuItem();
		this.setAxisZMenuItem = new ToolStripMenuItem();
		this.setAxisAMenuItem = new ToolStripMenuItem();
		this.setAxisBMenuItem = new ToolStripMenuItem();
		this.setAxisCMenuItem = new ToolStripMenuItem();
		this.setAxisUMenuItem = new ToolStripMenuItem();
		this.setAxisVMenuItem = new ToolStripMenuItem();
		this.setAxisWMenuItem = new ToolStripMenuItem();
		this.setParkMenuItem = new ToolStripMenuItem();
		this.setToolChangeMenuItem = new ToolStripMenuItem();
		this.storePos1MenuItem = new ToolStripMenuItem();
		this.storePos2MenuItem = new ToolStripMenuItem();
		this.storePos3MenuItem = new ToolStripMenuItem();
		this.storePos4MenuItem = new ToolStripMenuItem();
		this.storePos5MenuItem = new ToolStripMenuItem();
		this.storePos6MenuItem = new ToolStripMenuItem();
		this.storePos7MenuItem = new ToolStripMenuItem();
		this.storePos8MenuItem = new ToolStripMenuItem();
		this.storePos9MenuItem = new ToolStripMenuItem();
		this.setPositionMenuItem = new ToolStripMenuItem();
		this.setOffsetPositionMenuItem = new ToolStripMenuItem();
		this.setAxisZeroMenuItem = new ToolStripMenuItem();
		this.storeMenu = new ToolStripMenuItem();
		this.storeAxisPos1MenuItem = new ToolStripMenuItem();
		this.storeAxisPos2MenuItem = new ToolStripMenuItem();
		this.storeAxisPos3MenuItem = new ToolStripMenuItem();
		this.storeAxisPos4MenuItem = new ToolStripMenuItem();
		this.storeAxisPos5MenuItem = new ToolStripMenuItem();
		this.storeAxisPos6MenuItem = new ToolStripMenuItem();
		this.storeAxisPos7MenuItem = new ToolStripMenuItem();
		this.storeAxisPos8MenuItem = new ToolStripMenuItem();
		this.storeAxisPos9MenuItem = new ToolStripMenuItem();
		this.storeAxisPark1MenuItem = new ToolStripMenuItem();
		this.storeAxisPark2MenuItem = new ToolStripMenuItem();
		this.storeAxis1OffsetMenuItem = new ToolStripMenuItem();
		this.storeAxis2OffsetMenuItem = new ToolStripMenuItem();
		this.storeAxis3OffsetMenuItem = new ToolStripMenuItem();
		this.storeAxis4OffsetMenuItem = new ToolStripMenuItem();
		this.storeAxis5OffsetMenuItem = new ToolStripMenuItem();
		this.storeAxis6OffsetMenuItem = new ToolStripMenuItem();
		this.storeAxis7OffsetMenuItem = new ToolStripMenuItem();
		this.storeAxis8OffsetMenuItem = new ToolStripMenuItem();
		this.storeAxis9OffsetMenuItem = new ToolStripMenuItem();
		this.parkAxis1MenuItem = new ToolStripMenuItem();
		this.parkAxis2MenuItem = new ToolStripMenuItem();
		this.saveWorkOriginMenuItem = new ToolStripMenuItem();
		this.saveMachineOriginMenuItem = new ToolStripMenuItem();
		this.saveWorkOriginOffsetMenuItem = new ToolStripMenuItem();
		this.saveMachineOriginOffsetMenuItem = new ToolStripMenuItem();
		this.offsetMenu = new ToolStripMenuItem();
		this.menuClearOffset = new ToolStripMenuItem();
		this.menuSetOffset = new ToolStripMenuItem();
		this.menuResetOffset = new ToolStripMenuItem();
		this.menuApplyToolOffset = new ToolStripMenuItem();
		this.menuSelectAxisMask1 = new ToolStripMenuItem();
		this.menuSelectAxisMask2 = new ToolStripMenuItem();
		this.menuSelectAxisMask4 = new ToolStripMenuItem();
		this.menuSelectAxisMask3 = new ToolStripMenuItem();
		this.menuSelectAxisMask8 = new ToolStripMenuItem();
		this.menuSelectAxisMask16 = new ToolStripMenuItem();
		this.menuSelectAxisMask32 = new ToolStripMenuItem();
		this.menuSelectAxisMask56 = new ToolStripMenuItem();
		this.menuSelectAxisMask64 = new ToolStripMenuItem();
		this.menuSelectAxisMask128 = new ToolStripMenuItem();
		this.menuSelectAxisMask192 = new ToolStripMenuItem();
		this.menuSelectAxisMask256 = new ToolStripMenuItem();
		this.menuEditOffset = new ToolStripMenuItem();
		this.menuToolWidthPlus = new ToolStripMenuItem();
		this.menuToolWidthMinus = new ToolStripMenuItem();
		this.menuToolLengthPlus = new ToolStripMenuItem();
		this.menuToolLengthMinus = new ToolStripMenuItem();
		this.menuApplyCorner = new ToolStripMenuItem();
		this.menuNegateOffset = new ToolStripMenuItem();
		this.menuHalfOffset = new ToolStripMenuItem();
		this.menuFoamSurface = new ToolStripMenuItem();
		this.menuCenterMaterial = new ToolStripMenuItem();
		this.menuPositionMaterial = new ToolStripMenuItem();
		this.menuCenterMaterialX = new ToolStripMenuItem();
		this.menuCenterMaterialY = new ToolStripMenuItem();
		this.menuSurfaceDistance = new ToolStripMenuItem();
		this.menuOffsetNote = new ToolStripMenuItem();
		this.menuHomeSetup = new ToolStripMenuItem();
		this.menuToolSensor = new ToolStripMenuItem();
		this.menuToolSensorCycle = new ToolStripMenuItem();
		this.menuSensorReturn = new ToolStripMenuItem();
		this.menuSensorMeasure = new ToolStripMenuItem();
		this.menuSensorReturnB = new ToolStripMenuItem();
		this.menuSensorProbeB = new ToolStripMenuItem();
		this.menuRecordA = new ToolStripMenuItem();
		this.menuRecordB = new ToolStripMenuItem();
		this.menuRecordC = new ToolStripMenuItem();
		this.menuRecordD = new ToolStripMenuItem();
		this.menuCalibrate = new ToolStripMenuItem();
		this.menuSaveReference = new ToolStripMenuItem();
		this.menuApplyReference = new ToolStripMenuItem();
		this.menuTool = new ToolStripMenuItem();
		this.menuSetTool = new ToolStripMenuItem();
		this.menuSetToolOffset = new ToolStripMenuItem();
		this.menuToolTable = new ToolStripMenuItem();
		this.menuToolEditor = new ToolStripMenuItem();
		this.menuToolWidth = new ToolStripMenuItem();
		this.menuToolLength = new ToolStripMenuItem();
		this.menuProbe = new ToolStripMenuItem();
		this.menuClearAll = new ToolStripMenuItem();
		this.menuUserCommands = new ToolStripMenuItem();
		this.macroMenuItem = new ToolStripMenuItem();
		this.macroAnchorMenuItem = new ToolStripMenuItem();
		this.ModeOneMenuItem = new ToolStripMenuItem();
		this.ModeTwoMenuItem = new ToolStripMenuItem();
		this.ModeThreeMenuItem = new ToolStripMenuItem();
		this.spindleOnMenuItem = new ToolStripMenuItem();
		this.spindleModeMenuItem = new ToolStripMenuItem();
		this.speedUpMenuItem = new ToolStripMenuItem();
		this.speedDownMenuItem = new ToolStripMenuItem();
		this.axisMask1MenuItem = new ToolStripMenuItem();
		this.axisMask2MenuItem = new ToolStripMenuItem();
		this.axisMask4MenuItem = new ToolStripMenuItem();
		this.axisMask8MenuItem = new ToolStripMenuItem();
		this.axisMask16MenuItem = new ToolStripMenuItem();
		this.axisMask32MenuItem = new ToolStripMenuItem();
		this.axisMask64MenuItem = new ToolStripMenuItem();
		this.jogDistanceBaseMenuItem = new ToolStripMenuItem();
		this.jogDistance1MenuItem = new ToolStripMenuItem();
		this.jogDistance2MenuItem = new ToolStripMenuItem();
		this.jogDistance5MenuItem = new ToolStripMenuItem();
		this.jogDistance10MenuItem = new ToolStripMenuItem();
		this.jogDistance20MenuItem = new ToolStripMenuItem();
		this.jogDistance50MenuItem = new ToolStripMenuItem();
		this.jogDistance100MenuItem = new ToolStripMenuItem();
		this.singleJogMenuItem = new ToolStripMenuItem();
		this.softLimitsMenuItem = new ToolStripMenuItem();
		this.transformMenuItem = new ToolStripMenuItem();
		this.transformAMenuItem = new ToolStripMenuItem();
		this.transformBMenuItem = new ToolStripMenuItem();
		this.xValueMenuItem1 = new ToolStripMenuItem();
		this.yValueMenuItem1 = new ToolStripMenuItem();
		this.zValueMenuItem1 = new ToolStripMenuItem();
		this.aValueMenuItem1 = new ToolStripMenuItem();
		this.bValueMenuItem1 = new ToolStripMenuItem();
		this.cValueMenuItem1 = new ToolStripMenuItem();
		this.feedValueMenuItem1 = new ToolStripMenuItem();
		this.xValueMenuItem2 = new ToolStripMenuItem();
		this.yValueMenuItem2 = new ToolStripMenuItem();
		this.yValueMenuItem3 = new ToolStripMenuItem();
		this.zValueMenuItem2 = new ToolStripMenuItem();
		this.zValueMenuItem3 = new ToolStripMenuItem();
		this.aValueMenuItem2 = new ToolStripMenuItem();
		this.aValueMenuItem3 = new ToolStripMenuItem();
		this.bValueMenuItem2 = new ToolStripMenuItem();
		this.bValueMenuItem3 = new ToolStripMenuItem();
		this.cValueMenuItem2 = new ToolStripMenuItem();
		this.feedValueMenuItem2 = new ToolStripMenuItem();
		this.angleValueMenuItem = new ToolStripMenuItem();
		this.utilitiesMenu = new ToolStripMenuItem();
		this.drawingMenu = new ToolStripMenuItem();
		this.testSquareMenuItem = new ToolStripMenuItem();
		this.testDoubleMenuItem = new ToolStripMenuItem();
		this.testGridMenuItem = new ToolStripMenuItem();
		this.testHelpMenuItem = new ToolStripMenuItem();
		this.testStepMenuItem = new ToolStripMenuItem();
		this.testWaveMenuItem = new ToolStripMenuItem();
		this.testDotGridMenuItem = new ToolStripMenuItem();
		this.testDotLatticeMenuItem = new ToolStripMenuItem();
		this.testDelayedMenuItem = new ToolStripMenuItem();
		this.testScaleTableMenuItem = new ToolStripMenuItem();
		this.testMeasuredMenuItem = new ToolStripMenuItem();
		this.testHalfLatticeMenuItem = new ToolStripMenuItem();
		this.testGridSmallMenuItem = new ToolStripMenuItem();
		this.testGridLargeMenuItem = new ToolStripMenuItem();
		this.testDiamondMenuItem = new ToolStripMenuItem();
		this.testFrameOneMenuItem = new ToolStripMenuItem();
		this.testFrameTwoMenuItem = new ToolStripMenuItem();
		this.testStarPlusMenuItem = new ToolStripMenuItem();
		this.testStarMinusMenuItem = new ToolStripMenuItem();
		this.testRulerMenuItem = new ToolStripMenuItem();
		this.testScaleMarksMenuItem = new ToolStripMenuItem();
		this.testLinearMenuItem = new ToolStripMenuItem();
		this.testAngleMenuItem = new ToolStripMenuItem();
		this.testSineMenuItem = new ToolStripMenuItem();
		this.testHexagonMenuItem = new ToolStripMenuItem();
		this.testCircleMenuItem = new ToolStripMenuItem();
		this.testPreset1MenuItem = new ToolStripMenuItem();
		this.testPreset2MenuItem = new ToolStripMenuItem();
		this.testRectangleMenuItem = new ToolStripMenuItem();
		this.testSquare2MenuItem = new ToolStripMenuItem();
		this.testRectangle30MenuItem = new ToolStripMenuItem();
		this.testHLineMenuItem = new ToolStripMenuItem();
		this.testVLineMenuItem = new ToolStripMenuItem();
		this.testWheelMenuItem = new ToolStripMenuItem();
		this.exportSamplesMenu = new ToolStripMenuItem();
		this.sampleMenuItem1 = new ToolStripMenuItem();
		this.sampleMenuItem2 = new ToolStripMenuItem();
		this.sampleMenuItem3 = new ToolStripMenuItem();
		this.sampleMenuItem4 = new ToolStripMenuItem();
		this.sampleMenuItem5 = new ToolStripMenuItem();
		this.sampleMenuItem6 = new ToolStripMenuItem();
		this.sampleMenuItem7 = new ToolStripMenuItem();
		this.sampleMenuItem8 = new ToolStripMenuItem();
		this.sampleMenuItem9 = new ToolStripMenuItem();
		this.sampleMenuItem10 = new ToolStripMenuItem();
		this.sampleMenuItem11 = new ToolStripMenuItem();
		this.windowsMenu = new ToolStripMenuItem();
		this.jogWindowMenuItem = new ToolStripMenuItem();
		this.toolbarMenu = new ToolStripMenuItem();
		this.toolbarLargeMenuItem = new ToolStripMenuItem();
		this.deviceMenu = new ToolStripMenuItem();
		this.programMenuItem = new ToolStripMenuItem();
		this.readAllMenuItem = new ToolStripMenuItem();
		this.eraseAllMenuItem = new ToolStripMenuItem();
		this.verifyMenuItem = new ToolStripMenuItem();
		this.helpMenuItemS = new ToolStripMenuItem();
		this.helpMenuItemU = new ToolStripMenuItem();
		this.helpMenuItemV = new ToolStripMenuItem();
		this.helpMenuItemW = new ToolStripMenuItem();
		this.helpMenuItemX = new ToolStripMenuItem();
		this.helpMenuItemY = new ToolStripMenuItem();
		this.viewMenuItemJ = new ToolStripMenuItem();
		this.viewMenuItemK = new ToolStripMenuItem();
		this.viewMenuItemL = new ToolStripMenuItem();
		this.viewMenuItemM = new ToolStripMenuItem();
		this.viewMenuItemN = new ToolStripMenuItem();
		this.viewMenuItemS = new ToolStripMenuItem();
		this.viewMenuItemV = new ToolStripMenuItem();
		this.toolsMenu = new ToolStripMenuItem();
		this.openManualMenuItem = new ToolStripMenuItem();
		this.webLinkMenuItem = new ToolStripMenuItem();
		this.setupMenuItem = new ToolStripMenuItem();
		this.showInfoMenuItem = new ToolStripMenuItem();
		this.refreshMenuItem = new ToolStripMenuItem();
		this.reportMenuItem = new ToolStripMenuItem();
		this.helpMenuItem = new ToolStripMenuItem();
		this.aboutMenuItem = new ToolStripMenuItem();
		this.openButton = new ToolStripButton();
		this.openRecentButton = new ToolStripDropDownButton();
		this.startStopButton = new ToolStripButton();
		this.runButton = new ToolStripButton();
		this.stopButton = new ToolStripButton();
		this.pauseButton = new ToolStripButton();
		this.ModeOneButton = new ToolStripButton();
		this.ModeTwoButton = new ToolStripButton();
		this.ModeThreeButton = new ToolStripButton();
		this.spindleCwButton = new ToolStripButton();
		this.spindleCcwButton = new ToolStripButton();
		this.option1Button = new ToolStripButton();
		this.option2Button = new ToolStripButton();
		this.option3Button = new ToolStripButton();
		this.option4Button = new ToolStripButton();
		this.option5Button = new ToolStripButton();
		this.option6Button = new ToolStripButton();
		this.option7Button = new ToolStripButton();
		this.zoomInButton = new ToolStripButton();
		this.zoomOutButton = new ToolStripButton();
		this.zoomFitButton = new ToolStripButton();
		this.viewTopButton = new ToolStripButton();
		this.viewFrontButton = new ToolStripButton();
		this.viewSideButton = new ToolStripButton();
		this.viewResetButton = new ToolStripButton();
		this.viewIsoButton = new ToolStripButton();
		this.setZeroButton = new ToolStripButton();
		this.goToZeroButton = new ToolStripButton();
		this.goToHomeButton = new ToolStripButton();
		this.goToParkButton = new ToolStripButton();
		this.goToToolChangeButton = new ToolStripButton();
		this.goToPositionButton = new ToolStripButton();
		this.goToOffsetButton = new ToolStripButton();
		this.clearAllButton = new ToolStripButton();
		this.clearOffsetButton = new ToolStripButton();
		this.setOffsetButton = new ToolStripButton();
		this.resetOffsetButton = new ToolStripButton();
		this.toolSensorCycleButton = new ToolStripButton();
		this.sensorReturnButton = new ToolStripButton();
		this.sensorMeasureButton = new ToolStripButton();
		this.input1MenuItem = new ToolStripMenuItem();
		this.input2MenuItem = new ToolStripMenuItem();
		this.input1Button = new ToolStripButton();
		this.input2Button = new ToolStripButton();
		this.testDrillMenuItem = new ToolStripMenuItem();
		this.testFacingMenuItem = new ToolStripMenuItem();
		this.testFrameMenuItem = new ToolStripMenuItem();
		this.testCircleProgramMenuItem = new ToolStripMenuItem();
		this.testCornerMenuItem = new ToolStripMenuItem();
		this.testBoundsMenuItem = new ToolStripMenuItem();
		this.testMeshMenuItem = new ToolStripMenuItem();
		this.testTextMenuItem = new ToolStripMenuItem();
		this.testRandomMenuItem = new ToolStripMenuItem();
		this.outputSelfTestMenuItem = new ToolStripMenuItem();
		this.stlSliceTestMenuItem = new ToolStripMenuItem();
		this.scrollLineUpMenuItem = new ToolStripMenuItem();
		this.scrollLineDownMenuItem = new ToolStripMenuItem();
		this.scrollPageUpMenuItem = new ToolStripMenuItem();
		this.scrollPageDownMenuItem = new ToolStripMenuItem();
		this.historyUpMenuItem = new ToolStripMenuItem();
		this.historyDownMenuItem = new ToolStripMenuItem();
		this.SuspendLayout();
		this.fileMenu.Text = "&File";
		this.openMenuItem.Text = "&Open...";
		this.openMenuItem.Click += new EventHandler(this.OpenFileClick);
		this.reloadMenuItem.Text = "&Reload";
		this.reloadMenuItem.Click += new EventHandler(this.ReloadProgram);
		this.recentFilesMenu.Text = "Recent files";
		this.importMenuItem.Text = "&Import";
		this.openProgramMenuItem.Text = "Controller command file...";
		this.openProgramMenuItem.Click += new EventHandler(this.OpenProgramFileClick);
		this.importProjectMenuItem.Text = "Machine records...";
		this.importProjectMenuItem.Click += new EventHandler(this.ImportProject);
		this.exportMenuItem.Text = "&Export";
		this.miActionLiveEditGCode.Text = "Program...";
		this.miActionLiveEditGCode.Click += new EventHandler(this.RunPieCommand);
		this.miActionLiveMDI.Text = "Program code...";
		this.miActionLiveMDI.Click += new EventHandler(this.RunPifCommand);
		this.miActionLiveEditProject.Text = "Program summary...";
		this.miActionLiveEditProject.Click += new EventHandler(this.RunPigCommand);
		this.miActionLivePause.Text = "Controller commands...";
		this.miActionLivePause.Click += new EventHandler(this.RunPihCommand);
		this.exportPointsMenuItem.Text = "Point list...";
		this.exportPointsMenuItem.Click += new EventHandler(this.ExportSelectedPoints);
		this.saveProjectMenuItem.Text = "Machine records...";
		this.saveProjectMenuItem.Click += new EventHandler(this.SaveProject);
		this.saveMenuItem.Text = "&Save";
		this.saveMenuItem.Click += new EventHandler(this.SaveProgram);
		this.saveAsMenuItem.Text = "Save &as...";
		this.saveAsMenuItem.Click += new EventHandler(this.SaveProgramAs);
		this.exportProgramMenuItem.Text = "Export program...";
		this.exportProgramMenuItem.Click += new EventHandler(this.RunPieCommand);
		this.printProgramMenuItem.Text = "Print program";
		this.settingsFileMenuItem.Text = "Settings file";
		this.miActionSettingsLoad.Text = "Load settings...";
		this.miActionSettingsLoad.Click += new EventHandler(this.OpenSettingsFile);
		this.miActionSettingsSave.Text = "Save settings...";
		this.miActionSettingsSave.Click += new EventHandler(this.SaveSettingsFile);
		this.optionsMenuItem.Text = "Machine se&ttings...";
		this.optionsMenuItem.Click += new EventHandler(this.RunPhuCommand);
		this.languageMenuItem.Text = "Language";
		this.expertMenuItem.Text = "Expert";
		this.expertItem1.Text = "Output self-test";
		this.expertItem1.Click += new EventHandler(this.OnCheckClicked);
		this.expertItem2.Text = "Write template";
		this.expertItem2.Click += new EventHandler(this.OnWriteTemplateClicked);
		this.expertItem3.Text = "Load resource";
		this.expertItem3.Click += new EventHandler(this.OnLoadResourceClicked);
		this.expertItem4.Text = "Run default";
		this.expertItem4.Click += new EventHandler(this.OnRunDefaultClicked);
		this.exitMenuItem.Text = "E&xit";
		this.exitMenuItem.Click += new EventHandler(this.CloseWindow);
		this.editMenu.Text = "&Edit";
		this.undoMenuItem.Text = "&Undo";
		this.redoMenuItem.Text = "&Redo";
		this.copyMenuItem.Text = "&Copy program";
		this.copyMenuItem.Click += new EventHandler(this.CopyProgramToClipboardClick);
		this.pasteMenuItem.Text = "&Paste program";
		this.pasteMenuItem.Click += new EventHandler(this.PasteProgramFromClipboardClick);
		this.clearProgramMenuItem.Text = "Copy XYZ path to UVW";
		this.clearProgramMenuItem.Click += new EventHandler(this.ClearProgramClick);
		this.clearTableMenuItem.Text = "Copy UVW path to XYZ";
		this.clearTableMenuItem.Click += new EventHandler(this.ClearTableClick);
		this.newProgramMenuItem.Text = "New program";
		this.newProgramMenuItem.Click += new EventHandler(this.CreateWorkspace);
		this.editorMenuItem.Text = "External editor";
		this.editGCodeMenuItem.Text = "Edit in external editor";
		this.editGCodeMenuItem.Click += new EventHandler(this.OpenGCodeInEditor);
		this.insertMenuItem.Text = "Run modes";
		this.insertLinearMenuItem.Text = "Incremental line";
		this.insertLinearMenuItem.Click += new EventHandler(this.InsertLinearClick);
		this.insertRapidMenuItem.Text = "Incremental circle in centre";
		this.insertRapidMenuItem.Click += new EventHandler(this.InsertRapidClick);
		this.insertDwellMenuItem.Text = "Circle in centre";
		this.insertDwellMenuItem.Click += new EventHandler(this.InsertDwellClick);
		this.insertToolChangeMenuItem.Text = "Incremental line and circle";
		this.insertToolChangeMenuItem.Click += new EventHandler(this.InsertToolChangeClick);
		this.insertRepeatMenuItem.Text = "Run repeated...";
		this.insertRepeatMenuItem.Click += new EventHandler(this.InsertRepeatClick);
		this.insertSelectedMenuItem.Text = "Run from selected line";
		this.insertSelectedMenuItem.Click += new EventHandler(this.InsertSelectedClick);
		this.feedRatesMenuItem.Text = "Feed rates...";
		this.feedRatesMenuItem.Click += new EventHandler(this.ShowFeedRatesDialog);
		this.viewMenu.Text = "&View";
		this.zoomMenu.Text = "Zoom";
		this.zoomInMenuItem.Text = "Zoom in";
		this.zoomInMenuItem.Click += new EventHandler(this.SetZoomLevelReduced);
		this.zoomOutMenuItem.Text = "Zoom out";
		this.zoomOutMenuItem.Click += new EventHandler(this.SetZoomLevelEnlarged);
		this.zoomFitMenuItem.Text = "Zoom to fit";
		this.zoomFitMenuItem.Click += new EventHandler(this.FitViewToExtents);
		this.zoomResetMenuItem.Text = "Reset zoom";
		this.zoomResetMenuItem.Click += new EventHandler(this.ResetCameraDistance);
		this.viewTopMenuItem.Text = "Top";
		this.viewTopMenuItem.Click += new EventHandler(this.SetViewTop);
		this.viewFrontMenuItem.Text = "Front";
		this.viewFrontMenuItem.Click += new EventHandler(this.SetViewFront);
		this.viewSideMenuItem.Text = "Side";
		this.viewSideMenuItem.Click += new EventHandler(this.SetViewSide);
		this.viewIsoMenuItem.Text = "Isometric";
		this.viewIsoMenuItem.Click += new EventHandler(this.SetViewPerspective);
		this.viewResetMenuItem.Text = "Reset rotation";
		this.viewResetMenuItem.Click += new EventHandler(this.ResetViewRotation);
		this.rotateMenuItem.Text = "Reset position";
		this.rotateMenuItem.Click += new EventHandler(this.ResetViewPosition);
		this.panMenuItem.Text = "Split orientation";
		this.panMenuItem.Click += new EventHandler(this.ToggleSplitOrientation);
		this.displayMenuItem.Text = "Redraw";
		this.displayMenuItem.Click += new EventHandler(this.RefreshView);
		this.playbackMenuItem.Text = "Normal speed";
		this.playbackMenuItem.Click += new EventHandler(this.ResetSpeedFactor);
		this.playbackForwardMenuItem.Text = "Faster";
		this.playbackForwardMenuItem.Click += new EventHandler(this.IncreaseSpeedFactor);
		this.playbackBackMenuItem.Text = "Slower";
		this.playbackBackMenuItem.Click += new EventHandler(this.DecreaseSpeedFactor);
		this.displayOptionsMenu.Text = "Show";
		this.viewGridMenuItem.Text = "Grid";
		this.viewGridMenuItem.Click += new EventHandler(this.ToggleViewGrid);
		this.viewGridMenuItem.CheckOnClick = true;
		this.viewAxesMenuItem.Text = "Axes";
		this.viewAxesMenuItem.Click += new EventHandler(this.ToggleViewAxesAndArrows);
		this.viewAxesMenuItem.CheckOnClick = true;
		this.viewBoxMenuItem.Text = "Box";
		this.viewBoxMenuItem.Click += new EventHandler(this.ToggleViewBox);
		this.viewBoxMenuItem.CheckOnClick = true;
		this.viewToolMenuItem.Text = "Tool";
		this.viewToolMenuItem.Click += new EventHandler(this.ToggleViewTool);
		this.viewToolMenuItem.CheckOnClick = true;
		this.viewToolHandleMenuItem.Text = "Tool holder";
		this.viewToolHandleMenuItem.Click += new EventHandler(this.ToggleViewToolHandle);
		this.viewToolHandleMenuItem.CheckOnClick = true;
		this.viewHomeMenuItem.Text = "Home";
		this.viewHomeMenuItem.Click += new EventHandler(this.ToggleViewHome);
		this.viewHomeMenuItem.CheckOnClick = true;
		this.viewParkMenuItem.Text = "Park";
		this.viewParkMenuItem.Click += new EventHandler(this.ToggleViewPark);
		this.viewParkMenuItem.CheckOnClick = true;
		this.viewToolChangeMenuItem.Text = "Tool change position";
		this.viewToolChangeMenuItem.Click += new EventHandler(this.ToggleViewToolChange);
		this.viewToolChangeMenuItem.CheckOnClick = true;
		this.viewToolLengthMenuItem.Text = "Tool length";
		this.viewToolLengthMenuItem.Click += new EventHandler(this.ToggleViewToolLength);
		this.viewToolLengthMenuItem.CheckOnClick = true;
		this.viewStoredPosMenuItem.Text = "Stored positions";
		this.viewStoredPosMenuItem.Click += new EventHandler(this.ToggleViewStoredPos);
		this.viewStoredPosMenuItem.CheckOnClick = true;
		this.viewLabelsMenuItem.Text = "Labels";
		this.viewLabelsMenuItem.Click += new EventHandler(this.ToggleViewLabels);
		this.viewLabelsMenuItem.CheckOnClick = true;
		this.viewExtentsMenuItem.Text = "Extents";
		this.viewExtentsMenuItem.Click += new EventHandler(this.ToggleViewExtents);
		this.viewExtentsMenuItem.CheckOnClick = true;
		this.viewDirectionMenuItem.Text = "Direction";
		this.viewDirectionMenuItem.Click += new EventHandler(this.ToggleViewDirection);
		this.viewDirectionMenuItem.CheckOnClick = true;
		this.viewCompletedMenuItem.Text = "Completed path";
		this.viewCompletedMenuItem.Click += new EventHandler(this.ToggleViewCompleted);
		this.viewCompletedMenuItem.CheckOnClick = true;
		this.viewGaugeXMenuItem.Text = "Gauge X";
		this.viewGaugeXMenuItem.Click += new EventHandler(this.ToggleViewGaugeX);
		this.viewGaugeXMenuItem.CheckOnClick = true;
		this.viewGaugeYMenuItem.Text = "Gauge Y";
		this.viewGaugeYMenuItem.Click += new EventHandler(this.ToggleViewGaugeY);
		this.viewGaugeYMenuItem.CheckOnClick = true;
		this.viewGaugeZMenuItem.Text = "Gauge Z";
		this.viewGaugeZMenuItem.Click += new EventHandler(this.ToggleViewGaugeZ);
		this.viewGaugeZMenuItem.CheckOnClick = true;
		this.viewGaugeAMenuItem.Text = "Gauge A";
		this.viewGaugeAMenuItem.Click += new EventHandler(this.ToggleViewGaugeA);
		this.viewGaugeAMenuItem.CheckOnClick = true;
		this.viewGaugeBMenuItem.Text = "Gauge B";
		this.viewGaugeBMenuItem.Click += new EventHandler(this.ToggleViewGaugeB);
		this.viewGaugeBMenuItem.CheckOnClick = true;
		this.viewGaugeCMenuItem.Text = "Gauge C";
		this.viewGaugeCMenuItem.Click += new EventHandler(this.ToggleViewGaugeC);
		this.viewGaugeCMenuItem.CheckOnClick = true;
		this.viewGaugeUMenuItem.Text = "Gauge U";
		this.viewGaugeUMenuItem.Click += new EventHandler(this.ToggleViewGaugeU);
		this.viewGaugeUMenuItem.CheckOnClick = true;
		this.viewGaugeVMenuItem.Text = "Gauge V";
		this.viewGaugeVMenuItem.Click += new EventHandler(this.ToggleViewGaugeV);
		this.viewGaugeVMenuItem.CheckOnClick = true;
		this.viewGaugeWMenuItem.Text = "Gauge W";
		this.viewGaugeWMenuItem.Click += new EventHandler(this.ToggleViewGaugeW);
		this.viewGaugeWMenuItem.CheckOnClick = true;
		this.viewToolSizeMenuItem.Text = "Large tool";
		this.viewToolSizeMenuItem.Click += new EventHandler(this.ToggleViewToolSize);
		this.viewToolRadiusMenuItem.Text = "Tool radius";
		this.viewToolRadiusMenuItem.Click += new EventHandler(this.ToggleViewToolRadius);
		this.viewToolRadiusMenuItem.CheckOnClick = true;
		this.viewFollowToolMenuItem.Text = "Follow tool";
		this.viewFollowToolMenuItem.Click += new EventHandler(this.ToggleViewFollowTool);
		this.viewFollowToolMenuItem.CheckOnClick = true;
		this.viewPerspectiveMenuItem.Text = "Perspective";
		this.viewPerspectiveMenuItem.Click += new EventHandler(this.ToggleProjection);
		this.axisMenuItem.Text = "Axis offset";
		this.axisOffsetMenuItem.Text = "Offset 1";
		this.axisOffsetMenuItem.Click += new EventHandler(this.ApplyCheckedDropDownItem);
		this.axisOffset1MenuItem.Text = "Offset 2";
		this.axisOffset1MenuItem.Click += new EventHandler(this.ApplyCheckedDropDownItem);
		this.axisOffset2MenuItem.Text = "Offset 3";
		this.axisOffset2MenuItem.Click += new EventHandler(this.ApplyCheckedDropDownItem);
		this.materialMenu.Text = "Material";
		this.materialSolidMenuItem.Text = "Solid";
		this.materialSolidMenuItem.Click += new EventHandler(this.ToggleMaterialSolid);
		this.programMenu.Text = "&Program";
		this.showPathMenuItem.Text = "Path";
		this.showWireMenuItem.Text = "Wire";
		this.pathNavigatorMenuItem.Text = "Path navigator";
		this.wireNavigatorMenuItem.Text = "Wire navigator";
		this.editProgramMenuItem.Text = "Edit in external editor";
		this.editProgramMenuItem.Click += new EventHandler(this.OpenGCodeInEditor);
		this.saveProgramMenuItem.Text = "Save";
		this.saveProgramMenuItem.Click += new EventHandler(this.SaveProgram);
		this.FindNextMenu.Text = "Find next flagged line";
		this.FindNextMenu.Click += new EventHandler(this.OnFindNextClick);
		this.FindPrevMenu.Text = "Find previous flagged line";
		this.FindPrevMenu.Click += new EventHandler(this.OnFindPrevClick);
		this.FindNextTextMenu.Text = "Find next text";
		this.FindNextTextMenu.Click += new EventHandler(this.OnFindNextTextClick);
		this.FindPrevTextMenu.Text = "Find previous text";
		this.FindPrevTextMenu.Click += new EventHandler(this.OnFindPrevTextClick);
		this.selectMenu.Text = "Select";
		this.SelectNextMarkedMenu.Text = "Next marked";
		this.SelectNextMarkedMenu.Click += new EventHandler(this.OnSelectNextMarkedClick);
		this.SelectPrevMarkedMenu.Text = "Previous marked";
		this.SelectPrevMarkedMenu.Click += new EventHandler(this.OnSelectPrevMarkedClick);
		this.SelectAllMarkedMenu.Text = "All marked";
		this.SelectAllMarkedMenu.Click += new EventHandler(this.OnSelectAllMarkedClick);
		this.InvertMarkMenu.Text = "Invert marks";
		this.InvertMarkMenu.Click += new EventHandler(this.OnInvertMarkClick);
		this.ClearSelectionMenu.Text = "Clear selection";
		this.ClearSelectionMenu.Click += new EventHandler(this.OnClearSelectionClick);
		this.miWindowGcodeNextLine.Text = "Next line";
		this.miWindowGcodeNextLine.Click += new EventHandler(this.SelectNextItem);
		this.miWindowGcodePrevLine.Text = "Previous line";
		this.miWindowGcodePrevLine.Click += new EventHandler(this.SelectPreviousItem);
		this.miWindowGcodePageUp.Text = "Next page";
		this.miWindowGcodePageUp.Click += new EventHandler(this.SelectNextPage);
		this.miWindowGcodePageDown.Text = "Previous page";
		this.miWindowGcodePageDown.Click += new EventHandler(this.SelectPreviousPage);
		this.miWindowGcodeXNextLine.Text = "Next matching line";
		this.miWindowGcodeXNextLine.Click += new EventHandler(this.SelectNextMatchingItem);
		this.miWindowGcodeXPrevLine.Text = "Previous matching line";
		this.miWindowGcodeXPrevLine.Click += new EventHandler(this.SelectPreviousMatchingItem);
		this.transformMenu.Text = "Transform";
		this.ChangeSettingsMenu.Text = "Translate...";
		this.ChangeSettingsMenu.Click += new EventHandler(this.OnChangeSettingsClick);
		this.OffsetMenu.Text = "Minimum to position";
		this.OffsetMenu.Click += new EventHandler(this.OnOffsetClick);
		this.NegateOffsetMenu.Text = "Minimum to zero";
		this.NegateOffsetMenu.Click += new EventHandler(this.OnNegateOffsetClick);
		this.CenterOffsetMenu.Text = "Centre to position";
		this.CenterOffsetMenu.Click += new EventHandler(this.OnCenterOffsetClick);
		this.CenterMenu.Text = "Centre to zero";
		this.CenterMenu.Click += new EventHandler(this.OnCenterClick);
		this.InsertMenu.Text = "Scale...";
		this.InsertMenu.Click += new EventHandler(this.OnInsertClick);
		this.ToggleFirstMenu.Text = "Mirror X";
		this.ToggleFirstMenu.Click += new EventHandler(this.OnToggleFirstClick);
		this.ToggleSecondMenu.Text = "Mirror Y";
		this.ToggleSecondMenu.Click += new EventHandler(this.OnToggleSecondClick);
		this.ToggleThirdMenu.Text = "Mirror Z";
		this.ToggleThirdMenu.Click += new EventHandler(this.OnToggleThirdClick);
		this.ScaleMenu.Text = "Rotate...";
		this.ScaleMenu.Click += new EventHandler(this.OnScaleClick);
		this.InterpolateMenu.Text = "Re-interpolate...";
		this.InterpolateMenu.Click += new EventHandler(this.OnInterpolateClick);
		this.ProgramNameMenu.Text = "Point transformation...";
		this.ProgramNameMenu.Click += new EventHandler(this.OnNameClick);
		this.startInterpolationMenuItem.Text = "Interpolate";
		this.startInterpolationMenuItem.Click += new EventHandler(this.StartInterpolationClick);
		this.stopInterpolationMenuItem.Text = "Remove interpolation";
		this.stopInterpolationMenuItem.Click += new EventHandler(this.StopInterpolationClick);
		this.optimizeMenuItem.Text = "Optimize";
		this.foamWarpMenuItem.Text = "Foam warp";
		this.foamSyncMenuItem.Text = "Foam sync";
		this.statisticsMenuItem.Text = "Statistics";
		this.boundsMenuItem.Text = "Bounds";
		this.generateMenuItem.Text = "Generate";
		this.miGenerateFirst.Text = "Grid...";
		this.miGenerateFirst.Click += new EventHandler(this.ExportWithFirstExporter);
		this.miGenerateSecond.Text = "Pocket...";
		this.miGenerateSecond.Click += new EventHandler(this.ExportWithSecondExporter);
		this.miGenerateThird.Text = "Spiral...";
		this.miGenerateThird.Click += new EventHandler(this.ExportWithThirdExporter);
		this.postprocessMenuItem.Text = "Postprocess";
		this.exportCodeMenuItem.Text = "Export code...";
		this.exportCodeMenuItem.Click += new EventHandler(this.RunPifCommand);
		this.machineMenu.Text = "&Machine";
		this.startStopMenuItem.Text = "Job";
		this.runMenuItem.Text = "&Run";
		this.runMenuItem.Click += new EventHandler(this.InsertMoveClick);
		this.runFromLineMenuItem.Text = "Run from line";
		this.runSelectedMenuItem.Text = "Run selected";
		this.runLineMenuItem.Text = "Run line";
		this.runFromCursorMenuItem.Text = "Run from cursor";
		this.stopMenuItem.Text = "Stop";
		this.stopMenuItem.Click += new EventHandler(this.ToggleDryRunClick);
		this.pauseMenuItem.Text = "Pause / resume";
		this.pauseMenuItem.Click += new EventHandler(this.ToggleRunClick);
		this.simulationMenuItem.Text = "Simulation";
		this.simulationMenuItem.Click += new EventHandler(this.ToggleSimulationClick);
		this.sdCardStartMenuItem.Text = "Start from SD card";
		this.sdCardStartMenuItem.Click += new EventHandler(this.StartSdCardClick);
		this.machineReportMenuItem.Text = "Machine report";
		this.machineReportMenuItem.Click += new EventHandler(this.ShowMachineReportClick);
		this.homeMenu.Text = "Home";
		this.homeMenuItem.Text = "Home all";
		this.homeMenuItem.Click += new EventHandler(this.ClearAllOffsets);
		this.homeAxisMenuItem.Text = "Home axis";
		this.parkMenuItem.Text = "Park 1";
		this.parkMenuItem.Click += new EventHandler(this.MoveToPark1);
		this.toolChangeMenuItem.Text = "Tool change";
		this.goToMenu.Text = "Go to";
		this.homingSequenceMenuItem.Text = "Use homing sequence";
		this.homingSequenceMenuItem.Click += new EventHandler(this.ToggleHomingSequence);
		this.goToZeroMenuItem.Text = "Zero";
		this.goToZeroMenuItem.Click += new EventHandler(this.MoveToTargetPosition);
		this.goToHomeMenuItem.Text = "Zero XY";
		this.goToHomeMenuItem.Click += new EventHandler(this.MoveToZeroedPosition);
		this.goToParkMenuItem.Text = "Park 1";
		this.goToParkMenuItem.Click += new EventHandler(this.MoveToPark1);
		this.goToToolChangeMenuItem.Text = "Park 2";
		this.goToToolChangeMenuItem.Click += new EventHandler(this.MoveToPark2);
		this.goToStoredPos1MenuItem.Text = "Stored position 1";
		this.goToStoredPos1MenuItem.Click += new EventHandler(this.MoveToStoredPos1);
		this.goToStoredPos2MenuItem.Text = "Stored position 2";
		this.goToStoredPos2MenuItem.Click += new EventHandler(this.MoveToStoredPos2);
		this.goToStoredPos3MenuItem.Text = "Stored position 3";
		this.goToStoredPos3MenuItem.Click += new EventHandler(this.MoveToStoredPos3);
		this.goToStoredPos4MenuItem.Text = "Stored position 4";
		this.goToStoredPos4MenuItem.Click += new EventHandler(this.MoveToStoredPos4);
		this.goToStoredPos5MenuItem.Text = "Stored position 5";
		this.goToStoredPos5MenuItem.Click += new EventHandler(this.MoveToStoredPos5);
		this.goToStoredPos6MenuItem.Text = "Stored position 6";
		this.goToStoredPos6MenuItem.Click += new EventHandler(this.MoveToStoredPos6);
		this.goToStoredPos7MenuItem.Text = "Stored position 7";
		this.goToStoredPos7MenuItem.Click += new EventHandler(this.MoveToStoredPos7);
		this.goToStoredPos8MenuItem.Text = "Stored position 8";
		this.goToStoredPos8MenuItem.Click += new EventHandler(this.MoveToStoredPos8);
		this.goToStoredPos9MenuItem.Text = "Stored position 9";
		this.goToStoredPos9MenuItem.Click += new EventHandler(this.MoveToStoredPos9);
		this.goToPositionMenuItem.Text = "Reference point 1";
		this.goToPositionMenuItem.Click += new EventHandler(this.MoveToRefPoint1);
		this.goToOffsetMenuItem.Text = "Reference point 2";
		this.goToOffsetMenuItem.Click += new EventHandler(this.MoveToRefPoint2);
		this.moveMenuItem.Text = "Position...";
		this.moveMenuItem.Click += new EventHandler(this.EditTargetPosition);
		this.jogMenuItem.Text = "Selected line";
		this.jogMenuItem.Click += new EventHandler(this.MoveToSelectedEntry);
		this.setPositionMenu.Text = "Set position";
		this.setPositionEnableMenuItem.Text = "Enable";
		this.setPositionEnableMenuItem.Click += new EventHandler(this.ToggleSetPositionEnable);
		this.setZeroMenuItem.Text = "Zero";
		this.setZeroMenuItem.Click += new EventHandler(this.SetTargetPosition);
		this.setAxisXMenuItem.Text = "Zero X";
		this.setAxisXMenuItem.Click += new EventHandler(this.ZeroAxis1);
		this.setAxisYMenuItem.Text = "Zero Y";
		this.setAxisYMenuItem.Click += new EventHandler(this.ZeroAxis2);
		this.setAxisZMenuItem.Text = "Zero Z";
		this.setAxisZMenuItem.Click += new EventHandler(this.ZeroAxis3);
		this.setAxisAMenuItem.Text = "Zero A";
		this.setAxisAMenuItem.Click += new EventHandler(this.ZeroAxis4);
		this.setAxisBMenuItem.Text = "Zero B";
		this.setAxisBMenuItem.Click += new EventHandler(this.ZeroAxis5);
		this.setAxisCMenuItem.Text = "Zero C";
		this.setAxisCMenuItem.Click += new EventHandler(this.ZeroAxis6);
		this.setAxisUMenuItem.Text = "Zero U";
		this.setAxisUMenuItem.Click += new EventHandler(this.ZeroAxis7);
		this.setAxisVMenuItem.Text = "Zero V";
		this.setAxisVMenuItem.Click += new EventHandler(this.ZeroAxis8);
		this.setAxisWMenuItem.Text = "Zero W";
		this.setAxisWMenuItem.Click += new EventHandler(this.ZeroAxis9);
		this.setParkMenuItem.Text = "To park 1";
		this.setParkMenuItem.Click += new EventHandler(this.MoveAxisToPark1);
		this.setToolChangeMenuItem.Text = "To park 2";
		this.setToolChangeMenuItem.Click += new EventHandler(this.MoveAxisToPark2);
		this.storePos1MenuItem.Text = "To stored position 1";
		this.storePos1MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos1);
		this.storePos2MenuItem.Text = "To stored position 2";
		this.storePos2MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos2);
		this.storePos3MenuItem.Text = "To stored position 3";
		this.storePos3MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos3);
		this.storePos4MenuItem.Text = "To stored position 4";
		this.storePos4MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos4);
		this.storePos5MenuItem.Text = "To stored position 5";
		this.storePos5MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos5);
		this.storePos6MenuItem.Text = "To stored position 6";
		this.storePos6MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos6);
		this.storePos7MenuItem.Text = "To stored position 7";
		this.storePos7MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos7);
		this.storePos8MenuItem.Text = "To stored position 8";
		this.storePos8MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos8);
		this.storePos9MenuItem.Text = "To stored position 9";
		this.storePos9MenuItem.Click += new EventHandler(this.MoveAxisToStoredPos9);
		this.setPositionMenuItem.Text = "To reference point 1";
		this.setPositionMenuItem.Click += new EventHandler(this.MoveAxisToRefPoint1);
		this.setOffsetPositionMenuItem.Text = "To reference point 2";
		this.setOffsetPositionMenuItem.Click += new EventHandler(this.MoveAxisToRefPoint2);
		this.setAxisZeroMenuItem.Text = "To position...";
		this.setAxisZeroMenuItem.Click += new EventHandler(this.EditAxisTargetPosition);
		this.storeMenu.Text = "Store position";
		this.storeAxisPos1MenuItem.Text = "Stored position 1";
		this.storeAxisPos1MenuItem.Click += new EventHandler(this.StoreAxisPos1);
		this.storeAxisPos2MenuItem.Text = "Stored position 2";
		this.storeAxisPos2MenuItem.Click += new EventHandler(this.StoreAxisPos2);
		this.storeAxisPos3MenuItem.Text = "Stored position 3";
		this.storeAxisPos3MenuItem.Click += new EventHandler(this.StoreAxisPos3);
		this.storeAxisPos4MenuItem.Text = "Stored position 4";
		this.storeAxisPos4MenuItem.Click += new EventHandler(this.StoreAxisPos4);
		this.storeAxisPos5MenuItem.Text = "Stored position 5";
		this.storeAxisPos5MenuItem.Click += new EventHandler(this.StoreAxisPos5);
		this.storeAxisPos6MenuItem.Text = "Stored position 6";
		this.storeAxisPos6MenuItem.Click += new EventHandler(this.StoreAxisPos6);
		this.storeAxisPos7MenuItem.Text = "Stored position 7";
		this.storeAxisPos7MenuItem.Click += new EventHandler(this.StoreAxisPos7);
		this.storeAxisPos8MenuItem.Text = "Stored position 8";
		this.storeAxisPos8MenuItem.Click += new EventHandler(this.StoreAxisPos8);
		this.storeAxisPos9MenuItem.Text = "Stored position 9";
		this.storeAxisPos9MenuItem.Click += new EventHandler(this.StoreAxisPos9);
		this.storeAxisPark1MenuItem.Text = "Park 1";
		this.storeAxisPark1MenuItem.Click += new EventHandler(this.StoreAxisPark1);
		this.storeAxisPark2MenuItem.Text = "Park 2";
		this.storeAxisPark2MenuItem.Click += new EventHandler(this.StoreAxisPark2);
		this.storeAxis1OffsetMenuItem.Text = "Stored position 1 with sensor offset";
		this.storeAxis1OffsetMenuItem.Click += new EventHandler(this.StoreAxis1Position);
		this.storeAxis2OffsetMenuItem.Text = "Stored position 2 with sensor offset";
		this.storeAxis2OffsetMenuItem.Click += new EventHandler(this.StoreAxis2Position);
		this.storeAxis3OffsetMenuItem.Text = "Stored position 3 with sensor offset";
		this.storeAxis3OffsetMenuItem.Click += new EventHandler(this.StoreAxis3Position);
		this.storeAxis4OffsetMenuItem.Text = "Stored position 4 with sensor offset";
		this.storeAxis4OffsetMenuItem.Click += new EventHandler(this.StoreAxis4Position);
		this.storeAxis5OffsetMenuItem.Text = "Stored position 5 with sensor offset";
		this.storeAxis5OffsetMenuItem.Click += new EventHandler(this.StoreAxis5Position);
		this.storeAxis6OffsetMenuItem.Text = "Stored position 6 with sensor offset";
		this.storeAxis6OffsetMenuItem.Click += new EventHandler(this.StoreAxis6Position);
		this.storeAxis7OffsetMenuItem.Text = "Stored position 7 with sensor offset";
		this.storeAxis7OffsetMenuItem.Click += new EventHandler(this.StoreAxis7Position);
		this.storeAxis8OffsetMenuItem.Text = "Stored position 8 with sensor offset";
		this.storeAxis8OffsetMenuItem.Click += new EventHandler(this.StoreAxis8Position);
		this.storeAxis9OffsetMenuItem.Text = "Stored position 9 with sensor offset";
		this.storeAxis9OffsetMenuItem.Click += new EventHandler(this.StoreAxis9Position);
		this.parkAxis1MenuItem.Text = "Park 1 with sensor offset";
		this.parkAxis1MenuItem.Click += new EventHandler(this.ParkAxis1);
		this.parkAxis2MenuItem.Text = "Park 2 with sensor offset";
		this.parkAxis2MenuItem.Click += new EventHandler(this.ParkAxis2);
		this.saveWorkOriginMenuItem.Text = "Reference point 1";
		this.saveWorkOriginMenuItem.Click += new EventHandler(this.SaveWorkOrigin);
		this.saveMachineOriginMenuItem.Text = "Reference point 2";
		this.saveMachineOriginMenuItem.Click += new EventHandler(this.SaveMachineOrigin);
		this.saveWorkOriginOffsetMenuItem.Text = "Reference point 1 with sensor offset";
		this.saveWorkOriginOffsetMenuItem.Click += new EventHandler(this.SaveWorkOriginWithOffset);
		this.saveMachineOriginOffsetMenuItem.Text = "Reference point 2 with sensor offset";
		this.saveMachineOriginOffsetMenuItem.Click += new EventHandler(this.SaveMachineOriginWithOffset);
		this.offsetMenu.Text = "Axis offset";
		this.menuClearOffset.Text = "Clear";
		this.menuClearOffset.Click += new EventHandler(this.ResetAxisSelection);
		this.menuSetOffset.Text = "Set from position";
		this.menuSetOffset.Click += new EventHandler(this.ApplyToolOffset);
		this.menuResetOffset.Text = "Set Z from sensor";
		this.menuResetOffset.Click += new EventHandler(this.ApplyCurrentAxisOffset);
		this.menuApplyToolOffset.Text = "Edit...";
		this.menuApplyToolOffset.Click += new EventHandler(this.ApplyToolOffset);
		this.menuSelectAxisMask1.Text = "Set X";
		this.menuSelectAxisMask1.Click += new EventHandler(this.SelectAxisMask1);
		this.menuSelectAxisMask2.Text = "Set Y";
		this.menuSelectAxisMask2.Click += new EventHandler(this.SelectAxisMask2);
		this.menuSelectAxisMask4.Text = "Set Z";
		this.menuSelectAxisMask4.Click += new EventHandler(this.SelectAxisMask4);
		this.menuSelectAxisMask3.Text = "Set XY";
		this.menuSelectAxisMask3.Click += new EventHandler(this.SelectAxisMask3);
		this.menuSelectAxisMask8.Text = "Set A";
		this.menuSelectAxisMask8.Click += new EventHandler(this.SelectAxisMask8);
		this.menuSelectAxisMask16.Text = "Set B";
		this.menuSelectAxisMask16.Click += new EventHandler(this.SelectAxisMask16);
		this.menuSelectAxisMask32.Text = "Set C";
		this.menuSelectAxisMask32.Click += new EventHandler(this.SelectAxisMask32);
		this.menuSelectAxisMask56.Text = "Set ABC";
		this.menuSelectAxisMask56.Click += new EventHandler(this.SelectAxisMask56);
		this.menuSelectAxisMask64.Text = "Set U";
		this.menuSelectAxisMask64.Click += new EventHandler(this.SelectAxisMask64);
		this.menuSelectAxisMask128.Text = "Set V";
		this.menuSelectAxisMask128.Click += new EventHandler(this.SelectAxisMask128);
		this.menuSelectAxisMask192.Text = "Set UV";
		this.menuSelectAxisMask192.Click += new EventHandler(this.SelectAxisMask192);
		this.menuSelectAxisMask256.Text = "Set W";
		this.menuSelectAxisMask256.Click += new EventHandler(this.SelectAxisMask256);
		this.menuEditOffset.Text = "Tool offsets";
		this.menuEditOffset.Click += new EventHandler(this.EditAxisOffset);
		this.menuToolWidthPlus.Text = "Tool width +";
		this.menuToolWidthPlus.Click += new EventHandler(this.IncreaseToolWidth);
		this.menuToolWidthMinus.Text = "Tool width -";
		this.menuToolWidthMinus.Click += new EventHandler(this.DecreaseToolWidth);
		this.menuToolLengthPlus.Text = "Tool length +";
		this.menuToolLengthPlus.Click += new EventHandler(this.IncreaseToolLength);
		this.menuToolLengthMinus.Text = "Tool length -";
		this.menuToolLengthMinus.Click += new EventHandler(this.DecreaseToolLength);
		this.menuApplyCorner.Text = "From program";
		this.menuNegateOffset.Text = "Program minimum";
		this.menuNegateOffset.Click += new EventHandler(this.NegateAxisOffset);
		this.menuHalfOffset.Text = "Program centre";
		this.menuHalfOffset.Click += new EventHandler(this.ApplyHalfOffset);
		this.menuFoamSurface.Text = "Picked point";
		this.menuFoamSurface.Click += new EventHandler(this.ApplyFoamSurfaceOffset);
		this.menuCenterMaterial.Text = "Material centre";
		this.menuCenterMaterial.Click += new EventHandler(this.CenterOnMaterialPosition);
		this.menuPositionMaterial.Text = "Material position";
		this.menuPositionMaterial.Click += new EventHandler(this.SetOffsetToMaterialPosition);
		this.menuCenterMaterialX.Text = "Material centre X";
		this.menuCenterMaterialX.Click += new EventHandler(this.ApplyMaterialCenterX);
		this.menuCenterMaterialY.Text = "Material centre Y";
		this.menuCenterMaterialY.Click += new EventHandler(this.ApplyMaterialCenterY);
		this.menuSurfaceDistance.Text = "Surface distance...";
		this.menuSurfaceDistance.Click += new EventHandler(this.EditSurfaceDistance);
		this.menuOffsetNote.Text = "Frame Z...";
		this.menuOffsetNote.Click += new EventHandler(this.EditOffsetNote);
		this.menuHomeSetup.Text = "Reset frame";
		this.menuHomeSetup.Click += new EventHandler(this.ResetHomeSetup);
		this.menuToolSensor.Text = "Tool sensor";
		this.menuToolSensorCycle.Text = "Measure tool";
		this.menuToolSensorCycle.Click += new EventHandler(this.RunToolSensorCycle);
		this.menuSensorReturn.Text = "Return";
		this.menuSensorReturn.Click += new EventHandler(this.RunSensorReturn);
		this.menuSensorMeasure.Text = "Measure";
		this.menuSensorMeasure.Click += new EventHandler(this.RunSensorMeasure);
		this.menuSensorReturnB.Text = "Return (set position)";
		this.menuSensorReturnB.Click += new EventHandler(this.RunSensorReturnB);
		this.menuSensorProbeB.Text = "Probe (set position)";
		this.menuSensorProbeB.Click += new EventHandler(this.RunSensorProbe);
		this.menuRecordA.Text = "Record point A";
		this.menuRecordA.Click += new EventHandler(this.RunSensorMeasureA);
		this.menuRecordB.Text = "Record point B";
		this.menuRecordB.Click += new EventHandler(this.RunSensorMeasureB);
		this.menuRecordC.Text = "Record point C";
		this.menuRecordC.Click += new EventHandler(this.RunSensorMeasureC);
		this.menuRecordD.Text = "Record point D";
		this.menuRecordD.Click += new EventHandler(this.RunSensorMeasureD);
		this.menuCalibrate.Text = "Calibration...";
		this.menuCalibrate.Click += new EventHandler(this.ShowCalibrationDialog);
		this.menuSaveReference.Text = "Save reference";
		this.menuSaveReference.Click += new EventHandler(this.SaveReferencePosition);
		this.menuApplyReference.Text = "Apply reference";
		this.menuApplyReference.Click += new EventHandler(this.ApplyReferenceOffset);
		this.menuTool.Text = "Tool";
		this.menuSetTool.Text = "Select tool";
		this.menuSetToolOffset.Text = "Tool offset";
		this.menuToolTable.Text = "Sensors...";
		this.menuToolTable.Click += new EventHandler(this.OpenToolTable);
		this.menuToolEditor.Text = "Tool sensor...";
		this.menuToolEditor.Click += new EventHandler(this.OpenToolEditor);
		this.menuToolWidth.Text = "Tool width";
		this.menuToolLength.Text = "Tool length";
		this.menuProbe.Text = "Probe";
		this.menuClearAll.Text = "Home all";
		this.menuClearAll.Click += new EventHandler(this.ClearAllOffsets);
		this.menuUserCommands.Text = "User commands";
		this.macroMenuItem.Text = "Macros";
		this.macroAnchorMenuItem.Text = "-";
		this.macroAnchorMenuItem.Visible = false;
		this.ModeOneMenuItem.Text = "Coolant M7";
		this.ModeOneMenuItem.Click += new EventHandler(this.ToggleSpindleClick);
		this.ModeTwoMenuItem.Text = "Coolant M8";
		this.ModeTwoMenuItem.Click += new EventHandler(this.ToggleCoolantClick);
		this.ModeThreeMenuItem.Text = "Spindle";
		this.ModeThreeMenuItem.Click += new EventHandler(this.ToggleSpindleDirectionClick);
		this.spindleOnMenuItem.Text = "Spindle on";
		this.spindleOnMenuItem.Click += new EventHandler(this.SetSpindleRunningClick);
		this.spindleModeMenuItem.Text = "Spindle direction";
		this.spindleModeMenuItem.Click += new EventHandler(this.ApplyRotationMode);
		this.speedUpMenuItem.Text = "Spindle faster";
		this.speedUpMenuItem.Click += new EventHandler(this.IncreaseSpeed);
		this.speedDownMenuItem.Text = "Spindle slower";
		this.speedDownMenuItem.Click += new EventHandler(this.DecreaseSpeed);
		this.axisMask1MenuItem.Text = "Jog X";
		this.axisMask2MenuItem.Text = "Jog Y";
		this.axisMask4MenuItem.Text = "Jog Z";
		this.axisMask8MenuItem.Text = "Jog A";
		this.axisMask16MenuItem.Text = "Jog B";
		this.axisMask32MenuItem.Text = "Jog C";
		this.axisMask64MenuItem.Text = "Jog U";
		this.jogDistanceBaseMenuItem.Text = "Base";
		this.jogDistanceBaseMenuItem.Tag = 1d;
		this.jogDistanceBaseMenuItem.Click += new EventHandler(this.SelectJogDistance);
		this.jogDistance1MenuItem.Text = "x1";
		this.jogDistance1MenuItem.Tag = 1d;
		this.jogDistance1MenuItem.Click += new EventHandler(this.SelectJogDistance);
		this.jogDistance2MenuItem.Text = "x2";
		this.jogDistance2MenuItem.Tag = 2d;
		this.jogDistance2MenuItem.Click += new EventHandler(this.SelectJogDistance);
		this.jogDistance5MenuItem.Text = "x5";
		this.jogDistance5MenuItem.Tag = 5d;
		this.jogDistance5MenuItem.Click += new EventHandler(this.SelectJogDistance);
		this.jogDistance10MenuItem.Text = "x10";
		this.jogDistance10MenuItem.Tag = 10d;
		this.jogDistance10MenuItem.Click += new EventHandler(this.SelectJogDistance);
		this.jogDistance20MenuItem.Text = "x20";
		this.jogDistance20MenuItem.Tag = 20d;
		this.jogDistance20MenuItem.Click += new EventHandler(this.SelectJogDistance);
		this.jogDistance50MenuItem.Text = "x50";
		this.jogDistance50MenuItem.Tag = 50d;
		this.jogDistance50MenuItem.Click += new EventHandler(this.SelectJogDistance);
		this.jogDistance100MenuItem.Text = "x100";
		this.jogDistance100MenuItem.Tag = 100d;
		this.jogDistance100MenuItem.Click += new EventHandler(this.SelectJogDistance);
		this.singleJogMenuItem.Text = "Single step jog";
		this.singleJogMenuItem.Click += new EventHandler(this.ToggleJogStyle);
		this.softLimitsMenuItem.Text = "Soft limits";
		this.softLimitsMenuItem.Click += new EventHandler(this.ToggleSoftLimits);
		this.transformMenuItem.Text = "Transformation";
		this.transformAMenuItem.Text = "Transformation A...";
		this.transformAMenuItem.Click += new EventHandler(this.EditTransformationA);
		this.transformBMenuItem.Text = "Transformation B...";
		this.transformBMenuItem.Click += new EventHandler(this.EditTransformationB);
		this.xValueMenuItem1.Text = "X";
		this.yValueMenuItem1.Text = "Y";
		this.zValueMenuItem1.Text = "Z";
		this.aValueMenuItem1.Text = "A";
		this.bValueMenuItem1.Text = "B";
		this.cValueMenuItem1.Text = "C";
		this.feedValueMenuItem1.Text = "Feed";
		this.xValueMenuItem2.Text = "X";
		this.yValueMenuItem2.Text = "Y";
		this.yValueMenuItem3.Text = "Y";
		this.zValueMenuItem2.Text = "Z";
		this.zValueMenuItem3.Text = "Z";
		this.aValueMenuItem2.Text = "A";
		this.aValueMenuItem3.Text = "A";
		this.bValueMenuItem2.Text = "B";
		this.bValueMenuItem3.Text = "B";
		this.cValueMenuItem2.Text = "C";
		this.feedValueMenuItem2.Text = "Feed";
		this.angleValueMenuItem.Text = "Angle";
		this.utilitiesMenu.Text = "&Utilities";
		this.drawingMenu.Text = "Test programs";
		this.testSquareMenuItem.Text = "Square";
		this.testSquareMenuItem.Click += new EventHandler(this.DrawSquare);
		this.testDoubleMenuItem.Text = "Number list";
		this.testDoubleMenuItem.Click += new EventHandler(this.WriteDoubleValues);
		this.testGridMenuItem.Text = "Grid";
		this.testGridMenuItem.Click += new EventHandler(this.DrawGrid);
		this.testHelpMenuItem.Text = "Help text";
		this.testHelpMenuItem.Click += new EventHandler(this.WriteHelpText);
		this.testStepMenuItem.Text = "Steps";
		this.testStepMenuItem.Click += new EventHandler(this.DrawStepPattern);
		this.testWaveMenuItem.Text = "Wave";
		this.testWaveMenuItem.Click += new EventHandler(this.DrawWavePattern);
		this.testDotGridMenuItem.Text = "Dot grid";
		this.testDotGridMenuItem.Click += new EventHandler(this.DrawDotGrid);
		this.testDotLatticeMenuItem.Text = "Dot lattice";
		this.testDotLatticeMenuItem.Click += new EventHandler(this.DrawDotLattice);
		this.testDelayedMenuItem.Text = "Delayed";
		this.testDelayedMenuItem.Click += new EventHandler(this.ShowDelayed);
		this.testScaleTableMenuItem.Text = "Scale table";
		this.testScaleTableMenuItem.Click += new EventHandler(this.WriteScaleTable);
		this.testMeasuredMenuItem.Text = "Measured lattice";
		this.testMeasuredMenuItem.Click += new EventHandler(this.DrawMeasuredLattice);
		this.testHalfLatticeMenuItem.Text = "Half lattice";
		this.testHalfLatticeMenuItem.Click += new EventHandler(this.DrawHalfLattice);
		this.testGridSmallMenuItem.Text = "Small grid";
		this.testGridSmallMenuItem.Click += new EventHandler(this.ExportGridSmall);
		this.testGridLargeMenuItem.Text = "Large grid";
		this.testGridLargeMenuItem.Click += new EventHandler(this.ExportGridLarge);
		this.testDiamondMenuItem.Text = "Diamond";
		this.testDiamondMenuItem.Click += new EventHandler(this.ExportDiamondPattern);
		this.testFrameOneMenuItem.Text = "Frame 1";
		this.testFrameOneMenuItem.Click += new EventHandler(this.ExportFrameOne);
		this.testFrameTwoMenuItem.Text = "Frame 2";
		this.testFrameTwoMenuItem.Click += new EventHandler(this.ExportFrameTwo);
		this.testStarPlusMenuItem.Text = "Star +";
		this.testStarPlusMenuItem.Click += new EventHandler(this.ExportStarPatternPlus);
		this.testStarMinusMenuItem.Text = "Star -";
		this.testStarMinusMenuItem.Click += new EventHandler(this.ExportStarPatternMinus);
		this.testRulerMenuItem.Text = "Ruler";
		this.testRulerMenuItem.Click += new EventHandler(this.ExportRulerLines);
		this.testScaleMarksMenuItem.Text = "Scale marks";
		this.testScaleMarksMenuItem.Click += new EventHandler(this.ExportScaleMarks);
		this.testLinearMenuItem.Text = "Linear series";
		this.testLinearMenuItem.Click += new EventHandler(this.ExportLinearSeries);
		this.testAngleMenuItem.Text = "Angles";
		this.testAngleMenuItem.Click += new EventHandler(this.ExportAngleSpec);
		this.testSineMenuItem.Text = "Sine wave";
		this.testSineMenuItem.Click += new EventHandler(this.ExportSineWave);
		this.testHexagonMenuItem.Text = "Hexagon points";
		this.testHexagonMenuItem.Click += new EventHandler(this.ExportHexagonPoints);
		this.testCircleMenuItem.Text = "Circle points";
		this.testCircleMenuItem.Click += new EventHandler(this.ExportCirclePoints);
		this.testPreset1MenuItem.Text = "Preset 1";
		this.testPreset1MenuItem.Click += new EventHandler(this.preset1_Click);
		this.testPreset2MenuItem.Text = "Preset 2";
		this.testPreset2MenuItem.Click += new EventHandler(this.preset2_Click);
		this.testRectangleMenuItem.Text = "Rectangle";
		this.testRectangleMenuItem.Click += new EventHandler(this.rectangle_Click);
		this.testSquare2MenuItem.Text = "Square 2";
		this.testSquare2MenuItem.Click += new EventHandler(this.square_Click);
		this.testRectangle30MenuItem.Text = "Rectangle 30";
		this.testRectangle30MenuItem.Click += new EventHandler(this.rectangle30_Click);
		this.testHLineMenuItem.Text = "Horizontal line";
		this.testHLineMenuItem.Click += new EventHandler(this.hline_Click);
		this.testVLineMenuItem.Text = "Vertical line";
		this.testVLineMenuItem.Click += new EventHandler(this.vline_Click);
		this.testWheelMenuItem.Text = "Wheel";
		this.testWheelMenuItem.Click += new EventHandler(this.wheel_Click);
		this.exportSamplesMenu.Text = "Sample exports";
		this.sampleMenuItem1.Text = "Sample";
		this.sampleMenuItem1.Click += new EventHandler(this.OnExportSampleClicked);
		this.sampleMenuItem2.Text = "Sample 2";
		this.sampleMenuItem2.Click += new EventHandler(this.OnExportSampleTwoClicked);
		this.sampleMenuItem3.Text = "Header";
		this.sampleMenuItem3.Click += new EventHandler(this.OnExportHeaderClicked);
		this.sampleMenuItem4.Text = "Units";
		this.sampleMenuItem4.Click += new EventHandler(this.OnExportUnitsClicked);
		this.sampleMenuItem5.Text = "Grid";
		this.sampleMenuItem5.Click += new EventHandler(this.OnExportGridClicked);
		this.sampleMenuItem6.Text = "Units 2";
		this.sampleMenuItem6.Click += new EventHandler(this.OnExportUnitsAltClicked);
		this.sampleMenuItem7.Text = "Grid 2";
		this.sampleMenuItem7.Click += new EventHandler(this.OnExportGridAltClicked);
		this.sampleMenuItem8.Text = "Notes";
		this.sampleMenuItem8.Click += new EventHandler(this.OnExportNotesClicked);
		this.sampleMenuItem9.Text = "Offsets";
		this.sampleMenuItem9.Click += new EventHandler(this.OnExportOffsetsClicked);
		this.sampleMenuItem10.Text = "Offsets 2";
		this.sampleMenuItem10.Click += new EventHandler(this.OnExportOffsetsAltClicked);
		this.sampleMenuItem11.Text = "Footer";
		this.sampleMenuItem11.Click += new EventHandler(this.OnExportFooterClicked);
		this.windowsMenu.Text = "&Window";
		this.jogWindowMenuItem.Text = "Jog window";
		this.jogWindowMenuItem.Click += new EventHandler(this.ToggleJogWindow);
		this.toolbarMenu.Text = "Toolbars";
		this.toolbarLargeMenuItem.Text = "Large icons";
		this.toolbarLargeMenuItem.Click += new EventHandler(this.ToggleToolbarSize);
		this.deviceMenu.Text = "&Device";
		this.programMenuItem.Text = "Program firmware";
		this.programMenuItem.Click += new EventHandler(this.ProgramDevice);
		this.readAllMenuItem.Text = "Read firmware";
		this.readAllMenuItem.Click += new EventHandler(this.ReadDevice);
		this.eraseAllMenuItem.Text = "Reset device";
		this.eraseAllMenuItem.Click += new EventHandler(this.EraseDevice);
		this.verifyMenuItem.Text = "Verify firmware";
		this.verifyMenuItem.Click += new EventHandler(this.VerifyDevice);
		this.helpMenuItemS.Text = "Expert S";
		this.helpMenuItemU.Text = "Expert U";
		this.helpMenuItemV.Text = "Expert V";
		this.helpMenuItemV.Click += new EventHandler(this.OnHelpMenuItemVClick);
		this.helpMenuItemW.Text = "Expert W";
		this.helpMenuItemW.Click += new EventHandler(this.OnHelpMenuItemWClick);
		this.helpMenuItemX.Text = "Expert X";
		this.helpMenuItemX.Click += new EventHandler(this.OnHelpMenuItemXClick);
		this.helpMenuItemY.Text = "Expert Y";
		this.helpMenuItemY.Click += new EventHandler(this.OnHelpMenuItemYClick);
		this.viewMenuItemJ.Text = "Expert J";
		this.viewMenuItemK.Text = "Expert K";
		this.viewMenuItemK.Click += new EventHandler(this.OnViewMenuItemKClick);
		this.viewMenuItemL.Text = "Expert L";
		this.viewMenuItemL.Click += new EventHandler(this.OnViewMenuItemLClick);
		this.viewMenuItemM.Text = "Expert M";
		this.viewMenuItemM.Click += new EventHandler(this.OnViewMenuItemMClick);
		this.viewMenuItemN.Text = "Expert N";
		this.viewMenuItemS.Text = "Expert S2";
		this.viewMenuItemS.Click += new EventHandler(this.OnViewMenuItemSClick);
		this.viewMenuItemV.Text = "Expert V2";
		this.viewMenuItemV.Click += new EventHandler(this.OnViewMenuItemVClick);
		this.toolsMenu.Text = "&Help";
		this.openManualMenuItem.Text = "Manual";
		this.openManualMenuItem.Click += new EventHandler(this.OpenManual);
		this.webLinkMenuItem.Text = "Web site";
		this.webLinkMenuItem.Click += new EventHandler(this.OpenLinkFromTag);
		this.setupMenuItem.Text = "Device setup";
		this.setupMenuItem.Click += new EventHandler(this.ConnectDevice);
		this.showInfoMenuItem.Text = "Information";
		this.showInfoMenuItem.Click += new EventHandler(this.ShowInfoDialog);
		this.refreshMenuItem.Text = "Refresh";
		this.refreshMenuItem.Click += new EventHandler(this.RefreshView);
		this.reportMenuItem.Text = "Report";
		this.reportMenuItem.Click += new EventHandler(this.ShowReport);
		this.helpMenuItem.Text = "Help";
		this.helpMenuItem.Click += new EventHandler(this.ShowHelpDialog);
		this.aboutMenuItem.Text = "About";
		this.aboutMenuItem.Click += new EventHandler(this.ShowAboutDialog);
		this.openButton.Text = "Open";
		this.openButton.Click += new EventHandler(this.OpenFileClick);
		this.openRecentButton.Text = "Recent";
		this.startStopButton.Text = "Job";
		this.runButton.Text = "Run";
		this.runButton.Click += new EventHandler(this.InsertMoveClick);
		this.stopButton.Text = "Stop";
		this.stopButton.Click += new EventHandler(this.ToggleDryRunClick);
		this.pauseButton.Text = "Pause";
		this.pauseButton.Click += new EventHandler(this.ToggleRunClick);
		this.ModeOneButton.Text = "M7";
		this.ModeOneButton.Click += new EventHandler(this.ToggleSpindleClick);
		this.ModeTwoButton.Text = "M8";
		this.ModeTwoButton.Click += new EventHandler(this.ToggleCoolantClick);
		this.ModeThreeButton.Text = "Spindle";
		this.ModeThreeButton.Click += new EventHandler(this.ToggleSpindleDirectionClick);
		this.spindleCwButton.Text = "CW";
		this.spindleCwButton.Click += new EventHandler(this.SelectRotationCw);
		this.spindleCcwButton.Text = "CCW";
		this.spindleCcwButton.Click += new EventHandler(this.SelectRotationCcw);
		this.option1Button.Text = "1";
		this.option1Button.CheckOnClick = true;
		this.option1Button.Click += new EventHandler(this.ToggleOption1);
		this.option2Button.Text = "2";
		this.option2Button.CheckOnClick = true;
		this.option2Button.Click += new EventHandler(this.ToggleOption2);
		this.option3Button.Text = "3";
		this.option3Button.CheckOnClick = true;
		this.option3Button.Click += new EventHandler(this.ToggleOption3);
		this.option4Button.Text = "4";
		this.option4Button.CheckOnClick = true;
		this.option4Button.Click += new EventHandler(this.ToggleOption4);
		this.option5Button.Text = "5";
		this.option5Button.CheckOnClick = true;
		this.option5Button.Click += new EventHandler(this.ToggleOption5);
		this.option6Button.Text = "6";
		this.option6Button.CheckOnClick = true;
		this.option6Button.Click += new EventHandler(this.ToggleOption6);
		this.option7Button.Text = "7";
		this.option7Button.CheckOnClick = true;
		this.option7Button.Click += new EventHandler(this.ToggleOption7);
		this.zoomInButton.Text = "+";
		this.zoomInButton.Click += new EventHandler(this.SetZoomLevelReduced);
		this.zoomOutButton.Text = "-";
		this.zoomOutButton.Click += new EventHandler(this.SetZoomLevelEnlarged);
		this.zoomFitButton.Text = "Fit";
		this.zoomFitButton.Click += new EventHandler(this.FitViewToExtents);
		this.viewTopButton.Text = "Top";
		this.viewTopButton.Click += new EventHandler(this.SetViewTop);
		this.viewFrontButton.Text = "Front";
		this.viewFrontButton.Click += new EventHandler(this.SetViewFront);
		this.viewSideButton.Text = "Side";
		this.viewSideButton.Click += new EventHandler(this.SetViewSide);
		this.viewResetButton.Text = "Reset";
		this.viewResetButton.Click += new EventHandler(this.ResetViewRotation);
		this.viewIsoButton.Text = "Iso";
		this.viewIsoButton.Click += new EventHandler(this.SetViewPerspective);
		this.setZeroButton.Text = "Set zero";
		this.setZeroButton.Click += new EventHandler(this.SetTargetPosition);
		this.goToZeroButton.Text = "Zero";
		this.goToZeroButton.Click += new EventHandler(this.MoveToTargetPosition);
		this.goToHomeButton.Text = "XY";
		this.goToHomeButton.Click += new EventHandler(this.MoveToZeroedPosition);
		this.goToParkButton.Text = "Park";
		this.goToParkButton.Click += new EventHandler(this.MoveToPark1);
		this.goToToolChangeButton.Text = "Park 2";
		this.goToToolChangeButton.Click += new EventHandler(this.MoveToPark2);
		this.goToPositionButton.Text = "Ref 1";
		this.goToPositionButton.Click += new EventHandler(this.MoveToRefPoint1);
		this.goToOffsetButton.Text = "Ref 2";
		this.goToOffsetButton.Click += new EventHandler(this.MoveToRefPoint2);
		this.clearAllButton.Text = "Home";
		this.clearAllButton.Click += new EventHandler(this.ClearAllOffsets);
		this.clearOffsetButton.Text = "Clear offset";
		this.clearOffsetButton.Click += new EventHandler(this.ResetAxisSelection);
		this.setOffsetButton.Text = "Set offset";
		this.setOffsetButton.Click += new EventHandler(this.ApplyToolOffset);
		this.resetOffsetButton.Text = "Z offset";
		this.resetOffsetButton.Click += new EventHandler(this.ApplyCurrentAxisOffset);
		this.toolSensorCycleButton.Text = "Measure";
		this.toolSensorCycleButton.Click += new EventHandler(this.RunToolSensorCycle);
		this.sensorReturnButton.Text = "Return";
		this.sensorReturnButton.Click += new EventHandler(this.RunSensorReturn);
		this.sensorMeasureButton.Text = "Sensor";
		this.sensorMeasureButton.Click += new EventHandler(this.RunSensorMeasure);
		this.input1MenuItem.Text = "Input 1";
		this.input2MenuItem.Text = "Input 2";
		this.input1Button.Text = "I1";
		this.input2Button.Text = "I2";
		this.testDrillMenuItem.Text = "Drill square";
		this.testDrillMenuItem.Click += new EventHandler(this.GenerateDrillProgram);
		this.testFacingMenuItem.Text = "Facing passes";
		this.testFacingMenuItem.Click += new EventHandler(this.GenerateFacingProgram);
		this.testFrameMenuItem.Text = "Frame";
		this.testFrameMenuItem.Click += new EventHandler(this.GenerateFrameProgram);
		this.testCircleProgramMenuItem.Text = "Circle";
		this.testCircleProgramMenuItem.Click += new EventHandler(this.GenerateCircleProgram);
		this.testCornerMenuItem.Text = "Corners";
		this.testCornerMenuItem.Click += new EventHandler(this.GenerateCornerProgram);
		this.testBoundsMenuItem.Text = "Bounds";
		this.testBoundsMenuItem.Click += new EventHandler(this.GenerateBoundsProgram);
		this.testMeshMenuItem.Text = "Mesh";
		this.testMeshMenuItem.Click += new EventHandler(this.GenerateMeshProgram);
		this.testTextMenuItem.Text = "Text";
		this.testTextMenuItem.Click += new EventHandler(this.GenerateTextProgram);
		this.testRandomMenuItem.Text = "Random layout";
		this.testRandomMenuItem.Click += new EventHandler(this.SendHomeCommand);
		this.outputSelfTestMenuItem.Text = "Output self-test";
		this.outputSelfTestMenuItem.Click += new EventHandler(this.RunSpindleSelfTest);
		this.stlSliceTestMenuItem.Text = "STL slice test";
		this.stlSliceTestMenuItem.Click += new EventHandler(this.RunProbeCycle);
		this.scrollLineUpMenuItem.Text = "Scroll line up";
		this.scrollLineUpMenuItem.Click += new EventHandler(this.ScrollLineUp);
		this.scrollLineDownMenuItem.Text = "Scroll line down";
		this.scrollLineDownMenuItem.Click += new EventHandler(this.ScrollLineDown);
		this.scrollPageUpMenuItem.Text = "Scroll page up";
		this.scrollPageUpMenuItem.Click += new EventHandler(this.ScrollPageUp);
		this.scrollPageDownMenuItem.Text = "Scroll page down";
		this.scrollPageDownMenuItem.Click += new EventHandler(this.ScrollPageDown);
		this.historyUpMenuItem.Text = "Previous command";
		this.historyUpMenuItem.Click += new EventHandler(this.NavigateHistoryUp);
		this.historyDownMenuItem.Text = "Next command";
		this.historyDownMenuItem.Click += new EventHandler(this.NavigateHistoryDown);
		this.toolStripContainer.Dock = DockStyle.Fill;
		this.toolStripContainer.TopToolStripPanel.Controls.Add(this.topToolBarThird);
		this.toolStripContainer.TopToolStripPanel.Controls.Add(this.topToolBarSecond);
		this.toolStripContainer.TopToolStripPanel.Controls.Add(this.topToolBarFirst);
		this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.leftToolBarThird);
		this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.leftToolBarSecond);
		this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.leftToolBarFirst);
		this.toolStripContainer.ContentPanel.Controls.Add(this.chromePanel);
		this.chromePanel.Dock = DockStyle.Fill;
		this.chromePanel.Controls.Add(this.mainPanel);
		this.chromePanel.Controls.Add(this.padPanelRight);
		this.chromePanel.Controls.Add(this.padPanelLeft);
		this.chromePanel.Controls.Add(this.padPanelTop);
		this.padPanelTop.Dock = DockStyle.Top;
		this.padPanelTop.Height = 4;
		this.padPanelLeft.Dock = DockStyle.Left;
		this.padPanelLeft.Width = 4;
		this.padPanelRight.Dock = DockStyle.Right;
		this.padPanelRight.Width = 260;
		this.padPanelRight.Controls.Add(this.viewPanel);
		this.padPanelRight.Controls.Add(this.optionsPanel);
		this.padPanelRight.Controls.Add(this.jogDistanceButton);
		this.padPanelRight.Controls.Add(this.toolPanel);
		this.padPanelRight.Controls.Add(this.navigationBar);
		this.padPanelRight.Controls.Add(this.axisPanel);
		this.viewPanel.Dock = DockStyle.Fill;
		this.toolPanel.Dock = DockStyle.Top;
		this.jogDistanceButton.Dock = DockStyle.Top;
		this.jogDistanceButton.Text = "Jog distance";
		this.jogDistanceButton.Click += new EventHandler(this.UpdateJogDistanceMenu);
		this.navigationBar.Dock = DockStyle.Top;
		this.mainPanel.Dock = DockStyle.Fill;
		this.mainPanel.Controls.Add(this.fillPanel);
		this.mainPanel.Controls.Add(this.scriptPanel);
		this.mainPanel.Controls.Add(this.helpPanel);
		this.mainPanel.Controls.Add(this.viewMode);
		this.viewMode.Dock = DockStyle.Bottom;
		this.viewMode.ModeChanged += new ViewModeHost.ModeChangedHandler(this.ApplyViewMode);
		this.fillPanel.Controls.Add(this.splitContainer);
		this.scriptPanel.Controls.Add(this.infoList);
		this.helpPanel.Controls.Add(this.summaryListView);
		this.splitContainer.Dock = DockStyle.Fill;
		this.splitContainer.Orientation = Orientation.Horizontal;
		this.splitContainer.Panel1.Controls.Add(this.viewport);
		this.splitContainer.Panel2.Controls.Add(this.fileList);
		this.splitContainer.Panel2.Controls.Add(this.scrollBar);
		this.splitContainer.Panel2.Controls.Add(this.searchBox);
		this.viewport.Dock = DockStyle.Fill;
		this.viewport.Controls.Add(this.MachineView);
		this.viewport.Controls.Add(this.overlayPanel);
		this.MachineView.Dock = DockStyle.Fill;
		this.overlayPanel.Dock = DockStyle.Top;
		this.overlayPanel.Height = 34;
		this.overlayPanel.Controls.Add(this.spindleSpeedBar);
		this.overlayPanel.Controls.Add(this.speedScrollBar);
		this.speedScrollBar.Dock = DockStyle.Top;
		this.speedScrollBar.Maximum = 200;
		this.speedScrollBar.Value = 100;
		this.spindleSpeedBar.Dock = DockStyle.Top;
		this.spindleSpeedBar.Maximum = 100;
		this.spindleSpeedBar.Value = 50;
		this.scriptPanel.Visible = false;
		this.helpPanel.Visible = false;
		this.fileList.Dock = DockStyle.Fill;
		this.fileList.View = View.Details;
		this.fileList.VirtualMode = true;
		this.fileList.OwnerDraw = true;
		this.fileList.FullRowSelect = true;
		this.fileList.HideSelection = false;
		this.fileList.Columns.AddRange(new ColumnHeader[] { this.lineNumberColumn, this.lineTextColumn, this.lineFlagColumn });
		this.lineFlagColumn.Width = 30;
		this.lineNumberColumn.Text = "#";
		this.lineNumberColumn.Width = 60;
		this.lineTextColumn.Text = "Line";
		this.lineTextColumn.Width = 400;
		this.fileList.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.RetrieveVirtualItem);
		this.fileList.DrawColumnHeader += delegate(object sender, DrawListViewColumnHeaderEventArgs e) { e.DrawDefault = true; };
		this.fileList.DrawSubItem += new DrawListViewSubItemEventHandler(this.DrawItemSubItem);
		this.fileList.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(this.OnVirtualSelectionChanged);
		this.fileList.SelectedIndexChanged += new EventHandler(this.OnListSelectionChanged);
		this.fileList.Resize += new EventHandler(this.ResizeFileListColumns);
		this.scrollBar.Dock = DockStyle.Right;
		this.scrollBar.Scroll += new ScrollEventHandler(this.OnScrollMoved);
		this.scrollBar.ValueChanged += new EventHandler(this.OnScrollValueChanged);
		this.scrollBar.MouseCaptureChanged += new EventHandler(this.SyncScrollPosition);
		this.searchBox.Dock = DockStyle.Bottom;
		this.searchBox.KeyPress += new KeyPressEventHandler(this.FilterDecimalKey);
		this.searchBox.KeyDown += new KeyEventHandler(this.HandleCommandKey);
		this.searchBox.KeyUp += new KeyEventHandler(this.HandleBackKey);
		this.searchBox.Enter += new EventHandler(this.HighlightSearchBox);
		this.searchBox.Leave += new EventHandler(this.HighlightSearchBox);
		this.searchBox.TextChanged += new EventHandler(this.UpdateInputTooltip);
		this.axisPanel.Dock = DockStyle.Top;
		this.optionsPanel.Dock = DockStyle.Top;
		this.optionsPanel.AutoSize = true;
		this.optionsPanel.Controls.AddRange(new Control[] { this.transformAllCheckBox, this.checkAxisOffset, this.checkOffsetActive, this.transformCheckBox, this.jogCheckBox, this.setOffsetCheckBox });
		this.transformAllCheckBox.Text = "All";
		this.transformAllCheckBox.AutoCheck = false;
		this.transformAllCheckBox.ThreeState = true;
		this.transformAllCheckBox.Click += new EventHandler(this.ToggleAllOptions);
		this.checkAxisOffset.Text = "Axis offset";
		this.checkAxisOffset.AutoCheck = false;
		this.checkAxisOffset.Click += new EventHandler(this.ToggleFirstOption);
		this.checkOffsetActive.Text = "Work offset";
		this.checkOffsetActive.AutoCheck = false;
		this.checkOffsetActive.Click += new EventHandler(this.ToggleSecondOption);
		this.transformCheckBox.Text = "Transformation";
		this.transformCheckBox.AutoCheck = false;
		this.transformCheckBox.Click += new EventHandler(this.ToggleThirdOption);
		this.jogCheckBox.Text = "Jog";
		this.jogCheckBox.CheckedChanged += new EventHandler(this.OnJogCheckedChanged);
		this.setOffsetCheckBox.Text = "Offset";
		this.summaryListView.Dock = DockStyle.Fill;
		this.summaryListView.View = View.Details;
		this.summaryListView.HeaderStyle = ColumnHeaderStyle.None;
		this.summaryListView.Columns.AddRange(new ColumnHeader[] { this.summaryNameColumn, this.summaryValueColumn });
		this.summaryNameColumn.Width = 120;
		this.summaryValueColumn.Width = 120;
		this.infoList.Dock = DockStyle.Fill;
		this.infoList.View = View.Details;
		this.infoList.HeaderStyle = ColumnHeaderStyle.None;
		this.infoList.Columns.AddRange(new ColumnHeader[] { this.infoNameColumn, this.infoValueColumn });
		this.infoNameColumn.Width = 120;
		this.infoValueColumn.Width = 120;
		this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabel, this.statusLabel2, this.statusFlagsLabel, this.progressBar, this.bufferProgressBar, this.bufferLabel });
		this.statusFlagsLabel.Spring = true;
		this.statusFlagsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.refreshTimer.Interval = 100;
		this.refreshTimer.Tick += new EventHandler(this.OnTimerTick);
		this.AllowDrop = true;
		this.ClientSize = new System.Drawing.Size(1024, 720);
		this.MainMenuStrip = this.mainMenu;
		this.Controls.Add(this.toolStripContainer);
		this.Controls.Add(this.statusStrip);
		this.Controls.Add(this.mainMenu);
		this.Text = "CncMachine";
		this.DragEnter += new DragEventHandler(this.OnFileDragEnter);
		this.DragDrop += new DragEventHandler(this.OnFileDrop);
		this.Load += new EventHandler(this.HandleLoad);
		this.Shown += new EventHandler(this.HandleStartupDelayed);
		this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
		this.Resize += new EventHandler(this.HandleResize);
		this.ResizeEnd += new EventHandler(this.HandleResizeEnd);
		this.mainMenu.Items.AddRange(new ToolStripItem[] {
					this.fileMenu,
					this.editMenu,
					this.viewMenu,
					this.programMenu,
					this.machineMenu,
					this.utilitiesMenu,
					this.windowsMenu,
					this.deviceMenu,
					this.toolsMenu
				});
		this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.openMenuItem,
					this.reloadMenuItem,
					this.recentFilesMenu,
					this.importMenuItem,
					this.exportMenuItem,
					this.saveMenuItem,
					this.saveAsMenuItem,
					this.exportProgramMenuItem,
					new ToolStripSeparator(),
					this.settingsFileMenuItem,
					this.optionsMenuItem,
					this.languageMenuItem,
					this.expertMenuItem,
					new ToolStripSeparator(),
					this.exitMenuItem
				});
		this.importMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.openProgramMenuItem,
					this.importProjectMenuItem
				});
		this.exportMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.miActionLiveEditGCode,
					this.miActionLiveMDI,
					this.miActionLiveEditProject,
					this.miActionLivePause,
					this.exportPointsMenuItem,
					this.saveProjectMenuItem
				});
		this.settingsFileMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.miActionSettingsLoad,
					this.miActionSettingsSave
				});
		this.expertMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.expertItem1,
					this.expertItem2,
					this.expertItem3,
					this.expertItem4
				});
		this.editMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.copyMenuItem,
					this.pasteMenuItem,
					this.clearProgramMenuItem,
					this.clearTableMenuItem,
					this.newProgramMenuItem,
					new ToolStripSeparator(),
					this.editorMenuItem,
					this.feedRatesMenuItem,
					this.historyUpMenuItem,
					this.historyDownMenuItem
				});
		this.editorMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.editGCodeMenuItem
				});
		this.machineMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.insertMenuItem,
					new ToolStripSeparator(),
					this.runMenuItem,
					this.stopMenuItem,
					this.pauseMenuItem,
					this.simulationMenuItem,
					this.sdCardStartMenuItem,
					this.machineReportMenuItem,
					new ToolStripSeparator(),
					this.homeMenu,
					this.goToMenu,
					this.setPositionMenu,
					this.storeMenu,
					this.offsetMenu,
					this.menuToolSensor,
					this.menuTool,
					this.menuProbe,
					this.menuUserCommands,
					new ToolStripSeparator(),
					this.ModeOneMenuItem,
					this.ModeTwoMenuItem,
					this.ModeThreeMenuItem,
					this.spindleOnMenuItem,
					this.spindleModeMenuItem,
					this.speedUpMenuItem,
					this.speedDownMenuItem,
					this.singleJogMenuItem,
					this.softLimitsMenuItem,
					this.transformMenuItem
				});
		this.insertMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.insertLinearMenuItem,
					this.insertRapidMenuItem,
					this.insertDwellMenuItem,
					this.insertToolChangeMenuItem,
					this.insertRepeatMenuItem,
					this.insertSelectedMenuItem
				});
		this.viewMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.zoomMenu,
					this.viewTopMenuItem,
					this.viewFrontMenuItem,
					this.viewSideMenuItem,
					this.viewIsoMenuItem,
					this.viewResetMenuItem,
					this.rotateMenuItem,
					this.panMenuItem,
					this.displayMenuItem,
					this.playbackMenuItem,
					this.playbackForwardMenuItem,
					this.playbackBackMenuItem,
					new ToolStripSeparator(),
					this.displayOptionsMenu,
					this.axisMenuItem,
					this.materialMenu
				});
		this.zoomMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.zoomInMenuItem,
					this.zoomOutMenuItem,
					this.zoomFitMenuItem,
					this.zoomResetMenuItem
				});
		this.displayOptionsMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.viewGridMenuItem,
					this.viewAxesMenuItem,
					this.viewBoxMenuItem,
					this.viewToolMenuItem,
					this.viewToolHandleMenuItem,
					this.viewHomeMenuItem,
					this.viewParkMenuItem,
					this.viewToolChangeMenuItem,
					this.viewToolLengthMenuItem,
					this.viewStoredPosMenuItem,
					this.viewLabelsMenuItem,
					this.viewExtentsMenuItem,
					this.viewDirectionMenuItem,
					this.viewCompletedMenuItem,
					this.viewGaugeXMenuItem,
					this.viewGaugeYMenuItem,
					this.viewGaugeZMenuItem,
					this.viewGaugeAMenuItem,
					this.viewGaugeBMenuItem,
					this.viewGaugeCMenuItem,
					this.viewGaugeUMenuItem,
					this.viewGaugeVMenuItem,
					this.viewGaugeWMenuItem,
					this.viewToolSizeMenuItem,
					this.viewToolRadiusMenuItem,
					this.viewFollowToolMenuItem,
					this.viewPerspectiveMenuItem
				});
		this.axisMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.axisOffsetMenuItem,
					this.axisOffset1MenuItem,
					this.axisOffset2MenuItem
				});
		this.materialMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.materialSolidMenuItem,
					new ToolStripSeparator()
				});
		this.programMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.editProgramMenuItem,
					this.saveProgramMenuItem,
					new ToolStripSeparator(),
					this.FindNextMenu,
					this.FindPrevMenu,
					this.FindNextTextMenu,
					this.FindPrevTextMenu,
					this.selectMenu,
					this.transformMenu,
					this.startInterpolationMenuItem,
					this.stopInterpolationMenuItem,
					this.generateMenuItem,
					this.exportCodeMenuItem
				});
		this.selectMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.SelectNextMarkedMenu,
					this.SelectPrevMarkedMenu,
					this.SelectAllMarkedMenu,
					this.InvertMarkMenu,
					this.ClearSelectionMenu,
					new ToolStripSeparator(),
					this.miWindowGcodeNextLine,
					this.miWindowGcodePrevLine,
					this.miWindowGcodePageUp,
					this.miWindowGcodePageDown,
					this.miWindowGcodeXNextLine,
					this.miWindowGcodeXPrevLine,
					new ToolStripSeparator(),
					this.scrollLineUpMenuItem,
					this.scrollLineDownMenuItem,
					this.scrollPageUpMenuItem,
					this.scrollPageDownMenuItem
				});
		this.transformMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.ChangeSettingsMenu,
					this.OffsetMenu,
					this.NegateOffsetMenu,
					this.CenterOffsetMenu,
					this.CenterMenu,
					this.InsertMenu,
					this.ToggleFirstMenu,
					this.ToggleSecondMenu,
					this.ToggleThirdMenu,
					this.ScaleMenu,
					this.InterpolateMenu,
					this.ProgramNameMenu
				});
		this.generateMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.miGenerateFirst,
					this.miGenerateSecond,
					this.miGenerateThird
				});
		this.homeMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.homeMenuItem,
					this.parkMenuItem
				});
		this.goToMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.homingSequenceMenuItem,
					this.goToZeroMenuItem,
					this.goToHomeMenuItem,
					this.goToParkMenuItem,
					this.goToToolChangeMenuItem,
					this.goToStoredPos1MenuItem,
					this.goToStoredPos2MenuItem,
					this.goToStoredPos3MenuItem,
					this.goToStoredPos4MenuItem,
					this.goToStoredPos5MenuItem,
					this.goToStoredPos6MenuItem,
					this.goToStoredPos7MenuItem,
					this.goToStoredPos8MenuItem,
					this.goToStoredPos9MenuItem,
					this.goToPositionMenuItem,
					this.goToOffsetMenuItem,
					this.moveMenuItem,
					this.jogMenuItem
				});
		this.setPositionMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.setPositionEnableMenuItem,
					this.setZeroMenuItem,
					this.setAxisXMenuItem,
					this.setAxisYMenuItem,
					this.setAxisZMenuItem,
					this.setAxisAMenuItem,
					this.setAxisBMenuItem,
					this.setAxisCMenuItem,
					this.setAxisUMenuItem,
					this.setAxisVMenuItem,
					this.setAxisWMenuItem,
					this.setParkMenuItem,
					this.setToolChangeMenuItem,
					this.storePos1MenuItem,
					this.storePos2MenuItem,
					this.storePos3MenuItem,
					this.storePos4MenuItem,
					this.storePos5MenuItem,
					this.storePos6MenuItem,
					this.storePos7MenuItem,
					this.storePos8MenuItem,
					this.storePos9MenuItem,
					this.setPositionMenuItem,
					this.setOffsetPositionMenuItem,
					this.setAxisZeroMenuItem
				});
		this.storeMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.storeAxisPos1MenuItem,
					this.storeAxisPos2MenuItem,
					this.storeAxisPos3MenuItem,
					this.storeAxisPos4MenuItem,
					this.storeAxisPos5MenuItem,
					this.storeAxisPos6MenuItem,
					this.storeAxisPos7MenuItem,
					this.storeAxisPos8MenuItem,
					this.storeAxisPos9MenuItem,
					this.storeAxisPark1MenuItem,
					this.storeAxisPark2MenuItem,
					new ToolStripSeparator(),
					this.storeAxis1OffsetMenuItem,
					this.storeAxis2OffsetMenuItem,
					this.storeAxis3OffsetMenuItem,
					this.storeAxis4OffsetMenuItem,
					this.storeAxis5OffsetMenuItem,
					this.storeAxis6OffsetMenuItem,
					this.storeAxis7OffsetMenuItem,
					this.storeAxis8OffsetMenuItem,
					this.storeAxis9OffsetMenuItem,
					this.parkAxis1MenuItem,
					this.parkAxis2MenuItem,
					new ToolStripSeparator(),
					this.saveWorkOriginMenuItem,
					this.saveMachineOriginMenuItem,
					this.saveWorkOriginOffsetMenuItem,
					this.saveMachineOriginOffsetMenuItem
				});
		this.offsetMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.menuClearOffset,
					this.menuSetOffset,
					this.menuResetOffset,
					this.menuSelectAxisMask1,
					this.menuSelectAxisMask2,
					this.menuSelectAxisMask4,
					this.menuSelectAxisMask3,
					this.menuSelectAxisMask8,
					this.menuSelectAxisMask16,
					this.menuSelectAxisMask32,
					this.menuSelectAxisMask56,
					this.menuSelectAxisMask64,
					this.menuSelectAxisMask128,
					this.menuSelectAxisMask192,
					this.menuSelectAxisMask256,
					this.menuEditOffset,
					this.menuApplyCorner,
					this.menuCenterMaterial,
					this.menuPositionMaterial,
					this.menuCenterMaterialX,
					this.menuCenterMaterialY,
					this.menuSurfaceDistance,
					this.menuOffsetNote,
					this.menuHomeSetup
				});
		this.menuToolWidth.DropDownItems.AddRange(new ToolStripItem[] {
					this.menuToolWidthPlus,
					this.menuToolWidthMinus
				});
		this.menuToolLength.DropDownItems.AddRange(new ToolStripItem[] {
					this.menuToolLengthPlus,
					this.menuToolLengthMinus
				});
		this.menuApplyCorner.DropDownItems.AddRange(new ToolStripItem[] {
					this.menuNegateOffset,
					this.menuHalfOffset,
					this.menuFoamSurface
				});
		this.menuToolSensor.DropDownItems.AddRange(new ToolStripItem[] {
					this.menuToolSensorCycle,
					this.menuSensorReturn,
					this.menuSensorMeasure,
					this.menuSensorReturnB,
					this.menuSensorProbeB,
					this.menuRecordA,
					this.menuRecordB,
					this.menuRecordC,
					this.menuRecordD,
					this.menuCalibrate,
					this.menuSaveReference,
					this.menuApplyReference
				});
		this.menuTool.DropDownItems.AddRange(new ToolStripItem[] {
					this.menuSetTool,
					this.menuSetToolOffset,
					this.menuToolTable,
					this.menuToolEditor,
					this.menuToolWidth,
					this.menuToolLength
				});
		this.menuProbe.DropDownItems.AddRange(new ToolStripItem[] {
					this.menuClearAll
				});
		this.menuUserCommands.DropDownItems.AddRange(new ToolStripItem[] {
					this.macroMenuItem
				});
		this.macroMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.macroAnchorMenuItem,
					new ToolStripSeparator { Visible = false }
				});
		this.jogDistanceMenu.Items.AddRange(new ToolStripItem[] {
					this.jogDistanceBaseMenuItem,
					this.jogDistance1MenuItem,
					this.jogDistance2MenuItem,
					this.jogDistance5MenuItem,
					this.jogDistance10MenuItem,
					this.jogDistance20MenuItem,
					this.jogDistance50MenuItem,
					this.jogDistance100MenuItem
				});
		this.transformMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
					this.transformAMenuItem,
					this.transformBMenuItem
				});
		this.utilitiesMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.drawingMenu,
					this.exportSamplesMenu,
					this.outputSelfTestMenuItem,
					this.stlSliceTestMenuItem
				});
		this.drawingMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.testSquareMenuItem,
					this.testDoubleMenuItem,
					this.testGridMenuItem,
					this.testHelpMenuItem,
					this.testStepMenuItem,
					this.testWaveMenuItem,
					this.testDotGridMenuItem,
					this.testDotLatticeMenuItem,
					this.testDelayedMenuItem,
					this.testScaleTableMenuItem,
					this.testMeasuredMenuItem,
					this.testHalfLatticeMenuItem,
					new ToolStripSeparator(),
					this.testGridSmallMenuItem,
					this.testGridLargeMenuItem,
					this.testDiamondMenuItem,
					this.testFrameOneMenuItem,
					this.testFrameTwoMenuItem,
					this.testStarPlusMenuItem,
					this.testStarMinusMenuItem,
					new ToolStripSeparator(),
					this.testRulerMenuItem,
					this.testScaleMarksMenuItem,
					this.testLinearMenuItem,
					this.testAngleMenuItem,
					this.testSineMenuItem,
					this.testHexagonMenuItem,
					this.testCircleMenuItem,
					new ToolStripSeparator(),
					this.testPreset1MenuItem,
					this.testPreset2MenuItem,
					this.testRectangleMenuItem,
					this.testSquare2MenuItem,
					this.testRectangle30MenuItem,
					this.testHLineMenuItem,
					this.testVLineMenuItem,
					this.testWheelMenuItem,
					new ToolStripSeparator(),
					this.testDrillMenuItem,
					this.testFacingMenuItem,
					this.testFrameMenuItem,
					this.testCircleProgramMenuItem,
					this.testCornerMenuItem,
					this.testBoundsMenuItem,
					this.testMeshMenuItem,
					this.testTextMenuItem,
					this.testRandomMenuItem
				});
		this.exportSamplesMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.sampleMenuItem1,
					this.sampleMenuItem2,
					this.sampleMenuItem3,
					this.sampleMenuItem4,
					this.sampleMenuItem5,
					this.sampleMenuItem6,
					this.sampleMenuItem7,
					this.sampleMenuItem8,
					this.sampleMenuItem9,
					this.sampleMenuItem10,
					this.sampleMenuItem11
				});
		this.windowsMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.jogWindowMenuItem,
					this.toolbarMenu
				});
		this.toolbarMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.toolbarLargeMenuItem
				});
		this.deviceMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.programMenuItem,
					this.readAllMenuItem,
					this.eraseAllMenuItem,
					this.verifyMenuItem,
					this.helpMenuItemS,
					this.helpMenuItemU,
					this.helpMenuItemV,
					this.helpMenuItemW,
					this.helpMenuItemX,
					this.helpMenuItemY,
					this.viewMenuItemJ,
					this.viewMenuItemK,
					this.viewMenuItemL,
					this.viewMenuItemM,
					this.viewMenuItemN,
					this.viewMenuItemS,
					this.viewMenuItemV
				});
		this.toolsMenu.DropDownItems.AddRange(new ToolStripItem[] {
					this.openManualMenuItem,
					this.webLinkMenuItem,
					this.setupMenuItem,
					this.showInfoMenuItem,
					this.refreshMenuItem,
					this.reportMenuItem,
					this.helpMenuItem,
					this.aboutMenuItem
				});
		this.topToolBarFirst.Items.AddRange(new ToolStripItem[] {
					this.openButton,
					this.openRecentButton,
					this.runButton,
					this.stopButton,
					this.pauseButton
				});
		this.topToolBarSecond.Items.AddRange(new ToolStripItem[] {
					this.ModeOneButton,
					this.ModeTwoButton,
					this.ModeThreeButton,
					this.spindleCwButton,
					this.spindleCcwButton
				});
		this.topToolBarThird.Items.AddRange(new ToolStripItem[] {
					this.option1Button,
					this.option2Button,
					this.option3Button,
					this.option4Button,
					this.option5Button,
					this.option6Button,
					this.option7Button,
					this.input1Button,
					this.input2Button
				});
		this.leftToolBarFirst.Items.AddRange(new ToolStripItem[] {
					this.zoomInButton,
					this.zoomOutButton,
					this.zoomFitButton,
					this.viewTopButton,
					this.viewFrontButton,
					this.viewSideButton,
					this.viewResetButton,
					this.viewIsoButton
				});
		this.leftToolBarSecond.Items.AddRange(new ToolStripItem[] {
					this.setZeroButton,
					this.goToZeroButton,
					this.goToHomeButton,
					this.goToParkButton,
					this.goToToolChangeButton,
					this.goToPositionButton,
					this.goToOffsetButton
				});
		this.leftToolBarThird.Items.AddRange(new ToolStripItem[] {
					this.clearAllButton,
					this.clearOffsetButton,
					this.setOffsetButton,
					this.resetOffsetButton,
					this.toolSensorCycleButton,
					this.sensorReturnButton,
					this.sensorMeasureButton
				});
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void PopulateSummaryList()
	{
					this.summaryListView.Groups.Clear();
					this.summaryListView.Items.Clear();
			this.summaryListView.Groups.Add(new System.Windows.Forms.ListViewGroup(string.Empty, System.Windows.Forms.HorizontalAlignment.Left));
			ListViewItem listViewItem;
			
			if (AppContext.GetLines() == null || AppContext.GetLines().Count == 0)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Demo_File_No_", @"Demo File: - No -"));
				listViewItem.SubItems.Add(string.Empty);
				listViewItem.Group = this.summaryListView.Groups[0];
				return;
			}
		listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Demo_File_", @"Demo File:"));
			listViewItem.SubItems.Add(Path.GetFileNameWithoutExtension(AppContext.GetLoadedFile().GetFullPath()));
			listViewItem.Group = this.summaryListView.Groups[0];
			string unitsText = AppSettings.GetUnits().ToString();
			switch (AppSettings.GetUnits())
			{
				case AxisMapper.UNITS.Millimeters:
					unitsText = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"mm:_", @"mm: ");
					break;
				case AxisMapper.UNITS.Inches:
					unitsText = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"in:_", @"in:  ");
					break;
			}

			listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Area_Unit_", @"Area Unit:"));
			listViewItem.SubItems.Add(unitsText);
			listViewItem.Group = this.summaryListView.Groups[0];

			AxisMapper.AxisMotion minimum = AppContext.GetProgramStats().GetMinimum();
			AxisMapper.AxisMotion minimumInUnits = minimum.WithUnits(AppSettings.GetUnits());
			AxisMapper.AxisMotion maximum = AppContext.GetProgramStats().GetMaximum();
			AxisMapper.AxisMotion maximumInUnits = maximum.WithUnits(AppSettings.GetUnits());
			#region XmlFile_Position
			if (AppSettings.GetSettings().NumberOfAxes > 0)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.A).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.A).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 1)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.B).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.B).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 2)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.C).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.C).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 3)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.D).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.D).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 4)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.E).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.E).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 5)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.F).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.F).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 6)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.G).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.G).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 7)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.H).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.H).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 8)
			{
				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I));
				listViewItem.SubItems.Add(minimumInUnits.HwAxisToValue(CncMachine.HWAxis.I).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];

				listViewItem = this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I));
				listViewItem.SubItems.Add(maximumInUnits.HwAxisToValue(CncMachine.HWAxis.I).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				listViewItem.Group = this.summaryListView.Groups[0];
			}
			#endregion

			AxisMapper.AxisMotion workMinimum = AppContext.GetProgramStats().GetWorkMinimum();
			AxisMapper.AxisMotion workMinimumInUnits = workMinimum
				.WithUnits(AppSettings.GetUnits());
			AxisMapper.AxisMotion workMaximum = AppContext.GetProgramStats().GetWorkMaximum();
			AxisMapper.AxisMotion workMaximumInUnits = workMaximum.WithUnits(AppSettings.GetUnits());

			if (AppSettings.GetSettings().NumberOfAxes > 0)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.A).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.A)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.A).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 1)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.B).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.B)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.B).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 2)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.C).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.C)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.C).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 3)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.D).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.D)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.D).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 4)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.E).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.E)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.E).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 5)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.F).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.F)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.F).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 6)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.G).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.G)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.G).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 7)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.H).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.H)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.H).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			if (AppSettings.GetSettings().NumberOfAxes > 8)
			{
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"XmlFile_", @"XmlFile:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I)).SubItems.Add(workMinimumInUnits.HwAxisToValue(CncMachine.HWAxis.I).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Device_", @"Device:") + @"_" + ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Models_", @"Models:") + @"_" + AxisMapper.AxisMotion.AxisName(CncMachine.HWAxis.I)).SubItems.Add(workMaximumInUnits.HwAxisToValue(CncMachine.HWAxis.I).ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}

			this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Debug_File_More_then_X_Rows", @"Debug File: More then X Rows")).SubItems.Add(AppContext.GetProgramStats().GetTotalDistance().ToString(@"0.0000", System.Globalization.CultureInfo.InvariantCulture));
			this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];


			TimeSpan jobTime = TimeSpan.FromMinutes(AppSettings.GetSettings().TimeCalcFactor * AppContext.GetProgramStats().GetJobMinutes());
			this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Job_Time", @"Job Time")).SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{0:00}:{1:00}:{2:00}", (int)jobTime.TotalHours, jobTime.Minutes, jobTime.Seconds));
			this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];

			if (AppSettings.GetJobCounter().Number > 0D)
			{
				TimeSpan averageTime = TimeSpan.FromMinutes(AppSettings.GetSettings().TimeCalcFactor * (AppContext.GetProgramStats().GetTotalFeedTime() / AppSettings.GetJobCounter().Number + AppContext.GetProgramStats().GetTotalRapidTime() / AppSettings.GetJobCounter().Number));
				this.summaryListView.Items.Add(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, @"Job_Time", @"Job Time") + @"_-_Average:").SubItems.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{0:00}:{1:00}:{2:00}", (int)averageTime.TotalHours, averageTime.Minutes, averageTime.Seconds));
				this.summaryListView.Items[this.summaryListView.Items.Count - 1].Group = this.summaryListView.Groups[0];
			}
	}
}
