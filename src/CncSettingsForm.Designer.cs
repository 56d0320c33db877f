using System;
using System.Drawing;
using System.Windows.Forms;
using CncMachine;

/// <summary>
/// The dialog's controls and their layout. The partials reach the same controls under four naming
/// schemes; each control is declared once under its descriptive name, the other names are
/// forwards to it. General settings sit in one scrolling list, the per-axis settings in a grid
/// with one column per axis.
/// </summary>
public sealed partial class CncSettingsForm : Form
{
    private System.ComponentModel.IContainer components;
    private Setting setting;
    private EventHandler funcHandler;
    private ColorSettingsForm controllerLink;
    private ProgramStore programStore;
    private StatusFlagsForm toolTable;
    private AxisCalibrationForm cycleState;
    private ComboBox machineTypeBox;
    private NumericUpDown xyuvDistanceBox;
    private NumericUpDown numberOfAxesBox;
    private ComboBox axisBox1;
    private ComboBox axisBox2;
    private ComboBox axisBox3;
    private ComboBox axisBox4;
    private ComboBox axisBox5;
    private ComboBox axisBox6;
    private ComboBox axisBox7;
    private ComboBox axisBox8;
    private ComboBox axisBox9;
    private ComboBox slaveBox1;
    private ComboBox slaveBox2;
    private ComboBox slaveBox3;
    private ComboBox slaveBox4;
    private ComboBox slaveBox5;
    private ComboBox slaveBox6;
    private ComboBox slaveBox7;
    private ComboBox slaveBox8;
    private ComboBox slaveBox9;
    private Label axisLabel1;
    private Label axisLabel2;
    private Label axisLabel3;
    private Label axisLabel4;
    private Label axisLabel5;
    private Label axisLabel6;
    private Label axisLabel7;
    private Label axisLabel8;
    private Label axisLabel9;
    private Label axisCaption1;
    private Label axisCaption2;
    private Label axisCaption3;
    private Label axisCaption4;
    private Label axisCaption5;
    private Label axisCaption6;
    private Label axisCaption7;
    private Label axisCaption8;
    private Label axisCaption9;
    private RadioButton millimetersRadio;
    private RadioButton inchesRadio;
    private CheckBox speedOverrideCheck;
    private CheckBox speedOverrideFeedOnlyCheck;
    private RadioButton speedCalcAllRadio;
    private RadioButton speedCalcLinearRadio;
    private RadioButton speedCalcLinearRotationRadio;
    private RadioButton speedCalcTowersRadio;
    private NumericUpDown feedBox;
    private NumericUpDown traverseBox;
    private ComboBox skinBox;
    private NumericUpDown lookaheadAngleBox;
    private NumericUpDown lookaheadRadiusBox;
    private CheckBox lookaheadDominantCheck;
    private CheckBox splitArcsCheck;
    private NumericUpDown interpolationResolutionBox;
    private NumericUpDown speedToleranceBox;
    private NumericUpDown displayResolutionBox;
    private NumericUpDown displaySegmentsBox;
    private NumericUpDown displayLimitBox;
    private CheckBox displayViewHoverCheck;
    private NumericUpDown displayRotationBox;
    private CheckBox displayMirrorXCheck;
    private CheckBox displayMirrorYCheck;
    private NumericUpDown optimizationThresholdBox;
    private TextBox gcodeEditorBox;
    private CheckBox extPinEnabledCheck;
    private CheckBox extPinInvertCheck;
    private CheckBox extPinIsEStopCheck;
    private CheckBox extPinIsPauseCheck;
    private CheckBox extPinTriggerOnlyCheck;
    private ComboBox spindleOutputPinBox;
    private ComboBox spindleDirectionPinBox;
    private ComboBox spindleSpeedPinBox;
    private NumericUpDown spindleSpeedMinBox;
    private NumericUpDown spindleSpeedMaxBox;
    private CheckBox spindlePauseCheck;
    private NumericUpDown spindleDelayCWOnBox;
    private NumericUpDown spindleDelayCWOffBox;
    private NumericUpDown spindleDelayCCWOnBox;
    private NumericUpDown spindleDelayCCWOffBox;
    private CheckBox spindleRCControllerCheck;
    private NumericUpDown spindleRCHiBox;
    private NumericUpDown spindleRCLoBox;
    private ComboBox coolantM7PinBox;
    private ComboBox coolantM8PinBox;
    private ComboBox pauseOutputPinBox;
    private ComboBox motorEnableOutputBox;
    private CheckBox motorEnableOnExitCheck;
    private CheckBox outM62M63Check;
    private CheckBox outM64M65Check;
    private CheckBox out1InvertCheck;
    private CheckBox out2InvertCheck;
    private CheckBox out3InvertCheck;
    private CheckBox out4InvertCheck;
    private CheckBox out5InvertCheck;
    private CheckBox out6InvertCheck;
    private CheckBox out7InvertCheck;
    private CheckBox motorEnableInvertCheck;
    private CheckBox spindleI2CCheck;
    private NumericUpDown spindleI2CAddressBox;
    private NumericUpDown spindleI2CRegisterBox;
    private CheckBox spindleI2CLowSpeedCheck;
    private NumericUpDown spindleI2CBaseFreqBox;
    private NumericUpDown spindleI2CSpeedMinBox;
    private NumericUpDown spindleI2CSpeedMaxBox;
    private CheckBox coolantI2CCheck;
    private NumericUpDown coolantI2CAddressBox;
    private NumericUpDown coolantI2CRegisterBox;
    private CheckBox coolantI2CLowSpeedCheck;
    private CheckBox m62M63I2CCheck;
    private NumericUpDown m62M63I2CAddressBox;
    private NumericUpDown m62M63I2CRegisterBox;
    private CheckBox m62M63I2CLowSpeedCheck;
    private CheckBox m64M65I2CCheck;
    private NumericUpDown m64M65I2CAddressBox;
    private NumericUpDown m64M65I2CRegisterBox;
    private CheckBox m64M65I2CLowSpeedCheck;
    private CheckBox positionI2CCheck;
    private NumericUpDown positionI2CAddressBox;
    private CheckBox positionI2CLowSpeedCheck;
    private CheckBox positionUartCheck;
    private NumericUpDown positionUartBaudBox;
    private NumericUpDown positionAxesCountBox;
    private CheckBox positionAxesFlagCheck;
    private CheckBox axisReverseCheck1;
    private CheckBox axisReverseCheck2;
    private CheckBox axisReverseCheck3;
    private CheckBox axisReverseCheck4;
    private CheckBox axisReverseCheck5;
    private CheckBox axisReverseCheck6;
    private CheckBox axisReverseCheck7;
    private CheckBox axisReverseCheck8;
    private CheckBox axisReverseCheck9;
    private CheckBox axisInvertCheck1;
    private CheckBox axisInvertCheck2;
    private CheckBox axisInvertCheck3;
    private CheckBox axisInvertCheck4;
    private CheckBox axisInvertCheck5;
    private CheckBox axisInvertCheck6;
    private CheckBox axisInvertCheck7;
    private CheckBox axisInvertCheck8;
    private CheckBox axisInvertCheck9;
    private NumericUpDown stepsBox1;
    private NumericUpDown stepsBox2;
    private NumericUpDown stepsBox3;
    private NumericUpDown stepsBox4;
    private NumericUpDown stepsBox5;
    private NumericUpDown stepsBox6;
    private NumericUpDown stepsBox7;
    private NumericUpDown stepsBox8;
    private NumericUpDown stepsBox9;
    private NumericUpDown limitMinBox1;
    private NumericUpDown limitMinBox2;
    private NumericUpDown limitMinBox3;
    private NumericUpDown limitMinBox4;
    private NumericUpDown limitMinBox5;
    private NumericUpDown limitMinBox6;
    private NumericUpDown limitMinBox7;
    private NumericUpDown limitMinBox8;
    private NumericUpDown limitMinBox9;
    private NumericUpDown limitMaxBox1;
    private NumericUpDown limitMaxBox2;
    private NumericUpDown limitMaxBox3;
    private NumericUpDown limitMaxBox4;
    private NumericUpDown limitMaxBox5;
    private NumericUpDown limitMaxBox6;
    private NumericUpDown limitMaxBox7;
    private NumericUpDown limitMaxBox8;
    private NumericUpDown limitMaxBox9;
    private NumericUpDown backlashBox1;
    private NumericUpDown backlashBox2;
    private NumericUpDown backlashBox3;
    private NumericUpDown backlashBox4;
    private NumericUpDown backlashBox5;
    private NumericUpDown backlashBox6;
    private NumericUpDown backlashBox7;
    private NumericUpDown backlashBox8;
    private NumericUpDown backlashBox9;
    private NumericUpDown initSpeedBox1;
    private NumericUpDown initSpeedBox2;
    private NumericUpDown initSpeedBox3;
    private NumericUpDown initSpeedBox4;
    private NumericUpDown initSpeedBox5;
    private NumericUpDown initSpeedBox6;
    private NumericUpDown initSpeedBox7;
    private NumericUpDown initSpeedBox8;
    private NumericUpDown initSpeedBox9;
    private NumericUpDown maxSpeedBox1;
    private NumericUpDown maxSpeedBox2;
    private NumericUpDown maxSpeedBox3;
    private NumericUpDown maxSpeedBox4;
    private NumericUpDown maxSpeedBox5;
    private NumericUpDown maxSpeedBox6;
    private NumericUpDown maxSpeedBox7;
    private NumericUpDown maxSpeedBox8;
    private NumericUpDown maxSpeedBox9;
    private NumericUpDown accelerationBox1;
    private NumericUpDown accelerationBox2;
    private NumericUpDown accelerationBox3;
    private NumericUpDown accelerationBox4;
    private NumericUpDown accelerationBox5;
    private NumericUpDown accelerationBox6;
    private NumericUpDown accelerationBox7;
    private NumericUpDown accelerationBox8;
    private NumericUpDown accelerationBox9;
    private NumericUpDown park1Box1;
    private NumericUpDown park1Box2;
    private NumericUpDown park1Box3;
    private NumericUpDown park1Box4;
    private NumericUpDown park1Box5;
    private NumericUpDown park1Box6;
    private NumericUpDown park1Box7;
    private NumericUpDown park1Box8;
    private NumericUpDown park1Box9;
    private NumericUpDown park2Box1;
    private NumericUpDown park2Box2;
    private NumericUpDown park2Box3;
    private NumericUpDown park2Box4;
    private NumericUpDown park2Box5;
    private NumericUpDown park2Box6;
    private NumericUpDown park2Box7;
    private NumericUpDown park2Box8;
    private NumericUpDown park2Box9;
    private CheckBox limitSwitchMinCheck1;
    private CheckBox limitSwitchMinCheck2;
    private CheckBox limitSwitchMinCheck3;
    private CheckBox limitSwitchMinCheck4;
    private CheckBox limitSwitchMinCheck5;
    private CheckBox limitSwitchMinCheck6;
    private CheckBox limitSwitchMinCheck7;
    private CheckBox limitSwitchMinCheck8;
    private CheckBox limitSwitchMinCheck9;
    private CheckBox limitSwitchMaxCheck1;
    private CheckBox limitSwitchMaxCheck2;
    private CheckBox limitSwitchMaxCheck3;
    private CheckBox limitSwitchMaxCheck4;
    private CheckBox limitSwitchMaxCheck5;
    private CheckBox limitSwitchMaxCheck6;
    private CheckBox limitSwitchMaxCheck7;
    private CheckBox limitSwitchMaxCheck8;
    private CheckBox limitSwitchMaxCheck9;
    private CheckBox softLimitCheck1;
    private CheckBox softLimitCheck2;
    private CheckBox softLimitCheck3;
    private CheckBox softLimitCheck4;
    private CheckBox softLimitCheck5;
    private CheckBox softLimitCheck6;
    private CheckBox softLimitCheck7;
    private CheckBox softLimitCheck8;
    private CheckBox softLimitCheck9;
    private NumericUpDown homeSpeedBox1;
    private NumericUpDown homeSpeedBox2;
    private NumericUpDown homeSpeedBox3;
    private NumericUpDown homeSpeedBox4;
    private NumericUpDown homeSpeedBox5;
    private NumericUpDown homeSpeedBox6;
    private NumericUpDown homeSpeedBox7;
    private NumericUpDown homeSpeedBox8;
    private NumericUpDown homeSpeedBox9;
    private RadioButton homeNegativeRadio1;
    private RadioButton homeNegativeRadio2;
    private RadioButton homeNegativeRadio3;
    private RadioButton homeNegativeRadio4;
    private RadioButton homeNegativeRadio5;
    private RadioButton homeNegativeRadio6;
    private RadioButton homeNegativeRadio7;
    private RadioButton homeNegativeRadio8;
    private RadioButton homeNegativeRadio9;
    private RadioButton homePositiveRadio1;
    private RadioButton homePositiveRadio2;
    private RadioButton homePositiveRadio3;
    private RadioButton homePositiveRadio4;
    private RadioButton homePositiveRadio5;
    private RadioButton homePositiveRadio6;
    private RadioButton homePositiveRadio7;
    private RadioButton homePositiveRadio8;
    private RadioButton homePositiveRadio9;
    private CheckBox homeSequenceCheck;
    private ComboBox homeSequenceBox1;
    private ComboBox homeSequenceBox2;
    private ComboBox homeSequenceBox3;
    private ComboBox homeSequenceBox4;
    private ComboBox homeSequenceBox5;
    private ComboBox homeSequenceBox6;
    private ComboBox homeSequenceBox7;
    private ComboBox homeSequenceBox8;
    private ComboBox homeSequenceBox9;
    private NumericUpDown homeSetPositionBox1;
    private NumericUpDown homeSetPositionBox2;
    private NumericUpDown homeSetPositionBox3;
    private NumericUpDown homeSetPositionBox4;
    private NumericUpDown homeSetPositionBox5;
    private NumericUpDown homeSetPositionBox6;
    private NumericUpDown homeSetPositionBox7;
    private NumericUpDown homeSetPositionBox8;
    private NumericUpDown homeSetPositionBox9;
    private NumericUpDown homeGoToBox1;
    private NumericUpDown homeGoToBox2;
    private NumericUpDown homeGoToBox3;
    private NumericUpDown homeGoToBox4;
    private NumericUpDown homeGoToBox5;
    private NumericUpDown homeGoToBox6;
    private NumericUpDown homeGoToBox7;
    private NumericUpDown homeGoToBox8;
    private NumericUpDown homeGoToBox9;
    private NumericUpDown homeReturnDistanceBox;
    private NumericUpDown jogDistanceBox;
    private NumericUpDown jogMaxSpeedBox;
    private CheckBox jogDecelerateCheck;
    private CheckBox jogEnabledCheck;
    private CheckBox jogKeysInvertCheck;
    private CheckBox jogSwapCheck;
    private CheckBox jogReverse12Check;
    private CheckBox jogReverse34Check;
    private CheckBox jogShiftIsStepCheck;
    private CheckBox limitSingleInputCheck;
    private CheckBox limitSingleInputShiftCheck;
    private CheckBox limitInvertCheck1;
    private CheckBox limitInvertCheck2;
    private CheckBox limitInvertCheck3;
    private CheckBox limitInvertCheck4;
    private CheckBox limitInvertCheck5;
    private CheckBox limitInvertCheck6;
    private CheckBox limitInvertCheck7;
    private CheckBox limitInvertCheck8;
    private CheckBox limitInvertShiftCheck;
    private CheckBox limitLockOtherAxesCheck;
    private CheckBox inputInvertCheck1;
    private CheckBox inputInvertCheck2;
    private CheckBox inputInvertCheck3;
    private CheckBox inputInvertCheck4;
    private CheckBox inputInvertCheck5;
    private CheckBox inputUsePauseCheck;
    private CheckBox inputUseStartCheck;
    private CheckBox inputUseStopCheck;
    private CheckBox inputUseEStopCheck;
    private CheckBox inputUseToolSensorCheck;
    private CheckBox ctrlInvertCheck1;
    private CheckBox ctrlInvertCheck2;
    private CheckBox ctrlInvertCheck3;
    private CheckBox ctrlInvertCheck4;
    private CheckBox ctrlInvertCheck5;
    private CheckBox ctrlInvertCheck6;
    private CheckBox ctrlInvertCheck7;
    private CheckBox ctrlInvertCheck8;
    private CheckBox pendantEStopCheck;
    private CheckBox pendantAxisCheck;
    private CheckBox pendantDistanceCheck;
    private CheckBox pendantEncoderCheck;
    private CheckBox pendantButtonCheck;
    private NumericUpDown pendantDistanceBox;
    private NumericUpDown pendantMaxSpeedBox;
    private NumericUpDown rpmMultiBox;
    private CheckBox softLimitsDecelerateCheck;
    private CheckBox softLimitsStrictCheck;
    private CheckBox stopDecelerateCheck;
    private CheckBox pauseDecelerateCheck;
    private CheckBox pauseDialogCheck;
    private CheckBox measureSpeedCheck;
    private CheckBox strictSpeedLimitsCheck;
    private NumericUpDown timeCalcFactorBox;
    private CheckBox checkBoundariesCheck;
    private CheckBox mdiFocusCheck;
    private CheckBox reloadChangesCheck;
    private NumericUpDown dirStepDelayBox;
    private CheckBox outputsOffOnStopCheck;
    private CheckBox helixDisabledCheck;
    private CheckBox listMoveDisabledCheck;
    private RadioButton toolChangeNotSetRadio;
    private RadioButton toolChangeG28Radio;
    private RadioButton toolChangeG30Radio;
    private RadioButton toolChangePark1Radio;
    private RadioButton toolChangePark2Radio;
    private RadioButton toolChangeToolTableRadio;
    private CheckBox toolChangeEnableCheck;
    private CheckBox toolChangeZFirstCheck;
    private CheckBox toolChangeZOnlyCheck;
    private CheckBox toolChangePauseCheck;
    private CheckBox toolChangeToolLengthCheck;
    private CheckBox toolChangeAutoReturnCheck;
    private CheckBox toolChangeAutoCompensateCheck;
    private CheckBox toolChangeLeaveSpindleOnCheck;
    private CheckBox toolChangePauseSpindleCheck;
    private CheckBox toolChangePauseSpindle2Check;
    private CheckBox toolChangeSkipActiveCheck;
    private CheckBox toolChangeDefaultToolCheck;
    private NumericUpDown unloadedXBox;
    private NumericUpDown unloadedYBox;
    private NumericUpDown unloadedZBox;
    private NumericUpDown loadedXBox;
    private NumericUpDown loadedYBox;
    private NumericUpDown loadedZBox;
    private NumericUpDown unloadedX2Box;
    private NumericUpDown unloadedY2Box;
    private NumericUpDown unloadedZ2Box;
    private NumericUpDown loadedX2Box;
    private NumericUpDown loadedY2Box;
    private NumericUpDown loadedZ2Box;
    private NumericUpDown toolChangeSafeHeightBox;
    private NumericUpDown toolChangeSpeedBox;
    private NumericUpDown toolChangeLockDelayBox;
    private ComboBox toolChangeLockPinBox;
    private NumericUpDown toolChangeBlowDelayBox;
    private ComboBox toolChangeBlowPinBox;
    private CheckBox toolSensorEnabledCheck;
    private NumericUpDown sensorLocationXBox;
    private NumericUpDown sensorLocationYBox;
    private NumericUpDown sensorMoveXBox;
    private NumericUpDown sensorMoveYBox;
    private NumericUpDown sensorSpeedBox;
    private RadioButton sensorDirNegativeRadio;
    private RadioButton sensorDirPositiveRadio;
    private NumericUpDown sensorSafeHeightBox;
    private NumericUpDown sensorPositionZBox;
    private CheckBox sensorReturnCheck;
    private NumericUpDown sensorReturnDistanceBox;
    private NumericUpDown movableSizeBox;
    private NumericUpDown movableHeightBox;
    private NumericUpDown movableRetractBox;
    private NumericUpDown movableReturnDistanceBox;
    private NumericUpDown cornerSizeBox;
    private NumericUpDown cornerOutsideBox;
    private NumericUpDown cornerThicknessBox;
    private NumericUpDown cornerLengthBox;
    private NumericUpDown cornerReturnDistanceBox;
    private NumericUpDown centerSizeBox;
    private NumericUpDown centerOutsideBox;
    private NumericUpDown centerThicknessBox;
    private NumericUpDown centerRadiusBox;
    private NumericUpDown centerReturnDistanceBox;
    private NumericUpDown edgeSizeBox;
    private NumericUpDown edgeRetractBox;
    private NumericUpDown edgeCountBox;
    private NumericUpDown edgeLengthBox;
    private NumericUpDown edgeReturnDistanceBox;
    private NumericUpDown gridHeightBox;
    private NumericUpDown gridRetractBox;
    private NumericUpDown gridXBox;
    private NumericUpDown gridYBox;
    private NumericUpDown gridLengthBox;
    private NumericUpDown gridReturnDistanceBox;
    private NumericUpDown offsetXBox;
    private NumericUpDown offsetYBox;
    private NumericUpDown offsetZBox;
    private NumericUpDown digitizeTipBox;
    private NumericUpDown digitizeAngleBox;
    private NumericUpDown digitizeXBox;
    private NumericUpDown digitizeYBox;
    private NumericUpDown digitizeRasterBox;
    private NumericUpDown digitizeDistanceBox;
    private NumericUpDown digitizeDepthBox;
    private NumericUpDown digitizeLimitBox;
    private Button addMaterialButton;
    private Button addToolButton;
    private Button deleteMaterialButton;
    private Button deleteToolButton;
    private Button saveMaterialButton;
    private Button saveToolButton;
    private Button savePositionButton;
    private Button resetPositionButton;
    private Button okButton;
    private Button cancelButton;
    private Button colorsButton;
    private Button statusFlagsButton;
    private Button calibrationButton;
    private NumericUpDown axis1Value;
    private NumericUpDown axis2Value;
    private NumericUpDown axis3Value;
    private NumericUpDown axis4Value;
    private NumericUpDown axis5Value;
    private NumericUpDown axis6Value;
    private NumericUpDown axis7Value;
    private NumericUpDown axis8Value;
    private NumericUpDown axis9Value;
    private NumericUpDown materialNumber;
    private NumericUpDown materialPositionX;
    private NumericUpDown materialPositionY;
    private NumericUpDown materialPositionZ;
    private NumericUpDown materialSizeX;
    private NumericUpDown materialSizeY;
    private NumericUpDown materialSizeZ;
    private NumericUpDown toolNumber;
    private NumericUpDown toolDiameter;
    private NumericUpDown toolChangeX;
    private NumericUpDown toolChangeY;
    private NumericUpDown toolChangeZ;
    private NumericUpDown toolXOffset;
    private NumericUpDown toolZOffset;
    private TextBox materialDescriptionBox;
    private TextBox materialNameBox;
    private TextBox toolDescriptionBox;
    private TextBox toolNameBox;
    private TextBox txt_Com_Comment;
    private TextBox txt_MilesAndMore_Miles;
    private ComboBox materialKindBox;
    private ComboBox toolShapeBox;
    private ComboBox SystemType_comboBox;
    private ListBox materialList;
    private ListBox toolList;
    private ListBox positionList;
    private GroupBox axisGroup;
    private TextBox scriptGeneralOnAppStart;
    private CheckBox chkScriptGeneralOnAppStart;
    private TextBox scriptGeneralOnOpen;
    private CheckBox chkScriptGeneralOnOpen;
    private TextBox scriptMachineOnStart;
    private CheckBox chkScriptMachineOnStart;
    private TextBox scriptMachineOnStartLoop;
    private CheckBox chkScriptMachineOnStartLoop;
    private TextBox scriptMachineOnEnd;
    private CheckBox chkScriptMachineOnEnd;
    private TextBox scriptGCodeOnPause;
    private CheckBox chkScriptGCodeOnPause;
    private TextBox scriptGCodeOnCommand;
    private CheckBox chkScriptGCodeOnCommand;
    private TabControl tabPages;
    private TabPage tbpg_ControlPanel;
    private TabPage tbpg_Axes;
    private TabPage tbpg_Scripts;
    private TabPage tbpg_Materials;
    private TabPage tbpg_Tools;
    private TabPage tbpg_Positions;
    private GroupBox optionControl1;
    private GroupBox optionControl2;
    private GroupBox optionControl3;
    private GroupBox optionControl4;
    private GroupBox optionControl5;
    private GroupBox optionControl6;
    private GroupBox optionControl7;
    private GroupBox optionControl8;
    private GroupBox optionControl9;
    private GroupBox optionControl10;
    private GroupBox optionControl11;
    private GroupBox optionControl12;
    private FlowLayoutPanel generalPanel;

    // Other names the partials use for the same controls.
    private CheckBox axisCheckA1 { get { return this.axisReverseCheck1; } }
    private CheckBox axisCheckA2 { get { return this.axisReverseCheck2; } }
    private CheckBox axisCheckA3 { get { return this.axisReverseCheck3; } }
    private CheckBox axisCheckA4 { get { return this.axisReverseCheck4; } }
    private CheckBox axisCheckA5 { get { return this.axisReverseCheck5; } }
    private CheckBox axisCheckA6 { get { return this.axisReverseCheck6; } }
    private CheckBox axisCheckA7 { get { return this.axisReverseCheck7; } }
    private CheckBox axisCheckA8 { get { return this.axisReverseCheck8; } }
    private CheckBox axisCheckA9 { get { return this.axisReverseCheck9; } }
    private CheckBox axisCheckB1 { get { return this.axisInvertCheck1; } }
    private CheckBox axisCheckB2 { get { return this.axisInvertCheck2; } }
    private CheckBox axisCheckB3 { get { return this.axisInvertCheck3; } }
    private CheckBox axisCheckB4 { get { return this.axisInvertCheck4; } }
    private CheckBox axisCheckB5 { get { return this.axisInvertCheck5; } }
    private CheckBox axisCheckB6 { get { return this.axisInvertCheck6; } }
    private CheckBox axisCheckB7 { get { return this.axisInvertCheck7; } }
    private CheckBox axisCheckB8 { get { return this.axisInvertCheck8; } }
    private CheckBox axisCheckB9 { get { return this.axisInvertCheck9; } }
    private CheckBox axisCheckC1 { get { return this.limitSwitchMinCheck1; } }
    private CheckBox axisCheckC2 { get { return this.limitSwitchMinCheck2; } }
    private CheckBox axisCheckC3 { get { return this.limitSwitchMinCheck3; } }
    private CheckBox axisCheckC4 { get { return this.limitSwitchMinCheck4; } }
    private CheckBox axisCheckC5 { get { return this.limitSwitchMinCheck5; } }
    private CheckBox axisCheckC6 { get { return this.limitSwitchMinCheck6; } }
    private CheckBox axisCheckC7 { get { return this.limitSwitchMinCheck7; } }
    private CheckBox axisCheckC8 { get { return this.limitSwitchMinCheck8; } }
    private CheckBox axisCheckC9 { get { return this.limitSwitchMinCheck9; } }
    private CheckBox axisCheckD1 { get { return this.limitSwitchMaxCheck1; } }
    private CheckBox axisCheckD2 { get { return this.limitSwitchMaxCheck2; } }
    private CheckBox axisCheckD3 { get { return this.limitSwitchMaxCheck3; } }
    private CheckBox axisCheckD4 { get { return this.limitSwitchMaxCheck4; } }
    private CheckBox axisCheckD5 { get { return this.limitSwitchMaxCheck5; } }
    private CheckBox axisCheckD6 { get { return this.limitSwitchMaxCheck6; } }
    private CheckBox axisCheckD7 { get { return this.limitSwitchMaxCheck7; } }
    private CheckBox axisCheckD8 { get { return this.limitSwitchMaxCheck8; } }
    private CheckBox axisCheckD9 { get { return this.limitSwitchMaxCheck9; } }
    private CheckBox axisCheckE1 { get { return this.softLimitCheck1; } }
    private CheckBox axisCheckE2 { get { return this.softLimitCheck2; } }
    private CheckBox axisCheckE3 { get { return this.softLimitCheck3; } }
    private CheckBox axisCheckE4 { get { return this.softLimitCheck4; } }
    private CheckBox axisCheckE5 { get { return this.softLimitCheck5; } }
    private CheckBox axisCheckE6 { get { return this.softLimitCheck6; } }
    private CheckBox axisCheckE7 { get { return this.softLimitCheck7; } }
    private CheckBox axisCheckE8 { get { return this.softLimitCheck8; } }
    private CheckBox axisCheckE9 { get { return this.softLimitCheck9; } }
    private RadioButton axisCheckF1 { get { return this.homeNegativeRadio1; } }
    private RadioButton axisCheckF2 { get { return this.homeNegativeRadio2; } }
    private RadioButton axisCheckF3 { get { return this.homeNegativeRadio3; } }
    private RadioButton axisCheckF4 { get { return this.homeNegativeRadio4; } }
    private RadioButton axisCheckF5 { get { return this.homeNegativeRadio5; } }
    private RadioButton axisCheckF6 { get { return this.homeNegativeRadio6; } }
    private RadioButton axisCheckF7 { get { return this.homeNegativeRadio7; } }
    private RadioButton axisCheckF8 { get { return this.homeNegativeRadio8; } }
    private RadioButton axisCheckF9 { get { return this.homeNegativeRadio9; } }
    private RadioButton axisCheckG1 { get { return this.homePositiveRadio1; } }
    private RadioButton axisCheckG2 { get { return this.homePositiveRadio2; } }
    private RadioButton axisCheckG3 { get { return this.homePositiveRadio3; } }
    private RadioButton axisCheckG4 { get { return this.homePositiveRadio4; } }
    private RadioButton axisCheckG5 { get { return this.homePositiveRadio5; } }
    private RadioButton axisCheckG6 { get { return this.homePositiveRadio6; } }
    private RadioButton axisCheckG7 { get { return this.homePositiveRadio7; } }
    private RadioButton axisCheckG8 { get { return this.homePositiveRadio8; } }
    private RadioButton axisCheckG9 { get { return this.homePositiveRadio9; } }
    private ComboBox axisComboA1 { get { return this.homeSequenceBox1; } }
    private ComboBox axisComboA2 { get { return this.homeSequenceBox2; } }
    private ComboBox axisComboA3 { get { return this.homeSequenceBox3; } }
    private ComboBox axisComboA4 { get { return this.homeSequenceBox4; } }
    private ComboBox axisComboA5 { get { return this.homeSequenceBox5; } }
    private ComboBox axisComboA6 { get { return this.homeSequenceBox6; } }
    private ComboBox axisComboA7 { get { return this.homeSequenceBox7; } }
    private ComboBox axisComboA8 { get { return this.homeSequenceBox8; } }
    private ComboBox axisComboA9 { get { return this.homeSequenceBox9; } }
    private NumericUpDown axisValueA1 { get { return this.stepsBox1; } }
    private NumericUpDown axisValueA2 { get { return this.stepsBox2; } }
    private NumericUpDown axisValueA3 { get { return this.stepsBox3; } }
    private NumericUpDown axisValueA4 { get { return this.stepsBox4; } }
    private NumericUpDown axisValueA5 { get { return this.stepsBox5; } }
    private NumericUpDown axisValueA6 { get { return this.stepsBox6; } }
    private NumericUpDown axisValueA7 { get { return this.stepsBox7; } }
    private NumericUpDown axisValueA8 { get { return this.stepsBox8; } }
    private NumericUpDown axisValueA9 { get { return this.stepsBox9; } }
    private NumericUpDown axisValueB1 { get { return this.limitMinBox1; } }
    private NumericUpDown axisValueB2 { get { return this.limitMinBox2; } }
    private NumericUpDown axisValueB3 { get { return this.limitMinBox3; } }
    private NumericUpDown axisValueB4 { get { return this.limitMinBox4; } }
    private NumericUpDown axisValueB5 { get { return this.limitMinBox5; } }
    private NumericUpDown axisValueB6 { get { return this.limitMinBox6; } }
    private NumericUpDown axisValueB7 { get { return this.limitMinBox7; } }
    private NumericUpDown axisValueB8 { get { return this.limitMinBox8; } }
    private NumericUpDown axisValueB9 { get { return this.limitMinBox9; } }
    private NumericUpDown axisValueC1 { get { return this.limitMaxBox1; } }
    private NumericUpDown axisValueC2 { get { return this.limitMaxBox2; } }
    private NumericUpDown axisValueC3 { get { return this.limitMaxBox3; } }
    private NumericUpDown axisValueC4 { get { return this.limitMaxBox4; } }
    private NumericUpDown axisValueC5 { get { return this.limitMaxBox5; } }
    private NumericUpDown axisValueC6 { get { return this.limitMaxBox6; } }
    private NumericUpDown axisValueC7 { get { return this.limitMaxBox7; } }
    private NumericUpDown axisValueC8 { get { return this.limitMaxBox8; } }
    private NumericUpDown axisValueC9 { get { return this.limitMaxBox9; } }
    private NumericUpDown axisValueD1 { get { return this.backlashBox1; } }
    private NumericUpDown axisValueD2 { get { return this.backlashBox2; } }
    private NumericUpDown axisValueD3 { get { return this.backlashBox3; } }
    private NumericUpDown axisValueD4 { get { return this.backlashBox4; } }
    private NumericUpDown axisValueD5 { get { return this.backlashBox5; } }
    private NumericUpDown axisValueD6 { get { return this.backlashBox6; } }
    private NumericUpDown axisValueD7 { get { return this.backlashBox7; } }
    private NumericUpDown axisValueD8 { get { return this.backlashBox8; } }
    private NumericUpDown axisValueD9 { get { return this.backlashBox9; } }
    private NumericUpDown axisValueE1 { get { return this.initSpeedBox1; } }
    private NumericUpDown axisValueE2 { get { return this.initSpeedBox2; } }
    private NumericUpDown axisValueE3 { get { return this.initSpeedBox3; } }
    private NumericUpDown axisValueE4 { get { return this.initSpeedBox4; } }
    private NumericUpDown axisValueE5 { get { return this.initSpeedBox5; } }
    private NumericUpDown axisValueE6 { get { return this.initSpeedBox6; } }
    private NumericUpDown axisValueE7 { get { return this.initSpeedBox7; } }
    private NumericUpDown axisValueE8 { get { return this.initSpeedBox8; } }
    private NumericUpDown axisValueE9 { get { return this.initSpeedBox9; } }
    private NumericUpDown axisValueF1 { get { return this.maxSpeedBox1; } }
    private NumericUpDown axisValueF2 { get { return this.maxSpeedBox2; } }
    private NumericUpDown axisValueF3 { get { return this.maxSpeedBox3; } }
    private NumericUpDown axisValueF4 { get { return this.maxSpeedBox4; } }
    private NumericUpDown axisValueF5 { get { return this.maxSpeedBox5; } }
    private NumericUpDown axisValueF6 { get { return this.maxSpeedBox6; } }
    private NumericUpDown axisValueF7 { get { return this.maxSpeedBox7; } }
    private NumericUpDown axisValueF8 { get { return this.maxSpeedBox8; } }
    private NumericUpDown axisValueF9 { get { return this.maxSpeedBox9; } }
    private NumericUpDown axisValueG1 { get { return this.accelerationBox1; } }
    private NumericUpDown axisValueG2 { get { return this.accelerationBox2; } }
    private NumericUpDown axisValueG3 { get { return this.accelerationBox3; } }
    private NumericUpDown axisValueG4 { get { return this.accelerationBox4; } }
    private NumericUpDown axisValueG5 { get { return this.accelerationBox5; } }
    private NumericUpDown axisValueG6 { get { return this.accelerationBox6; } }
    private NumericUpDown axisValueG7 { get { return this.accelerationBox7; } }
    private NumericUpDown axisValueG8 { get { return this.accelerationBox8; } }
    private NumericUpDown axisValueG9 { get { return this.accelerationBox9; } }
    private NumericUpDown axisValueH1 { get { return this.park1Box1; } }
    private NumericUpDown axisValueH2 { get { return this.park1Box2; } }
    private NumericUpDown axisValueH3 { get { return this.park1Box3; } }
    private NumericUpDown axisValueH4 { get { return this.park1Box4; } }
    private NumericUpDown axisValueH5 { get { return this.park1Box5; } }
    private NumericUpDown axisValueH6 { get { return this.park1Box6; } }
    private NumericUpDown axisValueH7 { get { return this.park1Box7; } }
    private NumericUpDown axisValueH8 { get { return this.park1Box8; } }
    private NumericUpDown axisValueH9 { get { return this.park1Box9; } }
    private NumericUpDown axisValueI1 { get { return this.park2Box1; } }
    private NumericUpDown axisValueI2 { get { return this.park2Box2; } }
    private NumericUpDown axisValueI3 { get { return this.park2Box3; } }
    private NumericUpDown axisValueI4 { get { return this.park2Box4; } }
    private NumericUpDown axisValueI5 { get { return this.park2Box5; } }
    private NumericUpDown axisValueI6 { get { return this.park2Box6; } }
    private NumericUpDown axisValueI7 { get { return this.park2Box7; } }
    private NumericUpDown axisValueI8 { get { return this.park2Box8; } }
    private NumericUpDown axisValueI9 { get { return this.park2Box9; } }
    private NumericUpDown axisValueJ1 { get { return this.homeSpeedBox1; } }
    private NumericUpDown axisValueJ2 { get { return this.homeSpeedBox2; } }
    private NumericUpDown axisValueJ3 { get { return this.homeSpeedBox3; } }
    private NumericUpDown axisValueJ4 { get { return this.homeSpeedBox4; } }
    private NumericUpDown axisValueJ5 { get { return this.homeSpeedBox5; } }
    private NumericUpDown axisValueJ6 { get { return this.homeSpeedBox6; } }
    private NumericUpDown axisValueJ7 { get { return this.homeSpeedBox7; } }
    private NumericUpDown axisValueJ8 { get { return this.homeSpeedBox8; } }
    private NumericUpDown axisValueJ9 { get { return this.homeSpeedBox9; } }
    private NumericUpDown axisValueK1 { get { return this.homeSetPositionBox1; } }
    private NumericUpDown axisValueK2 { get { return this.homeSetPositionBox2; } }
    private NumericUpDown axisValueK3 { get { return this.homeSetPositionBox3; } }
    private NumericUpDown axisValueK4 { get { return this.homeSetPositionBox4; } }
    private NumericUpDown axisValueK5 { get { return this.homeSetPositionBox5; } }
    private NumericUpDown axisValueK6 { get { return this.homeSetPositionBox6; } }
    private NumericUpDown axisValueK7 { get { return this.homeSetPositionBox7; } }
    private NumericUpDown axisValueK8 { get { return this.homeSetPositionBox8; } }
    private NumericUpDown axisValueK9 { get { return this.homeSetPositionBox9; } }
    private NumericUpDown axisValueL1 { get { return this.homeGoToBox1; } }
    private NumericUpDown axisValueL2 { get { return this.homeGoToBox2; } }
    private NumericUpDown axisValueL3 { get { return this.homeGoToBox3; } }
    private NumericUpDown axisValueL4 { get { return this.homeGoToBox4; } }
    private NumericUpDown axisValueL5 { get { return this.homeGoToBox5; } }
    private NumericUpDown axisValueL6 { get { return this.homeGoToBox6; } }
    private NumericUpDown axisValueL7 { get { return this.homeGoToBox7; } }
    private NumericUpDown axisValueL8 { get { return this.homeGoToBox8; } }
    private NumericUpDown axisValueL9 { get { return this.homeGoToBox9; } }
    private CheckBox checkBox1 { get { return this.speedOverrideCheck; } }
    private CheckBox checkBox10 { get { return this.displayMirrorYCheck; } }
    private RadioButton checkBox100 { get { return this.homePositiveRadio6; } }
    private RadioButton checkBox101 { get { return this.homePositiveRadio7; } }
    private RadioButton checkBox102 { get { return this.homePositiveRadio8; } }
    private RadioButton checkBox103 { get { return this.homePositiveRadio9; } }
    private CheckBox checkBox104 { get { return this.homeSequenceCheck; } }
    private CheckBox checkBox105 { get { return this.jogDecelerateCheck; } }
    private CheckBox checkBox106 { get { return this.jogEnabledCheck; } }
    private CheckBox checkBox107 { get { return this.jogKeysInvertCheck; } }
    private CheckBox checkBox108 { get { return this.jogSwapCheck; } }
    private CheckBox checkBox109 { get { return this.jogReverse12Check; } }
    private CheckBox checkBox11 { get { return this.extPinEnabledCheck; } }
    private CheckBox checkBox110 { get { return this.jogReverse34Check; } }
    private CheckBox checkBox111 { get { return this.jogShiftIsStepCheck; } }
    private CheckBox checkBox112 { get { return this.limitSingleInputCheck; } }
    private CheckBox checkBox113 { get { return this.limitSingleInputShiftCheck; } }
    private CheckBox checkBox114 { get { return this.limitInvertCheck1; } }
    private CheckBox checkBox115 { get { return this.limitInvertCheck2; } }
    private CheckBox checkBox116 { get { return this.limitInvertCheck3; } }
    private CheckBox checkBox117 { get { return this.limitInvertCheck4; } }
    private CheckBox checkBox118 { get { return this.limitInvertCheck5; } }
    private CheckBox checkBox119 { get { return this.limitInvertCheck6; } }
    private CheckBox checkBox12 { get { return this.extPinInvertCheck; } }
    private CheckBox checkBox120 { get { return this.limitInvertCheck7; } }
    private CheckBox checkBox121 { get { return this.limitInvertCheck8; } }
    private CheckBox checkBox122 { get { return this.limitInvertShiftCheck; } }
    private CheckBox checkBox123 { get { return this.limitLockOtherAxesCheck; } }
    private CheckBox checkBox124 { get { return this.inputInvertCheck1; } }
    private CheckBox checkBox125 { get { return this.inputInvertCheck2; } }
    private CheckBox checkBox126 { get { return this.inputInvertCheck3; } }
    private CheckBox checkBox127 { get { return this.inputInvertCheck4; } }
    private CheckBox checkBox128 { get { return this.inputInvertCheck5; } }
    private CheckBox checkBox129 { get { return this.inputUsePauseCheck; } }
    private CheckBox checkBox13 { get { return this.extPinIsEStopCheck; } }
    private CheckBox checkBox130 { get { return this.inputUseStartCheck; } }
    private CheckBox checkBox131 { get { return this.inputUseStopCheck; } }
    private CheckBox checkBox132 { get { return this.inputUseEStopCheck; } }
    private CheckBox checkBox133 { get { return this.inputUseToolSensorCheck; } }
    private CheckBox checkBox134 { get { return this.ctrlInvertCheck1; } }
    private CheckBox checkBox135 { get { return this.ctrlInvertCheck2; } }
    private CheckBox checkBox136 { get { return this.ctrlInvertCheck3; } }
    private CheckBox checkBox137 { get { return this.ctrlInvertCheck4; } }
    private CheckBox checkBox138 { get { return this.ctrlInvertCheck5; } }
    private CheckBox checkBox139 { get { return this.ctrlInvertCheck6; } }
    private CheckBox checkBox14 { get { return this.extPinIsPauseCheck; } }
    private CheckBox checkBox140 { get { return this.ctrlInvertCheck7; } }
    private CheckBox checkBox141 { get { return this.ctrlInvertCheck8; } }
    private CheckBox checkBox142 { get { return this.pendantEStopCheck; } }
    private CheckBox checkBox143 { get { return this.pendantAxisCheck; } }
    private CheckBox checkBox144 { get { return this.pendantDistanceCheck; } }
    private CheckBox checkBox145 { get { return this.pendantEncoderCheck; } }
    private CheckBox checkBox146 { get { return this.pendantButtonCheck; } }
    private CheckBox checkBox147 { get { return this.softLimitsDecelerateCheck; } }
    private CheckBox checkBox148 { get { return this.softLimitsStrictCheck; } }
    private CheckBox checkBox149 { get { return this.stopDecelerateCheck; } }
    private CheckBox checkBox15 { get { return this.extPinTriggerOnlyCheck; } }
    private CheckBox checkBox150 { get { return this.pauseDecelerateCheck; } }
    private CheckBox checkBox151 { get { return this.pauseDialogCheck; } }
    private CheckBox checkBox152 { get { return this.measureSpeedCheck; } }
    private CheckBox checkBox153 { get { return this.strictSpeedLimitsCheck; } }
    private CheckBox checkBox154 { get { return this.checkBoundariesCheck; } }
    private CheckBox checkBox155 { get { return this.mdiFocusCheck; } }
    private CheckBox checkBox156 { get { return this.reloadChangesCheck; } }
    private CheckBox checkBox157 { get { return this.outputsOffOnStopCheck; } }
    private CheckBox checkBox158 { get { return this.helixDisabledCheck; } }
    private CheckBox checkBox159 { get { return this.listMoveDisabledCheck; } }
    private CheckBox checkBox16 { get { return this.spindlePauseCheck; } }
    private RadioButton checkBox160 { get { return this.toolChangeNotSetRadio; } }
    private RadioButton checkBox161 { get { return this.toolChangeG28Radio; } }
    private RadioButton checkBox162 { get { return this.toolChangeG30Radio; } }
    private RadioButton checkBox163 { get { return this.toolChangePark1Radio; } }
    private RadioButton checkBox164 { get { return this.toolChangePark2Radio; } }
    private RadioButton checkBox165 { get { return this.toolChangeToolTableRadio; } }
    private CheckBox checkBox166 { get { return this.toolChangeEnableCheck; } }
    private CheckBox checkBox167 { get { return this.toolChangeZFirstCheck; } }
    private CheckBox checkBox168 { get { return this.toolChangeZOnlyCheck; } }
    private CheckBox checkBox169 { get { return this.toolChangePauseCheck; } }
    private CheckBox checkBox17 { get { return this.spindleRCControllerCheck; } }
    private CheckBox checkBox170 { get { return this.toolChangeToolLengthCheck; } }
    private CheckBox checkBox171 { get { return this.toolChangeAutoReturnCheck; } }
    private CheckBox checkBox172 { get { return this.toolChangeAutoCompensateCheck; } }
    private CheckBox checkBox173 { get { return this.toolChangeLeaveSpindleOnCheck; } }
    private CheckBox checkBox174 { get { return this.toolChangePauseSpindleCheck; } }
    private CheckBox checkBox175 { get { return this.toolChangePauseSpindle2Check; } }
    private CheckBox checkBox176 { get { return this.toolChangeSkipActiveCheck; } }
    private CheckBox checkBox177 { get { return this.toolChangeDefaultToolCheck; } }
    private CheckBox checkBox178 { get { return this.toolSensorEnabledCheck; } }
    private RadioButton checkBox179 { get { return this.sensorDirNegativeRadio; } }
    private CheckBox checkBox18 { get { return this.motorEnableOnExitCheck; } }
    private RadioButton checkBox180 { get { return this.sensorDirPositiveRadio; } }
    private CheckBox checkBox181 { get { return this.sensorReturnCheck; } }
    private CheckBox checkBox19 { get { return this.outM62M63Check; } }
    private CheckBox checkBox2 { get { return this.speedOverrideFeedOnlyCheck; } }
    private CheckBox checkBox20 { get { return this.outM64M65Check; } }
    private CheckBox checkBox21 { get { return this.out1InvertCheck; } }
    private CheckBox checkBox22 { get { return this.out2InvertCheck; } }
    private CheckBox checkBox23 { get { return this.out3InvertCheck; } }
    private CheckBox checkBox24 { get { return this.out4InvertCheck; } }
    private CheckBox checkBox25 { get { return this.out5InvertCheck; } }
    private CheckBox checkBox26 { get { return this.out6InvertCheck; } }
    private CheckBox checkBox27 { get { return this.out7InvertCheck; } }
    private CheckBox checkBox28 { get { return this.motorEnableInvertCheck; } }
    private CheckBox checkBox29 { get { return this.spindleI2CCheck; } }
    private RadioButton checkBox3 { get { return this.speedCalcLinearRadio; } }
    private CheckBox checkBox30 { get { return this.spindleI2CLowSpeedCheck; } }
    private CheckBox checkBox31 { get { return this.coolantI2CCheck; } }
    private CheckBox checkBox32 { get { return this.coolantI2CLowSpeedCheck; } }
    private CheckBox checkBox33 { get { return this.m62M63I2CCheck; } }
    private CheckBox checkBox34 { get { return this.m62M63I2CLowSpeedCheck; } }
    private CheckBox checkBox35 { get { return this.m64M65I2CCheck; } }
    private CheckBox checkBox36 { get { return this.m64M65I2CLowSpeedCheck; } }
    private CheckBox checkBox37 { get { return this.positionI2CCheck; } }
    private CheckBox checkBox38 { get { return this.positionI2CLowSpeedCheck; } }
    private CheckBox checkBox39 { get { return this.positionUartCheck; } }
    private RadioButton checkBox4 { get { return this.speedCalcLinearRotationRadio; } }
    private CheckBox checkBox40 { get { return this.positionAxesFlagCheck; } }
    private CheckBox checkBox41 { get { return this.axisReverseCheck1; } }
    private CheckBox checkBox42 { get { return this.axisReverseCheck2; } }
    private CheckBox checkBox43 { get { return this.axisReverseCheck3; } }
    private CheckBox checkBox44 { get { return this.axisReverseCheck4; } }
    private CheckBox checkBox45 { get { return this.axisReverseCheck5; } }
    private CheckBox checkBox46 { get { return this.axisReverseCheck6; } }
    private CheckBox checkBox47 { get { return this.axisReverseCheck7; } }
    private CheckBox checkBox48 { get { return this.axisReverseCheck8; } }
    private CheckBox checkBox49 { get { return this.axisReverseCheck9; } }
    private RadioButton checkBox5 { get { return this.speedCalcTowersRadio; } }
    private CheckBox checkBox50 { get { return this.axisInvertCheck1; } }
    private CheckBox checkBox51 { get { return this.axisInvertCheck2; } }
    private CheckBox checkBox52 { get { return this.axisInvertCheck3; } }
    private CheckBox checkBox53 { get { return this.axisInvertCheck4; } }
    private CheckBox checkBox54 { get { return this.axisInvertCheck5; } }
    private CheckBox checkBox55 { get { return this.axisInvertCheck6; } }
    private CheckBox checkBox56 { get { return this.axisInvertCheck7; } }
    private CheckBox checkBox57 { get { return this.axisInvertCheck8; } }
    private CheckBox checkBox58 { get { return this.axisInvertCheck9; } }
    private CheckBox checkBox59 { get { return this.limitSwitchMinCheck1; } }
    private CheckBox checkBox6 { get { return this.lookaheadDominantCheck; } }
    private CheckBox checkBox60 { get { return this.limitSwitchMinCheck2; } }
    private CheckBox checkBox61 { get { return this.limitSwitchMinCheck3; } }
    private CheckBox checkBox62 { get { return this.limitSwitchMinCheck4; } }
    private CheckBox checkBox63 { get { return this.limitSwitchMinCheck5; } }
    private CheckBox checkBox64 { get { return this.limitSwitchMinCheck6; } }
    private CheckBox checkBox65 { get { return this.limitSwitchMinCheck7; } }
    private CheckBox checkBox66 { get { return this.limitSwitchMinCheck8; } }
    private CheckBox checkBox67 { get { return this.limitSwitchMinCheck9; } }
    private CheckBox checkBox68 { get { return this.limitSwitchMaxCheck1; } }
    private CheckBox checkBox69 { get { return this.limitSwitchMaxCheck2; } }
    private CheckBox checkBox7 { get { return this.splitArcsCheck; } }
    private CheckBox checkBox70 { get { return this.limitSwitchMaxCheck3; } }
    private CheckBox checkBox71 { get { return this.limitSwitchMaxCheck4; } }
    private CheckBox checkBox72 { get { return this.limitSwitchMaxCheck5; } }
    private CheckBox checkBox73 { get { return this.limitSwitchMaxCheck6; } }
    private CheckBox checkBox74 { get { return this.limitSwitchMaxCheck7; } }
    private CheckBox checkBox75 { get { return this.limitSwitchMaxCheck8; } }
    private CheckBox checkBox76 { get { return this.limitSwitchMaxCheck9; } }
    private CheckBox checkBox77 { get { return this.softLimitCheck1; } }
    private CheckBox checkBox78 { get { return this.softLimitCheck2; } }
    private CheckBox checkBox79 { get { return this.softLimitCheck3; } }
    private CheckBox checkBox8 { get { return this.displayViewHoverCheck; } }
    private CheckBox checkBox80 { get { return this.softLimitCheck4; } }
    private CheckBox checkBox81 { get { return this.softLimitCheck5; } }
    private CheckBox checkBox82 { get { return this.softLimitCheck6; } }
    private CheckBox checkBox83 { get { return this.softLimitCheck7; } }
    private CheckBox checkBox84 { get { return this.softLimitCheck8; } }
    private CheckBox checkBox85 { get { return this.softLimitCheck9; } }
    private RadioButton checkBox86 { get { return this.homeNegativeRadio1; } }
    private RadioButton checkBox87 { get { return this.homeNegativeRadio2; } }
    private RadioButton checkBox88 { get { return this.homeNegativeRadio3; } }
    private RadioButton checkBox89 { get { return this.homeNegativeRadio4; } }
    private CheckBox checkBox9 { get { return this.displayMirrorXCheck; } }
    private RadioButton checkBox90 { get { return this.homeNegativeRadio5; } }
    private RadioButton checkBox91 { get { return this.homeNegativeRadio6; } }
    private RadioButton checkBox92 { get { return this.homeNegativeRadio7; } }
    private RadioButton checkBox93 { get { return this.homeNegativeRadio8; } }
    private RadioButton checkBox94 { get { return this.homeNegativeRadio9; } }
    private RadioButton checkBox95 { get { return this.homePositiveRadio1; } }
    private RadioButton checkBox96 { get { return this.homePositiveRadio2; } }
    private RadioButton checkBox97 { get { return this.homePositiveRadio3; } }
    private RadioButton checkBox98 { get { return this.homePositiveRadio4; } }
    private RadioButton checkBox99 { get { return this.homePositiveRadio5; } }
    private NumericUpDown cmaAx1Acceleration { get { return this.accelerationBox1; } }
    private NumericUpDown cmaAx1Backlash { get { return this.backlashBox1; } }
    private NumericUpDown cmaAx1HomeEndPos { get { return this.homeSetPositionBox1; } }
    private NumericUpDown cmaAx1HomeGoTo { get { return this.homeGoToBox1; } }
    private NumericUpDown cmaAx1HomeSpeed { get { return this.homeSpeedBox1; } }
    private NumericUpDown cmaAx1InitSpeed { get { return this.initSpeedBox1; } }
    private NumericUpDown cmaAx1Max { get { return this.limitMinBox1; } }
    private NumericUpDown cmaAx1MaxSpeed { get { return this.maxSpeedBox1; } }
    private NumericUpDown cmaAx1Min { get { return this.limitMaxBox1; } }
    private NumericUpDown cmaAx1Park1 { get { return this.park1Box1; } }
    private NumericUpDown cmaAx1Park2 { get { return this.park2Box1; } }
    private NumericUpDown cmaAx1Resol { get { return this.stepsBox1; } }
    private NumericUpDown cmaAx2Acceleration { get { return this.accelerationBox2; } }
    private NumericUpDown cmaAx2Backlash { get { return this.backlashBox2; } }
    private NumericUpDown cmaAx2HomeEndPos { get { return this.homeSetPositionBox2; } }
    private NumericUpDown cmaAx2HomeGoTo { get { return this.homeGoToBox2; } }
    private NumericUpDown cmaAx2HomeSpeed { get { return this.homeSpeedBox2; } }
    private NumericUpDown cmaAx2InitSpeed { get { return this.initSpeedBox2; } }
    private NumericUpDown cmaAx2Max { get { return this.limitMinBox2; } }
    private NumericUpDown cmaAx2MaxSpeed { get { return this.maxSpeedBox2; } }
    private NumericUpDown cmaAx2Min { get { return this.limitMaxBox2; } }
    private NumericUpDown cmaAx2Park1 { get { return this.park1Box2; } }
    private NumericUpDown cmaAx2Park2 { get { return this.park2Box2; } }
    private NumericUpDown cmaAx2Resol { get { return this.stepsBox2; } }
    private NumericUpDown cmaAx3Acceleration { get { return this.accelerationBox3; } }
    private NumericUpDown cmaAx3Backlash { get { return this.backlashBox3; } }
    private NumericUpDown cmaAx3HomeEndPos { get { return this.homeSetPositionBox3; } }
    private NumericUpDown cmaAx3HomeGoTo { get { return this.homeGoToBox3; } }
    private NumericUpDown cmaAx3HomeSpeed { get { return this.homeSpeedBox3; } }
    private NumericUpDown cmaAx3InitSpeed { get { return this.initSpeedBox3; } }
    private NumericUpDown cmaAx3Max { get { return this.limitMinBox3; } }
    private NumericUpDown cmaAx3MaxSpeed { get { return this.maxSpeedBox3; } }
    private NumericUpDown cmaAx3Min { get { return this.limitMaxBox3; } }
    private NumericUpDown cmaAx3Park1 { get { return this.park1Box3; } }
    private NumericUpDown cmaAx3Park2 { get { return this.park2Box3; } }
    private NumericUpDown cmaAx3Resol { get { return this.stepsBox3; } }
    private NumericUpDown cmaAx4Acceleration { get { return this.accelerationBox4; } }
    private NumericUpDown cmaAx4Backlash { get { return this.backlashBox4; } }
    private NumericUpDown cmaAx4HomeEndPos { get { return this.homeSetPositionBox4; } }
    private NumericUpDown cmaAx4HomeGoTo { get { return this.homeGoToBox4; } }
    private NumericUpDown cmaAx4HomeSpeed { get { return this.homeSpeedBox4; } }
    private NumericUpDown cmaAx4InitSpeed { get { return this.initSpeedBox4; } }
    private NumericUpDown cmaAx4Max { get { return this.limitMinBox4; } }
    private NumericUpDown cmaAx4MaxSpeed { get { return this.maxSpeedBox4; } }
    private NumericUpDown cmaAx4Min { get { return this.limitMaxBox4; } }
    private NumericUpDown cmaAx4Park1 { get { return this.park1Box4; } }
    private NumericUpDown cmaAx4Park2 { get { return this.park2Box4; } }
    private NumericUpDown cmaAx4Resol { get { return this.stepsBox4; } }
    private NumericUpDown cmaAx5Acceleration { get { return this.accelerationBox5; } }
    private NumericUpDown cmaAx5Backlash { get { return this.backlashBox5; } }
    private NumericUpDown cmaAx5HomeEndPos { get { return this.homeSetPositionBox5; } }
    private NumericUpDown cmaAx5HomeGoTo { get { return this.homeGoToBox5; } }
    private NumericUpDown cmaAx5HomeSpeed { get { return this.homeSpeedBox5; } }
    private NumericUpDown cmaAx5InitSpeed { get { return this.initSpeedBox5; } }
    private NumericUpDown cmaAx5Max { get { return this.limitMinBox5; } }
    private NumericUpDown cmaAx5MaxSpeed { get { return this.maxSpeedBox5; } }
    private NumericUpDown cmaAx5Min { get { return this.limitMaxBox5; } }
    private NumericUpDown cmaAx5Park1 { get { return this.park1Box5; } }
    private NumericUpDown cmaAx5Park2 { get { return this.park2Box5; } }
    private NumericUpDown cmaAx5Resol { get { return this.stepsBox5; } }
    private NumericUpDown cmaAx6Acceleration { get { return this.accelerationBox6; } }
    private NumericUpDown cmaAx6Backlash { get { return this.backlashBox6; } }
    private NumericUpDown cmaAx6HomeEndPos { get { return this.homeSetPositionBox6; } }
    private NumericUpDown cmaAx6HomeGoTo { get { return this.homeGoToBox6; } }
    private NumericUpDown cmaAx6HomeSpeed { get { return this.homeSpeedBox6; } }
    private NumericUpDown cmaAx6InitSpeed { get { return this.initSpeedBox6; } }
    private NumericUpDown cmaAx6Max { get { return this.limitMinBox6; } }
    private NumericUpDown cmaAx6MaxSpeed { get { return this.maxSpeedBox6; } }
    private NumericUpDown cmaAx6Min { get { return this.limitMaxBox6; } }
    private NumericUpDown cmaAx6Park1 { get { return this.park1Box6; } }
    private NumericUpDown cmaAx6Park2 { get { return this.park2Box6; } }
    private NumericUpDown cmaAx6Resol { get { return this.stepsBox6; } }
    private NumericUpDown cmaAx7Acceleration { get { return this.accelerationBox7; } }
    private NumericUpDown cmaAx7Backlash { get { return this.backlashBox7; } }
    private NumericUpDown cmaAx7HomeEndPos { get { return this.homeSetPositionBox7; } }
    private NumericUpDown cmaAx7HomeGoTo { get { return this.homeGoToBox7; } }
    private NumericUpDown cmaAx7HomeSpeed { get { return this.homeSpeedBox7; } }
    private NumericUpDown cmaAx7InitSpeed { get { return this.initSpeedBox7; } }
    private NumericUpDown cmaAx7Max { get { return this.limitMinBox7; } }
    private NumericUpDown cmaAx7MaxSpeed { get { return this.maxSpeedBox7; } }
    private NumericUpDown cmaAx7Min { get { return this.limitMaxBox7; } }
    private NumericUpDown cmaAx7Park1 { get { return this.park1Box7; } }
    private NumericUpDown cmaAx7Park2 { get { return this.park2Box7; } }
    private NumericUpDown cmaAx7Resol { get { return this.stepsBox7; } }
    private NumericUpDown cmaAx8Acceleration { get { return this.accelerationBox8; } }
    private NumericUpDown cmaAx8Backlash { get { return this.backlashBox8; } }
    private NumericUpDown cmaAx8HomeEndPos { get { return this.homeSetPositionBox8; } }
    private NumericUpDown cmaAx8HomeGoTo { get { return this.homeGoToBox8; } }
    private NumericUpDown cmaAx8HomeSpeed { get { return this.homeSpeedBox8; } }
    private NumericUpDown cmaAx8InitSpeed { get { return this.initSpeedBox8; } }
    private NumericUpDown cmaAx8Max { get { return this.limitMinBox8; } }
    private NumericUpDown cmaAx8MaxSpeed { get { return this.maxSpeedBox8; } }
    private NumericUpDown cmaAx8Min { get { return this.limitMaxBox8; } }
    private NumericUpDown cmaAx8Park1 { get { return this.park1Box8; } }
    private NumericUpDown cmaAx8Park2 { get { return this.park2Box8; } }
    private NumericUpDown cmaAx8Resol { get { return this.stepsBox8; } }
    private NumericUpDown cmaAx9Acceleration { get { return this.accelerationBox9; } }
    private NumericUpDown cmaAx9Backlash { get { return this.backlashBox9; } }
    private NumericUpDown cmaAx9HomeEndPos { get { return this.homeSetPositionBox9; } }
    private NumericUpDown cmaAx9HomeGoTo { get { return this.homeGoToBox9; } }
    private NumericUpDown cmaAx9HomeSpeed { get { return this.homeSpeedBox9; } }
    private NumericUpDown cmaAx9InitSpeed { get { return this.initSpeedBox9; } }
    private NumericUpDown cmaAx9Max { get { return this.limitMinBox9; } }
    private NumericUpDown cmaAx9MaxSpeed { get { return this.maxSpeedBox9; } }
    private NumericUpDown cmaAx9Min { get { return this.limitMaxBox9; } }
    private NumericUpDown cmaAx9Park1 { get { return this.park1Box9; } }
    private NumericUpDown cmaAx9Park2 { get { return this.park2Box9; } }
    private NumericUpDown cmaAx9Resol { get { return this.stepsBox9; } }
    private NumericUpDown cmaAxesNum { get { return this.numberOfAxesBox; } }
    private NumericUpDown cmaAxisHomeReturnDist { get { return this.homeReturnDistanceBox; } }
    private NumericUpDown cmaCoolI2CAddress { get { return this.coolantI2CAddressBox; } }
    private NumericUpDown cmaCoolI2CReg { get { return this.coolantI2CRegisterBox; } }
    private NumericUpDown cmaDefFeed { get { return this.feedBox; } }
    private NumericUpDown cmaDefTrav { get { return this.traverseBox; } }
    private NumericUpDown cmaDisplayLimit { get { return this.displayLimitBox; } }
    private NumericUpDown cmaDisplayResol { get { return this.displayResolutionBox; } }
    private NumericUpDown cmaDisplayRot { get { return this.displayRotationBox; } }
    private NumericUpDown cmaDisplaySeg { get { return this.displaySegmentsBox; } }
    private NumericUpDown cmaGCINTOptimizeThreshold { get { return this.optimizationThresholdBox; } }
    private NumericUpDown cmaGCINTResol { get { return this.interpolationResolutionBox; } }
    private NumericUpDown cmaI2CBaseFreq { get { return this.spindleI2CBaseFreqBox; } }
    private NumericUpDown cmaInvertStepDelay { get { return this.dirStepDelayBox; } }
    private NumericUpDown cmaJogDist { get { return this.jogDistanceBox; } }
    private NumericUpDown cmaJogSpeed { get { return this.jogMaxSpeedBox; } }
    private NumericUpDown cmaLookaheadAngle { get { return this.lookaheadAngleBox; } }
    private NumericUpDown cmaLookaheadRadius { get { return this.lookaheadRadiusBox; } }
    private NumericUpDown cmaM62M63I2CAddress { get { return this.m62M63I2CAddressBox; } }
    private NumericUpDown cmaM62M63I2CReg { get { return this.m62M63I2CRegisterBox; } }
    private NumericUpDown cmaM64M65I2CAddress { get { return this.m64M65I2CAddressBox; } }
    private NumericUpDown cmaM64M65I2CReg { get { return this.m64M65I2CRegisterBox; } }
    private NumericUpDown cmaPendantDistance { get { return this.pendantDistanceBox; } }
    private NumericUpDown cmaPendantMaxSpeed { get { return this.pendantMaxSpeedBox; } }
    private NumericUpDown cmaPositionI2CAddress { get { return this.positionI2CAddressBox; } }
    private NumericUpDown cmaPositionUARTAxes { get { return this.positionAxesCountBox; } }
    private NumericUpDown cmaPositionUARTBAUD { get { return this.positionUartBaudBox; } }
    private NumericUpDown cmaRPMMultiplier { get { return this.rpmMultiBox; } }
    private NumericUpDown cmaSpeedTolerance { get { return this.speedToleranceBox; } }
    private NumericUpDown cmaSpindleDelayOffCCW { get { return this.spindleDelayCCWOffBox; } }
    private NumericUpDown cmaSpindleDelayOffCW { get { return this.spindleDelayCWOffBox; } }
    private NumericUpDown cmaSpindleDelayOnCCW { get { return this.spindleDelayCCWOnBox; } }
    private NumericUpDown cmaSpindleDelayOnCW { get { return this.spindleDelayCWOnBox; } }
    private NumericUpDown cmaSpindleI2CAddress { get { return this.spindleI2CAddressBox; } }
    private NumericUpDown cmaSpindleI2CRegister { get { return this.spindleI2CRegisterBox; } }
    private NumericUpDown cmaSpindleI2CSpeedMax { get { return this.spindleI2CSpeedMaxBox; } }
    private NumericUpDown cmaSpindleI2CSpeedMin { get { return this.spindleI2CSpeedMinBox; } }
    private NumericUpDown cmaSpindleRCHi { get { return this.spindleRCHiBox; } }
    private NumericUpDown cmaSpindleRCLo { get { return this.spindleRCLoBox; } }
    private NumericUpDown cmaSpindleSpeedMax { get { return this.spindleSpeedMaxBox; } }
    private NumericUpDown cmaSpindleSpeedMin { get { return this.spindleSpeedMinBox; } }
    private NumericUpDown cmaTimeCalcFactor { get { return this.timeCalcFactorBox; } }
    private NumericUpDown cmaToolBlowDelay { get { return this.toolChangeBlowDelayBox; } }
    private NumericUpDown cmaToolLockDelay { get { return this.toolChangeLockDelayBox; } }
    private NumericUpDown cmaToolMoveLoadedX { get { return this.loadedXBox; } }
    private NumericUpDown cmaToolMoveLoadedX2 { get { return this.loadedX2Box; } }
    private NumericUpDown cmaToolMoveLoadedY { get { return this.loadedYBox; } }
    private NumericUpDown cmaToolMoveLoadedY2 { get { return this.loadedY2Box; } }
    private NumericUpDown cmaToolMoveLoadedZ { get { return this.loadedZBox; } }
    private NumericUpDown cmaToolMoveLoadedZ2 { get { return this.loadedZ2Box; } }
    private NumericUpDown cmaToolMoveUnloadedX { get { return this.unloadedXBox; } }
    private NumericUpDown cmaToolMoveUnloadedX2 { get { return this.unloadedX2Box; } }
    private NumericUpDown cmaToolMoveUnloadedY { get { return this.unloadedYBox; } }
    private NumericUpDown cmaToolMoveUnloadedY2 { get { return this.unloadedY2Box; } }
    private NumericUpDown cmaToolMoveUnloadedZ { get { return this.unloadedZBox; } }
    private NumericUpDown cmaToolMoveUnloadedZ2 { get { return this.unloadedZ2Box; } }
    private NumericUpDown cmaToolSafeHeight { get { return this.toolChangeSafeHeightBox; } }
    private NumericUpDown cmaToolSensorCenterOutside { get { return this.centerOutsideBox; } }
    private NumericUpDown cmaToolSensorCenterRadius { get { return this.centerRadiusBox; } }
    private NumericUpDown cmaToolSensorCenterReturnDist { get { return this.centerReturnDistanceBox; } }
    private NumericUpDown cmaToolSensorCenterSize { get { return this.centerSizeBox; } }
    private NumericUpDown cmaToolSensorCenterThickness { get { return this.centerThicknessBox; } }
    private NumericUpDown cmaToolSensorCornerLength { get { return this.cornerLengthBox; } }
    private NumericUpDown cmaToolSensorCornerOutside { get { return this.cornerOutsideBox; } }
    private NumericUpDown cmaToolSensorCornerReturnDist { get { return this.cornerReturnDistanceBox; } }
    private NumericUpDown cmaToolSensorCornerSize { get { return this.cornerSizeBox; } }
    private NumericUpDown cmaToolSensorCornerThickness { get { return this.cornerThicknessBox; } }
    private NumericUpDown cmaToolSensorDigitize3DDepth { get { return this.digitizeDepthBox; } }
    private NumericUpDown cmaToolSensorDigitize3DDist { get { return this.digitizeDistanceBox; } }
    private NumericUpDown cmaToolSensorDigitize3DLimit { get { return this.digitizeLimitBox; } }
    private NumericUpDown cmaToolSensorDigitize3DRaster { get { return this.digitizeRasterBox; } }
    private NumericUpDown cmaToolSensorDigitize3DX { get { return this.digitizeXBox; } }
    private NumericUpDown cmaToolSensorDigitize3DY { get { return this.digitizeYBox; } }
    private NumericUpDown cmaToolSensorDigitize3Dtip { get { return this.digitizeTipBox; } }
    private NumericUpDown cmaToolSensorDigitize3Dvector { get { return this.digitizeAngleBox; } }
    private NumericUpDown cmaToolSensorEdgeCount { get { return this.edgeCountBox; } }
    private NumericUpDown cmaToolSensorEdgeLength { get { return this.edgeLengthBox; } }
    private NumericUpDown cmaToolSensorEdgeRetract { get { return this.edgeRetractBox; } }
    private NumericUpDown cmaToolSensorEdgeReturnDist { get { return this.edgeReturnDistanceBox; } }
    private NumericUpDown cmaToolSensorEdgeSize { get { return this.edgeSizeBox; } }
    private NumericUpDown cmaToolSensorGridHeight { get { return this.gridHeightBox; } }
    private NumericUpDown cmaToolSensorGridLength { get { return this.gridLengthBox; } }
    private NumericUpDown cmaToolSensorGridPointsX { get { return this.gridXBox; } }
    private NumericUpDown cmaToolSensorGridPointsY { get { return this.gridYBox; } }
    private NumericUpDown cmaToolSensorGridRetract { get { return this.gridRetractBox; } }
    private NumericUpDown cmaToolSensorGridReturnDist { get { return this.gridReturnDistanceBox; } }
    private NumericUpDown cmaToolSensorMovableHeight { get { return this.movableHeightBox; } }
    private NumericUpDown cmaToolSensorMovableRetract { get { return this.movableRetractBox; } }
    private NumericUpDown cmaToolSensorMovableReturnDist { get { return this.movableReturnDistanceBox; } }
    private NumericUpDown cmaToolSensorMovableSize { get { return this.movableSizeBox; } }
    private NumericUpDown cmaToolSensorMoveSpeed { get { return this.sensorSpeedBox; } }
    private NumericUpDown cmaToolSensorMoveX { get { return this.sensorMoveXBox; } }
    private NumericUpDown cmaToolSensorMoveY { get { return this.sensorMoveYBox; } }
    private NumericUpDown cmaToolSensorOffsetX { get { return this.offsetXBox; } }
    private NumericUpDown cmaToolSensorOffsetY { get { return this.offsetYBox; } }
    private NumericUpDown cmaToolSensorOffsetZ { get { return this.offsetZBox; } }
    private NumericUpDown cmaToolSensorPositionZ { get { return this.sensorPositionZBox; } }
    private NumericUpDown cmaToolSensorReturnDist { get { return this.sensorReturnDistanceBox; } }
    private NumericUpDown cmaToolSensorSafeMoveHeight { get { return this.sensorSafeHeightBox; } }
    private NumericUpDown cmaToolSensorX { get { return this.sensorLocationXBox; } }
    private NumericUpDown cmaToolSensorY { get { return this.sensorLocationYBox; } }
    private NumericUpDown cmaToolSpeed { get { return this.toolChangeSpeedBox; } }
    private NumericUpDown cmaXYUV { get { return this.xyuvDistanceBox; } }
    private RadioButton cmbAx1HomeDir { get { return this.homeNegativeRadio1; } }
    private CheckBox cmbAx1Invert { get { return this.axisInvertCheck1; } }
    private CheckBox cmbAx1LimitSwMax { get { return this.limitSwitchMaxCheck1; } }
    private CheckBox cmbAx1LimitSwMin { get { return this.limitSwitchMinCheck1; } }
    private CheckBox cmbAx1Reverse { get { return this.axisReverseCheck1; } }
    private RadioButton cmbAx2HomeDir { get { return this.homeNegativeRadio2; } }
    private CheckBox cmbAx2Invert { get { return this.axisInvertCheck2; } }
    private CheckBox cmbAx2LimitSwMax { get { return this.limitSwitchMaxCheck2; } }
    private CheckBox cmbAx2LimitSwMin { get { return this.limitSwitchMinCheck2; } }
    private CheckBox cmbAx2Reverse { get { return this.axisReverseCheck2; } }
    private RadioButton cmbAx3HomeDir { get { return this.homeNegativeRadio3; } }
    private CheckBox cmbAx3Invert { get { return this.axisInvertCheck3; } }
    private CheckBox cmbAx3LimitSwMax { get { return this.limitSwitchMaxCheck3; } }
    private CheckBox cmbAx3LimitSwMin { get { return this.limitSwitchMinCheck3; } }
    private CheckBox cmbAx3Reverse { get { return this.axisReverseCheck3; } }
    private RadioButton cmbAx4HomeDir { get { return this.homeNegativeRadio4; } }
    private CheckBox cmbAx4Invert { get { return this.axisInvertCheck4; } }
    private CheckBox cmbAx4LimitSwMax { get { return this.limitSwitchMaxCheck4; } }
    private CheckBox cmbAx4LimitSwMin { get { return this.limitSwitchMinCheck4; } }
    private CheckBox cmbAx4Reverse { get { return this.axisReverseCheck4; } }
    private RadioButton cmbAx5HomeDir { get { return this.homeNegativeRadio5; } }
    private CheckBox cmbAx5Invert { get { return this.axisInvertCheck5; } }
    private CheckBox cmbAx5LimitSwMax { get { return this.limitSwitchMaxCheck5; } }
    private CheckBox cmbAx5LimitSwMin { get { return this.limitSwitchMinCheck5; } }
    private CheckBox cmbAx5Reverse { get { return this.axisReverseCheck5; } }
    private RadioButton cmbAx6HomeDir { get { return this.homeNegativeRadio6; } }
    private CheckBox cmbAx6Invert { get { return this.axisInvertCheck6; } }
    private CheckBox cmbAx6LimitSwMax { get { return this.limitSwitchMaxCheck6; } }
    private CheckBox cmbAx6LimitSwMin { get { return this.limitSwitchMinCheck6; } }
    private CheckBox cmbAx6Reverse { get { return this.axisReverseCheck6; } }
    private RadioButton cmbAx7HomeDir { get { return this.homeNegativeRadio7; } }
    private CheckBox cmbAx7Invert { get { return this.axisInvertCheck7; } }
    private CheckBox cmbAx7LimitSwMax { get { return this.limitSwitchMaxCheck7; } }
    private CheckBox cmbAx7LimitSwMin { get { return this.limitSwitchMinCheck7; } }
    private CheckBox cmbAx7Reverse { get { return this.axisReverseCheck7; } }
    private RadioButton cmbAx8HomeDir { get { return this.homeNegativeRadio8; } }
    private CheckBox cmbAx8Invert { get { return this.axisInvertCheck8; } }
    private CheckBox cmbAx8LimitSwMax { get { return this.limitSwitchMaxCheck8; } }
    private CheckBox cmbAx8LimitSwMin { get { return this.limitSwitchMinCheck8; } }
    private CheckBox cmbAx8Reverse { get { return this.axisReverseCheck8; } }
    private RadioButton cmbAx9HomeDir { get { return this.homeNegativeRadio9; } }
    private CheckBox cmbAx9Invert { get { return this.axisInvertCheck9; } }
    private CheckBox cmbAx9LimitSwMax { get { return this.limitSwitchMaxCheck9; } }
    private CheckBox cmbAx9LimitSwMin { get { return this.limitSwitchMinCheck9; } }
    private CheckBox cmbAx9Reverse { get { return this.axisReverseCheck9; } }
    private CheckBox cmbOut1Inv { get { return this.out1InvertCheck; } }
    private CheckBox cmbOut2Inv { get { return this.out2InvertCheck; } }
    private CheckBox cmbOut3Inv { get { return this.out3InvertCheck; } }
    private CheckBox cmbOut4Inv { get { return this.out4InvertCheck; } }
    private CheckBox cmbOut5Inv { get { return this.out5InvertCheck; } }
    private CheckBox cmbOut6Inv { get { return this.out6InvertCheck; } }
    private CheckBox cmbOut7Inv { get { return this.out7InvertCheck; } }
    private CheckBox cmbOutMenInv { get { return this.motorEnableInvertCheck; } }
    private CheckBox cmbSoftLimitsDecelerate { get { return this.softLimitsDecelerateCheck; } }
    private CheckBox cmbStopDecelerate { get { return this.stopDecelerateCheck; } }
    private CheckBox cmbXPinEStop { get { return this.extPinIsEStopCheck; } }
    private CheckBox cmbXPinEnabled { get { return this.extPinEnabledCheck; } }
    private CheckBox cmbXPinInv { get { return this.extPinInvertCheck; } }
    private CheckBox cmbXPinPause { get { return this.extPinIsPauseCheck; } }
    private CheckBox cmbXPinTrig { get { return this.extPinTriggerOnlyCheck; } }
    private CheckBox cmcHelixDisabled { get { return this.helixDisabledCheck; } }
    private CheckBox cmcKeysInvert0 { get { return this.ctrlInvertCheck1; } }
    private CheckBox cmcKeysInvert1 { get { return this.ctrlInvertCheck2; } }
    private CheckBox cmcKeysInvert2 { get { return this.ctrlInvertCheck3; } }
    private CheckBox cmcKeysInvert3 { get { return this.ctrlInvertCheck4; } }
    private CheckBox cmcKeysInvert4 { get { return this.ctrlInvertCheck5; } }
    private CheckBox cmcKeysInvert5 { get { return this.ctrlInvertCheck6; } }
    private CheckBox cmcKeysInvert6 { get { return this.ctrlInvertCheck7; } }
    private CheckBox cmcKeysInvert7 { get { return this.ctrlInvertCheck8; } }
    private CheckBox cmcLimitKeys { get { return this.limitSingleInputCheck; } }
    private CheckBox cmcLimitKeysInv { get { return this.limitInvertCheck1; } }
    private CheckBox cmcLimitKeysInv1 { get { return this.limitInvertCheck2; } }
    private CheckBox cmcLimitKeysInv2 { get { return this.limitInvertCheck3; } }
    private CheckBox cmcLimitKeysInv3 { get { return this.limitInvertCheck4; } }
    private CheckBox cmcLimitKeysInv4 { get { return this.limitInvertCheck5; } }
    private CheckBox cmcLimitKeysInv5 { get { return this.limitInvertCheck6; } }
    private CheckBox cmcLimitKeysInv6 { get { return this.limitInvertCheck7; } }
    private CheckBox cmcLimitKeysInv7 { get { return this.limitInvertCheck8; } }
    private CheckBox cmcLimitKeysInv8 { get { return this.limitInvertShiftCheck; } }
    private CheckBox cmcLineListDisabled { get { return this.listMoveDisabledCheck; } }
    private CheckBox cmcLockAxes { get { return this.limitLockOtherAxesCheck; } }
    private CheckBox cmcM06 { get { return this.toolChangeEnableCheck; } }
    private CheckBox cmcMDIFocus { get { return this.mdiFocusCheck; } }
    private CheckBox cmcOutOffOnStop { get { return this.outputsOffOnStopCheck; } }
    private CheckBox cmcReloadChanges { get { return this.reloadChangesCheck; } }
    private CheckBox cmcSingleInputShift { get { return this.limitSingleInputShiftCheck; } }
    private CheckBox cmcSpindlePause { get { return this.spindlePauseCheck; } }
    private CheckBox cmcSpindleRC { get { return this.spindleRCControllerCheck; } }
    private CheckBox cmcToolIgnoreUnprog { get { return this.toolChangeDefaultToolCheck; } }
    private RadioButton cmcToolSensorDirNeg { get { return this.sensorDirNegativeRadio; } }
    private CheckBox cmcToolSensorReturn { get { return this.sensorReturnCheck; } }
    private CheckBox cmcToolSpindleOn { get { return this.toolChangeLeaveSpindleOnCheck; } }
    private CheckBox cmcToolZFirst { get { return this.toolChangeZFirstCheck; } }
    private CheckBox cmcToolZOnly { get { return this.toolChangeZOnlyCheck; } }
    private RadioButton cmiLIN { get { return this.speedCalcLinearRadio; } }
    private CheckBox cmiSpeedOverrideLIN { get { return this.speedOverrideFeedOnlyCheck; } }
    private RadioButton cmiT { get { return this.speedCalcLinearRotationRadio; } }
    private RadioButton cmiTower { get { return this.speedCalcTowersRadio; } }
    private CheckBox cmnCoolI2C { get { return this.coolantI2CCheck; } }
    private CheckBox cmnCoolI2CSpeed { get { return this.coolantI2CLowSpeedCheck; } }
    private CheckBox cmnM62M63I2C { get { return this.m62M63I2CCheck; } }
    private CheckBox cmnM62M63I2CSpeed { get { return this.m62M63I2CLowSpeedCheck; } }
    private CheckBox cmnM64M65I2C { get { return this.m64M65I2CCheck; } }
    private CheckBox cmnM64M65I2CSpeed { get { return this.m64M65I2CLowSpeedCheck; } }
    private CheckBox cmnPositionI2C { get { return this.positionI2CCheck; } }
    private CheckBox cmnPositionI2CSpeed { get { return this.positionI2CLowSpeedCheck; } }
    private CheckBox cmnSpindleI2C { get { return this.spindleI2CCheck; } }
    private CheckBox cmnSpindleI2CSpeed { get { return this.spindleI2CLowSpeedCheck; } }
    private CheckBox cmnToolPause { get { return this.toolChangePauseCheck; } }
    private CheckBox cmnToolSkipActive { get { return this.toolChangeSkipActiveCheck; } }
    private CheckBox cmpAx1SoftLimitActive { get { return this.softLimitCheck1; } }
    private CheckBox cmpAx2SoftLimitActive { get { return this.softLimitCheck2; } }
    private CheckBox cmpAx3SoftLimitActive { get { return this.softLimitCheck3; } }
    private CheckBox cmpAx4SoftLimitActive { get { return this.softLimitCheck4; } }
    private CheckBox cmpAx5SoftLimitActive { get { return this.softLimitCheck5; } }
    private CheckBox cmpAx6SoftLimitActive { get { return this.softLimitCheck6; } }
    private CheckBox cmpAx7SoftLimitActive { get { return this.softLimitCheck7; } }
    private CheckBox cmpAx8SoftLimitActive { get { return this.softLimitCheck8; } }
    private CheckBox cmpAx9SoftLimitActive { get { return this.softLimitCheck9; } }
    private CheckBox cmpCheckBoundaries { get { return this.checkBoundariesCheck; } }
    private CheckBox cmpDisplayHover { get { return this.displayViewHoverCheck; } }
    private CheckBox cmpHomeSeqEnabled { get { return this.homeSequenceCheck; } }
    private CheckBox cmpInPinInv1 { get { return this.inputInvertCheck1; } }
    private CheckBox cmpInPinInv2 { get { return this.inputInvertCheck2; } }
    private CheckBox cmpInPinInv3 { get { return this.inputInvertCheck3; } }
    private CheckBox cmpInPinInv4 { get { return this.inputInvertCheck4; } }
    private CheckBox cmpInPinInv5 { get { return this.inputInvertCheck5; } }
    private CheckBox cmpJog12Rvs { get { return this.jogReverse12Check; } }
    private CheckBox cmpJog34Rvs { get { return this.jogReverse34Check; } }
    private CheckBox cmpJogDecelerate { get { return this.jogDecelerateCheck; } }
    private CheckBox cmpJogEnable { get { return this.jogEnabledCheck; } }
    private CheckBox cmpJogInv { get { return this.jogKeysInvertCheck; } }
    private CheckBox cmpJogShiftStep { get { return this.jogShiftIsStepCheck; } }
    private CheckBox cmpJogSwap { get { return this.jogSwapCheck; } }
    private CheckBox cmpLookaheadDom { get { return this.lookaheadDominantCheck; } }
    private CheckBox cmpM62M63Out { get { return this.outM62M63Check; } }
    private CheckBox cmpM64M65Out { get { return this.outM64M65Check; } }
    private CheckBox cmpMeasureSpeed { get { return this.measureSpeedCheck; } }
    private CheckBox cmpMirrorX { get { return this.displayMirrorXCheck; } }
    private CheckBox cmpMirrorY { get { return this.displayMirrorYCheck; } }
    private CheckBox cmpMotEnExit { get { return this.motorEnableOnExitCheck; } }
    private CheckBox cmpPauseDecelerate { get { return this.pauseDecelerateCheck; } }
    private CheckBox cmpPauseDialog { get { return this.pauseDialogCheck; } }
    private CheckBox cmpPositionUART { get { return this.positionUartCheck; } }
    private CheckBox cmpPositionUARTEncoder { get { return this.positionAxesFlagCheck; } }
    private CheckBox cmpSplitArcs { get { return this.splitArcsCheck; } }
    private CheckBox cmpStrictSpeedLimits { get { return this.strictSpeedLimitsCheck; } }
    private CheckBox cmpToolCompAuto { get { return this.toolChangeAutoCompensateCheck; } }
    private CheckBox cmpToolCompLength { get { return this.toolChangeToolLengthCheck; } }
    private CheckBox cmpToolCompReturn { get { return this.toolChangeAutoReturnCheck; } }
    private CheckBox cmpToolSpindleD { get { return this.toolChangePauseSpindle2Check; } }
    private CheckBox cmpToolSpindleS { get { return this.toolChangePauseSpindleCheck; } }
    private CheckBox cmpUseAxis { get { return this.pendantAxisCheck; } }
    private CheckBox cmpUseButton { get { return this.pendantButtonCheck; } }
    private CheckBox cmpUseDistance { get { return this.pendantDistanceCheck; } }
    private CheckBox cmpUseEStop { get { return this.pendantEStopCheck; } }
    private CheckBox cmpUseEncoder { get { return this.pendantEncoderCheck; } }
    private CheckBox cmpUsePinEStop { get { return this.inputUseEStopCheck; } }
    private CheckBox cmpUsePinPause { get { return this.inputUsePauseCheck; } }
    private CheckBox cmpUsePinStart { get { return this.inputUseStartCheck; } }
    private CheckBox cmpUsePinStop { get { return this.inputUseStopCheck; } }
    private CheckBox cmpUseToolSensor { get { return this.inputUseToolSensorCheck; } }
    private RadioButton cmrToolPosG28 { get { return this.toolChangeG28Radio; } }
    private RadioButton cmrToolPosG30 { get { return this.toolChangeG30Radio; } }
    private RadioButton cmrToolPosP1 { get { return this.toolChangePark1Radio; } }
    private RadioButton cmrToolPosP2 { get { return this.toolChangePark2Radio; } }
    private RadioButton cmrToolPosTTable { get { return this.toolChangeToolTableRadio; } }
    private CheckBox cmsOverride { get { return this.speedOverrideCheck; } }
    private CheckBox cmsStrictSoftLimits { get { return this.softLimitsStrictCheck; } }
    private TextBox cmtGCodeEditor { get { return this.gcodeEditorBox; } }
    private ComboBox cmtSkin { get { return this.skinBox; } }
    private ComboBox cmwAx1HomeSeq { get { return this.homeSequenceBox1; } }
    private ComboBox cmwAx2HomeSeq { get { return this.homeSequenceBox2; } }
    private ComboBox cmwAx3HomeSeq { get { return this.homeSequenceBox3; } }
    private ComboBox cmwAx4HomeSeq { get { return this.homeSequenceBox4; } }
    private ComboBox cmwAx5HomeSeq { get { return this.homeSequenceBox5; } }
    private ComboBox cmwAx6HomeSeq { get { return this.homeSequenceBox6; } }
    private ComboBox cmwAx7HomeSeq { get { return this.homeSequenceBox7; } }
    private ComboBox cmwAx8HomeSeq { get { return this.homeSequenceBox8; } }
    private ComboBox cmwAx9HomeSeq { get { return this.homeSequenceBox9; } }
    private ComboBox cmwCoolantM7 { get { return this.coolantM7PinBox; } }
    private ComboBox cmwCoolantM8 { get { return this.coolantM8PinBox; } }
    private ComboBox cmwMotEn { get { return this.motorEnableOutputBox; } }
    private ComboBox cmwPauseLedOutPin { get { return this.pauseOutputPinBox; } }
    private ComboBox cmwSpindleDirOutPin { get { return this.spindleDirectionPinBox; } }
    private ComboBox cmwSpindleOutPin { get { return this.spindleOutputPinBox; } }
    private ComboBox cmwSpindleSpeedOutPin { get { return this.spindleSpeedPinBox; } }
    private ComboBox cmwToolBlow { get { return this.toolChangeBlowPinBox; } }
    private ComboBox cmwToolLock { get { return this.toolChangeLockPinBox; } }
    private ComboBox comboBox1 { get { return this.skinBox; } }
    private ComboBox comboBox10 { get { return this.homeSequenceBox2; } }
    private ComboBox comboBox11 { get { return this.homeSequenceBox3; } }
    private ComboBox comboBox12 { get { return this.homeSequenceBox4; } }
    private ComboBox comboBox13 { get { return this.homeSequenceBox5; } }
    private ComboBox comboBox14 { get { return this.homeSequenceBox6; } }
    private ComboBox comboBox15 { get { return this.homeSequenceBox7; } }
    private ComboBox comboBox16 { get { return this.homeSequenceBox8; } }
    private ComboBox comboBox17 { get { return this.homeSequenceBox9; } }
    private ComboBox comboBox18 { get { return this.toolChangeLockPinBox; } }
    private ComboBox comboBox19 { get { return this.toolChangeBlowPinBox; } }
    private ComboBox comboBox2 { get { return this.spindleOutputPinBox; } }
    private ComboBox comboBox3 { get { return this.spindleDirectionPinBox; } }
    private ComboBox comboBox4 { get { return this.spindleSpeedPinBox; } }
    private ComboBox comboBox5 { get { return this.coolantM7PinBox; } }
    private ComboBox comboBox6 { get { return this.coolantM8PinBox; } }
    private ComboBox comboBox7 { get { return this.pauseOutputPinBox; } }
    private ComboBox comboBox8 { get { return this.motorEnableOutputBox; } }
    private ComboBox comboBox9 { get { return this.homeSequenceBox1; } }
    private CheckBox optionCheck1 { get { return this.speedOverrideCheck; } }
    private CheckBox optionCheck10 { get { return this.displayMirrorYCheck; } }
    private RadioButton optionCheck100 { get { return this.toolChangePark1Radio; } }
    private RadioButton optionCheck101 { get { return this.toolChangePark2Radio; } }
    private RadioButton optionCheck102 { get { return this.toolChangeToolTableRadio; } }
    private CheckBox optionCheck103 { get { return this.toolChangeEnableCheck; } }
    private CheckBox optionCheck104 { get { return this.toolChangeZFirstCheck; } }
    private CheckBox optionCheck105 { get { return this.toolChangeZOnlyCheck; } }
    private CheckBox optionCheck106 { get { return this.toolChangePauseCheck; } }
    private CheckBox optionCheck107 { get { return this.toolChangeToolLengthCheck; } }
    private CheckBox optionCheck108 { get { return this.toolChangeAutoReturnCheck; } }
    private CheckBox optionCheck109 { get { return this.toolChangeAutoCompensateCheck; } }
    private CheckBox optionCheck11 { get { return this.extPinEnabledCheck; } }
    private CheckBox optionCheck110 { get { return this.toolChangeLeaveSpindleOnCheck; } }
    private CheckBox optionCheck111 { get { return this.toolChangePauseSpindleCheck; } }
    private CheckBox optionCheck112 { get { return this.toolChangePauseSpindle2Check; } }
    private CheckBox optionCheck113 { get { return this.toolChangeSkipActiveCheck; } }
    private CheckBox optionCheck114 { get { return this.toolChangeDefaultToolCheck; } }
    private CheckBox optionCheck115 { get { return this.toolSensorEnabledCheck; } }
    private RadioButton optionCheck116 { get { return this.sensorDirNegativeRadio; } }
    private RadioButton optionCheck117 { get { return this.sensorDirPositiveRadio; } }
    private CheckBox optionCheck118 { get { return this.sensorReturnCheck; } }
    private CheckBox optionCheck12 { get { return this.extPinInvertCheck; } }
    private CheckBox optionCheck13 { get { return this.extPinIsEStopCheck; } }
    private CheckBox optionCheck14 { get { return this.extPinIsPauseCheck; } }
    private CheckBox optionCheck15 { get { return this.extPinTriggerOnlyCheck; } }
    private CheckBox optionCheck16 { get { return this.spindlePauseCheck; } }
    private CheckBox optionCheck17 { get { return this.spindleRCControllerCheck; } }
    private CheckBox optionCheck18 { get { return this.motorEnableOnExitCheck; } }
    private CheckBox optionCheck19 { get { return this.outM62M63Check; } }
    private CheckBox optionCheck2 { get { return this.speedOverrideFeedOnlyCheck; } }
    private CheckBox optionCheck20 { get { return this.outM64M65Check; } }
    private CheckBox optionCheck21 { get { return this.out1InvertCheck; } }
    private CheckBox optionCheck22 { get { return this.out2InvertCheck; } }
    private CheckBox optionCheck23 { get { return this.out3InvertCheck; } }
    private CheckBox optionCheck24 { get { return this.out4InvertCheck; } }
    private CheckBox optionCheck25 { get { return this.out5InvertCheck; } }
    private CheckBox optionCheck26 { get { return this.out6InvertCheck; } }
    private CheckBox optionCheck27 { get { return this.out7InvertCheck; } }
    private CheckBox optionCheck28 { get { return this.motorEnableInvertCheck; } }
    private CheckBox optionCheck29 { get { return this.spindleI2CCheck; } }
    private RadioButton optionCheck3 { get { return this.speedCalcLinearRadio; } }
    private CheckBox optionCheck30 { get { return this.spindleI2CLowSpeedCheck; } }
    private CheckBox optionCheck31 { get { return this.coolantI2CCheck; } }
    private CheckBox optionCheck32 { get { return this.coolantI2CLowSpeedCheck; } }
    private CheckBox optionCheck33 { get { return this.m62M63I2CCheck; } }
    private CheckBox optionCheck34 { get { return this.m62M63I2CLowSpeedCheck; } }
    private CheckBox optionCheck35 { get { return this.m64M65I2CCheck; } }
    private CheckBox optionCheck36 { get { return this.m64M65I2CLowSpeedCheck; } }
    private CheckBox optionCheck37 { get { return this.positionI2CCheck; } }
    private CheckBox optionCheck38 { get { return this.positionI2CLowSpeedCheck; } }
    private CheckBox optionCheck39 { get { return this.positionUartCheck; } }
    private RadioButton optionCheck4 { get { return this.speedCalcLinearRotationRadio; } }
    private CheckBox optionCheck40 { get { return this.positionAxesFlagCheck; } }
    private CheckBox optionCheck41 { get { return this.homeSequenceCheck; } }
    private CheckBox optionCheck42 { get { return this.jogDecelerateCheck; } }
    private CheckBox optionCheck43 { get { return this.jogEnabledCheck; } }
    private CheckBox optionCheck44 { get { return this.jogKeysInvertCheck; } }
    private CheckBox optionCheck45 { get { return this.jogSwapCheck; } }
    private CheckBox optionCheck46 { get { return this.jogReverse12Check; } }
    private CheckBox optionCheck47 { get { return this.jogReverse34Check; } }
    private CheckBox optionCheck48 { get { return this.jogShiftIsStepCheck; } }
    private CheckBox optionCheck49 { get { return this.limitSingleInputCheck; } }
    private RadioButton optionCheck5 { get { return this.speedCalcTowersRadio; } }
    private CheckBox optionCheck50 { get { return this.limitSingleInputShiftCheck; } }
    private CheckBox optionCheck51 { get { return this.limitInvertCheck1; } }
    private CheckBox optionCheck52 { get { return this.limitInvertCheck2; } }
    private CheckBox optionCheck53 { get { return this.limitInvertCheck3; } }
    private CheckBox optionCheck54 { get { return this.limitInvertCheck4; } }
    private CheckBox optionCheck55 { get { return this.limitInvertCheck5; } }
    private CheckBox optionCheck56 { get { return this.limitInvertCheck6; } }
    private CheckBox optionCheck57 { get { return this.limitInvertCheck7; } }
    private CheckBox optionCheck58 { get { return this.limitInvertCheck8; } }
    private CheckBox optionCheck59 { get { return this.limitInvertShiftCheck; } }
    private CheckBox optionCheck6 { get { return this.lookaheadDominantCheck; } }
    private CheckBox optionCheck60 { get { return this.limitLockOtherAxesCheck; } }
    private CheckBox optionCheck61 { get { return this.inputInvertCheck1; } }
    private CheckBox optionCheck62 { get { return this.inputInvertCheck2; } }
    private CheckBox optionCheck63 { get { return this.inputInvertCheck3; } }
    private CheckBox optionCheck64 { get { return this.inputInvertCheck4; } }
    private CheckBox optionCheck65 { get { return this.inputInvertCheck5; } }
    private CheckBox optionCheck66 { get { return this.inputUsePauseCheck; } }
    private CheckBox optionCheck67 { get { return this.inputUseStartCheck; } }
    private CheckBox optionCheck68 { get { return this.inputUseStopCheck; } }
    private CheckBox optionCheck69 { get { return this.inputUseEStopCheck; } }
    private CheckBox optionCheck7 { get { return this.splitArcsCheck; } }
    private CheckBox optionCheck70 { get { return this.inputUseToolSensorCheck; } }
    private CheckBox optionCheck71 { get { return this.ctrlInvertCheck1; } }
    private CheckBox optionCheck72 { get { return this.ctrlInvertCheck2; } }
    private CheckBox optionCheck73 { get { return this.ctrlInvertCheck3; } }
    private CheckBox optionCheck74 { get { return this.ctrlInvertCheck4; } }
    private CheckBox optionCheck75 { get { return this.ctrlInvertCheck5; } }
    private CheckBox optionCheck76 { get { return this.ctrlInvertCheck6; } }
    private CheckBox optionCheck77 { get { return this.ctrlInvertCheck7; } }
    private CheckBox optionCheck78 { get { return this.ctrlInvertCheck8; } }
    private CheckBox optionCheck79 { get { return this.pendantEStopCheck; } }
    private CheckBox optionCheck8 { get { return this.displayViewHoverCheck; } }
    private CheckBox optionCheck80 { get { return this.pendantAxisCheck; } }
    private CheckBox optionCheck81 { get { return this.pendantDistanceCheck; } }
    private CheckBox optionCheck82 { get { return this.pendantEncoderCheck; } }
    private CheckBox optionCheck83 { get { return this.pendantButtonCheck; } }
    private CheckBox optionCheck84 { get { return this.softLimitsDecelerateCheck; } }
    private CheckBox optionCheck85 { get { return this.softLimitsStrictCheck; } }
    private CheckBox optionCheck86 { get { return this.stopDecelerateCheck; } }
    private CheckBox optionCheck87 { get { return this.pauseDecelerateCheck; } }
    private CheckBox optionCheck88 { get { return this.pauseDialogCheck; } }
    private CheckBox optionCheck89 { get { return this.measureSpeedCheck; } }
    private CheckBox optionCheck9 { get { return this.displayMirrorXCheck; } }
    private CheckBox optionCheck90 { get { return this.strictSpeedLimitsCheck; } }
    private CheckBox optionCheck91 { get { return this.checkBoundariesCheck; } }
    private CheckBox optionCheck92 { get { return this.mdiFocusCheck; } }
    private CheckBox optionCheck93 { get { return this.reloadChangesCheck; } }
    private CheckBox optionCheck94 { get { return this.outputsOffOnStopCheck; } }
    private CheckBox optionCheck95 { get { return this.helixDisabledCheck; } }
    private CheckBox optionCheck96 { get { return this.listMoveDisabledCheck; } }
    private RadioButton optionCheck97 { get { return this.toolChangeNotSetRadio; } }
    private RadioButton optionCheck98 { get { return this.toolChangeG28Radio; } }
    private RadioButton optionCheck99 { get { return this.toolChangeG30Radio; } }
    private ComboBox optionCombo1 { get { return this.skinBox; } }
    private ComboBox optionCombo2 { get { return this.toolChangeBlowPinBox; } }
    private TextBox optionText1 { get { return this.gcodeEditorBox; } }
    private NumericUpDown optionValue1 { get { return this.xyuvDistanceBox; } }
    private NumericUpDown optionValue10 { get { return this.displaySegmentsBox; } }
    private NumericUpDown optionValue100 { get { return this.digitizeRasterBox; } }
    private NumericUpDown optionValue101 { get { return this.digitizeDistanceBox; } }
    private NumericUpDown optionValue102 { get { return this.digitizeDepthBox; } }
    private NumericUpDown optionValue103 { get { return this.digitizeLimitBox; } }
    private NumericUpDown optionValue11 { get { return this.displayLimitBox; } }
    private NumericUpDown optionValue12 { get { return this.displayRotationBox; } }
    private NumericUpDown optionValue13 { get { return this.optimizationThresholdBox; } }
    private NumericUpDown optionValue14 { get { return this.spindleSpeedMinBox; } }
    private NumericUpDown optionValue15 { get { return this.spindleSpeedMaxBox; } }
    private NumericUpDown optionValue16 { get { return this.spindleDelayCWOnBox; } }
    private NumericUpDown optionValue17 { get { return this.spindleDelayCWOffBox; } }
    private NumericUpDown optionValue18 { get { return this.spindleDelayCCWOnBox; } }
    private NumericUpDown optionValue19 { get { return this.spindleDelayCCWOffBox; } }
    private NumericUpDown optionValue2 { get { return this.numberOfAxesBox; } }
    private NumericUpDown optionValue20 { get { return this.spindleRCHiBox; } }
    private NumericUpDown optionValue21 { get { return this.spindleRCLoBox; } }
    private NumericUpDown optionValue22 { get { return this.spindleI2CAddressBox; } }
    private NumericUpDown optionValue23 { get { return this.spindleI2CRegisterBox; } }
    private NumericUpDown optionValue24 { get { return this.spindleI2CBaseFreqBox; } }
    private NumericUpDown optionValue25 { get { return this.spindleI2CSpeedMinBox; } }
    private NumericUpDown optionValue26 { get { return this.spindleI2CSpeedMaxBox; } }
    private NumericUpDown optionValue27 { get { return this.coolantI2CAddressBox; } }
    private NumericUpDown optionValue28 { get { return this.coolantI2CRegisterBox; } }
    private NumericUpDown optionValue29 { get { return this.m62M63I2CAddressBox; } }
    private NumericUpDown optionValue3 { get { return this.feedBox; } }
    private NumericUpDown optionValue30 { get { return this.m62M63I2CRegisterBox; } }
    private NumericUpDown optionValue31 { get { return this.m64M65I2CAddressBox; } }
    private NumericUpDown optionValue32 { get { return this.m64M65I2CRegisterBox; } }
    private NumericUpDown optionValue33 { get { return this.positionI2CAddressBox; } }
    private NumericUpDown optionValue34 { get { return this.positionUartBaudBox; } }
    private NumericUpDown optionValue35 { get { return this.positionAxesCountBox; } }
    private NumericUpDown optionValue36 { get { return this.homeReturnDistanceBox; } }
    private NumericUpDown optionValue37 { get { return this.jogDistanceBox; } }
    private NumericUpDown optionValue38 { get { return this.jogMaxSpeedBox; } }
    private NumericUpDown optionValue39 { get { return this.pendantDistanceBox; } }
    private NumericUpDown optionValue4 { get { return this.traverseBox; } }
    private NumericUpDown optionValue40 { get { return this.pendantMaxSpeedBox; } }
    private NumericUpDown optionValue41 { get { return this.rpmMultiBox; } }
    private NumericUpDown optionValue42 { get { return this.timeCalcFactorBox; } }
    private NumericUpDown optionValue43 { get { return this.dirStepDelayBox; } }
    private NumericUpDown optionValue44 { get { return this.unloadedXBox; } }
    private NumericUpDown optionValue45 { get { return this.unloadedYBox; } }
    private NumericUpDown optionValue46 { get { return this.unloadedZBox; } }
    private NumericUpDown optionValue47 { get { return this.loadedXBox; } }
    private NumericUpDown optionValue48 { get { return this.loadedYBox; } }
    private NumericUpDown optionValue49 { get { return this.loadedZBox; } }
    private NumericUpDown optionValue5 { get { return this.lookaheadAngleBox; } }
    private NumericUpDown optionValue50 { get { return this.unloadedX2Box; } }
    private NumericUpDown optionValue51 { get { return this.unloadedY2Box; } }
    private NumericUpDown optionValue52 { get { return this.unloadedZ2Box; } }
    private NumericUpDown optionValue53 { get { return this.loadedX2Box; } }
    private NumericUpDown optionValue54 { get { return this.loadedY2Box; } }
    private NumericUpDown optionValue55 { get { return this.loadedZ2Box; } }
    private NumericUpDown optionValue56 { get { return this.toolChangeSafeHeightBox; } }
    private NumericUpDown optionValue57 { get { return this.toolChangeSpeedBox; } }
    private NumericUpDown optionValue58 { get { return this.toolChangeLockDelayBox; } }
    private NumericUpDown optionValue59 { get { return this.toolChangeBlowDelayBox; } }
    private NumericUpDown optionValue6 { get { return this.lookaheadRadiusBox; } }
    private NumericUpDown optionValue60 { get { return this.sensorLocationXBox; } }
    private NumericUpDown optionValue61 { get { return this.sensorLocationYBox; } }
    private NumericUpDown optionValue62 { get { return this.sensorMoveXBox; } }
    private NumericUpDown optionValue63 { get { return this.sensorMoveYBox; } }
    private NumericUpDown optionValue64 { get { return this.sensorSpeedBox; } }
    private NumericUpDown optionValue65 { get { return this.sensorSafeHeightBox; } }
    private NumericUpDown optionValue66 { get { return this.sensorPositionZBox; } }
    private NumericUpDown optionValue67 { get { return this.sensorReturnDistanceBox; } }
    private NumericUpDown optionValue68 { get { return this.movableSizeBox; } }
    private NumericUpDown optionValue69 { get { return this.movableHeightBox; } }
    private NumericUpDown optionValue7 { get { return this.interpolationResolutionBox; } }
    private NumericUpDown optionValue70 { get { return this.movableRetractBox; } }
    private NumericUpDown optionValue71 { get { return this.movableReturnDistanceBox; } }
    private NumericUpDown optionValue72 { get { return this.cornerSizeBox; } }
    private NumericUpDown optionValue73 { get { return this.cornerOutsideBox; } }
    private NumericUpDown optionValue74 { get { return this.cornerThicknessBox; } }
    private NumericUpDown optionValue75 { get { return this.cornerLengthBox; } }
    private NumericUpDown optionValue76 { get { return this.cornerReturnDistanceBox; } }
    private NumericUpDown optionValue77 { get { return this.centerSizeBox; } }
    private NumericUpDown optionValue78 { get { return this.centerOutsideBox; } }
    private NumericUpDown optionValue79 { get { return this.centerThicknessBox; } }
    private NumericUpDown optionValue8 { get { return this.speedToleranceBox; } }
    private NumericUpDown optionValue80 { get { return this.centerRadiusBox; } }
    private NumericUpDown optionValue81 { get { return this.centerReturnDistanceBox; } }
    private NumericUpDown optionValue82 { get { return this.edgeSizeBox; } }
    private NumericUpDown optionValue83 { get { return this.edgeRetractBox; } }
    private NumericUpDown optionValue84 { get { return this.edgeCountBox; } }
    private NumericUpDown optionValue85 { get { return this.edgeLengthBox; } }
    private NumericUpDown optionValue86 { get { return this.edgeReturnDistanceBox; } }
    private NumericUpDown optionValue87 { get { return this.gridHeightBox; } }
    private NumericUpDown optionValue88 { get { return this.gridRetractBox; } }
    private NumericUpDown optionValue89 { get { return this.gridXBox; } }
    private NumericUpDown optionValue9 { get { return this.displayResolutionBox; } }
    private NumericUpDown optionValue90 { get { return this.gridYBox; } }
    private NumericUpDown optionValue91 { get { return this.gridLengthBox; } }
    private NumericUpDown optionValue92 { get { return this.gridReturnDistanceBox; } }
    private NumericUpDown optionValue93 { get { return this.offsetXBox; } }
    private NumericUpDown optionValue94 { get { return this.offsetYBox; } }
    private NumericUpDown optionValue95 { get { return this.offsetZBox; } }
    private NumericUpDown optionValue96 { get { return this.digitizeTipBox; } }
    private NumericUpDown optionValue97 { get { return this.digitizeAngleBox; } }
    private NumericUpDown optionValue98 { get { return this.digitizeXBox; } }
    private NumericUpDown optionValue99 { get { return this.digitizeYBox; } }
    private ComboBox portBox1 { get { return this.spindleOutputPinBox; } }
    private ComboBox portBox2 { get { return this.spindleDirectionPinBox; } }
    private ComboBox portBox3 { get { return this.spindleSpeedPinBox; } }
    private ComboBox portBox4 { get { return this.coolantM8PinBox; } }
    private ComboBox portBox5 { get { return this.coolantM7PinBox; } }
    private ComboBox portBox6 { get { return this.pauseOutputPinBox; } }
    private ComboBox portBox7 { get { return this.motorEnableOutputBox; } }
    private ComboBox portBox8 { get { return this.toolChangeLockPinBox; } }
    private TextBox textBox1 { get { return this.gcodeEditorBox; } }
    private CheckBox toolSensorEnabledBox { get { return this.toolSensorEnabledCheck; } }
    private NumericUpDown valueBox1 { get { return this.xyuvDistanceBox; } }
    private NumericUpDown valueBox10 { get { return this.displaySegmentsBox; } }
    private NumericUpDown valueBox100 { get { return this.park1Box2; } }
    private NumericUpDown valueBox101 { get { return this.park1Box3; } }
    private NumericUpDown valueBox102 { get { return this.park1Box4; } }
    private NumericUpDown valueBox103 { get { return this.park1Box5; } }
    private NumericUpDown valueBox104 { get { return this.park1Box6; } }
    private NumericUpDown valueBox105 { get { return this.park1Box7; } }
    private NumericUpDown valueBox106 { get { return this.park1Box8; } }
    private NumericUpDown valueBox107 { get { return this.park1Box9; } }
    private NumericUpDown valueBox108 { get { return this.park2Box1; } }
    private NumericUpDown valueBox109 { get { return this.park2Box2; } }
    private NumericUpDown valueBox11 { get { return this.displayLimitBox; } }
    private NumericUpDown valueBox110 { get { return this.park2Box3; } }
    private NumericUpDown valueBox111 { get { return this.park2Box4; } }
    private NumericUpDown valueBox112 { get { return this.park2Box5; } }
    private NumericUpDown valueBox113 { get { return this.park2Box6; } }
    private NumericUpDown valueBox114 { get { return this.park2Box7; } }
    private NumericUpDown valueBox115 { get { return this.park2Box8; } }
    private NumericUpDown valueBox116 { get { return this.park2Box9; } }
    private NumericUpDown valueBox117 { get { return this.homeSpeedBox1; } }
    private NumericUpDown valueBox118 { get { return this.homeSpeedBox2; } }
    private NumericUpDown valueBox119 { get { return this.homeSpeedBox3; } }
    private NumericUpDown valueBox12 { get { return this.displayRotationBox; } }
    private NumericUpDown valueBox120 { get { return this.homeSpeedBox4; } }
    private NumericUpDown valueBox121 { get { return this.homeSpeedBox5; } }
    private NumericUpDown valueBox122 { get { return this.homeSpeedBox6; } }
    private NumericUpDown valueBox123 { get { return this.homeSpeedBox7; } }
    private NumericUpDown valueBox124 { get { return this.homeSpeedBox8; } }
    private NumericUpDown valueBox125 { get { return this.homeSpeedBox9; } }
    private NumericUpDown valueBox126 { get { return this.homeSetPositionBox1; } }
    private NumericUpDown valueBox127 { get { return this.homeSetPositionBox2; } }
    private NumericUpDown valueBox128 { get { return this.homeSetPositionBox3; } }
    private NumericUpDown valueBox129 { get { return this.homeSetPositionBox4; } }
    private NumericUpDown valueBox13 { get { return this.optimizationThresholdBox; } }
    private NumericUpDown valueBox130 { get { return this.homeSetPositionBox5; } }
    private NumericUpDown valueBox131 { get { return this.homeSetPositionBox6; } }
    private NumericUpDown valueBox132 { get { return this.homeSetPositionBox7; } }
    private NumericUpDown valueBox133 { get { return this.homeSetPositionBox8; } }
    private NumericUpDown valueBox134 { get { return this.homeSetPositionBox9; } }
    private NumericUpDown valueBox135 { get { return this.homeGoToBox1; } }
    private NumericUpDown valueBox136 { get { return this.homeGoToBox2; } }
    private NumericUpDown valueBox137 { get { return this.homeGoToBox3; } }
    private NumericUpDown valueBox138 { get { return this.homeGoToBox4; } }
    private NumericUpDown valueBox139 { get { return this.homeGoToBox5; } }
    private NumericUpDown valueBox14 { get { return this.spindleSpeedMinBox; } }
    private NumericUpDown valueBox140 { get { return this.homeGoToBox6; } }
    private NumericUpDown valueBox141 { get { return this.homeGoToBox7; } }
    private NumericUpDown valueBox142 { get { return this.homeGoToBox8; } }
    private NumericUpDown valueBox143 { get { return this.homeGoToBox9; } }
    private NumericUpDown valueBox144 { get { return this.homeReturnDistanceBox; } }
    private NumericUpDown valueBox145 { get { return this.jogDistanceBox; } }
    private NumericUpDown valueBox146 { get { return this.jogMaxSpeedBox; } }
    private NumericUpDown valueBox147 { get { return this.pendantDistanceBox; } }
    private NumericUpDown valueBox148 { get { return this.pendantMaxSpeedBox; } }
    private NumericUpDown valueBox149 { get { return this.rpmMultiBox; } }
    private NumericUpDown valueBox15 { get { return this.spindleSpeedMaxBox; } }
    private NumericUpDown valueBox150 { get { return this.timeCalcFactorBox; } }
    private NumericUpDown valueBox151 { get { return this.dirStepDelayBox; } }
    private NumericUpDown valueBox152 { get { return this.unloadedXBox; } }
    private NumericUpDown valueBox153 { get { return this.unloadedYBox; } }
    private NumericUpDown valueBox154 { get { return this.unloadedZBox; } }
    private NumericUpDown valueBox155 { get { return this.loadedXBox; } }
    private NumericUpDown valueBox156 { get { return this.loadedYBox; } }
    private NumericUpDown valueBox157 { get { return this.loadedZBox; } }
    private NumericUpDown valueBox158 { get { return this.unloadedX2Box; } }
    private NumericUpDown valueBox159 { get { return this.unloadedY2Box; } }
    private NumericUpDown valueBox16 { get { return this.spindleDelayCWOnBox; } }
    private NumericUpDown valueBox160 { get { return this.unloadedZ2Box; } }
    private NumericUpDown valueBox161 { get { return this.loadedX2Box; } }
    private NumericUpDown valueBox162 { get { return this.loadedY2Box; } }
    private NumericUpDown valueBox163 { get { return this.loadedZ2Box; } }
    private NumericUpDown valueBox164 { get { return this.toolChangeSafeHeightBox; } }
    private NumericUpDown valueBox165 { get { return this.toolChangeSpeedBox; } }
    private NumericUpDown valueBox166 { get { return this.toolChangeLockDelayBox; } }
    private NumericUpDown valueBox167 { get { return this.toolChangeBlowDelayBox; } }
    private NumericUpDown valueBox168 { get { return this.sensorLocationXBox; } }
    private NumericUpDown valueBox169 { get { return this.sensorLocationYBox; } }
    private NumericUpDown valueBox17 { get { return this.spindleDelayCWOffBox; } }
    private NumericUpDown valueBox170 { get { return this.sensorMoveXBox; } }
    private NumericUpDown valueBox171 { get { return this.sensorMoveYBox; } }
    private NumericUpDown valueBox172 { get { return this.sensorSpeedBox; } }
    private NumericUpDown valueBox173 { get { return this.sensorSafeHeightBox; } }
    private NumericUpDown valueBox174 { get { return this.sensorPositionZBox; } }
    private NumericUpDown valueBox175 { get { return this.sensorReturnDistanceBox; } }
    private NumericUpDown valueBox176 { get { return this.movableSizeBox; } }
    private NumericUpDown valueBox177 { get { return this.movableHeightBox; } }
    private NumericUpDown valueBox178 { get { return this.movableRetractBox; } }
    private NumericUpDown valueBox179 { get { return this.movableReturnDistanceBox; } }
    private NumericUpDown valueBox18 { get { return this.spindleDelayCCWOnBox; } }
    private NumericUpDown valueBox180 { get { return this.cornerSizeBox; } }
    private NumericUpDown valueBox181 { get { return this.cornerOutsideBox; } }
    private NumericUpDown valueBox182 { get { return this.cornerThicknessBox; } }
    private NumericUpDown valueBox183 { get { return this.cornerLengthBox; } }
    private NumericUpDown valueBox184 { get { return this.cornerReturnDistanceBox; } }
    private NumericUpDown valueBox185 { get { return this.centerSizeBox; } }
    private NumericUpDown valueBox186 { get { return this.centerOutsideBox; } }
    private NumericUpDown valueBox187 { get { return this.centerThicknessBox; } }
    private NumericUpDown valueBox188 { get { return this.centerRadiusBox; } }
    private NumericUpDown valueBox189 { get { return this.centerReturnDistanceBox; } }
    private NumericUpDown valueBox19 { get { return this.spindleDelayCCWOffBox; } }
    private NumericUpDown valueBox190 { get { return this.edgeSizeBox; } }
    private NumericUpDown valueBox191 { get { return this.edgeRetractBox; } }
    private NumericUpDown valueBox192 { get { return this.edgeCountBox; } }
    private NumericUpDown valueBox193 { get { return this.edgeLengthBox; } }
    private NumericUpDown valueBox194 { get { return this.edgeReturnDistanceBox; } }
    private NumericUpDown valueBox195 { get { return this.gridHeightBox; } }
    private NumericUpDown valueBox196 { get { return this.gridRetractBox; } }
    private NumericUpDown valueBox197 { get { return this.gridXBox; } }
    private NumericUpDown valueBox198 { get { return this.gridYBox; } }
    private NumericUpDown valueBox199 { get { return this.gridLengthBox; } }
    private NumericUpDown valueBox2 { get { return this.numberOfAxesBox; } }
    private NumericUpDown valueBox20 { get { return this.spindleRCHiBox; } }
    private NumericUpDown valueBox200 { get { return this.gridReturnDistanceBox; } }
    private NumericUpDown valueBox201 { get { return this.offsetXBox; } }
    private NumericUpDown valueBox202 { get { return this.offsetYBox; } }
    private NumericUpDown valueBox203 { get { return this.offsetZBox; } }
    private NumericUpDown valueBox204 { get { return this.digitizeTipBox; } }
    private NumericUpDown valueBox205 { get { return this.digitizeAngleBox; } }
    private NumericUpDown valueBox206 { get { return this.digitizeXBox; } }
    private NumericUpDown valueBox207 { get { return this.digitizeYBox; } }
    private NumericUpDown valueBox208 { get { return this.digitizeRasterBox; } }
    private NumericUpDown valueBox209 { get { return this.digitizeDistanceBox; } }
    private NumericUpDown valueBox21 { get { return this.spindleRCLoBox; } }
    private NumericUpDown valueBox210 { get { return this.digitizeDepthBox; } }
    private NumericUpDown valueBox211 { get { return this.digitizeLimitBox; } }
    private NumericUpDown valueBox22 { get { return this.spindleI2CAddressBox; } }
    private NumericUpDown valueBox23 { get { return this.spindleI2CRegisterBox; } }
    private NumericUpDown valueBox24 { get { return this.spindleI2CBaseFreqBox; } }
    private NumericUpDown valueBox25 { get { return this.spindleI2CSpeedMinBox; } }
    private NumericUpDown valueBox26 { get { return this.spindleI2CSpeedMaxBox; } }
    private NumericUpDown valueBox27 { get { return this.coolantI2CAddressBox; } }
    private NumericUpDown valueBox28 { get { return this.coolantI2CRegisterBox; } }
    private NumericUpDown valueBox29 { get { return this.m62M63I2CAddressBox; } }
    private NumericUpDown valueBox3 { get { return this.feedBox; } }
    private NumericUpDown valueBox30 { get { return this.m62M63I2CRegisterBox; } }
    private NumericUpDown valueBox31 { get { return this.m64M65I2CAddressBox; } }
    private NumericUpDown valueBox32 { get { return this.m64M65I2CRegisterBox; } }
    private NumericUpDown valueBox33 { get { return this.positionI2CAddressBox; } }
    private NumericUpDown valueBox34 { get { return this.positionUartBaudBox; } }
    private NumericUpDown valueBox35 { get { return this.positionAxesCountBox; } }
    private NumericUpDown valueBox36 { get { return this.stepsBox1; } }
    private NumericUpDown valueBox37 { get { return this.stepsBox2; } }
    private NumericUpDown valueBox38 { get { return this.stepsBox3; } }
    private NumericUpDown valueBox39 { get { return this.stepsBox4; } }
    private NumericUpDown valueBox4 { get { return this.traverseBox; } }
    private NumericUpDown valueBox40 { get { return this.stepsBox5; } }
    private NumericUpDown valueBox41 { get { return this.stepsBox6; } }
    private NumericUpDown valueBox42 { get { return this.stepsBox7; } }
    private NumericUpDown valueBox43 { get { return this.stepsBox8; } }
    private NumericUpDown valueBox44 { get { return this.stepsBox9; } }
    private NumericUpDown valueBox45 { get { return this.limitMinBox1; } }
    private NumericUpDown valueBox46 { get { return this.limitMinBox2; } }
    private NumericUpDown valueBox47 { get { return this.limitMinBox3; } }
    private NumericUpDown valueBox48 { get { return this.limitMinBox4; } }
    private NumericUpDown valueBox49 { get { return this.limitMinBox5; } }
    private NumericUpDown valueBox5 { get { return this.lookaheadAngleBox; } }
    private NumericUpDown valueBox50 { get { return this.limitMinBox6; } }
    private NumericUpDown valueBox51 { get { return this.limitMinBox7; } }
    private NumericUpDown valueBox52 { get { return this.limitMinBox8; } }
    private NumericUpDown valueBox53 { get { return this.limitMinBox9; } }
    private NumericUpDown valueBox54 { get { return this.limitMaxBox1; } }
    private NumericUpDown valueBox55 { get { return this.limitMaxBox2; } }
    private NumericUpDown valueBox56 { get { return this.limitMaxBox3; } }
    private NumericUpDown valueBox57 { get { return this.limitMaxBox4; } }
    private NumericUpDown valueBox58 { get { return this.limitMaxBox5; } }
    private NumericUpDown valueBox59 { get { return this.limitMaxBox6; } }
    private NumericUpDown valueBox6 { get { return this.lookaheadRadiusBox; } }
    private NumericUpDown valueBox60 { get { return this.limitMaxBox7; } }
    private NumericUpDown valueBox61 { get { return this.limitMaxBox8; } }
    private NumericUpDown valueBox62 { get { return this.limitMaxBox9; } }
    private NumericUpDown valueBox63 { get { return this.backlashBox1; } }
    private NumericUpDown valueBox64 { get { return this.backlashBox2; } }
    private NumericUpDown valueBox65 { get { return this.backlashBox3; } }
    private NumericUpDown valueBox66 { get { return this.backlashBox4; } }
    private NumericUpDown valueBox67 { get { return this.backlashBox5; } }
    private NumericUpDown valueBox68 { get { return this.backlashBox6; } }
    private NumericUpDown valueBox69 { get { return this.backlashBox7; } }
    private NumericUpDown valueBox7 { get { return this.interpolationResolutionBox; } }
    private NumericUpDown valueBox70 { get { return this.backlashBox8; } }
    private NumericUpDown valueBox71 { get { return this.backlashBox9; } }
    private NumericUpDown valueBox72 { get { return this.initSpeedBox1; } }
    private NumericUpDown valueBox73 { get { return this.initSpeedBox2; } }
    private NumericUpDown valueBox74 { get { return this.initSpeedBox3; } }
    private NumericUpDown valueBox75 { get { return this.initSpeedBox4; } }
    private NumericUpDown valueBox76 { get { return this.initSpeedBox5; } }
    private NumericUpDown valueBox77 { get { return this.initSpeedBox6; } }
    private NumericUpDown valueBox78 { get { return this.initSpeedBox7; } }
    private NumericUpDown valueBox79 { get { return this.initSpeedBox8; } }
    private NumericUpDown valueBox8 { get { return this.speedToleranceBox; } }
    private NumericUpDown valueBox80 { get { return this.initSpeedBox9; } }
    private NumericUpDown valueBox81 { get { return this.maxSpeedBox1; } }
    private NumericUpDown valueBox82 { get { return this.maxSpeedBox2; } }
    private NumericUpDown valueBox83 { get { return this.maxSpeedBox3; } }
    private NumericUpDown valueBox84 { get { return this.maxSpeedBox4; } }
    private NumericUpDown valueBox85 { get { return this.maxSpeedBox5; } }
    private NumericUpDown valueBox86 { get { return this.maxSpeedBox6; } }
    private NumericUpDown valueBox87 { get { return this.maxSpeedBox7; } }
    private NumericUpDown valueBox88 { get { return this.maxSpeedBox8; } }
    private NumericUpDown valueBox89 { get { return this.maxSpeedBox9; } }
    private NumericUpDown valueBox9 { get { return this.displayResolutionBox; } }
    private NumericUpDown valueBox90 { get { return this.accelerationBox1; } }
    private NumericUpDown valueBox91 { get { return this.accelerationBox2; } }
    private NumericUpDown valueBox92 { get { return this.accelerationBox3; } }
    private NumericUpDown valueBox93 { get { return this.accelerationBox4; } }
    private NumericUpDown valueBox94 { get { return this.accelerationBox5; } }
    private NumericUpDown valueBox95 { get { return this.accelerationBox6; } }
    private NumericUpDown valueBox96 { get { return this.accelerationBox7; } }
    private NumericUpDown valueBox97 { get { return this.accelerationBox8; } }
    private NumericUpDown valueBox98 { get { return this.accelerationBox9; } }
    private NumericUpDown valueBox99 { get { return this.park1Box1; } }

    /// <summary>The change handler under the name the detaching list uses.</summary>
    private EventHandler DialogEvent { get { return this.OnSettingChanged; } }

    private void UnwireChangeHandlers() { DialogInit(); }

    public DialogResult ShowSettings(Form parent, Setting s) { return ShowDialog(parent, s); }

    public Setting GetSettings() { return GetSetting(); }

    /// <summary>A changed axis count enables the axis columns in use.</summary>
    private void OnSettingChanged(object sender, EventArgs e)
    {
        if (sender == this.numberOfAxesBox)
        {
            UpdateAxisControls(Convert.ToInt32(this.numberOfAxesBox.Value));
        }
    }

    /// <summary>Enables the grid columns of the first count axes and disables the others.</summary>
    private void UpdateAxisControls(int count)
    {
        foreach (Control control in this.tbpg_Axes.Controls)
        {
            if (control.Tag is int)
            {
                control.Enabled = (int)control.Tag <= count;
            }
        }
    }

    /// <summary>
    /// Opens the helper windows of the dialog: the colours (filled from the settings first), the
    /// controller's status flags, and the axis calibration wizard, whose measured steps per unit
    /// are taken into the edited settings.
    /// </summary>
    private void FuncHandler_Notice(object sender, EventArgs e)
    {
        if (sender == this.colorsButton)
        {
            this.controllerLink.Init();
            if (this.controllerLink.ShowDialog(this) == DialogResult.OK)
            {
                this.controllerLink.StoreColors(this.setting);
            }
        }
        else if (sender == this.statusFlagsButton)
        {
            this.toolTable.ShowDialog(this);
        }
        else if (sender == this.calibrationButton)
        {
            this.cycleState.LoadSettings(this.setting);
            if (this.cycleState.ShowDialog(this) == DialogResult.OK)
            {
                // The wizard's factor is per millimetre (scaled by 25.4 in inch mode), as the OK
                // handler stores the steps boxes; a reversed move flips the axis direction.
                VALUE steps = new VALUE(this.cycleState.MeasuredValue.Number / (this.setting.UnitsCNC == AxisMapper.UNITS.Inches ? 25.4 : 1.0), AxisMapper.UNITS.Millimeters);
                switch (this.cycleState.SelectedAxis)
                {
                    case HWAxis.A: this.setting.Axis1StepsPerUnit = steps; this.setting.Axis1Reverse ^= this.cycleState.IsReversed; break;
                    case HWAxis.B: this.setting.Axis2StepsPerUnit = steps; this.setting.Axis2Reverse ^= this.cycleState.IsReversed; break;
                    case HWAxis.C: this.setting.Axis3StepsPerUnit = steps; this.setting.Axis3Reverse ^= this.cycleState.IsReversed; break;
                    case HWAxis.D: this.setting.Axis4StepsPerUnit = steps; this.setting.Axis4Reverse ^= this.cycleState.IsReversed; break;
                    case HWAxis.E: this.setting.Axis5StepsPerUnit = steps; this.setting.Axis5Reverse ^= this.cycleState.IsReversed; break;
                    case HWAxis.F: this.setting.Axis6StepsPerUnit = steps; this.setting.Axis6Reverse ^= this.cycleState.IsReversed; break;
                    case HWAxis.G: this.setting.Axis7StepsPerUnit = steps; this.setting.Axis7Reverse ^= this.cycleState.IsReversed; break;
                    case HWAxis.H: this.setting.Axis8StepsPerUnit = steps; this.setting.Axis8Reverse ^= this.cycleState.IsReversed; break;
                    case HWAxis.I: this.setting.Axis9StepsPerUnit = steps; this.setting.Axis9Reverse ^= this.cycleState.IsReversed; break;
                }
                LoadSettings();
            }
        }
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.machineTypeBox = new ComboBox();
        this.xyuvDistanceBox = new NumericUpDown();
        this.numberOfAxesBox = new NumericUpDown();
        this.axisBox1 = new ComboBox();
        this.axisBox2 = new ComboBox();
        this.axisBox3 = new ComboBox();
        this.axisBox4 = new ComboBox();
        this.axisBox5 = new ComboBox();
        this.axisBox6 = new ComboBox();
        this.axisBox7 = new ComboBox();
        this.axisBox8 = new ComboBox();
        this.axisBox9 = new ComboBox();
        this.slaveBox1 = new ComboBox();
        this.slaveBox2 = new ComboBox();
        this.slaveBox3 = new ComboBox();
        this.slaveBox4 = new ComboBox();
        this.slaveBox5 = new ComboBox();
        this.slaveBox6 = new ComboBox();
        this.slaveBox7 = new ComboBox();
        this.slaveBox8 = new ComboBox();
        this.slaveBox9 = new ComboBox();
        this.axisLabel1 = new Label();
        this.axisLabel2 = new Label();
        this.axisLabel3 = new Label();
        this.axisLabel4 = new Label();
        this.axisLabel5 = new Label();
        this.axisLabel6 = new Label();
        this.axisLabel7 = new Label();
        this.axisLabel8 = new Label();
        this.axisLabel9 = new Label();
        this.axisCaption1 = new Label();
        this.axisCaption2 = new Label();
        this.axisCaption3 = new Label();
        this.axisCaption4 = new Label();
        this.axisCaption5 = new Label();
        this.axisCaption6 = new Label();
        this.axisCaption7 = new Label();
        this.axisCaption8 = new Label();
        this.axisCaption9 = new Label();
        this.millimetersRadio = new RadioButton();
        this.inchesRadio = new RadioButton();
        this.speedOverrideCheck = new CheckBox();
        this.speedOverrideFeedOnlyCheck = new CheckBox();
        this.speedCalcAllRadio = new RadioButton();
        this.speedCalcLinearRadio = new RadioButton();
        this.speedCalcLinearRotationRadio = new RadioButton();
        this.speedCalcTowersRadio = new RadioButton();
        this.feedBox = new NumericUpDown();
        this.traverseBox = new NumericUpDown();
        this.skinBox = new ComboBox();
        this.lookaheadAngleBox = new NumericUpDown();
        this.lookaheadRadiusBox = new NumericUpDown();
        this.lookaheadDominantCheck = new CheckBox();
        this.splitArcsCheck = new CheckBox();
        this.interpolationResolutionBox = new NumericUpDown();
        this.speedToleranceBox = new NumericUpDown();
        this.displayResolutionBox = new NumericUpDown();
        this.displaySegmentsBox = new NumericUpDown();
        this.displayLimitBox = new NumericUpDown();
        this.displayViewHoverCheck = new CheckBox();
        this.displayRotationBox = new NumericUpDown();
        this.displayMirrorXCheck = new CheckBox();
        this.displayMirrorYCheck = new CheckBox();
        this.optimizationThresholdBox = new NumericUpDown();
        this.gcodeEditorBox = new TextBox();
        this.extPinEnabledCheck = new CheckBox();
        this.extPinInvertCheck = new CheckBox();
        this.extPinIsEStopCheck = new CheckBox();
        this.extPinIsPauseCheck = new CheckBox();
        this.extPinTriggerOnlyCheck = new CheckBox();
        this.spindleOutputPinBox = new ComboBox();
        this.spindleDirectionPinBox = new ComboBox();
        this.spindleSpeedPinBox = new ComboBox();
        this.spindleSpeedMinBox = new NumericUpDown();
        this.spindleSpeedMaxBox = new NumericUpDown();
        this.spindlePauseCheck = new CheckBox();
        this.spindleDelayCWOnBox = new NumericUpDown();
        this.spindleDelayCWOffBox = new NumericUpDown();
        this.spindleDelayCCWOnBox = new NumericUpDown();
        this.spindleDelayCCWOffBox = new NumericUpDown();
        this.spindleRCControllerCheck = new CheckBox();
        this.spindleRCHiBox = new NumericUpDown();
        this.spindleRCLoBox = new NumericUpDown();
        this.coolantM7PinBox = new ComboBox();
        this.coolantM8PinBox = new ComboBox();
        this.pauseOutputPinBox = new ComboBox();
        this.motorEnableOutputBox = new ComboBox();
        this.motorEnableOnExitCheck = new CheckBox();
        this.outM62M63Check = new CheckBox();
        this.outM64M65Check = new CheckBox();
        this.out1InvertCheck = new CheckBox();
        this.out2InvertCheck = new CheckBox();
        this.out3InvertCheck = new CheckBox();
        this.out4InvertCheck = new CheckBox();
        this.out5InvertCheck = new CheckBox();
        this.out6InvertCheck = new CheckBox();
        this.out7InvertCheck = new CheckBox();
        this.motorEnableInvertCheck = new CheckBox();
        this.spindleI2CCheck = new CheckBox();
        this.spindleI2CAddressBox = new NumericUpDown();
        this.spindleI2CRegisterBox = new NumericUpDown();
        this.spindleI2CLowSpeedCheck = new CheckBox();
        this.spindleI2CBaseFreqBox = new NumericUpDown();
        this.spindleI2CSpeedMinBox = new NumericUpDown();
        this.spindleI2CSpeedMaxBox = new NumericUpDown();
        this.coolantI2CCheck = new CheckBox();
        this.coolantI2CAddressBox = new NumericUpDown();
        this.coolantI2CRegisterBox = new NumericUpDown();
        this.coolantI2CLowSpeedCheck = new CheckBox();
        this.m62M63I2CCheck = new CheckBox();
        this.m62M63I2CAddressBox = new NumericUpDown();
        this.m62M63I2CRegisterBox = new NumericUpDown();
        this.m62M63I2CLowSpeedCheck = new CheckBox();
        this.m64M65I2CCheck = new CheckBox();
        this.m64M65I2CAddressBox = new NumericUpDown();
        this.m64M65I2CRegisterBox = new NumericUpDown();
        this.m64M65I2CLowSpeedCheck = new CheckBox();
        this.positionI2CCheck = new CheckBox();
        this.positionI2CAddressBox = new NumericUpDown();
        this.positionI2CLowSpeedCheck = new CheckBox();
        this.positionUartCheck = new CheckBox();
        this.positionUartBaudBox = new NumericUpDown();
        this.positionAxesCountBox = new NumericUpDown();
        this.positionAxesFlagCheck = new CheckBox();
        this.axisReverseCheck1 = new CheckBox();
        this.axisReverseCheck2 = new CheckBox();
        this.axisReverseCheck3 = new CheckBox();
        this.axisReverseCheck4 = new CheckBox();
        this.axisReverseCheck5 = new CheckBox();
        this.axisReverseCheck6 = new CheckBox();
        this.axisReverseCheck7 = new CheckBox();
        this.axisReverseCheck8 = new CheckBox();
        this.axisReverseCheck9 = new CheckBox();
        this.axisInvertCheck1 = new CheckBox();
        this.axisInvertCheck2 = new CheckBox();
        this.axisInvertCheck3 = new CheckBox();
        this.axisInvertCheck4 = new CheckBox();
        this.axisInvertCheck5 = new CheckBox();
        this.axisInvertCheck6 = new CheckBox();
        this.axisInvertCheck7 = new CheckBox();
        this.axisInvertCheck8 = new CheckBox();
        this.axisInvertCheck9 = new CheckBox();
        this.stepsBox1 = new NumericUpDown();
        this.stepsBox2 = new NumericUpDown();
        this.stepsBox3 = new NumericUpDown();
        this.stepsBox4 = new NumericUpDown();
        this.stepsBox5 = new NumericUpDown();
        this.stepsBox6 = new NumericUpDown();
        this.stepsBox7 = new NumericUpDown();
        this.stepsBox8 = new NumericUpDown();
        this.stepsBox9 = new NumericUpDown();
        this.limitMinBox1 = new NumericUpDown();
        this.limitMinBox2 = new NumericUpDown();
        this.limitMinBox3 = new NumericUpDown();
        this.limitMinBox4 = new NumericUpDown();
        this.limitMinBox5 = new NumericUpDown();
        this.limitMinBox6 = new NumericUpDown();
        this.limitMinBox7 = new NumericUpDown();
        this.limitMinBox8 = new NumericUpDown();
        this.limitMinBox9 = new NumericUpDown();
        this.limitMaxBox1 = new NumericUpDown();
        this.limitMaxBox2 = new NumericUpDown();
        this.limitMaxBox3 = new NumericUpDown();
        this.limitMaxBox4 = new NumericUpDown();
        this.limitMaxBox5 = new NumericUpDown();
        this.limitMaxBox6 = new NumericUpDown();
        this.limitMaxBox7 = new NumericUpDown();
        this.limitMaxBox8 = new NumericUpDown();
        this.limitMaxBox9 = new NumericUpDown();
        this.backlashBox1 = new NumericUpDown();
        this.backlashBox2 = new NumericUpDown();
        this.backlashBox3 = new NumericUpDown();
        this.backlashBox4 = new NumericUpDown();
        this.backlashBox5 = new NumericUpDown();
        this.backlashBox6 = new NumericUpDown();
        this.backlashBox7 = new NumericUpDown();
        this.backlashBox8 = new NumericUpDown();
        this.backlashBox9 = new NumericUpDown();
        this.initSpeedBox1 = new NumericUpDown();
        this.initSpeedBox2 = new NumericUpDown();
        this.initSpeedBox3 = new NumericUpDown();
        this.initSpeedBox4 = new NumericUpDown();
        this.initSpeedBox5 = new NumericUpDown();
        this.initSpeedBox6 = new NumericUpDown();
        this.initSpeedBox7 = new NumericUpDown();
        this.initSpeedBox8 = new NumericUpDown();
        this.initSpeedBox9 = new NumericUpDown();
        this.maxSpeedBox1 = new NumericUpDown();
        this.maxSpeedBox2 = new NumericUpDown();
        this.maxSpeedBox3 = new NumericUpDown();
        this.maxSpeedBox4 = new NumericUpDown();
        this.maxSpeedBox5 = new NumericUpDown();
        this.maxSpeedBox6 = new NumericUpDown();
        this.maxSpeedBox7 = new NumericUpDown();
        this.maxSpeedBox8 = new NumericUpDown();
        this.maxSpeedBox9 = new NumericUpDown();
        this.accelerationBox1 = new NumericUpDown();
        this.accelerationBox2 = new NumericUpDown();
        this.accelerationBox3 = new NumericUpDown();
        this.accelerationBox4 = new NumericUpDown();
        this.accelerationBox5 = new NumericUpDown();
        this.accelerationBox6 = new NumericUpDown();
        this.accelerationBox7 = new NumericUpDown();
        this.accelerationBox8 = new NumericUpDown();
        this.accelerationBox9 = new NumericUpDown();
        this.park1Box1 = new NumericUpDown();
        this.park1Box2 = new NumericUpDown();
        this.park1Box3 = new NumericUpDown();
        this.park1Box4 = new NumericUpDown();
        this.park1Box5 = new NumericUpDown();
        this.park1Box6 = new NumericUpDown();
        this.park1Box7 = new NumericUpDown();
        this.park1Box8 = new NumericUpDown();
        this.park1Box9 = new NumericUpDown();
        this.park2Box1 = new NumericUpDown();
        this.park2Box2 = new NumericUpDown();
        this.park2Box3 = new NumericUpDown();
        this.park2Box4 = new NumericUpDown();
        this.park2Box5 = new NumericUpDown();
        this.park2Box6 = new NumericUpDown();
        this.park2Box7 = new NumericUpDown();
        this.park2Box8 = new NumericUpDown();
        this.park2Box9 = new NumericUpDown();
        this.limitSwitchMinCheck1 = new CheckBox();
        this.limitSwitchMinCheck2 = new CheckBox();
        this.limitSwitchMinCheck3 = new CheckBox();
        this.limitSwitchMinCheck4 = new CheckBox();
        this.limitSwitchMinCheck5 = new CheckBox();
        this.limitSwitchMinCheck6 = new CheckBox();
        this.limitSwitchMinCheck7 = new CheckBox();
        this.limitSwitchMinCheck8 = new CheckBox();
        this.limitSwitchMinCheck9 = new CheckBox();
        this.limitSwitchMaxCheck1 = new CheckBox();
        this.limitSwitchMaxCheck2 = new CheckBox();
        this.limitSwitchMaxCheck3 = new CheckBox();
        this.limitSwitchMaxCheck4 = new CheckBox();
        this.limitSwitchMaxCheck5 = new CheckBox();
        this.limitSwitchMaxCheck6 = new CheckBox();
        this.limitSwitchMaxCheck7 = new CheckBox();
        this.limitSwitchMaxCheck8 = new CheckBox();
        this.limitSwitchMaxCheck9 = new CheckBox();
        this.softLimitCheck1 = new CheckBox();
        this.softLimitCheck2 = new CheckBox();
        this.softLimitCheck3 = new CheckBox();
        this.softLimitCheck4 = new CheckBox();
        this.softLimitCheck5 = new CheckBox();
        this.softLimitCheck6 = new CheckBox();
        this.softLimitCheck7 = new CheckBox();
        this.softLimitCheck8 = new CheckBox();
        this.softLimitCheck9 = new CheckBox();
        this.homeSpeedBox1 = new NumericUpDown();
        this.homeSpeedBox2 = new NumericUpDown();
        this.homeSpeedBox3 = new NumericUpDown();
        this.homeSpeedBox4 = new NumericUpDown();
        this.homeSpeedBox5 = new NumericUpDown();
        this.homeSpeedBox6 = new NumericUpDown();
        this.homeSpeedBox7 = new NumericUpDown();
        this.homeSpeedBox8 = new NumericUpDown();
        this.homeSpeedBox9 = new NumericUpDown();
        this.homeNegativeRadio1 = new RadioButton();
        this.homeNegativeRadio2 = new RadioButton();
        this.homeNegativeRadio3 = new RadioButton();
        this.homeNegativeRadio4 = new RadioButton();
        this.homeNegativeRadio5 = new RadioButton();
        this.homeNegativeRadio6 = new RadioButton();
        this.homeNegativeRadio7 = new RadioButton();
        this.homeNegativeRadio8 = new RadioButton();
        this.homeNegativeRadio9 = new RadioButton();
        this.homePositiveRadio1 = new RadioButton();
        this.homePositiveRadio2 = new RadioButton();
        this.homePositiveRadio3 = new RadioButton();
        this.homePositiveRadio4 = new RadioButton();
        this.homePositiveRadio5 = new RadioButton();
        this.homePositiveRadio6 = new RadioButton();
        this.homePositiveRadio7 = new RadioButton();
        this.homePositiveRadio8 = new RadioButton();
        this.homePositiveRadio9 = new RadioButton();
        this.homeSequenceCheck = new CheckBox();
        this.homeSequenceBox1 = new ComboBox();
        this.homeSequenceBox2 = new ComboBox();
        this.homeSequenceBox3 = new ComboBox();
        this.homeSequenceBox4 = new ComboBox();
        this.homeSequenceBox5 = new ComboBox();
        this.homeSequenceBox6 = new ComboBox();
        this.homeSequenceBox7 = new ComboBox();
        this.homeSequenceBox8 = new ComboBox();
        this.homeSequenceBox9 = new ComboBox();
        this.homeSetPositionBox1 = new NumericUpDown();
        this.homeSetPositionBox2 = new NumericUpDown();
        this.homeSetPositionBox3 = new NumericUpDown();
        this.homeSetPositionBox4 = new NumericUpDown();
        this.homeSetPositionBox5 = new NumericUpDown();
        this.homeSetPositionBox6 = new NumericUpDown();
        this.homeSetPositionBox7 = new NumericUpDown();
        this.homeSetPositionBox8 = new NumericUpDown();
        this.homeSetPositionBox9 = new NumericUpDown();
        this.homeGoToBox1 = new NumericUpDown();
        this.homeGoToBox2 = new NumericUpDown();
        this.homeGoToBox3 = new NumericUpDown();
        this.homeGoToBox4 = new NumericUpDown();
        this.homeGoToBox5 = new NumericUpDown();
        this.homeGoToBox6 = new NumericUpDown();
        this.homeGoToBox7 = new NumericUpDown();
        this.homeGoToBox8 = new NumericUpDown();
        this.homeGoToBox9 = new NumericUpDown();
        this.homeReturnDistanceBox = new NumericUpDown();
        this.jogDistanceBox = new NumericUpDown();
        this.jogMaxSpeedBox = new NumericUpDown();
        this.jogDecelerateCheck = new CheckBox();
        this.jogEnabledCheck = new CheckBox();
        this.jogKeysInvertCheck = new CheckBox();
        this.jogSwapCheck = new CheckBox();
        this.jogReverse12Check = new CheckBox();
        this.jogReverse34Check = new CheckBox();
        this.jogShiftIsStepCheck = new CheckBox();
        this.limitSingleInputCheck = new CheckBox();
        this.limitSingleInputShiftCheck = new CheckBox();
        this.limitInvertCheck1 = new CheckBox();
        this.limitInvertCheck2 = new CheckBox();
        this.limitInvertCheck3 = new CheckBox();
        this.limitInvertCheck4 = new CheckBox();
        this.limitInvertCheck5 = new CheckBox();
        this.limitInvertCheck6 = new CheckBox();
        this.limitInvertCheck7 = new CheckBox();
        this.limitInvertCheck8 = new CheckBox();
        this.limitInvertShiftCheck = new CheckBox();
        this.limitLockOtherAxesCheck = new CheckBox();
        this.inputInvertCheck1 = new CheckBox();
        this.inputInvertCheck2 = new CheckBox();
        this.inputInvertCheck3 = new CheckBox();
        this.inputInvertCheck4 = new CheckBox();
        this.inputInvertCheck5 = new CheckBox();
        this.inputUsePauseCheck = new CheckBox();
        this.inputUseStartCheck = new CheckBox();
        this.inputUseStopCheck = new CheckBox();
        this.inputUseEStopCheck = new CheckBox();
        this.inputUseToolSensorCheck = new CheckBox();
        this.ctrlInvertCheck1 = new CheckBox();
        this.ctrlInvertCheck2 = new CheckBox();
        this.ctrlInvertCheck3 = new CheckBox();
        this.ctrlInvertCheck4 = new CheckBox();
        this.ctrlInvertCheck5 = new CheckBox();
        this.ctrlInvertCheck6 = new CheckBox();
        this.ctrlInvertCheck7 = new CheckBox();
        this.ctrlInvertCheck8 = new CheckBox();
        this.pendantEStopCheck = new CheckBox();
        this.pendantAxisCheck = new CheckBox();
        this.pendantDistanceCheck = new CheckBox();
        this.pendantEncoderCheck = new CheckBox();
        this.pendantButtonCheck = new CheckBox();
        this.pendantDistanceBox = new NumericUpDown();
        this.pendantMaxSpeedBox = new NumericUpDown();
        this.rpmMultiBox = new NumericUpDown();
        this.softLimitsDecelerateCheck = new CheckBox();
        this.softLimitsStrictCheck = new CheckBox();
        this.stopDecelerateCheck = new CheckBox();
        this.pauseDecelerateCheck = new CheckBox();
        this.pauseDialogCheck = new CheckBox();
        this.measureSpeedCheck = new CheckBox();
        this.strictSpeedLimitsCheck = new CheckBox();
        this.timeCalcFactorBox = new NumericUpDown();
        this.checkBoundariesCheck = new CheckBox();
        this.mdiFocusCheck = new CheckBox();
        this.reloadChangesCheck = new CheckBox();
        this.dirStepDelayBox = new NumericUpDown();
        this.outputsOffOnStopCheck = new CheckBox();
        this.helixDisabledCheck = new CheckBox();
        this.listMoveDisabledCheck = new CheckBox();
        this.toolChangeNotSetRadio = new RadioButton();
        this.toolChangeG28Radio = new RadioButton();
        this.toolChangeG30Radio = new RadioButton();
        this.toolChangePark1Radio = new RadioButton();
        this.toolChangePark2Radio = new RadioButton();
        this.toolChangeToolTableRadio = new RadioButton();
        this.toolChangeEnableCheck = new CheckBox();
        this.toolChangeZFirstCheck = new CheckBox();
        this.toolChangeZOnlyCheck = new CheckBox();
        this.toolChangePauseCheck = new CheckBox();
        this.toolChangeToolLengthCheck = new CheckBox();
        this.toolChangeAutoReturnCheck = new CheckBox();
        this.toolChangeAutoCompensateCheck = new CheckBox();
        this.toolChangeLeaveSpindleOnCheck = new CheckBox();
        this.toolChangePauseSpindleCheck = new CheckBox();
        this.toolChangePauseSpindle2Check = new CheckBox();
        this.toolChangeSkipActiveCheck = new CheckBox();
        this.toolChangeDefaultToolCheck = new CheckBox();
        this.unloadedXBox = new NumericUpDown();
        this.unloadedYBox = new NumericUpDown();
        this.unloadedZBox = new NumericUpDown();
        this.loadedXBox = new NumericUpDown();
        this.loadedYBox = new NumericUpDown();
        this.loadedZBox = new NumericUpDown();
        this.unloadedX2Box = new NumericUpDown();
        this.unloadedY2Box = new NumericUpDown();
        this.unloadedZ2Box = new NumericUpDown();
        this.loadedX2Box = new NumericUpDown();
        this.loadedY2Box = new NumericUpDown();
        this.loadedZ2Box = new NumericUpDown();
        this.toolChangeSafeHeightBox = new NumericUpDown();
        this.toolChangeSpeedBox = new NumericUpDown();
        this.toolChangeLockDelayBox = new NumericUpDown();
        this.toolChangeLockPinBox = new ComboBox();
        this.toolChangeBlowDelayBox = new NumericUpDown();
        this.toolChangeBlowPinBox = new ComboBox();
        this.toolSensorEnabledCheck = new CheckBox();
        this.sensorLocationXBox = new NumericUpDown();
        this.sensorLocationYBox = new NumericUpDown();
        this.sensorMoveXBox = new NumericUpDown();
        this.sensorMoveYBox = new NumericUpDown();
        this.sensorSpeedBox = new NumericUpDown();
        this.sensorDirNegativeRadio = new RadioButton();
        this.sensorDirPositiveRadio = new RadioButton();
        this.sensorSafeHeightBox = new NumericUpDown();
        this.sensorPositionZBox = new NumericUpDown();
        this.sensorReturnCheck = new CheckBox();
        this.sensorReturnDistanceBox = new NumericUpDown();
        this.movableSizeBox = new NumericUpDown();
        this.movableHeightBox = new NumericUpDown();
        this.movableRetractBox = new NumericUpDown();
        this.movableReturnDistanceBox = new NumericUpDown();
        this.cornerSizeBox = new NumericUpDown();
        this.cornerOutsideBox = new NumericUpDown();
        this.cornerThicknessBox = new NumericUpDown();
        this.cornerLengthBox = new NumericUpDown();
        this.cornerReturnDistanceBox = new NumericUpDown();
        this.centerSizeBox = new NumericUpDown();
        this.centerOutsideBox = new NumericUpDown();
        this.centerThicknessBox = new NumericUpDown();
        this.centerRadiusBox = new NumericUpDown();
        this.centerReturnDistanceBox = new NumericUpDown();
        this.edgeSizeBox = new NumericUpDown();
        this.edgeRetractBox = new NumericUpDown();
        this.edgeCountBox = new NumericUpDown();
        this.edgeLengthBox = new NumericUpDown();
        this.edgeReturnDistanceBox = new NumericUpDown();
        this.gridHeightBox = new NumericUpDown();
        this.gridRetractBox = new NumericUpDown();
        this.gridXBox = new NumericUpDown();
        this.gridYBox = new NumericUpDown();
        this.gridLengthBox = new NumericUpDown();
        this.gridReturnDistanceBox = new NumericUpDown();
        this.offsetXBox = new NumericUpDown();
        this.offsetYBox = new NumericUpDown();
        this.offsetZBox = new NumericUpDown();
        this.digitizeTipBox = new NumericUpDown();
        this.digitizeAngleBox = new NumericUpDown();
        this.digitizeXBox = new NumericUpDown();
        this.digitizeYBox = new NumericUpDown();
        this.digitizeRasterBox = new NumericUpDown();
        this.digitizeDistanceBox = new NumericUpDown();
        this.digitizeDepthBox = new NumericUpDown();
        this.digitizeLimitBox = new NumericUpDown();
        this.addMaterialButton = new Button();
        this.addToolButton = new Button();
        this.deleteMaterialButton = new Button();
        this.deleteToolButton = new Button();
        this.saveMaterialButton = new Button();
        this.saveToolButton = new Button();
        this.savePositionButton = new Button();
        this.resetPositionButton = new Button();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.colorsButton = new Button();
        this.statusFlagsButton = new Button();
        this.calibrationButton = new Button();
        this.axis1Value = new NumericUpDown();
        this.axis2Value = new NumericUpDown();
        this.axis3Value = new NumericUpDown();
        this.axis4Value = new NumericUpDown();
        this.axis5Value = new NumericUpDown();
        this.axis6Value = new NumericUpDown();
        this.axis7Value = new NumericUpDown();
        this.axis8Value = new NumericUpDown();
        this.axis9Value = new NumericUpDown();
        this.materialNumber = new NumericUpDown();
        this.materialPositionX = new NumericUpDown();
        this.materialPositionY = new NumericUpDown();
        this.materialPositionZ = new NumericUpDown();
        this.materialSizeX = new NumericUpDown();
        this.materialSizeY = new NumericUpDown();
        this.materialSizeZ = new NumericUpDown();
        this.toolNumber = new NumericUpDown();
        this.toolDiameter = new NumericUpDown();
        this.toolChangeX = new NumericUpDown();
        this.toolChangeY = new NumericUpDown();
        this.toolChangeZ = new NumericUpDown();
        this.toolXOffset = new NumericUpDown();
        this.toolZOffset = new NumericUpDown();
        this.materialDescriptionBox = new TextBox();
        this.materialNameBox = new TextBox();
        this.toolDescriptionBox = new TextBox();
        this.toolNameBox = new TextBox();
        this.txt_Com_Comment = new TextBox();
        this.txt_MilesAndMore_Miles = new TextBox();
        this.materialKindBox = new ComboBox();
        this.toolShapeBox = new ComboBox();
        this.SystemType_comboBox = new ComboBox();
        this.materialList = new ListBox();
        this.toolList = new ListBox();
        this.positionList = new ListBox();
        this.axisGroup = new GroupBox();
        this.scriptGeneralOnAppStart = new TextBox();
        this.chkScriptGeneralOnAppStart = new CheckBox();
        this.scriptGeneralOnOpen = new TextBox();
        this.chkScriptGeneralOnOpen = new CheckBox();
        this.scriptMachineOnStart = new TextBox();
        this.chkScriptMachineOnStart = new CheckBox();
        this.scriptMachineOnStartLoop = new TextBox();
        this.chkScriptMachineOnStartLoop = new CheckBox();
        this.scriptMachineOnEnd = new TextBox();
        this.chkScriptMachineOnEnd = new CheckBox();
        this.scriptGCodeOnPause = new TextBox();
        this.chkScriptGCodeOnPause = new CheckBox();
        this.scriptGCodeOnCommand = new TextBox();
        this.chkScriptGCodeOnCommand = new CheckBox();
        this.tabPages = new TabControl();
        this.tbpg_ControlPanel = new TabPage();
        this.tbpg_Axes = new TabPage();
        this.tbpg_Scripts = new TabPage();
        this.tbpg_Materials = new TabPage();
        this.tbpg_Tools = new TabPage();
        this.tbpg_Positions = new TabPage();
        this.optionControl1 = new GroupBox();
        this.optionControl2 = new GroupBox();
        this.optionControl3 = new GroupBox();
        this.optionControl4 = new GroupBox();
        this.optionControl5 = new GroupBox();
        this.optionControl6 = new GroupBox();
        this.optionControl7 = new GroupBox();
        this.optionControl8 = new GroupBox();
        this.optionControl9 = new GroupBox();
        this.optionControl10 = new GroupBox();
        this.optionControl11 = new GroupBox();
        this.optionControl12 = new GroupBox();
        this.generalPanel = new FlowLayoutPanel();
        FlowLayoutPanel cell = null;
        this.SuspendLayout();
        this.machineTypeBox.Name = "machineTypeBox";
        this.machineTypeBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.machineTypeBox.FormattingEnabled = true;
        this.machineTypeBox.Size = new Size(80, 21);
        this.xyuvDistanceBox.Name = "xyuvDistanceBox";
        this.xyuvDistanceBox.Minimum = -10000000;
        this.xyuvDistanceBox.Maximum = 10000000;
        this.xyuvDistanceBox.DecimalPlaces = 4;
        this.xyuvDistanceBox.Size = new Size(80, 20);
        this.numberOfAxesBox.Name = "numberOfAxesBox";
        this.numberOfAxesBox.Minimum = -10000000;
        this.numberOfAxesBox.Maximum = 10000000;
        this.numberOfAxesBox.DecimalPlaces = 0;
        this.numberOfAxesBox.Size = new Size(80, 20);
        this.axisBox1.Name = "axisBox1";
        this.axisBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox1.FormattingEnabled = true;
        this.axisBox1.Size = new Size(80, 21);
        this.axisBox2.Name = "axisBox2";
        this.axisBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox2.FormattingEnabled = true;
        this.axisBox2.Size = new Size(80, 21);
        this.axisBox3.Name = "axisBox3";
        this.axisBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox3.FormattingEnabled = true;
        this.axisBox3.Size = new Size(80, 21);
        this.axisBox4.Name = "axisBox4";
        this.axisBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox4.FormattingEnabled = true;
        this.axisBox4.Size = new Size(80, 21);
        this.axisBox5.Name = "axisBox5";
        this.axisBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox5.FormattingEnabled = true;
        this.axisBox5.Size = new Size(80, 21);
        this.axisBox6.Name = "axisBox6";
        this.axisBox6.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox6.FormattingEnabled = true;
        this.axisBox6.Size = new Size(80, 21);
        this.axisBox7.Name = "axisBox7";
        this.axisBox7.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox7.FormattingEnabled = true;
        this.axisBox7.Size = new Size(80, 21);
        this.axisBox8.Name = "axisBox8";
        this.axisBox8.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox8.FormattingEnabled = true;
        this.axisBox8.Size = new Size(80, 21);
        this.axisBox9.Name = "axisBox9";
        this.axisBox9.DropDownStyle = ComboBoxStyle.DropDownList;
        this.axisBox9.FormattingEnabled = true;
        this.axisBox9.Size = new Size(80, 21);
        this.slaveBox1.Name = "slaveBox1";
        this.slaveBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox1.FormattingEnabled = true;
        this.slaveBox1.Size = new Size(80, 21);
        this.slaveBox2.Name = "slaveBox2";
        this.slaveBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox2.FormattingEnabled = true;
        this.slaveBox2.Size = new Size(80, 21);
        this.slaveBox3.Name = "slaveBox3";
        this.slaveBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox3.FormattingEnabled = true;
        this.slaveBox3.Size = new Size(80, 21);
        this.slaveBox4.Name = "slaveBox4";
        this.slaveBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox4.FormattingEnabled = true;
        this.slaveBox4.Size = new Size(80, 21);
        this.slaveBox5.Name = "slaveBox5";
        this.slaveBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox5.FormattingEnabled = true;
        this.slaveBox5.Size = new Size(80, 21);
        this.slaveBox6.Name = "slaveBox6";
        this.slaveBox6.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox6.FormattingEnabled = true;
        this.slaveBox6.Size = new Size(80, 21);
        this.slaveBox7.Name = "slaveBox7";
        this.slaveBox7.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox7.FormattingEnabled = true;
        this.slaveBox7.Size = new Size(80, 21);
        this.slaveBox8.Name = "slaveBox8";
        this.slaveBox8.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox8.FormattingEnabled = true;
        this.slaveBox8.Size = new Size(80, 21);
        this.slaveBox9.Name = "slaveBox9";
        this.slaveBox9.DropDownStyle = ComboBoxStyle.DropDownList;
        this.slaveBox9.FormattingEnabled = true;
        this.slaveBox9.Size = new Size(80, 21);
        this.axisLabel1.Name = "axisLabel1";
        this.axisLabel1.AutoSize = true;
        this.axisLabel2.Name = "axisLabel2";
        this.axisLabel2.AutoSize = true;
        this.axisLabel3.Name = "axisLabel3";
        this.axisLabel3.AutoSize = true;
        this.axisLabel4.Name = "axisLabel4";
        this.axisLabel4.AutoSize = true;
        this.axisLabel5.Name = "axisLabel5";
        this.axisLabel5.AutoSize = true;
        this.axisLabel6.Name = "axisLabel6";
        this.axisLabel6.AutoSize = true;
        this.axisLabel7.Name = "axisLabel7";
        this.axisLabel7.AutoSize = true;
        this.axisLabel8.Name = "axisLabel8";
        this.axisLabel8.AutoSize = true;
        this.axisLabel9.Name = "axisLabel9";
        this.axisLabel9.AutoSize = true;
        this.axisCaption1.Name = "axisCaption1";
        this.axisCaption1.AutoSize = true;
        this.axisCaption2.Name = "axisCaption2";
        this.axisCaption2.AutoSize = true;
        this.axisCaption3.Name = "axisCaption3";
        this.axisCaption3.AutoSize = true;
        this.axisCaption4.Name = "axisCaption4";
        this.axisCaption4.AutoSize = true;
        this.axisCaption5.Name = "axisCaption5";
        this.axisCaption5.AutoSize = true;
        this.axisCaption6.Name = "axisCaption6";
        this.axisCaption6.AutoSize = true;
        this.axisCaption7.Name = "axisCaption7";
        this.axisCaption7.AutoSize = true;
        this.axisCaption8.Name = "axisCaption8";
        this.axisCaption8.AutoSize = true;
        this.axisCaption9.Name = "axisCaption9";
        this.axisCaption9.AutoSize = true;
        this.millimetersRadio.Name = "millimetersRadio";
        this.millimetersRadio.Text = "Millimeters";
        this.millimetersRadio.AutoSize = true;
        this.inchesRadio.Name = "inchesRadio";
        this.inchesRadio.Text = "Inches";
        this.inchesRadio.AutoSize = true;
        this.speedOverrideCheck.Name = "speedOverrideCheck";
        this.speedOverrideCheck.Text = "SpeedOverride";
        this.speedOverrideCheck.AutoSize = true;
        this.speedOverrideFeedOnlyCheck.Name = "speedOverrideFeedOnlyCheck";
        this.speedOverrideFeedOnlyCheck.Text = "SpeedOverrideFeedOnly";
        this.speedOverrideFeedOnlyCheck.AutoSize = true;
        this.speedCalcAllRadio.Name = "speedCalcAllRadio";
        this.speedCalcAllRadio.Text = "All";
        this.speedCalcAllRadio.AutoSize = true;
        this.speedCalcLinearRadio.Name = "speedCalcLinearRadio";
        this.speedCalcLinearRadio.Text = "LinearOnly";
        this.speedCalcLinearRadio.AutoSize = true;
        this.speedCalcLinearRotationRadio.Name = "speedCalcLinearRotationRadio";
        this.speedCalcLinearRotationRadio.Text = "LinearWithRotation";
        this.speedCalcLinearRotationRadio.AutoSize = true;
        this.speedCalcTowersRadio.Name = "speedCalcTowersRadio";
        this.speedCalcTowersRadio.Text = "Towers";
        this.speedCalcTowersRadio.AutoSize = true;
        this.feedBox.Name = "feedBox";
        this.feedBox.Minimum = -10000000;
        this.feedBox.Maximum = 10000000;
        this.feedBox.DecimalPlaces = 4;
        this.feedBox.Size = new Size(80, 20);
        this.traverseBox.Name = "traverseBox";
        this.traverseBox.Minimum = -10000000;
        this.traverseBox.Maximum = 10000000;
        this.traverseBox.DecimalPlaces = 4;
        this.traverseBox.Size = new Size(80, 20);
        this.skinBox.Name = "skinBox";
        this.skinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.skinBox.FormattingEnabled = true;
        this.skinBox.Size = new Size(80, 21);
        this.lookaheadAngleBox.Name = "lookaheadAngleBox";
        this.lookaheadAngleBox.Minimum = -10000000;
        this.lookaheadAngleBox.Maximum = 10000000;
        this.lookaheadAngleBox.DecimalPlaces = 0;
        this.lookaheadAngleBox.Size = new Size(80, 20);
        this.lookaheadRadiusBox.Name = "lookaheadRadiusBox";
        this.lookaheadRadiusBox.Minimum = -10000000;
        this.lookaheadRadiusBox.Maximum = 10000000;
        this.lookaheadRadiusBox.DecimalPlaces = 4;
        this.lookaheadRadiusBox.Size = new Size(80, 20);
        this.lookaheadDominantCheck.Name = "lookaheadDominantCheck";
        this.lookaheadDominantCheck.Text = "LookaheadDominantEnabled";
        this.lookaheadDominantCheck.AutoSize = true;
        this.splitArcsCheck.Name = "splitArcsCheck";
        this.splitArcsCheck.Text = "SplitArcs";
        this.splitArcsCheck.AutoSize = true;
        this.interpolationResolutionBox.Name = "interpolationResolutionBox";
        this.interpolationResolutionBox.Minimum = -10000000;
        this.interpolationResolutionBox.Maximum = 10000000;
        this.interpolationResolutionBox.DecimalPlaces = 4;
        this.interpolationResolutionBox.Size = new Size(80, 20);
        this.speedToleranceBox.Name = "speedToleranceBox";
        this.speedToleranceBox.Minimum = -10000000;
        this.speedToleranceBox.Maximum = 10000000;
        this.speedToleranceBox.DecimalPlaces = 4;
        this.speedToleranceBox.Size = new Size(80, 20);
        this.displayResolutionBox.Name = "displayResolutionBox";
        this.displayResolutionBox.Minimum = -10000000;
        this.displayResolutionBox.Maximum = 10000000;
        this.displayResolutionBox.DecimalPlaces = 4;
        this.displayResolutionBox.Size = new Size(80, 20);
        this.displaySegmentsBox.Name = "displaySegmentsBox";
        this.displaySegmentsBox.Minimum = -10000000;
        this.displaySegmentsBox.Maximum = 10000000;
        this.displaySegmentsBox.DecimalPlaces = 0;
        this.displaySegmentsBox.Size = new Size(80, 20);
        this.displayLimitBox.Name = "displayLimitBox";
        this.displayLimitBox.Minimum = -10000000;
        this.displayLimitBox.Maximum = 10000000;
        this.displayLimitBox.DecimalPlaces = 0;
        this.displayLimitBox.Size = new Size(80, 20);
        this.displayViewHoverCheck.Name = "displayViewHoverCheck";
        this.displayViewHoverCheck.Text = "DisplayViewHover";
        this.displayViewHoverCheck.AutoSize = true;
        this.displayRotationBox.Name = "displayRotationBox";
        this.displayRotationBox.Minimum = -10000000;
        this.displayRotationBox.Maximum = 10000000;
        this.displayRotationBox.DecimalPlaces = 4;
        this.displayRotationBox.Size = new Size(80, 20);
        this.displayMirrorXCheck.Name = "displayMirrorXCheck";
        this.displayMirrorXCheck.Text = "DisplayTransformMirrorX";
        this.displayMirrorXCheck.AutoSize = true;
        this.displayMirrorYCheck.Name = "displayMirrorYCheck";
        this.displayMirrorYCheck.Text = "DisplayTransformMirrorY";
        this.displayMirrorYCheck.AutoSize = true;
        this.optimizationThresholdBox.Name = "optimizationThresholdBox";
        this.optimizationThresholdBox.Minimum = -10000000;
        this.optimizationThresholdBox.Maximum = 10000000;
        this.optimizationThresholdBox.DecimalPlaces = 4;
        this.optimizationThresholdBox.Size = new Size(80, 20);
        this.gcodeEditorBox.Name = "gcodeEditorBox";
        this.extPinEnabledCheck.Name = "extPinEnabledCheck";
        this.extPinEnabledCheck.Text = "ExtPinEnabled";
        this.extPinEnabledCheck.AutoSize = true;
        this.extPinInvertCheck.Name = "extPinInvertCheck";
        this.extPinInvertCheck.Text = "ExtPinInvert";
        this.extPinInvertCheck.AutoSize = true;
        this.extPinIsEStopCheck.Name = "extPinIsEStopCheck";
        this.extPinIsEStopCheck.Text = "ExtPinIsEStop";
        this.extPinIsEStopCheck.AutoSize = true;
        this.extPinIsPauseCheck.Name = "extPinIsPauseCheck";
        this.extPinIsPauseCheck.Text = "ExtPinIsPause";
        this.extPinIsPauseCheck.AutoSize = true;
        this.extPinTriggerOnlyCheck.Name = "extPinTriggerOnlyCheck";
        this.extPinTriggerOnlyCheck.Text = "ExtPinTriggerOnly";
        this.extPinTriggerOnlyCheck.AutoSize = true;
        this.spindleOutputPinBox.Name = "spindleOutputPinBox";
        this.spindleOutputPinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.spindleOutputPinBox.FormattingEnabled = true;
        this.spindleOutputPinBox.Size = new Size(80, 21);
        this.spindleDirectionPinBox.Name = "spindleDirectionPinBox";
        this.spindleDirectionPinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.spindleDirectionPinBox.FormattingEnabled = true;
        this.spindleDirectionPinBox.Size = new Size(80, 21);
        this.spindleSpeedPinBox.Name = "spindleSpeedPinBox";
        this.spindleSpeedPinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.spindleSpeedPinBox.FormattingEnabled = true;
        this.spindleSpeedPinBox.Size = new Size(80, 21);
        this.spindleSpeedMinBox.Name = "spindleSpeedMinBox";
        this.spindleSpeedMinBox.Minimum = -10000000;
        this.spindleSpeedMinBox.Maximum = 10000000;
        this.spindleSpeedMinBox.DecimalPlaces = 4;
        this.spindleSpeedMinBox.Size = new Size(80, 20);
        this.spindleSpeedMaxBox.Name = "spindleSpeedMaxBox";
        this.spindleSpeedMaxBox.Minimum = -10000000;
        this.spindleSpeedMaxBox.Maximum = 10000000;
        this.spindleSpeedMaxBox.DecimalPlaces = 4;
        this.spindleSpeedMaxBox.Size = new Size(80, 20);
        this.spindlePauseCheck.Name = "spindlePauseCheck";
        this.spindlePauseCheck.Text = "Spindle_Pause";
        this.spindlePauseCheck.AutoSize = true;
        this.spindleDelayCWOnBox.Name = "spindleDelayCWOnBox";
        this.spindleDelayCWOnBox.Minimum = -10000000;
        this.spindleDelayCWOnBox.Maximum = 10000000;
        this.spindleDelayCWOnBox.DecimalPlaces = 4;
        this.spindleDelayCWOnBox.Size = new Size(80, 20);
        this.spindleDelayCWOffBox.Name = "spindleDelayCWOffBox";
        this.spindleDelayCWOffBox.Minimum = -10000000;
        this.spindleDelayCWOffBox.Maximum = 10000000;
        this.spindleDelayCWOffBox.DecimalPlaces = 4;
        this.spindleDelayCWOffBox.Size = new Size(80, 20);
        this.spindleDelayCCWOnBox.Name = "spindleDelayCCWOnBox";
        this.spindleDelayCCWOnBox.Minimum = -10000000;
        this.spindleDelayCCWOnBox.Maximum = 10000000;
        this.spindleDelayCCWOnBox.DecimalPlaces = 4;
        this.spindleDelayCCWOnBox.Size = new Size(80, 20);
        this.spindleDelayCCWOffBox.Name = "spindleDelayCCWOffBox";
        this.spindleDelayCCWOffBox.Minimum = -10000000;
        this.spindleDelayCCWOffBox.Maximum = 10000000;
        this.spindleDelayCCWOffBox.DecimalPlaces = 4;
        this.spindleDelayCCWOffBox.Size = new Size(80, 20);
        this.spindleRCControllerCheck.Name = "spindleRCControllerCheck";
        this.spindleRCControllerCheck.Text = "Spindle_RCController";
        this.spindleRCControllerCheck.AutoSize = true;
        this.spindleRCHiBox.Name = "spindleRCHiBox";
        this.spindleRCHiBox.Minimum = -10000000;
        this.spindleRCHiBox.Maximum = 10000000;
        this.spindleRCHiBox.DecimalPlaces = 0;
        this.spindleRCHiBox.Size = new Size(80, 20);
        this.spindleRCLoBox.Name = "spindleRCLoBox";
        this.spindleRCLoBox.Minimum = -10000000;
        this.spindleRCLoBox.Maximum = 10000000;
        this.spindleRCLoBox.DecimalPlaces = 0;
        this.spindleRCLoBox.Size = new Size(80, 20);
        this.coolantM7PinBox.Name = "coolantM7PinBox";
        this.coolantM7PinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.coolantM7PinBox.FormattingEnabled = true;
        this.coolantM7PinBox.Size = new Size(80, 21);
        this.coolantM8PinBox.Name = "coolantM8PinBox";
        this.coolantM8PinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.coolantM8PinBox.FormattingEnabled = true;
        this.coolantM8PinBox.Size = new Size(80, 21);
        this.pauseOutputPinBox.Name = "pauseOutputPinBox";
        this.pauseOutputPinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.pauseOutputPinBox.FormattingEnabled = true;
        this.pauseOutputPinBox.Size = new Size(80, 21);
        this.motorEnableOutputBox.Name = "motorEnableOutputBox";
        this.motorEnableOutputBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.motorEnableOutputBox.FormattingEnabled = true;
        this.motorEnableOutputBox.Size = new Size(80, 21);
        this.motorEnableOnExitCheck.Name = "motorEnableOnExitCheck";
        this.motorEnableOnExitCheck.Text = "OutMotorEnable_OnExit";
        this.motorEnableOnExitCheck.AutoSize = true;
        this.outM62M63Check.Name = "outM62M63Check";
        this.outM62M63Check.Text = "OutM62M63_Output";
        this.outM62M63Check.AutoSize = true;
        this.outM64M65Check.Name = "outM64M65Check";
        this.outM64M65Check.Text = "OutM64M65_Output";
        this.outM64M65Check.AutoSize = true;
        this.out1InvertCheck.Name = "out1InvertCheck";
        this.out1InvertCheck.Text = "Out1Invert";
        this.out1InvertCheck.AutoSize = true;
        this.out2InvertCheck.Name = "out2InvertCheck";
        this.out2InvertCheck.Text = "Out2Invert";
        this.out2InvertCheck.AutoSize = true;
        this.out3InvertCheck.Name = "out3InvertCheck";
        this.out3InvertCheck.Text = "Out3Invert";
        this.out3InvertCheck.AutoSize = true;
        this.out4InvertCheck.Name = "out4InvertCheck";
        this.out4InvertCheck.Text = "Out4Invert";
        this.out4InvertCheck.AutoSize = true;
        this.out5InvertCheck.Name = "out5InvertCheck";
        this.out5InvertCheck.Text = "Out5Invert";
        this.out5InvertCheck.AutoSize = true;
        this.out6InvertCheck.Name = "out6InvertCheck";
        this.out6InvertCheck.Text = "Out6Invert";
        this.out6InvertCheck.AutoSize = true;
        this.out7InvertCheck.Name = "out7InvertCheck";
        this.out7InvertCheck.Text = "Out7Invert";
        this.out7InvertCheck.AutoSize = true;
        this.motorEnableInvertCheck.Name = "motorEnableInvertCheck";
        this.motorEnableInvertCheck.Text = "OutMotorEnableInvert";
        this.motorEnableInvertCheck.AutoSize = true;
        this.spindleI2CCheck.Name = "spindleI2CCheck";
        this.spindleI2CCheck.Text = "Spindle_I2C";
        this.spindleI2CCheck.AutoSize = true;
        this.spindleI2CAddressBox.Name = "spindleI2CAddressBox";
        this.spindleI2CAddressBox.Minimum = -10000000;
        this.spindleI2CAddressBox.Maximum = 10000000;
        this.spindleI2CAddressBox.DecimalPlaces = 0;
        this.spindleI2CAddressBox.Size = new Size(80, 20);
        this.spindleI2CRegisterBox.Name = "spindleI2CRegisterBox";
        this.spindleI2CRegisterBox.Minimum = -10000000;
        this.spindleI2CRegisterBox.Maximum = 10000000;
        this.spindleI2CRegisterBox.DecimalPlaces = 0;
        this.spindleI2CRegisterBox.Size = new Size(80, 20);
        this.spindleI2CLowSpeedCheck.Name = "spindleI2CLowSpeedCheck";
        this.spindleI2CLowSpeedCheck.Text = "Spindle_I2CLowSpeed";
        this.spindleI2CLowSpeedCheck.AutoSize = true;
        this.spindleI2CBaseFreqBox.Name = "spindleI2CBaseFreqBox";
        this.spindleI2CBaseFreqBox.Minimum = -10000000;
        this.spindleI2CBaseFreqBox.Maximum = 10000000;
        this.spindleI2CBaseFreqBox.DecimalPlaces = 0;
        this.spindleI2CBaseFreqBox.Size = new Size(80, 20);
        this.spindleI2CSpeedMinBox.Name = "spindleI2CSpeedMinBox";
        this.spindleI2CSpeedMinBox.Minimum = -10000000;
        this.spindleI2CSpeedMinBox.Maximum = 10000000;
        this.spindleI2CSpeedMinBox.DecimalPlaces = 4;
        this.spindleI2CSpeedMinBox.Size = new Size(80, 20);
        this.spindleI2CSpeedMaxBox.Name = "spindleI2CSpeedMaxBox";
        this.spindleI2CSpeedMaxBox.Minimum = -10000000;
        this.spindleI2CSpeedMaxBox.Maximum = 10000000;
        this.spindleI2CSpeedMaxBox.DecimalPlaces = 4;
        this.spindleI2CSpeedMaxBox.Size = new Size(80, 20);
        this.coolantI2CCheck.Name = "coolantI2CCheck";
        this.coolantI2CCheck.Text = "Coolant_I2C";
        this.coolantI2CCheck.AutoSize = true;
        this.coolantI2CAddressBox.Name = "coolantI2CAddressBox";
        this.coolantI2CAddressBox.Minimum = -10000000;
        this.coolantI2CAddressBox.Maximum = 10000000;
        this.coolantI2CAddressBox.DecimalPlaces = 0;
        this.coolantI2CAddressBox.Size = new Size(80, 20);
        this.coolantI2CRegisterBox.Name = "coolantI2CRegisterBox";
        this.coolantI2CRegisterBox.Minimum = -10000000;
        this.coolantI2CRegisterBox.Maximum = 10000000;
        this.coolantI2CRegisterBox.DecimalPlaces = 0;
        this.coolantI2CRegisterBox.Size = new Size(80, 20);
        this.coolantI2CLowSpeedCheck.Name = "coolantI2CLowSpeedCheck";
        this.coolantI2CLowSpeedCheck.Text = "Coolant_I2CLowSpeed";
        this.coolantI2CLowSpeedCheck.AutoSize = true;
        this.m62M63I2CCheck.Name = "m62M63I2CCheck";
        this.m62M63I2CCheck.Text = "OutM62M63_I2C";
        this.m62M63I2CCheck.AutoSize = true;
        this.m62M63I2CAddressBox.Name = "m62M63I2CAddressBox";
        this.m62M63I2CAddressBox.Minimum = -10000000;
        this.m62M63I2CAddressBox.Maximum = 10000000;
        this.m62M63I2CAddressBox.DecimalPlaces = 0;
        this.m62M63I2CAddressBox.Size = new Size(80, 20);
        this.m62M63I2CRegisterBox.Name = "m62M63I2CRegisterBox";
        this.m62M63I2CRegisterBox.Minimum = -10000000;
        this.m62M63I2CRegisterBox.Maximum = 10000000;
        this.m62M63I2CRegisterBox.DecimalPlaces = 0;
        this.m62M63I2CRegisterBox.Size = new Size(80, 20);
        this.m62M63I2CLowSpeedCheck.Name = "m62M63I2CLowSpeedCheck";
        this.m62M63I2CLowSpeedCheck.Text = "OutM62M63_I2CLowSpeed";
        this.m62M63I2CLowSpeedCheck.AutoSize = true;
        this.m64M65I2CCheck.Name = "m64M65I2CCheck";
        this.m64M65I2CCheck.Text = "OutM64M65_I2C";
        this.m64M65I2CCheck.AutoSize = true;
        this.m64M65I2CAddressBox.Name = "m64M65I2CAddressBox";
        this.m64M65I2CAddressBox.Minimum = -10000000;
        this.m64M65I2CAddressBox.Maximum = 10000000;
        this.m64M65I2CAddressBox.DecimalPlaces = 0;
        this.m64M65I2CAddressBox.Size = new Size(80, 20);
        this.m64M65I2CRegisterBox.Name = "m64M65I2CRegisterBox";
        this.m64M65I2CRegisterBox.Minimum = -10000000;
        this.m64M65I2CRegisterBox.Maximum = 10000000;
        this.m64M65I2CRegisterBox.DecimalPlaces = 0;
        this.m64M65I2CRegisterBox.Size = new Size(80, 20);
        this.m64M65I2CLowSpeedCheck.Name = "m64M65I2CLowSpeedCheck";
        this.m64M65I2CLowSpeedCheck.Text = "OutM64M65_I2CLowSpeed";
        this.m64M65I2CLowSpeedCheck.AutoSize = true;
        this.positionI2CCheck.Name = "positionI2CCheck";
        this.positionI2CCheck.Text = "OutCurrentPosition_I2C";
        this.positionI2CCheck.AutoSize = true;
        this.positionI2CAddressBox.Name = "positionI2CAddressBox";
        this.positionI2CAddressBox.Minimum = -10000000;
        this.positionI2CAddressBox.Maximum = 10000000;
        this.positionI2CAddressBox.DecimalPlaces = 0;
        this.positionI2CAddressBox.Size = new Size(80, 20);
        this.positionI2CLowSpeedCheck.Name = "positionI2CLowSpeedCheck";
        this.positionI2CLowSpeedCheck.Text = "OutCurrentPosition_I2CLowSpeed";
        this.positionI2CLowSpeedCheck.AutoSize = true;
        this.positionUartCheck.Name = "positionUartCheck";
        this.positionUartCheck.Text = "OutCurrentPosition_UART";
        this.positionUartCheck.AutoSize = true;
        this.positionUartBaudBox.Name = "positionUartBaudBox";
        this.positionUartBaudBox.Minimum = -10000000;
        this.positionUartBaudBox.Maximum = 10000000;
        this.positionUartBaudBox.DecimalPlaces = 0;
        this.positionUartBaudBox.Size = new Size(80, 20);
        this.positionAxesCountBox.Name = "positionAxesCountBox";
        this.positionAxesCountBox.Minimum = -10000000;
        this.positionAxesCountBox.Maximum = 10000000;
        this.positionAxesCountBox.DecimalPlaces = 0;
        this.positionAxesCountBox.Size = new Size(80, 20);
        this.positionAxesFlagCheck.Name = "positionAxesFlagCheck";
        this.positionAxesFlagCheck.Text = "OutCurrentPosition_AxesCount";
        this.positionAxesFlagCheck.AutoSize = true;
        this.axisReverseCheck1.Name = "axisReverseCheck1";
        this.axisReverseCheck1.Text = "Axis1Reverse";
        this.axisReverseCheck1.AutoSize = true;
        this.axisReverseCheck2.Name = "axisReverseCheck2";
        this.axisReverseCheck2.Text = "Axis2Reverse";
        this.axisReverseCheck2.AutoSize = true;
        this.axisReverseCheck3.Name = "axisReverseCheck3";
        this.axisReverseCheck3.Text = "Axis3Reverse";
        this.axisReverseCheck3.AutoSize = true;
        this.axisReverseCheck4.Name = "axisReverseCheck4";
        this.axisReverseCheck4.Text = "Axis4Reverse";
        this.axisReverseCheck4.AutoSize = true;
        this.axisReverseCheck5.Name = "axisReverseCheck5";
        this.axisReverseCheck5.Text = "Axis5Reverse";
        this.axisReverseCheck5.AutoSize = true;
        this.axisReverseCheck6.Name = "axisReverseCheck6";
        this.axisReverseCheck6.Text = "Axis6Reverse";
        this.axisReverseCheck6.AutoSize = true;
        this.axisReverseCheck7.Name = "axisReverseCheck7";
        this.axisReverseCheck7.Text = "Axis7Reverse";
        this.axisReverseCheck7.AutoSize = true;
        this.axisReverseCheck8.Name = "axisReverseCheck8";
        this.axisReverseCheck8.Text = "Axis8Reverse";
        this.axisReverseCheck8.AutoSize = true;
        this.axisReverseCheck9.Name = "axisReverseCheck9";
        this.axisReverseCheck9.Text = "Axis9Reverse";
        this.axisReverseCheck9.AutoSize = true;
        this.axisInvertCheck1.Name = "axisInvertCheck1";
        this.axisInvertCheck1.Text = "Axis1Invert";
        this.axisInvertCheck1.AutoSize = true;
        this.axisInvertCheck2.Name = "axisInvertCheck2";
        this.axisInvertCheck2.Text = "Axis2Invert";
        this.axisInvertCheck2.AutoSize = true;
        this.axisInvertCheck3.Name = "axisInvertCheck3";
        this.axisInvertCheck3.Text = "Axis3Invert";
        this.axisInvertCheck3.AutoSize = true;
        this.axisInvertCheck4.Name = "axisInvertCheck4";
        this.axisInvertCheck4.Text = "Axis4Invert";
        this.axisInvertCheck4.AutoSize = true;
        this.axisInvertCheck5.Name = "axisInvertCheck5";
        this.axisInvertCheck5.Text = "Axis5Invert";
        this.axisInvertCheck5.AutoSize = true;
        this.axisInvertCheck6.Name = "axisInvertCheck6";
        this.axisInvertCheck6.Text = "Axis6Invert";
        this.axisInvertCheck6.AutoSize = true;
        this.axisInvertCheck7.Name = "axisInvertCheck7";
        this.axisInvertCheck7.Text = "Axis7Invert";
        this.axisInvertCheck7.AutoSize = true;
        this.axisInvertCheck8.Name = "axisInvertCheck8";
        this.axisInvertCheck8.Text = "Axis8Invert";
        this.axisInvertCheck8.AutoSize = true;
        this.axisInvertCheck9.Name = "axisInvertCheck9";
        this.axisInvertCheck9.Text = "Axis9Invert";
        this.axisInvertCheck9.AutoSize = true;
        this.stepsBox1.Name = "stepsBox1";
        this.stepsBox1.Minimum = -10000000;
        this.stepsBox1.Maximum = 10000000;
        this.stepsBox1.DecimalPlaces = 4;
        this.stepsBox1.Size = new Size(80, 20);
        this.stepsBox2.Name = "stepsBox2";
        this.stepsBox2.Minimum = -10000000;
        this.stepsBox2.Maximum = 10000000;
        this.stepsBox2.DecimalPlaces = 4;
        this.stepsBox2.Size = new Size(80, 20);
        this.stepsBox3.Name = "stepsBox3";
        this.stepsBox3.Minimum = -10000000;
        this.stepsBox3.Maximum = 10000000;
        this.stepsBox3.DecimalPlaces = 4;
        this.stepsBox3.Size = new Size(80, 20);
        this.stepsBox4.Name = "stepsBox4";
        this.stepsBox4.Minimum = -10000000;
        this.stepsBox4.Maximum = 10000000;
        this.stepsBox4.DecimalPlaces = 4;
        this.stepsBox4.Size = new Size(80, 20);
        this.stepsBox5.Name = "stepsBox5";
        this.stepsBox5.Minimum = -10000000;
        this.stepsBox5.Maximum = 10000000;
        this.stepsBox5.DecimalPlaces = 4;
        this.stepsBox5.Size = new Size(80, 20);
        this.stepsBox6.Name = "stepsBox6";
        this.stepsBox6.Minimum = -10000000;
        this.stepsBox6.Maximum = 10000000;
        this.stepsBox6.DecimalPlaces = 4;
        this.stepsBox6.Size = new Size(80, 20);
        this.stepsBox7.Name = "stepsBox7";
        this.stepsBox7.Minimum = -10000000;
        this.stepsBox7.Maximum = 10000000;
        this.stepsBox7.DecimalPlaces = 4;
        this.stepsBox7.Size = new Size(80, 20);
        this.stepsBox8.Name = "stepsBox8";
        this.stepsBox8.Minimum = -10000000;
        this.stepsBox8.Maximum = 10000000;
        this.stepsBox8.DecimalPlaces = 4;
        this.stepsBox8.Size = new Size(80, 20);
        this.stepsBox9.Name = "stepsBox9";
        this.stepsBox9.Minimum = -10000000;
        this.stepsBox9.Maximum = 10000000;
        this.stepsBox9.DecimalPlaces = 4;
        this.stepsBox9.Size = new Size(80, 20);
        this.limitMinBox1.Name = "limitMinBox1";
        this.limitMinBox1.Minimum = -10000000;
        this.limitMinBox1.Maximum = 10000000;
        this.limitMinBox1.DecimalPlaces = 4;
        this.limitMinBox1.Size = new Size(80, 20);
        this.limitMinBox2.Name = "limitMinBox2";
        this.limitMinBox2.Minimum = -10000000;
        this.limitMinBox2.Maximum = 10000000;
        this.limitMinBox2.DecimalPlaces = 4;
        this.limitMinBox2.Size = new Size(80, 20);
        this.limitMinBox3.Name = "limitMinBox3";
        this.limitMinBox3.Minimum = -10000000;
        this.limitMinBox3.Maximum = 10000000;
        this.limitMinBox3.DecimalPlaces = 4;
        this.limitMinBox3.Size = new Size(80, 20);
        this.limitMinBox4.Name = "limitMinBox4";
        this.limitMinBox4.Minimum = -10000000;
        this.limitMinBox4.Maximum = 10000000;
        this.limitMinBox4.DecimalPlaces = 4;
        this.limitMinBox4.Size = new Size(80, 20);
        this.limitMinBox5.Name = "limitMinBox5";
        this.limitMinBox5.Minimum = -10000000;
        this.limitMinBox5.Maximum = 10000000;
        this.limitMinBox5.DecimalPlaces = 4;
        this.limitMinBox5.Size = new Size(80, 20);
        this.limitMinBox6.Name = "limitMinBox6";
        this.limitMinBox6.Minimum = -10000000;
        this.limitMinBox6.Maximum = 10000000;
        this.limitMinBox6.DecimalPlaces = 4;
        this.limitMinBox6.Size = new Size(80, 20);
        this.limitMinBox7.Name = "limitMinBox7";
        this.limitMinBox7.Minimum = -10000000;
        this.limitMinBox7.Maximum = 10000000;
        this.limitMinBox7.DecimalPlaces = 4;
        this.limitMinBox7.Size = new Size(80, 20);
        this.limitMinBox8.Name = "limitMinBox8";
        this.limitMinBox8.Minimum = -10000000;
        this.limitMinBox8.Maximum = 10000000;
        this.limitMinBox8.DecimalPlaces = 4;
        this.limitMinBox8.Size = new Size(80, 20);
        this.limitMinBox9.Name = "limitMinBox9";
        this.limitMinBox9.Minimum = -10000000;
        this.limitMinBox9.Maximum = 10000000;
        this.limitMinBox9.DecimalPlaces = 4;
        this.limitMinBox9.Size = new Size(80, 20);
        this.limitMaxBox1.Name = "limitMaxBox1";
        this.limitMaxBox1.Minimum = -10000000;
        this.limitMaxBox1.Maximum = 10000000;
        this.limitMaxBox1.DecimalPlaces = 4;
        this.limitMaxBox1.Size = new Size(80, 20);
        this.limitMaxBox2.Name = "limitMaxBox2";
        this.limitMaxBox2.Minimum = -10000000;
        this.limitMaxBox2.Maximum = 10000000;
        this.limitMaxBox2.DecimalPlaces = 4;
        this.limitMaxBox2.Size = new Size(80, 20);
        this.limitMaxBox3.Name = "limitMaxBox3";
        this.limitMaxBox3.Minimum = -10000000;
        this.limitMaxBox3.Maximum = 10000000;
        this.limitMaxBox3.DecimalPlaces = 4;
        this.limitMaxBox3.Size = new Size(80, 20);
        this.limitMaxBox4.Name = "limitMaxBox4";
        this.limitMaxBox4.Minimum = -10000000;
        this.limitMaxBox4.Maximum = 10000000;
        this.limitMaxBox4.DecimalPlaces = 4;
        this.limitMaxBox4.Size = new Size(80, 20);
        this.limitMaxBox5.Name = "limitMaxBox5";
        this.limitMaxBox5.Minimum = -10000000;
        this.limitMaxBox5.Maximum = 10000000;
        this.limitMaxBox5.DecimalPlaces = 4;
        this.limitMaxBox5.Size = new Size(80, 20);
        this.limitMaxBox6.Name = "limitMaxBox6";
        this.limitMaxBox6.Minimum = -10000000;
        this.limitMaxBox6.Maximum = 10000000;
        this.limitMaxBox6.DecimalPlaces = 4;
        this.limitMaxBox6.Size = new Size(80, 20);
        this.limitMaxBox7.Name = "limitMaxBox7";
        this.limitMaxBox7.Minimum = -10000000;
        this.limitMaxBox7.Maximum = 10000000;
        this.limitMaxBox7.DecimalPlaces = 4;
        this.limitMaxBox7.Size = new Size(80, 20);
        this.limitMaxBox8.Name = "limitMaxBox8";
        this.limitMaxBox8.Minimum = -10000000;
        this.limitMaxBox8.Maximum = 10000000;
        this.limitMaxBox8.DecimalPlaces = 4;
        this.limitMaxBox8.Size = new Size(80, 20);
        this.limitMaxBox9.Name = "limitMaxBox9";
        this.limitMaxBox9.Minimum = -10000000;
        this.limitMaxBox9.Maximum = 10000000;
        this.limitMaxBox9.DecimalPlaces = 4;
        this.limitMaxBox9.Size = new Size(80, 20);
        this.backlashBox1.Name = "backlashBox1";
        this.backlashBox1.Minimum = -10000000;
        this.backlashBox1.Maximum = 10000000;
        this.backlashBox1.DecimalPlaces = 4;
        this.backlashBox1.Size = new Size(80, 20);
        this.backlashBox2.Name = "backlashBox2";
        this.backlashBox2.Minimum = -10000000;
        this.backlashBox2.Maximum = 10000000;
        this.backlashBox2.DecimalPlaces = 4;
        this.backlashBox2.Size = new Size(80, 20);
        this.backlashBox3.Name = "backlashBox3";
        this.backlashBox3.Minimum = -10000000;
        this.backlashBox3.Maximum = 10000000;
        this.backlashBox3.DecimalPlaces = 4;
        this.backlashBox3.Size = new Size(80, 20);
        this.backlashBox4.Name = "backlashBox4";
        this.backlashBox4.Minimum = -10000000;
        this.backlashBox4.Maximum = 10000000;
        this.backlashBox4.DecimalPlaces = 4;
        this.backlashBox4.Size = new Size(80, 20);
        this.backlashBox5.Name = "backlashBox5";
        this.backlashBox5.Minimum = -10000000;
        this.backlashBox5.Maximum = 10000000;
        this.backlashBox5.DecimalPlaces = 4;
        this.backlashBox5.Size = new Size(80, 20);
        this.backlashBox6.Name = "backlashBox6";
        this.backlashBox6.Minimum = -10000000;
        this.backlashBox6.Maximum = 10000000;
        this.backlashBox6.DecimalPlaces = 4;
        this.backlashBox6.Size = new Size(80, 20);
        this.backlashBox7.Name = "backlashBox7";
        this.backlashBox7.Minimum = -10000000;
        this.backlashBox7.Maximum = 10000000;
        this.backlashBox7.DecimalPlaces = 4;
        this.backlashBox7.Size = new Size(80, 20);
        this.backlashBox8.Name = "backlashBox8";
        this.backlashBox8.Minimum = -10000000;
        this.backlashBox8.Maximum = 10000000;
        this.backlashBox8.DecimalPlaces = 4;
        this.backlashBox8.Size = new Size(80, 20);
        this.backlashBox9.Name = "backlashBox9";
        this.backlashBox9.Minimum = -10000000;
        this.backlashBox9.Maximum = 10000000;
        this.backlashBox9.DecimalPlaces = 4;
        this.backlashBox9.Size = new Size(80, 20);
        this.initSpeedBox1.Name = "initSpeedBox1";
        this.initSpeedBox1.Minimum = -10000000;
        this.initSpeedBox1.Maximum = 10000000;
        this.initSpeedBox1.DecimalPlaces = 4;
        this.initSpeedBox1.Size = new Size(80, 20);
        this.initSpeedBox2.Name = "initSpeedBox2";
        this.initSpeedBox2.Minimum = -10000000;
        this.initSpeedBox2.Maximum = 10000000;
        this.initSpeedBox2.DecimalPlaces = 4;
        this.initSpeedBox2.Size = new Size(80, 20);
        this.initSpeedBox3.Name = "initSpeedBox3";
        this.initSpeedBox3.Minimum = -10000000;
        this.initSpeedBox3.Maximum = 10000000;
        this.initSpeedBox3.DecimalPlaces = 4;
        this.initSpeedBox3.Size = new Size(80, 20);
        this.initSpeedBox4.Name = "initSpeedBox4";
        this.initSpeedBox4.Minimum = -10000000;
        this.initSpeedBox4.Maximum = 10000000;
        this.initSpeedBox4.DecimalPlaces = 4;
        this.initSpeedBox4.Size = new Size(80, 20);
        this.initSpeedBox5.Name = "initSpeedBox5";
        this.initSpeedBox5.Minimum = -10000000;
        this.initSpeedBox5.Maximum = 10000000;
        this.initSpeedBox5.DecimalPlaces = 4;
        this.initSpeedBox5.Size = new Size(80, 20);
        this.initSpeedBox6.Name = "initSpeedBox6";
        this.initSpeedBox6.Minimum = -10000000;
        this.initSpeedBox6.Maximum = 10000000;
        this.initSpeedBox6.DecimalPlaces = 4;
        this.initSpeedBox6.Size = new Size(80, 20);
        this.initSpeedBox7.Name = "initSpeedBox7";
        this.initSpeedBox7.Minimum = -10000000;
        this.initSpeedBox7.Maximum = 10000000;
        this.initSpeedBox7.DecimalPlaces = 4;
        this.initSpeedBox7.Size = new Size(80, 20);
        this.initSpeedBox8.Name = "initSpeedBox8";
        this.initSpeedBox8.Minimum = -10000000;
        this.initSpeedBox8.Maximum = 10000000;
        this.initSpeedBox8.DecimalPlaces = 4;
        this.initSpeedBox8.Size = new Size(80, 20);
        this.initSpeedBox9.Name = "initSpeedBox9";
        this.initSpeedBox9.Minimum = -10000000;
        this.initSpeedBox9.Maximum = 10000000;
        this.initSpeedBox9.DecimalPlaces = 4;
        this.initSpeedBox9.Size = new Size(80, 20);
        this.maxSpeedBox1.Name = "maxSpeedBox1";
        this.maxSpeedBox1.Minimum = -10000000;
        this.maxSpeedBox1.Maximum = 10000000;
        this.maxSpeedBox1.DecimalPlaces = 4;
        this.maxSpeedBox1.Size = new Size(80, 20);
        this.maxSpeedBox2.Name = "maxSpeedBox2";
        this.maxSpeedBox2.Minimum = -10000000;
        this.maxSpeedBox2.Maximum = 10000000;
        this.maxSpeedBox2.DecimalPlaces = 4;
        this.maxSpeedBox2.Size = new Size(80, 20);
        this.maxSpeedBox3.Name = "maxSpeedBox3";
        this.maxSpeedBox3.Minimum = -10000000;
        this.maxSpeedBox3.Maximum = 10000000;
        this.maxSpeedBox3.DecimalPlaces = 4;
        this.maxSpeedBox3.Size = new Size(80, 20);
        this.maxSpeedBox4.Name = "maxSpeedBox4";
        this.maxSpeedBox4.Minimum = -10000000;
        this.maxSpeedBox4.Maximum = 10000000;
        this.maxSpeedBox4.DecimalPlaces = 4;
        this.maxSpeedBox4.Size = new Size(80, 20);
        this.maxSpeedBox5.Name = "maxSpeedBox5";
        this.maxSpeedBox5.Minimum = -10000000;
        this.maxSpeedBox5.Maximum = 10000000;
        this.maxSpeedBox5.DecimalPlaces = 4;
        this.maxSpeedBox5.Size = new Size(80, 20);
        this.maxSpeedBox6.Name = "maxSpeedBox6";
        this.maxSpeedBox6.Minimum = -10000000;
        this.maxSpeedBox6.Maximum = 10000000;
        this.maxSpeedBox6.DecimalPlaces = 4;
        this.maxSpeedBox6.Size = new Size(80, 20);
        this.maxSpeedBox7.Name = "maxSpeedBox7";
        this.maxSpeedBox7.Minimum = -10000000;
        this.maxSpeedBox7.Maximum = 10000000;
        this.maxSpeedBox7.DecimalPlaces = 4;
        this.maxSpeedBox7.Size = new Size(80, 20);
        this.maxSpeedBox8.Name = "maxSpeedBox8";
        this.maxSpeedBox8.Minimum = -10000000;
        this.maxSpeedBox8.Maximum = 10000000;
        this.maxSpeedBox8.DecimalPlaces = 4;
        this.maxSpeedBox8.Size = new Size(80, 20);
        this.maxSpeedBox9.Name = "maxSpeedBox9";
        this.maxSpeedBox9.Minimum = -10000000;
        this.maxSpeedBox9.Maximum = 10000000;
        this.maxSpeedBox9.DecimalPlaces = 4;
        this.maxSpeedBox9.Size = new Size(80, 20);
        this.accelerationBox1.Name = "accelerationBox1";
        this.accelerationBox1.Minimum = -10000000;
        this.accelerationBox1.Maximum = 10000000;
        this.accelerationBox1.DecimalPlaces = 4;
        this.accelerationBox1.Size = new Size(80, 20);
        this.accelerationBox2.Name = "accelerationBox2";
        this.accelerationBox2.Minimum = -10000000;
        this.accelerationBox2.Maximum = 10000000;
        this.accelerationBox2.DecimalPlaces = 4;
        this.accelerationBox2.Size = new Size(80, 20);
        this.accelerationBox3.Name = "accelerationBox3";
        this.accelerationBox3.Minimum = -10000000;
        this.accelerationBox3.Maximum = 10000000;
        this.accelerationBox3.DecimalPlaces = 4;
        this.accelerationBox3.Size = new Size(80, 20);
        this.accelerationBox4.Name = "accelerationBox4";
        this.accelerationBox4.Minimum = -10000000;
        this.accelerationBox4.Maximum = 10000000;
        this.accelerationBox4.DecimalPlaces = 4;
        this.accelerationBox4.Size = new Size(80, 20);
        this.accelerationBox5.Name = "accelerationBox5";
        this.accelerationBox5.Minimum = -10000000;
        this.accelerationBox5.Maximum = 10000000;
        this.accelerationBox5.DecimalPlaces = 4;
        this.accelerationBox5.Size = new Size(80, 20);
        this.accelerationBox6.Name = "accelerationBox6";
        this.accelerationBox6.Minimum = -10000000;
        this.accelerationBox6.Maximum = 10000000;
        this.accelerationBox6.DecimalPlaces = 4;
        this.accelerationBox6.Size = new Size(80, 20);
        this.accelerationBox7.Name = "accelerationBox7";
        this.accelerationBox7.Minimum = -10000000;
        this.accelerationBox7.Maximum = 10000000;
        this.accelerationBox7.DecimalPlaces = 4;
        this.accelerationBox7.Size = new Size(80, 20);
        this.accelerationBox8.Name = "accelerationBox8";
        this.accelerationBox8.Minimum = -10000000;
        this.accelerationBox8.Maximum = 10000000;
        this.accelerationBox8.DecimalPlaces = 4;
        this.accelerationBox8.Size = new Size(80, 20);
        this.accelerationBox9.Name = "accelerationBox9";
        this.accelerationBox9.Minimum = -10000000;
        this.accelerationBox9.Maximum = 10000000;
        this.accelerationBox9.DecimalPlaces = 4;
        this.accelerationBox9.Size = new Size(80, 20);
        this.park1Box1.Name = "park1Box1";
        this.park1Box1.Minimum = -10000000;
        this.park1Box1.Maximum = 10000000;
        this.park1Box1.DecimalPlaces = 4;
        this.park1Box1.Size = new Size(80, 20);
        this.park1Box2.Name = "park1Box2";
        this.park1Box2.Minimum = -10000000;
        this.park1Box2.Maximum = 10000000;
        this.park1Box2.DecimalPlaces = 4;
        this.park1Box2.Size = new Size(80, 20);
        this.park1Box3.Name = "park1Box3";
        this.park1Box3.Minimum = -10000000;
        this.park1Box3.Maximum = 10000000;
        this.park1Box3.DecimalPlaces = 4;
        this.park1Box3.Size = new Size(80, 20);
        this.park1Box4.Name = "park1Box4";
        this.park1Box4.Minimum = -10000000;
        this.park1Box4.Maximum = 10000000;
        this.park1Box4.DecimalPlaces = 4;
        this.park1Box4.Size = new Size(80, 20);
        this.park1Box5.Name = "park1Box5";
        this.park1Box5.Minimum = -10000000;
        this.park1Box5.Maximum = 10000000;
        this.park1Box5.DecimalPlaces = 4;
        this.park1Box5.Size = new Size(80, 20);
        this.park1Box6.Name = "park1Box6";
        this.park1Box6.Minimum = -10000000;
        this.park1Box6.Maximum = 10000000;
        this.park1Box6.DecimalPlaces = 4;
        this.park1Box6.Size = new Size(80, 20);
        this.park1Box7.Name = "park1Box7";
        this.park1Box7.Minimum = -10000000;
        this.park1Box7.Maximum = 10000000;
        this.park1Box7.DecimalPlaces = 4;
        this.park1Box7.Size = new Size(80, 20);
        this.park1Box8.Name = "park1Box8";
        this.park1Box8.Minimum = -10000000;
        this.park1Box8.Maximum = 10000000;
        this.park1Box8.DecimalPlaces = 4;
        this.park1Box8.Size = new Size(80, 20);
        this.park1Box9.Name = "park1Box9";
        this.park1Box9.Minimum = -10000000;
        this.park1Box9.Maximum = 10000000;
        this.park1Box9.DecimalPlaces = 4;
        this.park1Box9.Size = new Size(80, 20);
        this.park2Box1.Name = "park2Box1";
        this.park2Box1.Minimum = -10000000;
        this.park2Box1.Maximum = 10000000;
        this.park2Box1.DecimalPlaces = 4;
        this.park2Box1.Size = new Size(80, 20);
        this.park2Box2.Name = "park2Box2";
        this.park2Box2.Minimum = -10000000;
        this.park2Box2.Maximum = 10000000;
        this.park2Box2.DecimalPlaces = 4;
        this.park2Box2.Size = new Size(80, 20);
        this.park2Box3.Name = "park2Box3";
        this.park2Box3.Minimum = -10000000;
        this.park2Box3.Maximum = 10000000;
        this.park2Box3.DecimalPlaces = 4;
        this.park2Box3.Size = new Size(80, 20);
        this.park2Box4.Name = "park2Box4";
        this.park2Box4.Minimum = -10000000;
        this.park2Box4.Maximum = 10000000;
        this.park2Box4.DecimalPlaces = 4;
        this.park2Box4.Size = new Size(80, 20);
        this.park2Box5.Name = "park2Box5";
        this.park2Box5.Minimum = -10000000;
        this.park2Box5.Maximum = 10000000;
        this.park2Box5.DecimalPlaces = 4;
        this.park2Box5.Size = new Size(80, 20);
        this.park2Box6.Name = "park2Box6";
        this.park2Box6.Minimum = -10000000;
        this.park2Box6.Maximum = 10000000;
        this.park2Box6.DecimalPlaces = 4;
        this.park2Box6.Size = new Size(80, 20);
        this.park2Box7.Name = "park2Box7";
        this.park2Box7.Minimum = -10000000;
        this.park2Box7.Maximum = 10000000;
        this.park2Box7.DecimalPlaces = 4;
        this.park2Box7.Size = new Size(80, 20);
        this.park2Box8.Name = "park2Box8";
        this.park2Box8.Minimum = -10000000;
        this.park2Box8.Maximum = 10000000;
        this.park2Box8.DecimalPlaces = 4;
        this.park2Box8.Size = new Size(80, 20);
        this.park2Box9.Name = "park2Box9";
        this.park2Box9.Minimum = -10000000;
        this.park2Box9.Maximum = 10000000;
        this.park2Box9.DecimalPlaces = 4;
        this.park2Box9.Size = new Size(80, 20);
        this.limitSwitchMinCheck1.Name = "limitSwitchMinCheck1";
        this.limitSwitchMinCheck1.Text = "Axis1LimitSwitch1";
        this.limitSwitchMinCheck1.AutoSize = true;
        this.limitSwitchMinCheck2.Name = "limitSwitchMinCheck2";
        this.limitSwitchMinCheck2.Text = "Axis2LimitSwitch1";
        this.limitSwitchMinCheck2.AutoSize = true;
        this.limitSwitchMinCheck3.Name = "limitSwitchMinCheck3";
        this.limitSwitchMinCheck3.Text = "Axis3LimitSwitch1";
        this.limitSwitchMinCheck3.AutoSize = true;
        this.limitSwitchMinCheck4.Name = "limitSwitchMinCheck4";
        this.limitSwitchMinCheck4.Text = "Axis4LimitSwitch1";
        this.limitSwitchMinCheck4.AutoSize = true;
        this.limitSwitchMinCheck5.Name = "limitSwitchMinCheck5";
        this.limitSwitchMinCheck5.Text = "Axis5LimitSwitch1";
        this.limitSwitchMinCheck5.AutoSize = true;
        this.limitSwitchMinCheck6.Name = "limitSwitchMinCheck6";
        this.limitSwitchMinCheck6.Text = "Axis6LimitSwitch1";
        this.limitSwitchMinCheck6.AutoSize = true;
        this.limitSwitchMinCheck7.Name = "limitSwitchMinCheck7";
        this.limitSwitchMinCheck7.Text = "Axis7LimitSwitch1";
        this.limitSwitchMinCheck7.AutoSize = true;
        this.limitSwitchMinCheck8.Name = "limitSwitchMinCheck8";
        this.limitSwitchMinCheck8.Text = "Axis8LimitSwitch1";
        this.limitSwitchMinCheck8.AutoSize = true;
        this.limitSwitchMinCheck9.Name = "limitSwitchMinCheck9";
        this.limitSwitchMinCheck9.Text = "Axis9LimitSwitch1";
        this.limitSwitchMinCheck9.AutoSize = true;
        this.limitSwitchMaxCheck1.Name = "limitSwitchMaxCheck1";
        this.limitSwitchMaxCheck1.Text = "Axis1LimitSwitch2";
        this.limitSwitchMaxCheck1.AutoSize = true;
        this.limitSwitchMaxCheck2.Name = "limitSwitchMaxCheck2";
        this.limitSwitchMaxCheck2.Text = "Axis2LimitSwitch2";
        this.limitSwitchMaxCheck2.AutoSize = true;
        this.limitSwitchMaxCheck3.Name = "limitSwitchMaxCheck3";
        this.limitSwitchMaxCheck3.Text = "Axis3LimitSwitch2";
        this.limitSwitchMaxCheck3.AutoSize = true;
        this.limitSwitchMaxCheck4.Name = "limitSwitchMaxCheck4";
        this.limitSwitchMaxCheck4.Text = "Axis4LimitSwitch2";
        this.limitSwitchMaxCheck4.AutoSize = true;
        this.limitSwitchMaxCheck5.Name = "limitSwitchMaxCheck5";
        this.limitSwitchMaxCheck5.Text = "Axis5LimitSwitch2";
        this.limitSwitchMaxCheck5.AutoSize = true;
        this.limitSwitchMaxCheck6.Name = "limitSwitchMaxCheck6";
        this.limitSwitchMaxCheck6.Text = "Axis6LimitSwitch2";
        this.limitSwitchMaxCheck6.AutoSize = true;
        this.limitSwitchMaxCheck7.Name = "limitSwitchMaxCheck7";
        this.limitSwitchMaxCheck7.Text = "Axis7LimitSwitch2";
        this.limitSwitchMaxCheck7.AutoSize = true;
        this.limitSwitchMaxCheck8.Name = "limitSwitchMaxCheck8";
        this.limitSwitchMaxCheck8.Text = "Axis8LimitSwitch2";
        this.limitSwitchMaxCheck8.AutoSize = true;
        this.limitSwitchMaxCheck9.Name = "limitSwitchMaxCheck9";
        this.limitSwitchMaxCheck9.Text = "Axis9LimitSwitch2";
        this.limitSwitchMaxCheck9.AutoSize = true;
        this.softLimitCheck1.Name = "softLimitCheck1";
        this.softLimitCheck1.Text = "Axis1SoftLimit";
        this.softLimitCheck1.AutoSize = true;
        this.softLimitCheck2.Name = "softLimitCheck2";
        this.softLimitCheck2.Text = "Axis2SoftLimit";
        this.softLimitCheck2.AutoSize = true;
        this.softLimitCheck3.Name = "softLimitCheck3";
        this.softLimitCheck3.Text = "Axis3SoftLimit";
        this.softLimitCheck3.AutoSize = true;
        this.softLimitCheck4.Name = "softLimitCheck4";
        this.softLimitCheck4.Text = "Axis4SoftLimit";
        this.softLimitCheck4.AutoSize = true;
        this.softLimitCheck5.Name = "softLimitCheck5";
        this.softLimitCheck5.Text = "Axis5SoftLimit";
        this.softLimitCheck5.AutoSize = true;
        this.softLimitCheck6.Name = "softLimitCheck6";
        this.softLimitCheck6.Text = "Axis6SoftLimit";
        this.softLimitCheck6.AutoSize = true;
        this.softLimitCheck7.Name = "softLimitCheck7";
        this.softLimitCheck7.Text = "Axis7SoftLimit";
        this.softLimitCheck7.AutoSize = true;
        this.softLimitCheck8.Name = "softLimitCheck8";
        this.softLimitCheck8.Text = "Axis8SoftLimit";
        this.softLimitCheck8.AutoSize = true;
        this.softLimitCheck9.Name = "softLimitCheck9";
        this.softLimitCheck9.Text = "Axis9SoftLimit";
        this.softLimitCheck9.AutoSize = true;
        this.homeSpeedBox1.Name = "homeSpeedBox1";
        this.homeSpeedBox1.Minimum = -10000000;
        this.homeSpeedBox1.Maximum = 10000000;
        this.homeSpeedBox1.DecimalPlaces = 4;
        this.homeSpeedBox1.Size = new Size(80, 20);
        this.homeSpeedBox2.Name = "homeSpeedBox2";
        this.homeSpeedBox2.Minimum = -10000000;
        this.homeSpeedBox2.Maximum = 10000000;
        this.homeSpeedBox2.DecimalPlaces = 4;
        this.homeSpeedBox2.Size = new Size(80, 20);
        this.homeSpeedBox3.Name = "homeSpeedBox3";
        this.homeSpeedBox3.Minimum = -10000000;
        this.homeSpeedBox3.Maximum = 10000000;
        this.homeSpeedBox3.DecimalPlaces = 4;
        this.homeSpeedBox3.Size = new Size(80, 20);
        this.homeSpeedBox4.Name = "homeSpeedBox4";
        this.homeSpeedBox4.Minimum = -10000000;
        this.homeSpeedBox4.Maximum = 10000000;
        this.homeSpeedBox4.DecimalPlaces = 4;
        this.homeSpeedBox4.Size = new Size(80, 20);
        this.homeSpeedBox5.Name = "homeSpeedBox5";
        this.homeSpeedBox5.Minimum = -10000000;
        this.homeSpeedBox5.Maximum = 10000000;
        this.homeSpeedBox5.DecimalPlaces = 4;
        this.homeSpeedBox5.Size = new Size(80, 20);
        this.homeSpeedBox6.Name = "homeSpeedBox6";
        this.homeSpeedBox6.Minimum = -10000000;
        this.homeSpeedBox6.Maximum = 10000000;
        this.homeSpeedBox6.DecimalPlaces = 4;
        this.homeSpeedBox6.Size = new Size(80, 20);
        this.homeSpeedBox7.Name = "homeSpeedBox7";
        this.homeSpeedBox7.Minimum = -10000000;
        this.homeSpeedBox7.Maximum = 10000000;
        this.homeSpeedBox7.DecimalPlaces = 4;
        this.homeSpeedBox7.Size = new Size(80, 20);
        this.homeSpeedBox8.Name = "homeSpeedBox8";
        this.homeSpeedBox8.Minimum = -10000000;
        this.homeSpeedBox8.Maximum = 10000000;
        this.homeSpeedBox8.DecimalPlaces = 4;
        this.homeSpeedBox8.Size = new Size(80, 20);
        this.homeSpeedBox9.Name = "homeSpeedBox9";
        this.homeSpeedBox9.Minimum = -10000000;
        this.homeSpeedBox9.Maximum = 10000000;
        this.homeSpeedBox9.DecimalPlaces = 4;
        this.homeSpeedBox9.Size = new Size(80, 20);
        this.homeNegativeRadio1.Name = "homeNegativeRadio1";
        this.homeNegativeRadio1.Text = "Axis1HomeDir";
        this.homeNegativeRadio1.AutoSize = true;
        this.homeNegativeRadio2.Name = "homeNegativeRadio2";
        this.homeNegativeRadio2.Text = "Axis2HomeDir";
        this.homeNegativeRadio2.AutoSize = true;
        this.homeNegativeRadio3.Name = "homeNegativeRadio3";
        this.homeNegativeRadio3.Text = "Axis3HomeDir";
        this.homeNegativeRadio3.AutoSize = true;
        this.homeNegativeRadio4.Name = "homeNegativeRadio4";
        this.homeNegativeRadio4.Text = "Axis4HomeDir";
        this.homeNegativeRadio4.AutoSize = true;
        this.homeNegativeRadio5.Name = "homeNegativeRadio5";
        this.homeNegativeRadio5.Text = "Axis5HomeDir";
        this.homeNegativeRadio5.AutoSize = true;
        this.homeNegativeRadio6.Name = "homeNegativeRadio6";
        this.homeNegativeRadio6.Text = "Axis6HomeDir";
        this.homeNegativeRadio6.AutoSize = true;
        this.homeNegativeRadio7.Name = "homeNegativeRadio7";
        this.homeNegativeRadio7.Text = "Axis7HomeDir";
        this.homeNegativeRadio7.AutoSize = true;
        this.homeNegativeRadio8.Name = "homeNegativeRadio8";
        this.homeNegativeRadio8.Text = "Axis8HomeDir";
        this.homeNegativeRadio8.AutoSize = true;
        this.homeNegativeRadio9.Name = "homeNegativeRadio9";
        this.homeNegativeRadio9.Text = "Axis9HomeDir";
        this.homeNegativeRadio9.AutoSize = true;
        this.homePositiveRadio1.Name = "homePositiveRadio1";
        this.homePositiveRadio1.Text = "Axis1HomeDir";
        this.homePositiveRadio1.AutoSize = true;
        this.homePositiveRadio2.Name = "homePositiveRadio2";
        this.homePositiveRadio2.Text = "Axis2HomeDir";
        this.homePositiveRadio2.AutoSize = true;
        this.homePositiveRadio3.Name = "homePositiveRadio3";
        this.homePositiveRadio3.Text = "Axis3HomeDir";
        this.homePositiveRadio3.AutoSize = true;
        this.homePositiveRadio4.Name = "homePositiveRadio4";
        this.homePositiveRadio4.Text = "Axis4HomeDir";
        this.homePositiveRadio4.AutoSize = true;
        this.homePositiveRadio5.Name = "homePositiveRadio5";
        this.homePositiveRadio5.Text = "Axis5HomeDir";
        this.homePositiveRadio5.AutoSize = true;
        this.homePositiveRadio6.Name = "homePositiveRadio6";
        this.homePositiveRadio6.Text = "Axis6HomeDir";
        this.homePositiveRadio6.AutoSize = true;
        this.homePositiveRadio7.Name = "homePositiveRadio7";
        this.homePositiveRadio7.Text = "Axis7HomeDir";
        this.homePositiveRadio7.AutoSize = true;
        this.homePositiveRadio8.Name = "homePositiveRadio8";
        this.homePositiveRadio8.Text = "Axis8HomeDir";
        this.homePositiveRadio8.AutoSize = true;
        this.homePositiveRadio9.Name = "homePositiveRadio9";
        this.homePositiveRadio9.Text = "Axis9HomeDir";
        this.homePositiveRadio9.AutoSize = true;
        this.homeSequenceCheck.Name = "homeSequenceCheck";
        this.homeSequenceCheck.Text = "AxisHomeSeqEnabled";
        this.homeSequenceCheck.AutoSize = true;
        this.homeSequenceBox1.Name = "homeSequenceBox1";
        this.homeSequenceBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox1.FormattingEnabled = true;
        this.homeSequenceBox1.Size = new Size(80, 21);
        this.homeSequenceBox2.Name = "homeSequenceBox2";
        this.homeSequenceBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox2.FormattingEnabled = true;
        this.homeSequenceBox2.Size = new Size(80, 21);
        this.homeSequenceBox3.Name = "homeSequenceBox3";
        this.homeSequenceBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox3.FormattingEnabled = true;
        this.homeSequenceBox3.Size = new Size(80, 21);
        this.homeSequenceBox4.Name = "homeSequenceBox4";
        this.homeSequenceBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox4.FormattingEnabled = true;
        this.homeSequenceBox4.Size = new Size(80, 21);
        this.homeSequenceBox5.Name = "homeSequenceBox5";
        this.homeSequenceBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox5.FormattingEnabled = true;
        this.homeSequenceBox5.Size = new Size(80, 21);
        this.homeSequenceBox6.Name = "homeSequenceBox6";
        this.homeSequenceBox6.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox6.FormattingEnabled = true;
        this.homeSequenceBox6.Size = new Size(80, 21);
        this.homeSequenceBox7.Name = "homeSequenceBox7";
        this.homeSequenceBox7.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox7.FormattingEnabled = true;
        this.homeSequenceBox7.Size = new Size(80, 21);
        this.homeSequenceBox8.Name = "homeSequenceBox8";
        this.homeSequenceBox8.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox8.FormattingEnabled = true;
        this.homeSequenceBox8.Size = new Size(80, 21);
        this.homeSequenceBox9.Name = "homeSequenceBox9";
        this.homeSequenceBox9.DropDownStyle = ComboBoxStyle.DropDownList;
        this.homeSequenceBox9.FormattingEnabled = true;
        this.homeSequenceBox9.Size = new Size(80, 21);
        this.homeSetPositionBox1.Name = "homeSetPositionBox1";
        this.homeSetPositionBox1.Minimum = -10000000;
        this.homeSetPositionBox1.Maximum = 10000000;
        this.homeSetPositionBox1.DecimalPlaces = 4;
        this.homeSetPositionBox1.Size = new Size(80, 20);
        this.homeSetPositionBox2.Name = "homeSetPositionBox2";
        this.homeSetPositionBox2.Minimum = -10000000;
        this.homeSetPositionBox2.Maximum = 10000000;
        this.homeSetPositionBox2.DecimalPlaces = 4;
        this.homeSetPositionBox2.Size = new Size(80, 20);
        this.homeSetPositionBox3.Name = "homeSetPositionBox3";
        this.homeSetPositionBox3.Minimum = -10000000;
        this.homeSetPositionBox3.Maximum = 10000000;
        this.homeSetPositionBox3.DecimalPlaces = 4;
        this.homeSetPositionBox3.Size = new Size(80, 20);
        this.homeSetPositionBox4.Name = "homeSetPositionBox4";
        this.homeSetPositionBox4.Minimum = -10000000;
        this.homeSetPositionBox4.Maximum = 10000000;
        this.homeSetPositionBox4.DecimalPlaces = 4;
        this.homeSetPositionBox4.Size = new Size(80, 20);
        this.homeSetPositionBox5.Name = "homeSetPositionBox5";
        this.homeSetPositionBox5.Minimum = -10000000;
        this.homeSetPositionBox5.Maximum = 10000000;
        this.homeSetPositionBox5.DecimalPlaces = 4;
        this.homeSetPositionBox5.Size = new Size(80, 20);
        this.homeSetPositionBox6.Name = "homeSetPositionBox6";
        this.homeSetPositionBox6.Minimum = -10000000;
        this.homeSetPositionBox6.Maximum = 10000000;
        this.homeSetPositionBox6.DecimalPlaces = 4;
        this.homeSetPositionBox6.Size = new Size(80, 20);
        this.homeSetPositionBox7.Name = "homeSetPositionBox7";
        this.homeSetPositionBox7.Minimum = -10000000;
        this.homeSetPositionBox7.Maximum = 10000000;
        this.homeSetPositionBox7.DecimalPlaces = 4;
        this.homeSetPositionBox7.Size = new Size(80, 20);
        this.homeSetPositionBox8.Name = "homeSetPositionBox8";
        this.homeSetPositionBox8.Minimum = -10000000;
        this.homeSetPositionBox8.Maximum = 10000000;
        this.homeSetPositionBox8.DecimalPlaces = 4;
        this.homeSetPositionBox8.Size = new Size(80, 20);
        this.homeSetPositionBox9.Name = "homeSetPositionBox9";
        this.homeSetPositionBox9.Minimum = -10000000;
        this.homeSetPositionBox9.Maximum = 10000000;
        this.homeSetPositionBox9.DecimalPlaces = 4;
        this.homeSetPositionBox9.Size = new Size(80, 20);
        this.homeGoToBox1.Name = "homeGoToBox1";
        this.homeGoToBox1.Minimum = -10000000;
        this.homeGoToBox1.Maximum = 10000000;
        this.homeGoToBox1.DecimalPlaces = 4;
        this.homeGoToBox1.Size = new Size(80, 20);
        this.homeGoToBox2.Name = "homeGoToBox2";
        this.homeGoToBox2.Minimum = -10000000;
        this.homeGoToBox2.Maximum = 10000000;
        this.homeGoToBox2.DecimalPlaces = 4;
        this.homeGoToBox2.Size = new Size(80, 20);
        this.homeGoToBox3.Name = "homeGoToBox3";
        this.homeGoToBox3.Minimum = -10000000;
        this.homeGoToBox3.Maximum = 10000000;
        this.homeGoToBox3.DecimalPlaces = 4;
        this.homeGoToBox3.Size = new Size(80, 20);
        this.homeGoToBox4.Name = "homeGoToBox4";
        this.homeGoToBox4.Minimum = -10000000;
        this.homeGoToBox4.Maximum = 10000000;
        this.homeGoToBox4.DecimalPlaces = 4;
        this.homeGoToBox4.Size = new Size(80, 20);
        this.homeGoToBox5.Name = "homeGoToBox5";
        this.homeGoToBox5.Minimum = -10000000;
        this.homeGoToBox5.Maximum = 10000000;
        this.homeGoToBox5.DecimalPlaces = 4;
        this.homeGoToBox5.Size = new Size(80, 20);
        this.homeGoToBox6.Name = "homeGoToBox6";
        this.homeGoToBox6.Minimum = -10000000;
        this.homeGoToBox6.Maximum = 10000000;
        this.homeGoToBox6.DecimalPlaces = 4;
        this.homeGoToBox6.Size = new Size(80, 20);
        this.homeGoToBox7.Name = "homeGoToBox7";
        this.homeGoToBox7.Minimum = -10000000;
        this.homeGoToBox7.Maximum = 10000000;
        this.homeGoToBox7.DecimalPlaces = 4;
        this.homeGoToBox7.Size = new Size(80, 20);
        this.homeGoToBox8.Name = "homeGoToBox8";
        this.homeGoToBox8.Minimum = -10000000;
        this.homeGoToBox8.Maximum = 10000000;
        this.homeGoToBox8.DecimalPlaces = 4;
        this.homeGoToBox8.Size = new Size(80, 20);
        this.homeGoToBox9.Name = "homeGoToBox9";
        this.homeGoToBox9.Minimum = -10000000;
        this.homeGoToBox9.Maximum = 10000000;
        this.homeGoToBox9.DecimalPlaces = 4;
        this.homeGoToBox9.Size = new Size(80, 20);
        this.homeReturnDistanceBox.Name = "homeReturnDistanceBox";
        this.homeReturnDistanceBox.Minimum = -10000000;
        this.homeReturnDistanceBox.Maximum = 10000000;
        this.homeReturnDistanceBox.DecimalPlaces = 4;
        this.homeReturnDistanceBox.Size = new Size(80, 20);
        this.jogDistanceBox.Name = "jogDistanceBox";
        this.jogDistanceBox.Minimum = -10000000;
        this.jogDistanceBox.Maximum = 10000000;
        this.jogDistanceBox.DecimalPlaces = 4;
        this.jogDistanceBox.Size = new Size(80, 20);
        this.jogMaxSpeedBox.Name = "jogMaxSpeedBox";
        this.jogMaxSpeedBox.Minimum = -10000000;
        this.jogMaxSpeedBox.Maximum = 10000000;
        this.jogMaxSpeedBox.DecimalPlaces = 4;
        this.jogMaxSpeedBox.Size = new Size(80, 20);
        this.jogDecelerateCheck.Name = "jogDecelerateCheck";
        this.jogDecelerateCheck.Text = "JogDecelerate";
        this.jogDecelerateCheck.AutoSize = true;
        this.jogEnabledCheck.Name = "jogEnabledCheck";
        this.jogEnabledCheck.Text = "JogDisable";
        this.jogEnabledCheck.AutoSize = true;
        this.jogKeysInvertCheck.Name = "jogKeysInvertCheck";
        this.jogKeysInvertCheck.Text = "JogKeysInvert";
        this.jogKeysInvertCheck.AutoSize = true;
        this.jogSwapCheck.Name = "jogSwapCheck";
        this.jogSwapCheck.Text = "JogSwap";
        this.jogSwapCheck.AutoSize = true;
        this.jogReverse12Check.Name = "jogReverse12Check";
        this.jogReverse12Check.Text = "JogReverse12";
        this.jogReverse12Check.AutoSize = true;
        this.jogReverse34Check.Name = "jogReverse34Check";
        this.jogReverse34Check.Text = "JogReverse34";
        this.jogReverse34Check.AutoSize = true;
        this.jogShiftIsStepCheck.Name = "jogShiftIsStepCheck";
        this.jogShiftIsStepCheck.Text = "JogShiftIsStep";
        this.jogShiftIsStepCheck.AutoSize = true;
        this.limitSingleInputCheck.Name = "limitSingleInputCheck";
        this.limitSingleInputCheck.Text = "LimitKeysSingleInput";
        this.limitSingleInputCheck.AutoSize = true;
        this.limitSingleInputShiftCheck.Name = "limitSingleInputShiftCheck";
        this.limitSingleInputShiftCheck.Text = "LimitKeysSingleInputShift";
        this.limitSingleInputShiftCheck.AutoSize = true;
        this.limitInvertCheck1.Name = "limitInvertCheck1";
        this.limitInvertCheck1.Text = "LimitKeysInvert";
        this.limitInvertCheck1.AutoSize = true;
        this.limitInvertCheck2.Name = "limitInvertCheck2";
        this.limitInvertCheck2.Text = "LimitKeysInvert";
        this.limitInvertCheck2.AutoSize = true;
        this.limitInvertCheck3.Name = "limitInvertCheck3";
        this.limitInvertCheck3.Text = "LimitKeysInvert";
        this.limitInvertCheck3.AutoSize = true;
        this.limitInvertCheck4.Name = "limitInvertCheck4";
        this.limitInvertCheck4.Text = "LimitKeysInvert";
        this.limitInvertCheck4.AutoSize = true;
        this.limitInvertCheck5.Name = "limitInvertCheck5";
        this.limitInvertCheck5.Text = "LimitKeysInvert";
        this.limitInvertCheck5.AutoSize = true;
        this.limitInvertCheck6.Name = "limitInvertCheck6";
        this.limitInvertCheck6.Text = "LimitKeysInvert";
        this.limitInvertCheck6.AutoSize = true;
        this.limitInvertCheck7.Name = "limitInvertCheck7";
        this.limitInvertCheck7.Text = "LimitKeysInvert";
        this.limitInvertCheck7.AutoSize = true;
        this.limitInvertCheck8.Name = "limitInvertCheck8";
        this.limitInvertCheck8.Text = "LimitKeysInvert";
        this.limitInvertCheck8.AutoSize = true;
        this.limitInvertShiftCheck.Name = "limitInvertShiftCheck";
        this.limitInvertShiftCheck.Text = "LimitKeysInvertShift";
        this.limitInvertShiftCheck.AutoSize = true;
        this.limitLockOtherAxesCheck.Name = "limitLockOtherAxesCheck";
        this.limitLockOtherAxesCheck.Text = "LimitKeysLockOtherAxes";
        this.limitLockOtherAxesCheck.AutoSize = true;
        this.inputInvertCheck1.Name = "inputInvertCheck1";
        this.inputInvertCheck1.Text = "InputKeysInvert";
        this.inputInvertCheck1.AutoSize = true;
        this.inputInvertCheck2.Name = "inputInvertCheck2";
        this.inputInvertCheck2.Text = "InputKeysInvert";
        this.inputInvertCheck2.AutoSize = true;
        this.inputInvertCheck3.Name = "inputInvertCheck3";
        this.inputInvertCheck3.Text = "InputKeysInvert";
        this.inputInvertCheck3.AutoSize = true;
        this.inputInvertCheck4.Name = "inputInvertCheck4";
        this.inputInvertCheck4.Text = "InputKeysInvert";
        this.inputInvertCheck4.AutoSize = true;
        this.inputInvertCheck5.Name = "inputInvertCheck5";
        this.inputInvertCheck5.Text = "InputKeysInvert";
        this.inputInvertCheck5.AutoSize = true;
        this.inputUsePauseCheck.Name = "inputUsePauseCheck";
        this.inputUsePauseCheck.Text = "InputUsePause";
        this.inputUsePauseCheck.AutoSize = true;
        this.inputUseStartCheck.Name = "inputUseStartCheck";
        this.inputUseStartCheck.Text = "InputUseStart";
        this.inputUseStartCheck.AutoSize = true;
        this.inputUseStopCheck.Name = "inputUseStopCheck";
        this.inputUseStopCheck.Text = "InputUseStop";
        this.inputUseStopCheck.AutoSize = true;
        this.inputUseEStopCheck.Name = "inputUseEStopCheck";
        this.inputUseEStopCheck.Text = "InputUseEStop";
        this.inputUseEStopCheck.AutoSize = true;
        this.inputUseToolSensorCheck.Name = "inputUseToolSensorCheck";
        this.inputUseToolSensorCheck.Text = "InputUseToolSensor";
        this.inputUseToolSensorCheck.AutoSize = true;
        this.ctrlInvertCheck1.Name = "ctrlInvertCheck1";
        this.ctrlInvertCheck1.Text = "CtrlKeysInvert";
        this.ctrlInvertCheck1.AutoSize = true;
        this.ctrlInvertCheck2.Name = "ctrlInvertCheck2";
        this.ctrlInvertCheck2.Text = "CtrlKeysInvert";
        this.ctrlInvertCheck2.AutoSize = true;
        this.ctrlInvertCheck3.Name = "ctrlInvertCheck3";
        this.ctrlInvertCheck3.Text = "CtrlKeysInvert";
        this.ctrlInvertCheck3.AutoSize = true;
        this.ctrlInvertCheck4.Name = "ctrlInvertCheck4";
        this.ctrlInvertCheck4.Text = "CtrlKeysInvert";
        this.ctrlInvertCheck4.AutoSize = true;
        this.ctrlInvertCheck5.Name = "ctrlInvertCheck5";
        this.ctrlInvertCheck5.Text = "CtrlKeysInvert";
        this.ctrlInvertCheck5.AutoSize = true;
        this.ctrlInvertCheck6.Name = "ctrlInvertCheck6";
        this.ctrlInvertCheck6.Text = "CtrlKeysInvert";
        this.ctrlInvertCheck6.AutoSize = true;
        this.ctrlInvertCheck7.Name = "ctrlInvertCheck7";
        this.ctrlInvertCheck7.Text = "CtrlKeysInvert";
        this.ctrlInvertCheck7.AutoSize = true;
        this.ctrlInvertCheck8.Name = "ctrlInvertCheck8";
        this.ctrlInvertCheck8.Text = "CtrlKeysInvert";
        this.ctrlInvertCheck8.AutoSize = true;
        this.pendantEStopCheck.Name = "pendantEStopCheck";
        this.pendantEStopCheck.Text = "CtrlPendantUseEStop";
        this.pendantEStopCheck.AutoSize = true;
        this.pendantAxisCheck.Name = "pendantAxisCheck";
        this.pendantAxisCheck.Text = "CtrlPendantUseAxis";
        this.pendantAxisCheck.AutoSize = true;
        this.pendantDistanceCheck.Name = "pendantDistanceCheck";
        this.pendantDistanceCheck.Text = "CtrlPendantUseDistance";
        this.pendantDistanceCheck.AutoSize = true;
        this.pendantEncoderCheck.Name = "pendantEncoderCheck";
        this.pendantEncoderCheck.Text = "CtrlPendantUseEncoder";
        this.pendantEncoderCheck.AutoSize = true;
        this.pendantButtonCheck.Name = "pendantButtonCheck";
        this.pendantButtonCheck.Text = "CtrlPendantUseButton";
        this.pendantButtonCheck.AutoSize = true;
        this.pendantDistanceBox.Name = "pendantDistanceBox";
        this.pendantDistanceBox.Minimum = -10000000;
        this.pendantDistanceBox.Maximum = 10000000;
        this.pendantDistanceBox.DecimalPlaces = 4;
        this.pendantDistanceBox.Size = new Size(80, 20);
        this.pendantMaxSpeedBox.Name = "pendantMaxSpeedBox";
        this.pendantMaxSpeedBox.Minimum = -10000000;
        this.pendantMaxSpeedBox.Maximum = 10000000;
        this.pendantMaxSpeedBox.DecimalPlaces = 4;
        this.pendantMaxSpeedBox.Size = new Size(80, 20);
        this.rpmMultiBox.Name = "rpmMultiBox";
        this.rpmMultiBox.Minimum = -10000000;
        this.rpmMultiBox.Maximum = 10000000;
        this.rpmMultiBox.DecimalPlaces = 0;
        this.rpmMultiBox.Size = new Size(80, 20);
        this.softLimitsDecelerateCheck.Name = "softLimitsDecelerateCheck";
        this.softLimitsDecelerateCheck.Text = "SoftLimitsDecelerate";
        this.softLimitsDecelerateCheck.AutoSize = true;
        this.softLimitsStrictCheck.Name = "softLimitsStrictCheck";
        this.softLimitsStrictCheck.Text = "SoftLimitsStrict";
        this.softLimitsStrictCheck.AutoSize = true;
        this.stopDecelerateCheck.Name = "stopDecelerateCheck";
        this.stopDecelerateCheck.Text = "StopDecelerate";
        this.stopDecelerateCheck.AutoSize = true;
        this.pauseDecelerateCheck.Name = "pauseDecelerateCheck";
        this.pauseDecelerateCheck.Text = "PauseDecelerate";
        this.pauseDecelerateCheck.AutoSize = true;
        this.pauseDialogCheck.Name = "pauseDialogCheck";
        this.pauseDialogCheck.Text = "PauseDialog";
        this.pauseDialogCheck.AutoSize = true;
        this.measureSpeedCheck.Name = "measureSpeedCheck";
        this.measureSpeedCheck.Text = "MeasureSpeed";
        this.measureSpeedCheck.AutoSize = true;
        this.strictSpeedLimitsCheck.Name = "strictSpeedLimitsCheck";
        this.strictSpeedLimitsCheck.Text = "StrictSpeedLimits";
        this.strictSpeedLimitsCheck.AutoSize = true;
        this.timeCalcFactorBox.Name = "timeCalcFactorBox";
        this.timeCalcFactorBox.Minimum = -10000000;
        this.timeCalcFactorBox.Maximum = 10000000;
        this.timeCalcFactorBox.DecimalPlaces = 4;
        this.timeCalcFactorBox.Size = new Size(80, 20);
        this.checkBoundariesCheck.Name = "checkBoundariesCheck";
        this.checkBoundariesCheck.Text = "CheckBoundaries";
        this.checkBoundariesCheck.AutoSize = true;
        this.mdiFocusCheck.Name = "mdiFocusCheck";
        this.mdiFocusCheck.Text = "MDIFocus";
        this.mdiFocusCheck.AutoSize = true;
        this.reloadChangesCheck.Name = "reloadChangesCheck";
        this.reloadChangesCheck.Text = "ReloadChanges";
        this.reloadChangesCheck.AutoSize = true;
        this.dirStepDelayBox.Name = "dirStepDelayBox";
        this.dirStepDelayBox.Minimum = -10000000;
        this.dirStepDelayBox.Maximum = 10000000;
        this.dirStepDelayBox.DecimalPlaces = 0;
        this.dirStepDelayBox.Size = new Size(80, 20);
        this.outputsOffOnStopCheck.Name = "outputsOffOnStopCheck";
        this.outputsOffOnStopCheck.Text = "OutputsOffOnStop";
        this.outputsOffOnStopCheck.AutoSize = true;
        this.helixDisabledCheck.Name = "helixDisabledCheck";
        this.helixDisabledCheck.Text = "HelixEnabled";
        this.helixDisabledCheck.AutoSize = true;
        this.listMoveDisabledCheck.Name = "listMoveDisabledCheck";
        this.listMoveDisabledCheck.Text = "ListMoveEnabled";
        this.listMoveDisabledCheck.AutoSize = true;
        this.toolChangeNotSetRadio.Name = "toolChangeNotSetRadio";
        this.toolChangeNotSetRadio.Text = "NotSet";
        this.toolChangeNotSetRadio.AutoSize = true;
        this.toolChangeG28Radio.Name = "toolChangeG28Radio";
        this.toolChangeG28Radio.Text = "AtG28";
        this.toolChangeG28Radio.AutoSize = true;
        this.toolChangeG30Radio.Name = "toolChangeG30Radio";
        this.toolChangeG30Radio.Text = "AtG30";
        this.toolChangeG30Radio.AutoSize = true;
        this.toolChangePark1Radio.Name = "toolChangePark1Radio";
        this.toolChangePark1Radio.Text = "AtPark1";
        this.toolChangePark1Radio.AutoSize = true;
        this.toolChangePark2Radio.Name = "toolChangePark2Radio";
        this.toolChangePark2Radio.Text = "AtPark2";
        this.toolChangePark2Radio.AutoSize = true;
        this.toolChangeToolTableRadio.Name = "toolChangeToolTableRadio";
        this.toolChangeToolTableRadio.Text = "FromToolTable";
        this.toolChangeToolTableRadio.AutoSize = true;
        this.toolChangeEnableCheck.Name = "toolChangeEnableCheck";
        this.toolChangeEnableCheck.Text = "ToolChange_Enable";
        this.toolChangeEnableCheck.AutoSize = true;
        this.toolChangeZFirstCheck.Name = "toolChangeZFirstCheck";
        this.toolChangeZFirstCheck.Text = "ToolChange_ZAxisFirst";
        this.toolChangeZFirstCheck.AutoSize = true;
        this.toolChangeZOnlyCheck.Name = "toolChangeZOnlyCheck";
        this.toolChangeZOnlyCheck.Text = "ToolChange_ZAxisOnly";
        this.toolChangeZOnlyCheck.AutoSize = true;
        this.toolChangePauseCheck.Name = "toolChangePauseCheck";
        this.toolChangePauseCheck.Text = "ToolChange_Pause";
        this.toolChangePauseCheck.AutoSize = true;
        this.toolChangeToolLengthCheck.Name = "toolChangeToolLengthCheck";
        this.toolChangeToolLengthCheck.Text = "ToolChange_ToolLength";
        this.toolChangeToolLengthCheck.AutoSize = true;
        this.toolChangeAutoReturnCheck.Name = "toolChangeAutoReturnCheck";
        this.toolChangeAutoReturnCheck.Text = "ToolChange_AutoReturn";
        this.toolChangeAutoReturnCheck.AutoSize = true;
        this.toolChangeAutoCompensateCheck.Name = "toolChangeAutoCompensateCheck";
        this.toolChangeAutoCompensateCheck.Text = "ToolChange_AutoCompensate";
        this.toolChangeAutoCompensateCheck.AutoSize = true;
        this.toolChangeLeaveSpindleOnCheck.Name = "toolChangeLeaveSpindleOnCheck";
        this.toolChangeLeaveSpindleOnCheck.Text = "ToolChange_LeaveSpindleOn";
        this.toolChangeLeaveSpindleOnCheck.AutoSize = true;
        this.toolChangePauseSpindleCheck.Name = "toolChangePauseSpindleCheck";
        this.toolChangePauseSpindleCheck.Text = "ToolChange_PauseSpindle";
        this.toolChangePauseSpindleCheck.AutoSize = true;
        this.toolChangePauseSpindle2Check.Name = "toolChangePauseSpindle2Check";
        this.toolChangePauseSpindle2Check.Text = "ToolChange_PauseSpindle2";
        this.toolChangePauseSpindle2Check.AutoSize = true;
        this.toolChangeSkipActiveCheck.Name = "toolChangeSkipActiveCheck";
        this.toolChangeSkipActiveCheck.Text = "ToolChange_SkipAlreadyActive";
        this.toolChangeSkipActiveCheck.AutoSize = true;
        this.toolChangeDefaultToolCheck.Name = "toolChangeDefaultToolCheck";
        this.toolChangeDefaultToolCheck.Text = "ToolChange_UseDefaultTool";
        this.toolChangeDefaultToolCheck.AutoSize = true;
        this.unloadedXBox.Name = "unloadedXBox";
        this.unloadedXBox.Minimum = -10000000;
        this.unloadedXBox.Maximum = 10000000;
        this.unloadedXBox.DecimalPlaces = 4;
        this.unloadedXBox.Size = new Size(80, 20);
        this.unloadedYBox.Name = "unloadedYBox";
        this.unloadedYBox.Minimum = -10000000;
        this.unloadedYBox.Maximum = 10000000;
        this.unloadedYBox.DecimalPlaces = 4;
        this.unloadedYBox.Size = new Size(80, 20);
        this.unloadedZBox.Name = "unloadedZBox";
        this.unloadedZBox.Minimum = -10000000;
        this.unloadedZBox.Maximum = 10000000;
        this.unloadedZBox.DecimalPlaces = 4;
        this.unloadedZBox.Size = new Size(80, 20);
        this.loadedXBox.Name = "loadedXBox";
        this.loadedXBox.Minimum = -10000000;
        this.loadedXBox.Maximum = 10000000;
        this.loadedXBox.DecimalPlaces = 4;
        this.loadedXBox.Size = new Size(80, 20);
        this.loadedYBox.Name = "loadedYBox";
        this.loadedYBox.Minimum = -10000000;
        this.loadedYBox.Maximum = 10000000;
        this.loadedYBox.DecimalPlaces = 4;
        this.loadedYBox.Size = new Size(80, 20);
        this.loadedZBox.Name = "loadedZBox";
        this.loadedZBox.Minimum = -10000000;
        this.loadedZBox.Maximum = 10000000;
        this.loadedZBox.DecimalPlaces = 4;
        this.loadedZBox.Size = new Size(80, 20);
        this.unloadedX2Box.Name = "unloadedX2Box";
        this.unloadedX2Box.Minimum = -10000000;
        this.unloadedX2Box.Maximum = 10000000;
        this.unloadedX2Box.DecimalPlaces = 4;
        this.unloadedX2Box.Size = new Size(80, 20);
        this.unloadedY2Box.Name = "unloadedY2Box";
        this.unloadedY2Box.Minimum = -10000000;
        this.unloadedY2Box.Maximum = 10000000;
        this.unloadedY2Box.DecimalPlaces = 4;
        this.unloadedY2Box.Size = new Size(80, 20);
        this.unloadedZ2Box.Name = "unloadedZ2Box";
        this.unloadedZ2Box.Minimum = -10000000;
        this.unloadedZ2Box.Maximum = 10000000;
        this.unloadedZ2Box.DecimalPlaces = 4;
        this.unloadedZ2Box.Size = new Size(80, 20);
        this.loadedX2Box.Name = "loadedX2Box";
        this.loadedX2Box.Minimum = -10000000;
        this.loadedX2Box.Maximum = 10000000;
        this.loadedX2Box.DecimalPlaces = 4;
        this.loadedX2Box.Size = new Size(80, 20);
        this.loadedY2Box.Name = "loadedY2Box";
        this.loadedY2Box.Minimum = -10000000;
        this.loadedY2Box.Maximum = 10000000;
        this.loadedY2Box.DecimalPlaces = 4;
        this.loadedY2Box.Size = new Size(80, 20);
        this.loadedZ2Box.Name = "loadedZ2Box";
        this.loadedZ2Box.Minimum = -10000000;
        this.loadedZ2Box.Maximum = 10000000;
        this.loadedZ2Box.DecimalPlaces = 4;
        this.loadedZ2Box.Size = new Size(80, 20);
        this.toolChangeSafeHeightBox.Name = "toolChangeSafeHeightBox";
        this.toolChangeSafeHeightBox.Minimum = -10000000;
        this.toolChangeSafeHeightBox.Maximum = 10000000;
        this.toolChangeSafeHeightBox.DecimalPlaces = 4;
        this.toolChangeSafeHeightBox.Size = new Size(80, 20);
        this.toolChangeSpeedBox.Name = "toolChangeSpeedBox";
        this.toolChangeSpeedBox.Minimum = -10000000;
        this.toolChangeSpeedBox.Maximum = 10000000;
        this.toolChangeSpeedBox.DecimalPlaces = 4;
        this.toolChangeSpeedBox.Size = new Size(80, 20);
        this.toolChangeLockDelayBox.Name = "toolChangeLockDelayBox";
        this.toolChangeLockDelayBox.Minimum = -10000000;
        this.toolChangeLockDelayBox.Maximum = 10000000;
        this.toolChangeLockDelayBox.DecimalPlaces = 0;
        this.toolChangeLockDelayBox.Size = new Size(80, 20);
        this.toolChangeLockPinBox.Name = "toolChangeLockPinBox";
        this.toolChangeLockPinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.toolChangeLockPinBox.FormattingEnabled = true;
        this.toolChangeLockPinBox.Size = new Size(80, 21);
        this.toolChangeBlowDelayBox.Name = "toolChangeBlowDelayBox";
        this.toolChangeBlowDelayBox.Minimum = -10000000;
        this.toolChangeBlowDelayBox.Maximum = 10000000;
        this.toolChangeBlowDelayBox.DecimalPlaces = 0;
        this.toolChangeBlowDelayBox.Size = new Size(80, 20);
        this.toolChangeBlowPinBox.Name = "toolChangeBlowPinBox";
        this.toolChangeBlowPinBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.toolChangeBlowPinBox.FormattingEnabled = true;
        this.toolChangeBlowPinBox.Size = new Size(80, 21);
        this.toolSensorEnabledCheck.Name = "toolSensorEnabledCheck";
        this.toolSensorEnabledCheck.Text = "ToolSensor_Enabled";
        this.toolSensorEnabledCheck.AutoSize = true;
        this.sensorLocationXBox.Name = "sensorLocationXBox";
        this.sensorLocationXBox.Minimum = -10000000;
        this.sensorLocationXBox.Maximum = 10000000;
        this.sensorLocationXBox.DecimalPlaces = 4;
        this.sensorLocationXBox.Size = new Size(80, 20);
        this.sensorLocationYBox.Name = "sensorLocationYBox";
        this.sensorLocationYBox.Minimum = -10000000;
        this.sensorLocationYBox.Maximum = 10000000;
        this.sensorLocationYBox.DecimalPlaces = 4;
        this.sensorLocationYBox.Size = new Size(80, 20);
        this.sensorMoveXBox.Name = "sensorMoveXBox";
        this.sensorMoveXBox.Minimum = -10000000;
        this.sensorMoveXBox.Maximum = 10000000;
        this.sensorMoveXBox.DecimalPlaces = 4;
        this.sensorMoveXBox.Size = new Size(80, 20);
        this.sensorMoveYBox.Name = "sensorMoveYBox";
        this.sensorMoveYBox.Minimum = -10000000;
        this.sensorMoveYBox.Maximum = 10000000;
        this.sensorMoveYBox.DecimalPlaces = 4;
        this.sensorMoveYBox.Size = new Size(80, 20);
        this.sensorSpeedBox.Name = "sensorSpeedBox";
        this.sensorSpeedBox.Minimum = -10000000;
        this.sensorSpeedBox.Maximum = 10000000;
        this.sensorSpeedBox.DecimalPlaces = 4;
        this.sensorSpeedBox.Size = new Size(80, 20);
        this.sensorDirNegativeRadio.Name = "sensorDirNegativeRadio";
        this.sensorDirNegativeRadio.Text = "ToolSensor_Dir";
        this.sensorDirNegativeRadio.AutoSize = true;
        this.sensorDirPositiveRadio.Name = "sensorDirPositiveRadio";
        this.sensorDirPositiveRadio.Text = "ToolSensor_Dir";
        this.sensorDirPositiveRadio.AutoSize = true;
        this.sensorSafeHeightBox.Name = "sensorSafeHeightBox";
        this.sensorSafeHeightBox.Minimum = -10000000;
        this.sensorSafeHeightBox.Maximum = 10000000;
        this.sensorSafeHeightBox.DecimalPlaces = 4;
        this.sensorSafeHeightBox.Size = new Size(80, 20);
        this.sensorPositionZBox.Name = "sensorPositionZBox";
        this.sensorPositionZBox.Minimum = -10000000;
        this.sensorPositionZBox.Maximum = 10000000;
        this.sensorPositionZBox.DecimalPlaces = 4;
        this.sensorPositionZBox.Size = new Size(80, 20);
        this.sensorReturnCheck.Name = "sensorReturnCheck";
        this.sensorReturnCheck.Text = "ToolSensor_Return";
        this.sensorReturnCheck.AutoSize = true;
        this.sensorReturnDistanceBox.Name = "sensorReturnDistanceBox";
        this.sensorReturnDistanceBox.Minimum = -10000000;
        this.sensorReturnDistanceBox.Maximum = 10000000;
        this.sensorReturnDistanceBox.DecimalPlaces = 4;
        this.sensorReturnDistanceBox.Size = new Size(80, 20);
        this.movableSizeBox.Name = "movableSizeBox";
        this.movableSizeBox.Minimum = -10000000;
        this.movableSizeBox.Maximum = 10000000;
        this.movableSizeBox.DecimalPlaces = 4;
        this.movableSizeBox.Size = new Size(80, 20);
        this.movableHeightBox.Name = "movableHeightBox";
        this.movableHeightBox.Minimum = -10000000;
        this.movableHeightBox.Maximum = 10000000;
        this.movableHeightBox.DecimalPlaces = 4;
        this.movableHeightBox.Size = new Size(80, 20);
        this.movableRetractBox.Name = "movableRetractBox";
        this.movableRetractBox.Minimum = -10000000;
        this.movableRetractBox.Maximum = 10000000;
        this.movableRetractBox.DecimalPlaces = 4;
        this.movableRetractBox.Size = new Size(80, 20);
        this.movableReturnDistanceBox.Name = "movableReturnDistanceBox";
        this.movableReturnDistanceBox.Minimum = -10000000;
        this.movableReturnDistanceBox.Maximum = 10000000;
        this.movableReturnDistanceBox.DecimalPlaces = 4;
        this.movableReturnDistanceBox.Size = new Size(80, 20);
        this.cornerSizeBox.Name = "cornerSizeBox";
        this.cornerSizeBox.Minimum = -10000000;
        this.cornerSizeBox.Maximum = 10000000;
        this.cornerSizeBox.DecimalPlaces = 4;
        this.cornerSizeBox.Size = new Size(80, 20);
        this.cornerOutsideBox.Name = "cornerOutsideBox";
        this.cornerOutsideBox.Minimum = -10000000;
        this.cornerOutsideBox.Maximum = 10000000;
        this.cornerOutsideBox.DecimalPlaces = 4;
        this.cornerOutsideBox.Size = new Size(80, 20);
        this.cornerThicknessBox.Name = "cornerThicknessBox";
        this.cornerThicknessBox.Minimum = -10000000;
        this.cornerThicknessBox.Maximum = 10000000;
        this.cornerThicknessBox.DecimalPlaces = 4;
        this.cornerThicknessBox.Size = new Size(80, 20);
        this.cornerLengthBox.Name = "cornerLengthBox";
        this.cornerLengthBox.Minimum = -10000000;
        this.cornerLengthBox.Maximum = 10000000;
        this.cornerLengthBox.DecimalPlaces = 4;
        this.cornerLengthBox.Size = new Size(80, 20);
        this.cornerReturnDistanceBox.Name = "cornerReturnDistanceBox";
        this.cornerReturnDistanceBox.Minimum = -10000000;
        this.cornerReturnDistanceBox.Maximum = 10000000;
        this.cornerReturnDistanceBox.DecimalPlaces = 4;
        this.cornerReturnDistanceBox.Size = new Size(80, 20);
        this.centerSizeBox.Name = "centerSizeBox";
        this.centerSizeBox.Minimum = -10000000;
        this.centerSizeBox.Maximum = 10000000;
        this.centerSizeBox.DecimalPlaces = 4;
        this.centerSizeBox.Size = new Size(80, 20);
        this.centerOutsideBox.Name = "centerOutsideBox";
        this.centerOutsideBox.Minimum = -10000000;
        this.centerOutsideBox.Maximum = 10000000;
        this.centerOutsideBox.DecimalPlaces = 4;
        this.centerOutsideBox.Size = new Size(80, 20);
        this.centerThicknessBox.Name = "centerThicknessBox";
        this.centerThicknessBox.Minimum = -10000000;
        this.centerThicknessBox.Maximum = 10000000;
        this.centerThicknessBox.DecimalPlaces = 4;
        this.centerThicknessBox.Size = new Size(80, 20);
        this.centerRadiusBox.Name = "centerRadiusBox";
        this.centerRadiusBox.Minimum = -10000000;
        this.centerRadiusBox.Maximum = 10000000;
        this.centerRadiusBox.DecimalPlaces = 4;
        this.centerRadiusBox.Size = new Size(80, 20);
        this.centerReturnDistanceBox.Name = "centerReturnDistanceBox";
        this.centerReturnDistanceBox.Minimum = -10000000;
        this.centerReturnDistanceBox.Maximum = 10000000;
        this.centerReturnDistanceBox.DecimalPlaces = 4;
        this.centerReturnDistanceBox.Size = new Size(80, 20);
        this.edgeSizeBox.Name = "edgeSizeBox";
        this.edgeSizeBox.Minimum = -10000000;
        this.edgeSizeBox.Maximum = 10000000;
        this.edgeSizeBox.DecimalPlaces = 4;
        this.edgeSizeBox.Size = new Size(80, 20);
        this.edgeRetractBox.Name = "edgeRetractBox";
        this.edgeRetractBox.Minimum = -10000000;
        this.edgeRetractBox.Maximum = 10000000;
        this.edgeRetractBox.DecimalPlaces = 4;
        this.edgeRetractBox.Size = new Size(80, 20);
        this.edgeCountBox.Name = "edgeCountBox";
        this.edgeCountBox.Minimum = -10000000;
        this.edgeCountBox.Maximum = 10000000;
        this.edgeCountBox.DecimalPlaces = 0;
        this.edgeCountBox.Size = new Size(80, 20);
        this.edgeLengthBox.Name = "edgeLengthBox";
        this.edgeLengthBox.Minimum = -10000000;
        this.edgeLengthBox.Maximum = 10000000;
        this.edgeLengthBox.DecimalPlaces = 4;
        this.edgeLengthBox.Size = new Size(80, 20);
        this.edgeReturnDistanceBox.Name = "edgeReturnDistanceBox";
        this.edgeReturnDistanceBox.Minimum = -10000000;
        this.edgeReturnDistanceBox.Maximum = 10000000;
        this.edgeReturnDistanceBox.DecimalPlaces = 4;
        this.edgeReturnDistanceBox.Size = new Size(80, 20);
        this.gridHeightBox.Name = "gridHeightBox";
        this.gridHeightBox.Minimum = -10000000;
        this.gridHeightBox.Maximum = 10000000;
        this.gridHeightBox.DecimalPlaces = 4;
        this.gridHeightBox.Size = new Size(80, 20);
        this.gridRetractBox.Name = "gridRetractBox";
        this.gridRetractBox.Minimum = -10000000;
        this.gridRetractBox.Maximum = 10000000;
        this.gridRetractBox.DecimalPlaces = 4;
        this.gridRetractBox.Size = new Size(80, 20);
        this.gridXBox.Name = "gridXBox";
        this.gridXBox.Minimum = -10000000;
        this.gridXBox.Maximum = 10000000;
        this.gridXBox.DecimalPlaces = 4;
        this.gridXBox.Size = new Size(80, 20);
        this.gridYBox.Name = "gridYBox";
        this.gridYBox.Minimum = -10000000;
        this.gridYBox.Maximum = 10000000;
        this.gridYBox.DecimalPlaces = 4;
        this.gridYBox.Size = new Size(80, 20);
        this.gridLengthBox.Name = "gridLengthBox";
        this.gridLengthBox.Minimum = -10000000;
        this.gridLengthBox.Maximum = 10000000;
        this.gridLengthBox.DecimalPlaces = 4;
        this.gridLengthBox.Size = new Size(80, 20);
        this.gridReturnDistanceBox.Name = "gridReturnDistanceBox";
        this.gridReturnDistanceBox.Minimum = -10000000;
        this.gridReturnDistanceBox.Maximum = 10000000;
        this.gridReturnDistanceBox.DecimalPlaces = 4;
        this.gridReturnDistanceBox.Size = new Size(80, 20);
        this.offsetXBox.Name = "offsetXBox";
        this.offsetXBox.Minimum = -10000000;
        this.offsetXBox.Maximum = 10000000;
        this.offsetXBox.DecimalPlaces = 4;
        this.offsetXBox.Size = new Size(80, 20);
        this.offsetYBox.Name = "offsetYBox";
        this.offsetYBox.Minimum = -10000000;
        this.offsetYBox.Maximum = 10000000;
        this.offsetYBox.DecimalPlaces = 4;
        this.offsetYBox.Size = new Size(80, 20);
        this.offsetZBox.Name = "offsetZBox";
        this.offsetZBox.Minimum = -10000000;
        this.offsetZBox.Maximum = 10000000;
        this.offsetZBox.DecimalPlaces = 4;
        this.offsetZBox.Size = new Size(80, 20);
        this.digitizeTipBox.Name = "digitizeTipBox";
        this.digitizeTipBox.Minimum = -10000000;
        this.digitizeTipBox.Maximum = 10000000;
        this.digitizeTipBox.DecimalPlaces = 4;
        this.digitizeTipBox.Size = new Size(80, 20);
        this.digitizeAngleBox.Name = "digitizeAngleBox";
        this.digitizeAngleBox.Minimum = -10000000;
        this.digitizeAngleBox.Maximum = 10000000;
        this.digitizeAngleBox.DecimalPlaces = 0;
        this.digitizeAngleBox.Size = new Size(80, 20);
        this.digitizeXBox.Name = "digitizeXBox";
        this.digitizeXBox.Minimum = -10000000;
        this.digitizeXBox.Maximum = 10000000;
        this.digitizeXBox.DecimalPlaces = 4;
        this.digitizeXBox.Size = new Size(80, 20);
        this.digitizeYBox.Name = "digitizeYBox";
        this.digitizeYBox.Minimum = -10000000;
        this.digitizeYBox.Maximum = 10000000;
        this.digitizeYBox.DecimalPlaces = 4;
        this.digitizeYBox.Size = new Size(80, 20);
        this.digitizeRasterBox.Name = "digitizeRasterBox";
        this.digitizeRasterBox.Minimum = -10000000;
        this.digitizeRasterBox.Maximum = 10000000;
        this.digitizeRasterBox.DecimalPlaces = 4;
        this.digitizeRasterBox.Size = new Size(80, 20);
        this.digitizeDistanceBox.Name = "digitizeDistanceBox";
        this.digitizeDistanceBox.Minimum = -10000000;
        this.digitizeDistanceBox.Maximum = 10000000;
        this.digitizeDistanceBox.DecimalPlaces = 4;
        this.digitizeDistanceBox.Size = new Size(80, 20);
        this.digitizeDepthBox.Name = "digitizeDepthBox";
        this.digitizeDepthBox.Minimum = -10000000;
        this.digitizeDepthBox.Maximum = 10000000;
        this.digitizeDepthBox.DecimalPlaces = 4;
        this.digitizeDepthBox.Size = new Size(80, 20);
        this.digitizeLimitBox.Name = "digitizeLimitBox";
        this.digitizeLimitBox.Minimum = -10000000;
        this.digitizeLimitBox.Maximum = 10000000;
        this.digitizeLimitBox.DecimalPlaces = 0;
        this.digitizeLimitBox.Size = new Size(80, 20);
        this.addMaterialButton.Name = "addMaterialButton";
        this.addMaterialButton.Size = new Size(90, 23);
        this.addMaterialButton.Text = "addMaterial";
        this.addToolButton.Name = "addToolButton";
        this.addToolButton.Size = new Size(90, 23);
        this.addToolButton.Text = "addTool";
        this.deleteMaterialButton.Name = "deleteMaterialButton";
        this.deleteMaterialButton.Size = new Size(90, 23);
        this.deleteMaterialButton.Text = "deleteMaterial";
        this.deleteToolButton.Name = "deleteToolButton";
        this.deleteToolButton.Size = new Size(90, 23);
        this.deleteToolButton.Text = "deleteTool";
        this.saveMaterialButton.Name = "saveMaterialButton";
        this.saveMaterialButton.Size = new Size(90, 23);
        this.saveMaterialButton.Text = "saveMaterial";
        this.saveToolButton.Name = "saveToolButton";
        this.saveToolButton.Size = new Size(90, 23);
        this.saveToolButton.Text = "saveTool";
        this.savePositionButton.Name = "savePositionButton";
        this.savePositionButton.Size = new Size(90, 23);
        this.savePositionButton.Text = "savePosition";
        this.resetPositionButton.Name = "resetPositionButton";
        this.resetPositionButton.Size = new Size(90, 23);
        this.resetPositionButton.Text = "resetPosition";
        this.okButton.Name = "okButton";
        this.okButton.Size = new Size(90, 23);
        this.okButton.Text = "ok";
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new Size(90, 23);
        this.cancelButton.Text = "cancel";
        this.colorsButton.Name = "colorsButton";
        this.colorsButton.Size = new Size(90, 23);
        this.colorsButton.Text = "colors";
        this.statusFlagsButton.Name = "statusFlagsButton";
        this.statusFlagsButton.Size = new Size(90, 23);
        this.statusFlagsButton.Text = "statusFlags";
        this.calibrationButton.Name = "calibrationButton";
        this.calibrationButton.Size = new Size(90, 23);
        this.calibrationButton.Text = "calibration";
        this.axis1Value.Name = "axis1Value";
        this.axis1Value.Minimum = -10000000;
        this.axis1Value.Maximum = 10000000;
        this.axis1Value.DecimalPlaces = 4;
        this.axis1Value.Size = new Size(80, 20);
        this.axis2Value.Name = "axis2Value";
        this.axis2Value.Minimum = -10000000;
        this.axis2Value.Maximum = 10000000;
        this.axis2Value.DecimalPlaces = 4;
        this.axis2Value.Size = new Size(80, 20);
        this.axis3Value.Name = "axis3Value";
        this.axis3Value.Minimum = -10000000;
        this.axis3Value.Maximum = 10000000;
        this.axis3Value.DecimalPlaces = 4;
        this.axis3Value.Size = new Size(80, 20);
        this.axis4Value.Name = "axis4Value";
        this.axis4Value.Minimum = -10000000;
        this.axis4Value.Maximum = 10000000;
        this.axis4Value.DecimalPlaces = 4;
        this.axis4Value.Size = new Size(80, 20);
        this.axis5Value.Name = "axis5Value";
        this.axis5Value.Minimum = -10000000;
        this.axis5Value.Maximum = 10000000;
        this.axis5Value.DecimalPlaces = 4;
        this.axis5Value.Size = new Size(80, 20);
        this.axis6Value.Name = "axis6Value";
        this.axis6Value.Minimum = -10000000;
        this.axis6Value.Maximum = 10000000;
        this.axis6Value.DecimalPlaces = 4;
        this.axis6Value.Size = new Size(80, 20);
        this.axis7Value.Name = "axis7Value";
        this.axis7Value.Minimum = -10000000;
        this.axis7Value.Maximum = 10000000;
        this.axis7Value.DecimalPlaces = 4;
        this.axis7Value.Size = new Size(80, 20);
        this.axis8Value.Name = "axis8Value";
        this.axis8Value.Minimum = -10000000;
        this.axis8Value.Maximum = 10000000;
        this.axis8Value.DecimalPlaces = 4;
        this.axis8Value.Size = new Size(80, 20);
        this.axis9Value.Name = "axis9Value";
        this.axis9Value.Minimum = -10000000;
        this.axis9Value.Maximum = 10000000;
        this.axis9Value.DecimalPlaces = 4;
        this.axis9Value.Size = new Size(80, 20);
        this.materialNumber.Name = "materialNumber";
        this.materialNumber.Minimum = -10000000;
        this.materialNumber.Maximum = 10000000;
        this.materialNumber.DecimalPlaces = 4;
        this.materialNumber.Size = new Size(80, 20);
        this.materialPositionX.Name = "materialPositionX";
        this.materialPositionX.Minimum = -10000000;
        this.materialPositionX.Maximum = 10000000;
        this.materialPositionX.DecimalPlaces = 4;
        this.materialPositionX.Size = new Size(80, 20);
        this.materialPositionY.Name = "materialPositionY";
        this.materialPositionY.Minimum = -10000000;
        this.materialPositionY.Maximum = 10000000;
        this.materialPositionY.DecimalPlaces = 4;
        this.materialPositionY.Size = new Size(80, 20);
        this.materialPositionZ.Name = "materialPositionZ";
        this.materialPositionZ.Minimum = -10000000;
        this.materialPositionZ.Maximum = 10000000;
        this.materialPositionZ.DecimalPlaces = 4;
        this.materialPositionZ.Size = new Size(80, 20);
        this.materialSizeX.Name = "materialSizeX";
        this.materialSizeX.Minimum = -10000000;
        this.materialSizeX.Maximum = 10000000;
        this.materialSizeX.DecimalPlaces = 4;
        this.materialSizeX.Size = new Size(80, 20);
        this.materialSizeY.Name = "materialSizeY";
        this.materialSizeY.Minimum = -10000000;
        this.materialSizeY.Maximum = 10000000;
        this.materialSizeY.DecimalPlaces = 4;
        this.materialSizeY.Size = new Size(80, 20);
        this.materialSizeZ.Name = "materialSizeZ";
        this.materialSizeZ.Minimum = -10000000;
        this.materialSizeZ.Maximum = 10000000;
        this.materialSizeZ.DecimalPlaces = 4;
        this.materialSizeZ.Size = new Size(80, 20);
        this.toolNumber.Name = "toolNumber";
        this.toolNumber.Minimum = -10000000;
        this.toolNumber.Maximum = 10000000;
        this.toolNumber.DecimalPlaces = 4;
        this.toolNumber.Size = new Size(80, 20);
        this.toolDiameter.Name = "toolDiameter";
        this.toolDiameter.Minimum = -10000000;
        this.toolDiameter.Maximum = 10000000;
        this.toolDiameter.DecimalPlaces = 4;
        this.toolDiameter.Size = new Size(80, 20);
        this.toolChangeX.Name = "toolChangeX";
        this.toolChangeX.Minimum = -10000000;
        this.toolChangeX.Maximum = 10000000;
        this.toolChangeX.DecimalPlaces = 4;
        this.toolChangeX.Size = new Size(80, 20);
        this.toolChangeY.Name = "toolChangeY";
        this.toolChangeY.Minimum = -10000000;
        this.toolChangeY.Maximum = 10000000;
        this.toolChangeY.DecimalPlaces = 4;
        this.toolChangeY.Size = new Size(80, 20);
        this.toolChangeZ.Name = "toolChangeZ";
        this.toolChangeZ.Minimum = -10000000;
        this.toolChangeZ.Maximum = 10000000;
        this.toolChangeZ.DecimalPlaces = 4;
        this.toolChangeZ.Size = new Size(80, 20);
        this.toolXOffset.Name = "toolXOffset";
        this.toolXOffset.Minimum = -10000000;
        this.toolXOffset.Maximum = 10000000;
        this.toolXOffset.DecimalPlaces = 4;
        this.toolXOffset.Size = new Size(80, 20);
        this.toolZOffset.Name = "toolZOffset";
        this.toolZOffset.Minimum = -10000000;
        this.toolZOffset.Maximum = 10000000;
        this.toolZOffset.DecimalPlaces = 4;
        this.toolZOffset.Size = new Size(80, 20);
        this.materialDescriptionBox.Name = "materialDescriptionBox";
        this.materialNameBox.Name = "materialNameBox";
        this.toolDescriptionBox.Name = "toolDescriptionBox";
        this.toolNameBox.Name = "toolNameBox";
        this.txt_Com_Comment.Name = "txt_Com_Comment";
        this.txt_MilesAndMore_Miles.Name = "txt_MilesAndMore_Miles";
        this.materialKindBox.Name = "materialKindBox";
        this.materialKindBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.materialKindBox.FormattingEnabled = true;
        this.materialKindBox.Size = new Size(80, 21);
        this.toolShapeBox.Name = "toolShapeBox";
        this.toolShapeBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.toolShapeBox.FormattingEnabled = true;
        this.toolShapeBox.Size = new Size(80, 21);
        this.SystemType_comboBox.Name = "SystemType_comboBox";
        this.SystemType_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.SystemType_comboBox.FormattingEnabled = true;
        this.SystemType_comboBox.Size = new Size(80, 21);
        this.materialList.Name = "materialList";
        this.materialList.FormattingEnabled = true;
        this.materialList.Location = new Point(6, 6);
        this.materialList.Size = new Size(220, 300);
        this.toolList.Name = "toolList";
        this.toolList.FormattingEnabled = true;
        this.toolList.Location = new Point(6, 6);
        this.toolList.Size = new Size(220, 300);
        this.positionList.Name = "positionList";
        this.positionList.FormattingEnabled = true;
        this.positionList.Location = new Point(6, 6);
        this.positionList.Size = new Size(220, 300);
        this.axisGroup.Name = "axisGroup";
        this.scriptGeneralOnAppStart.Name = "scriptGeneralOnAppStart";
        this.chkScriptGeneralOnAppStart.Name = "chkScriptGeneralOnAppStart";
        this.chkScriptGeneralOnAppStart.Text = "chkScriptGeneralOnAppStart";
        this.chkScriptGeneralOnAppStart.AutoSize = true;
        this.scriptGeneralOnOpen.Name = "scriptGeneralOnOpen";
        this.chkScriptGeneralOnOpen.Name = "chkScriptGeneralOnOpen";
        this.chkScriptGeneralOnOpen.Text = "chkScriptGeneralOnOpen";
        this.chkScriptGeneralOnOpen.AutoSize = true;
        this.scriptMachineOnStart.Name = "scriptMachineOnStart";
        this.chkScriptMachineOnStart.Name = "chkScriptMachineOnStart";
        this.chkScriptMachineOnStart.Text = "chkScriptMachineOnStart";
        this.chkScriptMachineOnStart.AutoSize = true;
        this.scriptMachineOnStartLoop.Name = "scriptMachineOnStartLoop";
        this.chkScriptMachineOnStartLoop.Name = "chkScriptMachineOnStartLoop";
        this.chkScriptMachineOnStartLoop.Text = "chkScriptMachineOnStartLoop";
        this.chkScriptMachineOnStartLoop.AutoSize = true;
        this.scriptMachineOnEnd.Name = "scriptMachineOnEnd";
        this.chkScriptMachineOnEnd.Name = "chkScriptMachineOnEnd";
        this.chkScriptMachineOnEnd.Text = "chkScriptMachineOnEnd";
        this.chkScriptMachineOnEnd.AutoSize = true;
        this.scriptGCodeOnPause.Name = "scriptGCodeOnPause";
        this.chkScriptGCodeOnPause.Name = "chkScriptGCodeOnPause";
        this.chkScriptGCodeOnPause.Text = "chkScriptGCodeOnPause";
        this.chkScriptGCodeOnPause.AutoSize = true;
        this.scriptGCodeOnCommand.Name = "scriptGCodeOnCommand";
        this.chkScriptGCodeOnCommand.Name = "chkScriptGCodeOnCommand";
        this.chkScriptGCodeOnCommand.Text = "chkScriptGCodeOnCommand";
        this.chkScriptGCodeOnCommand.AutoSize = true;
        this.tabPages.Name = "tabPages";
        this.tbpg_ControlPanel.Name = "tbpg_ControlPanel";
        this.tbpg_Axes.Name = "tbpg_Axes";
        this.tbpg_Scripts.Name = "tbpg_Scripts";
        this.tbpg_Materials.Name = "tbpg_Materials";
        this.tbpg_Tools.Name = "tbpg_Tools";
        this.tbpg_Positions.Name = "tbpg_Positions";
        this.optionControl1.Name = "optionControl1";
        this.optionControl2.Name = "optionControl2";
        this.optionControl3.Name = "optionControl3";
        this.optionControl4.Name = "optionControl4";
        this.optionControl5.Name = "optionControl5";
        this.optionControl6.Name = "optionControl6";
        this.optionControl7.Name = "optionControl7";
        this.optionControl8.Name = "optionControl8";
        this.optionControl9.Name = "optionControl9";
        this.optionControl10.Name = "optionControl10";
        this.optionControl11.Name = "optionControl11";
        this.optionControl12.Name = "optionControl12";
        this.generalPanel.Name = "generalPanel";
        this.SystemType_comboBox.Items.Add("CNC");
        this.skinBox.DropDownStyle = ComboBoxStyle.DropDown;
        this.skinBox.Items.Add(string.Empty);
        this.homeSequenceBox1.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.homeSequenceBox2.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.homeSequenceBox3.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.homeSequenceBox4.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.homeSequenceBox5.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.homeSequenceBox6.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.homeSequenceBox7.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.homeSequenceBox8.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.homeSequenceBox9.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        this.toolChangeBlowPinBox.Items.AddRange(new object[] { "-", 1, 2, 3, 4, 5, 6, 7 });
        this.txt_MilesAndMore_Miles.Multiline = true;
        this.txt_MilesAndMore_Miles.Size = new Size(400, 120);
        this.txt_Com_Comment.Size = new Size(400, 20);
        this.generalPanel.Dock = DockStyle.Fill;
        this.generalPanel.AutoScroll = true;
        this.generalPanel.FlowDirection = FlowDirection.TopDown;
        this.generalPanel.WrapContents = false;
        this.generalPanel.Controls.Add(LabelledCell("MachineType", this.machineTypeBox));
        this.generalPanel.Controls.Add(LabelledCell("XYUVDistance", this.xyuvDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("NumberOfAxes", this.numberOfAxesBox));
        cell = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
        this.generalPanel.Controls.Add(cell);
        cell.Controls.Add(this.millimetersRadio);
        cell.Controls.Add(this.inchesRadio);
        this.generalPanel.Controls.Add(this.speedOverrideCheck);
        this.generalPanel.Controls.Add(this.speedOverrideFeedOnlyCheck);
        cell = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
        this.generalPanel.Controls.Add(cell);
        cell.Controls.Add(this.speedCalcAllRadio);
        cell.Controls.Add(this.speedCalcLinearRadio);
        cell.Controls.Add(this.speedCalcLinearRotationRadio);
        cell.Controls.Add(this.speedCalcTowersRadio);
        this.generalPanel.Controls.Add(LabelledCell("Feed", this.feedBox));
        this.generalPanel.Controls.Add(LabelledCell("Traverse", this.traverseBox));
        this.generalPanel.Controls.Add(LabelledCell("SkinName", this.skinBox));
        this.generalPanel.Controls.Add(LabelledCell("LookaheadAngle", this.lookaheadAngleBox));
        this.generalPanel.Controls.Add(LabelledCell("LookaheadRadius", this.lookaheadRadiusBox));
        this.generalPanel.Controls.Add(this.lookaheadDominantCheck);
        this.generalPanel.Controls.Add(this.splitArcsCheck);
        this.generalPanel.Controls.Add(LabelledCell("InterpolationResolution", this.interpolationResolutionBox));
        this.generalPanel.Controls.Add(LabelledCell("SpeedTolerance", this.speedToleranceBox));
        this.generalPanel.Controls.Add(LabelledCell("DisplayResolution", this.displayResolutionBox));
        this.generalPanel.Controls.Add(LabelledCell("DisplaySegments", this.displaySegmentsBox));
        this.generalPanel.Controls.Add(LabelledCell("DisplayLimit", this.displayLimitBox));
        this.generalPanel.Controls.Add(this.displayViewHoverCheck);
        this.generalPanel.Controls.Add(LabelledCell("DisplayTransformRotation", this.displayRotationBox));
        this.generalPanel.Controls.Add(this.displayMirrorXCheck);
        this.generalPanel.Controls.Add(this.displayMirrorYCheck);
        this.generalPanel.Controls.Add(LabelledCell("OptimizationThreshold", this.optimizationThresholdBox));
        this.generalPanel.Controls.Add(LabelledCell("GCodeEditor", this.gcodeEditorBox));
        this.generalPanel.Controls.Add(this.extPinEnabledCheck);
        this.generalPanel.Controls.Add(this.extPinInvertCheck);
        this.generalPanel.Controls.Add(this.extPinIsEStopCheck);
        this.generalPanel.Controls.Add(this.extPinIsPauseCheck);
        this.generalPanel.Controls.Add(this.extPinTriggerOnlyCheck);
        this.generalPanel.Controls.Add(LabelledCell("Spindle_OutputPin", this.spindleOutputPinBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_DirectionOutputPin", this.spindleDirectionPinBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_SpeedOutputPin", this.spindleSpeedPinBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_SpeedMin", this.spindleSpeedMinBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_SpeedMax", this.spindleSpeedMaxBox));
        this.generalPanel.Controls.Add(this.spindlePauseCheck);
        this.generalPanel.Controls.Add(LabelledCell("Spindle_DelayCWOn", this.spindleDelayCWOnBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_DelayCWOff", this.spindleDelayCWOffBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_DelayCCWOn", this.spindleDelayCCWOnBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_DelayCCWOff", this.spindleDelayCCWOffBox));
        this.generalPanel.Controls.Add(this.spindleRCControllerCheck);
        this.generalPanel.Controls.Add(LabelledCell("Spindle_RCControllerHi", this.spindleRCHiBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_RCControllerLo", this.spindleRCLoBox));
        this.generalPanel.Controls.Add(LabelledCell("CoolantM7_OutputPin", this.coolantM7PinBox));
        this.generalPanel.Controls.Add(LabelledCell("CoolantM8_OutputPin", this.coolantM8PinBox));
        this.generalPanel.Controls.Add(LabelledCell("Pause_OutputPin", this.pauseOutputPinBox));
        this.generalPanel.Controls.Add(LabelledCell("OutMotorEnable_Output", this.motorEnableOutputBox));
        this.generalPanel.Controls.Add(this.motorEnableOnExitCheck);
        this.generalPanel.Controls.Add(this.outM62M63Check);
        this.generalPanel.Controls.Add(this.outM64M65Check);
        this.generalPanel.Controls.Add(this.out1InvertCheck);
        this.generalPanel.Controls.Add(this.out2InvertCheck);
        this.generalPanel.Controls.Add(this.out3InvertCheck);
        this.generalPanel.Controls.Add(this.out4InvertCheck);
        this.generalPanel.Controls.Add(this.out5InvertCheck);
        this.generalPanel.Controls.Add(this.out6InvertCheck);
        this.generalPanel.Controls.Add(this.out7InvertCheck);
        this.generalPanel.Controls.Add(this.motorEnableInvertCheck);
        this.generalPanel.Controls.Add(this.spindleI2CCheck);
        this.generalPanel.Controls.Add(LabelledCell("Spindle_I2CAddress", this.spindleI2CAddressBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_I2CRegister", this.spindleI2CRegisterBox));
        this.generalPanel.Controls.Add(this.spindleI2CLowSpeedCheck);
        this.generalPanel.Controls.Add(LabelledCell("Spindle_I2CBaseFreq", this.spindleI2CBaseFreqBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_I2CSpeedMin", this.spindleI2CSpeedMinBox));
        this.generalPanel.Controls.Add(LabelledCell("Spindle_I2CSpeedMax", this.spindleI2CSpeedMaxBox));
        this.generalPanel.Controls.Add(this.coolantI2CCheck);
        this.generalPanel.Controls.Add(LabelledCell("Coolant_I2CAddress", this.coolantI2CAddressBox));
        this.generalPanel.Controls.Add(LabelledCell("Coolant_I2CRegister", this.coolantI2CRegisterBox));
        this.generalPanel.Controls.Add(this.coolantI2CLowSpeedCheck);
        this.generalPanel.Controls.Add(this.m62M63I2CCheck);
        this.generalPanel.Controls.Add(LabelledCell("OutM62M63_I2CAddress", this.m62M63I2CAddressBox));
        this.generalPanel.Controls.Add(LabelledCell("OutM62M63_I2CRegister", this.m62M63I2CRegisterBox));
        this.generalPanel.Controls.Add(this.m62M63I2CLowSpeedCheck);
        this.generalPanel.Controls.Add(this.m64M65I2CCheck);
        this.generalPanel.Controls.Add(LabelledCell("OutM64M65_I2CAddress", this.m64M65I2CAddressBox));
        this.generalPanel.Controls.Add(LabelledCell("OutM64M65_I2CRegister", this.m64M65I2CRegisterBox));
        this.generalPanel.Controls.Add(this.m64M65I2CLowSpeedCheck);
        this.generalPanel.Controls.Add(this.positionI2CCheck);
        this.generalPanel.Controls.Add(LabelledCell("OutCurrentPosition_I2CAddress", this.positionI2CAddressBox));
        this.generalPanel.Controls.Add(this.positionI2CLowSpeedCheck);
        this.generalPanel.Controls.Add(this.positionUartCheck);
        this.generalPanel.Controls.Add(LabelledCell("OutCurrentPosition_UART_BAUD", this.positionUartBaudBox));
        this.generalPanel.Controls.Add(LabelledCell("OutCurrentPosition_AxesCount", this.positionAxesCountBox));
        this.generalPanel.Controls.Add(this.positionAxesFlagCheck);
        this.generalPanel.Controls.Add(this.homeSequenceCheck);
        this.generalPanel.Controls.Add(LabelledCell("AxisHomeReturnDistance", this.homeReturnDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("JogDistance", this.jogDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("JogMaxSpeed", this.jogMaxSpeedBox));
        this.generalPanel.Controls.Add(this.jogDecelerateCheck);
        this.generalPanel.Controls.Add(this.jogEnabledCheck);
        this.generalPanel.Controls.Add(this.jogKeysInvertCheck);
        this.generalPanel.Controls.Add(this.jogSwapCheck);
        this.generalPanel.Controls.Add(this.jogReverse12Check);
        this.generalPanel.Controls.Add(this.jogReverse34Check);
        this.generalPanel.Controls.Add(this.jogShiftIsStepCheck);
        this.generalPanel.Controls.Add(this.limitSingleInputCheck);
        this.generalPanel.Controls.Add(this.limitSingleInputShiftCheck);
        this.generalPanel.Controls.Add(this.limitInvertCheck1);
        this.generalPanel.Controls.Add(this.limitInvertCheck2);
        this.generalPanel.Controls.Add(this.limitInvertCheck3);
        this.generalPanel.Controls.Add(this.limitInvertCheck4);
        this.generalPanel.Controls.Add(this.limitInvertCheck5);
        this.generalPanel.Controls.Add(this.limitInvertCheck6);
        this.generalPanel.Controls.Add(this.limitInvertCheck7);
        this.generalPanel.Controls.Add(this.limitInvertCheck8);
        this.generalPanel.Controls.Add(this.limitInvertShiftCheck);
        this.generalPanel.Controls.Add(this.limitLockOtherAxesCheck);
        this.generalPanel.Controls.Add(this.inputInvertCheck1);
        this.generalPanel.Controls.Add(this.inputInvertCheck2);
        this.generalPanel.Controls.Add(this.inputInvertCheck3);
        this.generalPanel.Controls.Add(this.inputInvertCheck4);
        this.generalPanel.Controls.Add(this.inputInvertCheck5);
        this.generalPanel.Controls.Add(this.inputUsePauseCheck);
        this.generalPanel.Controls.Add(this.inputUseStartCheck);
        this.generalPanel.Controls.Add(this.inputUseStopCheck);
        this.generalPanel.Controls.Add(this.inputUseEStopCheck);
        this.generalPanel.Controls.Add(this.inputUseToolSensorCheck);
        this.generalPanel.Controls.Add(this.ctrlInvertCheck1);
        this.generalPanel.Controls.Add(this.ctrlInvertCheck2);
        this.generalPanel.Controls.Add(this.ctrlInvertCheck3);
        this.generalPanel.Controls.Add(this.ctrlInvertCheck4);
        this.generalPanel.Controls.Add(this.ctrlInvertCheck5);
        this.generalPanel.Controls.Add(this.ctrlInvertCheck6);
        this.generalPanel.Controls.Add(this.ctrlInvertCheck7);
        this.generalPanel.Controls.Add(this.ctrlInvertCheck8);
        this.generalPanel.Controls.Add(this.pendantEStopCheck);
        this.generalPanel.Controls.Add(this.pendantAxisCheck);
        this.generalPanel.Controls.Add(this.pendantDistanceCheck);
        this.generalPanel.Controls.Add(this.pendantEncoderCheck);
        this.generalPanel.Controls.Add(this.pendantButtonCheck);
        this.generalPanel.Controls.Add(LabelledCell("CtrlPendantDistance", this.pendantDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("CtrlPendantMaxSpeed", this.pendantMaxSpeedBox));
        this.generalPanel.Controls.Add(LabelledCell("RPMMulti", this.rpmMultiBox));
        this.generalPanel.Controls.Add(this.softLimitsDecelerateCheck);
        this.generalPanel.Controls.Add(this.softLimitsStrictCheck);
        this.generalPanel.Controls.Add(this.stopDecelerateCheck);
        this.generalPanel.Controls.Add(this.pauseDecelerateCheck);
        this.generalPanel.Controls.Add(this.pauseDialogCheck);
        this.generalPanel.Controls.Add(this.measureSpeedCheck);
        this.generalPanel.Controls.Add(this.strictSpeedLimitsCheck);
        this.generalPanel.Controls.Add(LabelledCell("TimeCalcFactor", this.timeCalcFactorBox));
        this.generalPanel.Controls.Add(this.checkBoundariesCheck);
        this.generalPanel.Controls.Add(this.mdiFocusCheck);
        this.generalPanel.Controls.Add(this.reloadChangesCheck);
        this.generalPanel.Controls.Add(LabelledCell("DirStepDelay", this.dirStepDelayBox));
        this.generalPanel.Controls.Add(this.outputsOffOnStopCheck);
        this.generalPanel.Controls.Add(this.helixDisabledCheck);
        this.generalPanel.Controls.Add(this.listMoveDisabledCheck);
        cell = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
        this.generalPanel.Controls.Add(cell);
        cell.Controls.Add(this.toolChangeNotSetRadio);
        cell.Controls.Add(this.toolChangeG28Radio);
        cell.Controls.Add(this.toolChangeG30Radio);
        cell.Controls.Add(this.toolChangePark1Radio);
        cell.Controls.Add(this.toolChangePark2Radio);
        cell.Controls.Add(this.toolChangeToolTableRadio);
        this.generalPanel.Controls.Add(this.toolChangeEnableCheck);
        this.generalPanel.Controls.Add(this.toolChangeZFirstCheck);
        this.generalPanel.Controls.Add(this.toolChangeZOnlyCheck);
        this.generalPanel.Controls.Add(this.toolChangePauseCheck);
        this.generalPanel.Controls.Add(this.toolChangeToolLengthCheck);
        this.generalPanel.Controls.Add(this.toolChangeAutoReturnCheck);
        this.generalPanel.Controls.Add(this.toolChangeAutoCompensateCheck);
        this.generalPanel.Controls.Add(this.toolChangeLeaveSpindleOnCheck);
        this.generalPanel.Controls.Add(this.toolChangePauseSpindleCheck);
        this.generalPanel.Controls.Add(this.toolChangePauseSpindle2Check);
        this.generalPanel.Controls.Add(this.toolChangeSkipActiveCheck);
        this.generalPanel.Controls.Add(this.toolChangeDefaultToolCheck);
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveUnloadedX", this.unloadedXBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveUnloadedY", this.unloadedYBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveUnloadedZ", this.unloadedZBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveLoadedX", this.loadedXBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveLoadedY", this.loadedYBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveLoadedZ", this.loadedZBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveUnloadedX2", this.unloadedX2Box));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveUnloadedY2", this.unloadedY2Box));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveUnloadedZ2", this.unloadedZ2Box));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveLoadedX2", this.loadedX2Box));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveLoadedY2", this.loadedY2Box));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_MoveLoadedZ2", this.loadedZ2Box));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_SafeHeight", this.toolChangeSafeHeightBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_Speed", this.toolChangeSpeedBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_LockDelay", this.toolChangeLockDelayBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_LockOutputPin", this.toolChangeLockPinBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_BlowDelay", this.toolChangeBlowDelayBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolChange_BlowOutputPin", this.toolChangeBlowPinBox));
        this.generalPanel.Controls.Add(this.toolSensorEnabledCheck);
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_LocationX", this.sensorLocationXBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_LocationY", this.sensorLocationYBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_MoveX", this.sensorMoveXBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_MoveY", this.sensorMoveYBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Speed", this.sensorSpeedBox));
        cell = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
        this.generalPanel.Controls.Add(cell);
        cell.Controls.Add(this.sensorDirNegativeRadio);
        cell.Controls.Add(this.sensorDirPositiveRadio);
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_SafeHeight", this.sensorSafeHeightBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_PositionZ", this.sensorPositionZBox));
        this.generalPanel.Controls.Add(this.sensorReturnCheck);
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_ReturnDistance", this.sensorReturnDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Movable_Size", this.movableSizeBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Movable_Height", this.movableHeightBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Movable_Retract", this.movableRetractBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Movable_ReturnDistance", this.movableReturnDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Corner_Size", this.cornerSizeBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Corner_Outside", this.cornerOutsideBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Corner_Thickness", this.cornerThicknessBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Corner_Length", this.cornerLengthBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Corner_ReturnDistance", this.cornerReturnDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Center_Size", this.centerSizeBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Center_Outside", this.centerOutsideBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Center_Thickness", this.centerThicknessBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Center_Radius", this.centerRadiusBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Center_ReturnDistance", this.centerReturnDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Edge_Size", this.edgeSizeBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Edge_Retract", this.edgeRetractBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Edge_Count", this.edgeCountBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Edge_Length", this.edgeLengthBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Edge_ReturnDistance", this.edgeReturnDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Grid_Height", this.gridHeightBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Grid_Retract", this.gridRetractBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Grid_X", this.gridXBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Grid_Y", this.gridYBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Grid_Length", this.gridLengthBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Grid_ReturnDistance", this.gridReturnDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Offset_X", this.offsetXBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Offset_Y", this.offsetYBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Offset_Z", this.offsetZBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Digitize3D_Tip", this.digitizeTipBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Digitize3D_Angle", this.digitizeAngleBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Digitize3D_X", this.digitizeXBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Digitize3D_Y", this.digitizeYBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Digitize3D_Raster", this.digitizeRasterBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Digitize3D_Distance", this.digitizeDistanceBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Digitize3D_Depth", this.digitizeDepthBox));
        this.generalPanel.Controls.Add(LabelledCell("ToolSensor_Digitize3D_Limit", this.digitizeLimitBox));
        this.generalPanel.Controls.Add(this.SystemType_comboBox);
        this.generalPanel.Controls.Add(this.colorsButton);
        this.generalPanel.Controls.Add(this.statusFlagsButton);
        this.generalPanel.Controls.Add(this.calibrationButton);
        this.tbpg_ControlPanel.Controls.Add(this.generalPanel);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Axis", Location = new Point(4, 8), AutoSize = true });
        this.axisBox1.Location = new Point(160, 4);
        this.axisBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.axisBox1);
        this.axisBox2.Location = new Point(248, 4);
        this.axisBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.axisBox2);
        this.axisBox3.Location = new Point(336, 4);
        this.axisBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.axisBox3);
        this.axisBox4.Location = new Point(424, 4);
        this.axisBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.axisBox4);
        this.axisBox5.Location = new Point(512, 4);
        this.axisBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.axisBox5);
        this.axisBox6.Location = new Point(600, 4);
        this.axisBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.axisBox6);
        this.axisBox7.Location = new Point(688, 4);
        this.axisBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.axisBox7);
        this.axisBox8.Location = new Point(776, 4);
        this.axisBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.axisBox8);
        this.axisBox9.Location = new Point(864, 4);
        this.axisBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.axisBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Function", Location = new Point(4, 34), AutoSize = true });
        this.slaveBox1.Location = new Point(160, 30);
        this.slaveBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.slaveBox1);
        this.slaveBox2.Location = new Point(248, 30);
        this.slaveBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.slaveBox2);
        this.slaveBox3.Location = new Point(336, 30);
        this.slaveBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.slaveBox3);
        this.slaveBox4.Location = new Point(424, 30);
        this.slaveBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.slaveBox4);
        this.slaveBox5.Location = new Point(512, 30);
        this.slaveBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.slaveBox5);
        this.slaveBox6.Location = new Point(600, 30);
        this.slaveBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.slaveBox6);
        this.slaveBox7.Location = new Point(688, 30);
        this.slaveBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.slaveBox7);
        this.slaveBox8.Location = new Point(776, 30);
        this.slaveBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.slaveBox8);
        this.slaveBox9.Location = new Point(864, 30);
        this.slaveBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.slaveBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "", Location = new Point(4, 60), AutoSize = true });
        this.axisLabel1.Location = new Point(160, 56);
        this.axisLabel1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.axisLabel1);
        this.axisLabel2.Location = new Point(248, 56);
        this.axisLabel2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.axisLabel2);
        this.axisLabel3.Location = new Point(336, 56);
        this.axisLabel3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.axisLabel3);
        this.axisLabel4.Location = new Point(424, 56);
        this.axisLabel4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.axisLabel4);
        this.axisLabel5.Location = new Point(512, 56);
        this.axisLabel5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.axisLabel5);
        this.axisLabel6.Location = new Point(600, 56);
        this.axisLabel6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.axisLabel6);
        this.axisLabel7.Location = new Point(688, 56);
        this.axisLabel7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.axisLabel7);
        this.axisLabel8.Location = new Point(776, 56);
        this.axisLabel8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.axisLabel8);
        this.axisLabel9.Location = new Point(864, 56);
        this.axisLabel9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.axisLabel9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "", Location = new Point(4, 86), AutoSize = true });
        this.axisCaption1.Location = new Point(160, 82);
        this.axisCaption1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.axisCaption1);
        this.axisCaption2.Location = new Point(248, 82);
        this.axisCaption2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.axisCaption2);
        this.axisCaption3.Location = new Point(336, 82);
        this.axisCaption3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.axisCaption3);
        this.axisCaption4.Location = new Point(424, 82);
        this.axisCaption4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.axisCaption4);
        this.axisCaption5.Location = new Point(512, 82);
        this.axisCaption5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.axisCaption5);
        this.axisCaption6.Location = new Point(600, 82);
        this.axisCaption6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.axisCaption6);
        this.axisCaption7.Location = new Point(688, 82);
        this.axisCaption7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.axisCaption7);
        this.axisCaption8.Location = new Point(776, 82);
        this.axisCaption8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.axisCaption8);
        this.axisCaption9.Location = new Point(864, 82);
        this.axisCaption9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.axisCaption9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Reverse", Location = new Point(4, 112), AutoSize = true });
        this.axisReverseCheck1.Text = string.Empty;
        this.axisReverseCheck1.Location = new Point(160, 108);
        this.axisReverseCheck1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck1);
        this.axisReverseCheck2.Text = string.Empty;
        this.axisReverseCheck2.Location = new Point(248, 108);
        this.axisReverseCheck2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck2);
        this.axisReverseCheck3.Text = string.Empty;
        this.axisReverseCheck3.Location = new Point(336, 108);
        this.axisReverseCheck3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck3);
        this.axisReverseCheck4.Text = string.Empty;
        this.axisReverseCheck4.Location = new Point(424, 108);
        this.axisReverseCheck4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck4);
        this.axisReverseCheck5.Text = string.Empty;
        this.axisReverseCheck5.Location = new Point(512, 108);
        this.axisReverseCheck5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck5);
        this.axisReverseCheck6.Text = string.Empty;
        this.axisReverseCheck6.Location = new Point(600, 108);
        this.axisReverseCheck6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck6);
        this.axisReverseCheck7.Text = string.Empty;
        this.axisReverseCheck7.Location = new Point(688, 108);
        this.axisReverseCheck7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck7);
        this.axisReverseCheck8.Text = string.Empty;
        this.axisReverseCheck8.Location = new Point(776, 108);
        this.axisReverseCheck8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck8);
        this.axisReverseCheck9.Text = string.Empty;
        this.axisReverseCheck9.Location = new Point(864, 108);
        this.axisReverseCheck9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.axisReverseCheck9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Invert", Location = new Point(4, 138), AutoSize = true });
        this.axisInvertCheck1.Text = string.Empty;
        this.axisInvertCheck1.Location = new Point(160, 134);
        this.axisInvertCheck1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck1);
        this.axisInvertCheck2.Text = string.Empty;
        this.axisInvertCheck2.Location = new Point(248, 134);
        this.axisInvertCheck2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck2);
        this.axisInvertCheck3.Text = string.Empty;
        this.axisInvertCheck3.Location = new Point(336, 134);
        this.axisInvertCheck3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck3);
        this.axisInvertCheck4.Text = string.Empty;
        this.axisInvertCheck4.Location = new Point(424, 134);
        this.axisInvertCheck4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck4);
        this.axisInvertCheck5.Text = string.Empty;
        this.axisInvertCheck5.Location = new Point(512, 134);
        this.axisInvertCheck5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck5);
        this.axisInvertCheck6.Text = string.Empty;
        this.axisInvertCheck6.Location = new Point(600, 134);
        this.axisInvertCheck6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck6);
        this.axisInvertCheck7.Text = string.Empty;
        this.axisInvertCheck7.Location = new Point(688, 134);
        this.axisInvertCheck7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck7);
        this.axisInvertCheck8.Text = string.Empty;
        this.axisInvertCheck8.Location = new Point(776, 134);
        this.axisInvertCheck8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck8);
        this.axisInvertCheck9.Text = string.Empty;
        this.axisInvertCheck9.Location = new Point(864, 134);
        this.axisInvertCheck9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.axisInvertCheck9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "StepsPerUnit", Location = new Point(4, 164), AutoSize = true });
        this.stepsBox1.Location = new Point(160, 160);
        this.stepsBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.stepsBox1);
        this.stepsBox2.Location = new Point(248, 160);
        this.stepsBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.stepsBox2);
        this.stepsBox3.Location = new Point(336, 160);
        this.stepsBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.stepsBox3);
        this.stepsBox4.Location = new Point(424, 160);
        this.stepsBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.stepsBox4);
        this.stepsBox5.Location = new Point(512, 160);
        this.stepsBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.stepsBox5);
        this.stepsBox6.Location = new Point(600, 160);
        this.stepsBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.stepsBox6);
        this.stepsBox7.Location = new Point(688, 160);
        this.stepsBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.stepsBox7);
        this.stepsBox8.Location = new Point(776, 160);
        this.stepsBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.stepsBox8);
        this.stepsBox9.Location = new Point(864, 160);
        this.stepsBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.stepsBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Limit1", Location = new Point(4, 190), AutoSize = true });
        this.limitMinBox1.Location = new Point(160, 186);
        this.limitMinBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.limitMinBox1);
        this.limitMinBox2.Location = new Point(248, 186);
        this.limitMinBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.limitMinBox2);
        this.limitMinBox3.Location = new Point(336, 186);
        this.limitMinBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.limitMinBox3);
        this.limitMinBox4.Location = new Point(424, 186);
        this.limitMinBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.limitMinBox4);
        this.limitMinBox5.Location = new Point(512, 186);
        this.limitMinBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.limitMinBox5);
        this.limitMinBox6.Location = new Point(600, 186);
        this.limitMinBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.limitMinBox6);
        this.limitMinBox7.Location = new Point(688, 186);
        this.limitMinBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.limitMinBox7);
        this.limitMinBox8.Location = new Point(776, 186);
        this.limitMinBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.limitMinBox8);
        this.limitMinBox9.Location = new Point(864, 186);
        this.limitMinBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.limitMinBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Limit2", Location = new Point(4, 216), AutoSize = true });
        this.limitMaxBox1.Location = new Point(160, 212);
        this.limitMaxBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox1);
        this.limitMaxBox2.Location = new Point(248, 212);
        this.limitMaxBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox2);
        this.limitMaxBox3.Location = new Point(336, 212);
        this.limitMaxBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox3);
        this.limitMaxBox4.Location = new Point(424, 212);
        this.limitMaxBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox4);
        this.limitMaxBox5.Location = new Point(512, 212);
        this.limitMaxBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox5);
        this.limitMaxBox6.Location = new Point(600, 212);
        this.limitMaxBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox6);
        this.limitMaxBox7.Location = new Point(688, 212);
        this.limitMaxBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox7);
        this.limitMaxBox8.Location = new Point(776, 212);
        this.limitMaxBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox8);
        this.limitMaxBox9.Location = new Point(864, 212);
        this.limitMaxBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.limitMaxBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Backlash", Location = new Point(4, 242), AutoSize = true });
        this.backlashBox1.Location = new Point(160, 238);
        this.backlashBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.backlashBox1);
        this.backlashBox2.Location = new Point(248, 238);
        this.backlashBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.backlashBox2);
        this.backlashBox3.Location = new Point(336, 238);
        this.backlashBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.backlashBox3);
        this.backlashBox4.Location = new Point(424, 238);
        this.backlashBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.backlashBox4);
        this.backlashBox5.Location = new Point(512, 238);
        this.backlashBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.backlashBox5);
        this.backlashBox6.Location = new Point(600, 238);
        this.backlashBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.backlashBox6);
        this.backlashBox7.Location = new Point(688, 238);
        this.backlashBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.backlashBox7);
        this.backlashBox8.Location = new Point(776, 238);
        this.backlashBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.backlashBox8);
        this.backlashBox9.Location = new Point(864, 238);
        this.backlashBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.backlashBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "InitSpeed", Location = new Point(4, 268), AutoSize = true });
        this.initSpeedBox1.Location = new Point(160, 264);
        this.initSpeedBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox1);
        this.initSpeedBox2.Location = new Point(248, 264);
        this.initSpeedBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox2);
        this.initSpeedBox3.Location = new Point(336, 264);
        this.initSpeedBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox3);
        this.initSpeedBox4.Location = new Point(424, 264);
        this.initSpeedBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox4);
        this.initSpeedBox5.Location = new Point(512, 264);
        this.initSpeedBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox5);
        this.initSpeedBox6.Location = new Point(600, 264);
        this.initSpeedBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox6);
        this.initSpeedBox7.Location = new Point(688, 264);
        this.initSpeedBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox7);
        this.initSpeedBox8.Location = new Point(776, 264);
        this.initSpeedBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox8);
        this.initSpeedBox9.Location = new Point(864, 264);
        this.initSpeedBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.initSpeedBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "MaxSpeed", Location = new Point(4, 294), AutoSize = true });
        this.maxSpeedBox1.Location = new Point(160, 290);
        this.maxSpeedBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox1);
        this.maxSpeedBox2.Location = new Point(248, 290);
        this.maxSpeedBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox2);
        this.maxSpeedBox3.Location = new Point(336, 290);
        this.maxSpeedBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox3);
        this.maxSpeedBox4.Location = new Point(424, 290);
        this.maxSpeedBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox4);
        this.maxSpeedBox5.Location = new Point(512, 290);
        this.maxSpeedBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox5);
        this.maxSpeedBox6.Location = new Point(600, 290);
        this.maxSpeedBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox6);
        this.maxSpeedBox7.Location = new Point(688, 290);
        this.maxSpeedBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox7);
        this.maxSpeedBox8.Location = new Point(776, 290);
        this.maxSpeedBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox8);
        this.maxSpeedBox9.Location = new Point(864, 290);
        this.maxSpeedBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.maxSpeedBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Acceleration", Location = new Point(4, 320), AutoSize = true });
        this.accelerationBox1.Location = new Point(160, 316);
        this.accelerationBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.accelerationBox1);
        this.accelerationBox2.Location = new Point(248, 316);
        this.accelerationBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.accelerationBox2);
        this.accelerationBox3.Location = new Point(336, 316);
        this.accelerationBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.accelerationBox3);
        this.accelerationBox4.Location = new Point(424, 316);
        this.accelerationBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.accelerationBox4);
        this.accelerationBox5.Location = new Point(512, 316);
        this.accelerationBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.accelerationBox5);
        this.accelerationBox6.Location = new Point(600, 316);
        this.accelerationBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.accelerationBox6);
        this.accelerationBox7.Location = new Point(688, 316);
        this.accelerationBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.accelerationBox7);
        this.accelerationBox8.Location = new Point(776, 316);
        this.accelerationBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.accelerationBox8);
        this.accelerationBox9.Location = new Point(864, 316);
        this.accelerationBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.accelerationBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Park1", Location = new Point(4, 346), AutoSize = true });
        this.park1Box1.Location = new Point(160, 342);
        this.park1Box1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.park1Box1);
        this.park1Box2.Location = new Point(248, 342);
        this.park1Box2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.park1Box2);
        this.park1Box3.Location = new Point(336, 342);
        this.park1Box3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.park1Box3);
        this.park1Box4.Location = new Point(424, 342);
        this.park1Box4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.park1Box4);
        this.park1Box5.Location = new Point(512, 342);
        this.park1Box5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.park1Box5);
        this.park1Box6.Location = new Point(600, 342);
        this.park1Box6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.park1Box6);
        this.park1Box7.Location = new Point(688, 342);
        this.park1Box7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.park1Box7);
        this.park1Box8.Location = new Point(776, 342);
        this.park1Box8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.park1Box8);
        this.park1Box9.Location = new Point(864, 342);
        this.park1Box9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.park1Box9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "Park2", Location = new Point(4, 372), AutoSize = true });
        this.park2Box1.Location = new Point(160, 368);
        this.park2Box1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.park2Box1);
        this.park2Box2.Location = new Point(248, 368);
        this.park2Box2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.park2Box2);
        this.park2Box3.Location = new Point(336, 368);
        this.park2Box3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.park2Box3);
        this.park2Box4.Location = new Point(424, 368);
        this.park2Box4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.park2Box4);
        this.park2Box5.Location = new Point(512, 368);
        this.park2Box5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.park2Box5);
        this.park2Box6.Location = new Point(600, 368);
        this.park2Box6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.park2Box6);
        this.park2Box7.Location = new Point(688, 368);
        this.park2Box7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.park2Box7);
        this.park2Box8.Location = new Point(776, 368);
        this.park2Box8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.park2Box8);
        this.park2Box9.Location = new Point(864, 368);
        this.park2Box9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.park2Box9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "LimitSwitch1", Location = new Point(4, 398), AutoSize = true });
        this.limitSwitchMinCheck1.Text = string.Empty;
        this.limitSwitchMinCheck1.Location = new Point(160, 394);
        this.limitSwitchMinCheck1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck1);
        this.limitSwitchMinCheck2.Text = string.Empty;
        this.limitSwitchMinCheck2.Location = new Point(248, 394);
        this.limitSwitchMinCheck2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck2);
        this.limitSwitchMinCheck3.Text = string.Empty;
        this.limitSwitchMinCheck3.Location = new Point(336, 394);
        this.limitSwitchMinCheck3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck3);
        this.limitSwitchMinCheck4.Text = string.Empty;
        this.limitSwitchMinCheck4.Location = new Point(424, 394);
        this.limitSwitchMinCheck4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck4);
        this.limitSwitchMinCheck5.Text = string.Empty;
        this.limitSwitchMinCheck5.Location = new Point(512, 394);
        this.limitSwitchMinCheck5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck5);
        this.limitSwitchMinCheck6.Text = string.Empty;
        this.limitSwitchMinCheck6.Location = new Point(600, 394);
        this.limitSwitchMinCheck6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck6);
        this.limitSwitchMinCheck7.Text = string.Empty;
        this.limitSwitchMinCheck7.Location = new Point(688, 394);
        this.limitSwitchMinCheck7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck7);
        this.limitSwitchMinCheck8.Text = string.Empty;
        this.limitSwitchMinCheck8.Location = new Point(776, 394);
        this.limitSwitchMinCheck8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck8);
        this.limitSwitchMinCheck9.Text = string.Empty;
        this.limitSwitchMinCheck9.Location = new Point(864, 394);
        this.limitSwitchMinCheck9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMinCheck9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "LimitSwitch2", Location = new Point(4, 424), AutoSize = true });
        this.limitSwitchMaxCheck1.Text = string.Empty;
        this.limitSwitchMaxCheck1.Location = new Point(160, 420);
        this.limitSwitchMaxCheck1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck1);
        this.limitSwitchMaxCheck2.Text = string.Empty;
        this.limitSwitchMaxCheck2.Location = new Point(248, 420);
        this.limitSwitchMaxCheck2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck2);
        this.limitSwitchMaxCheck3.Text = string.Empty;
        this.limitSwitchMaxCheck3.Location = new Point(336, 420);
        this.limitSwitchMaxCheck3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck3);
        this.limitSwitchMaxCheck4.Text = string.Empty;
        this.limitSwitchMaxCheck4.Location = new Point(424, 420);
        this.limitSwitchMaxCheck4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck4);
        this.limitSwitchMaxCheck5.Text = string.Empty;
        this.limitSwitchMaxCheck5.Location = new Point(512, 420);
        this.limitSwitchMaxCheck5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck5);
        this.limitSwitchMaxCheck6.Text = string.Empty;
        this.limitSwitchMaxCheck6.Location = new Point(600, 420);
        this.limitSwitchMaxCheck6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck6);
        this.limitSwitchMaxCheck7.Text = string.Empty;
        this.limitSwitchMaxCheck7.Location = new Point(688, 420);
        this.limitSwitchMaxCheck7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck7);
        this.limitSwitchMaxCheck8.Text = string.Empty;
        this.limitSwitchMaxCheck8.Location = new Point(776, 420);
        this.limitSwitchMaxCheck8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck8);
        this.limitSwitchMaxCheck9.Text = string.Empty;
        this.limitSwitchMaxCheck9.Location = new Point(864, 420);
        this.limitSwitchMaxCheck9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.limitSwitchMaxCheck9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "SoftLimit", Location = new Point(4, 450), AutoSize = true });
        this.softLimitCheck1.Text = string.Empty;
        this.softLimitCheck1.Location = new Point(160, 446);
        this.softLimitCheck1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck1);
        this.softLimitCheck2.Text = string.Empty;
        this.softLimitCheck2.Location = new Point(248, 446);
        this.softLimitCheck2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck2);
        this.softLimitCheck3.Text = string.Empty;
        this.softLimitCheck3.Location = new Point(336, 446);
        this.softLimitCheck3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck3);
        this.softLimitCheck4.Text = string.Empty;
        this.softLimitCheck4.Location = new Point(424, 446);
        this.softLimitCheck4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck4);
        this.softLimitCheck5.Text = string.Empty;
        this.softLimitCheck5.Location = new Point(512, 446);
        this.softLimitCheck5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck5);
        this.softLimitCheck6.Text = string.Empty;
        this.softLimitCheck6.Location = new Point(600, 446);
        this.softLimitCheck6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck6);
        this.softLimitCheck7.Text = string.Empty;
        this.softLimitCheck7.Location = new Point(688, 446);
        this.softLimitCheck7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck7);
        this.softLimitCheck8.Text = string.Empty;
        this.softLimitCheck8.Location = new Point(776, 446);
        this.softLimitCheck8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck8);
        this.softLimitCheck9.Text = string.Empty;
        this.softLimitCheck9.Location = new Point(864, 446);
        this.softLimitCheck9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.softLimitCheck9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "HomeSpeed", Location = new Point(4, 476), AutoSize = true });
        this.homeSpeedBox1.Location = new Point(160, 472);
        this.homeSpeedBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox1);
        this.homeSpeedBox2.Location = new Point(248, 472);
        this.homeSpeedBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox2);
        this.homeSpeedBox3.Location = new Point(336, 472);
        this.homeSpeedBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox3);
        this.homeSpeedBox4.Location = new Point(424, 472);
        this.homeSpeedBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox4);
        this.homeSpeedBox5.Location = new Point(512, 472);
        this.homeSpeedBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox5);
        this.homeSpeedBox6.Location = new Point(600, 472);
        this.homeSpeedBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox6);
        this.homeSpeedBox7.Location = new Point(688, 472);
        this.homeSpeedBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox7);
        this.homeSpeedBox8.Location = new Point(776, 472);
        this.homeSpeedBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox8);
        this.homeSpeedBox9.Location = new Point(864, 472);
        this.homeSpeedBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.homeSpeedBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "HomeDir", Location = new Point(4, 502), AutoSize = true });
        cell = new FlowLayoutPanel { Location = new Point(160, 498), Size = new Size(84, 48), Tag = 1 };
        this.homeNegativeRadio1.Text = "-";
        this.homePositiveRadio1.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio1);
        cell.Controls.Add(this.homePositiveRadio1);
        this.tbpg_Axes.Controls.Add(cell);
        cell = new FlowLayoutPanel { Location = new Point(248, 498), Size = new Size(84, 48), Tag = 2 };
        this.homeNegativeRadio2.Text = "-";
        this.homePositiveRadio2.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio2);
        cell.Controls.Add(this.homePositiveRadio2);
        this.tbpg_Axes.Controls.Add(cell);
        cell = new FlowLayoutPanel { Location = new Point(336, 498), Size = new Size(84, 48), Tag = 3 };
        this.homeNegativeRadio3.Text = "-";
        this.homePositiveRadio3.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio3);
        cell.Controls.Add(this.homePositiveRadio3);
        this.tbpg_Axes.Controls.Add(cell);
        cell = new FlowLayoutPanel { Location = new Point(424, 498), Size = new Size(84, 48), Tag = 4 };
        this.homeNegativeRadio4.Text = "-";
        this.homePositiveRadio4.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio4);
        cell.Controls.Add(this.homePositiveRadio4);
        this.tbpg_Axes.Controls.Add(cell);
        cell = new FlowLayoutPanel { Location = new Point(512, 498), Size = new Size(84, 48), Tag = 5 };
        this.homeNegativeRadio5.Text = "-";
        this.homePositiveRadio5.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio5);
        cell.Controls.Add(this.homePositiveRadio5);
        this.tbpg_Axes.Controls.Add(cell);
        cell = new FlowLayoutPanel { Location = new Point(600, 498), Size = new Size(84, 48), Tag = 6 };
        this.homeNegativeRadio6.Text = "-";
        this.homePositiveRadio6.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio6);
        cell.Controls.Add(this.homePositiveRadio6);
        this.tbpg_Axes.Controls.Add(cell);
        cell = new FlowLayoutPanel { Location = new Point(688, 498), Size = new Size(84, 48), Tag = 7 };
        this.homeNegativeRadio7.Text = "-";
        this.homePositiveRadio7.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio7);
        cell.Controls.Add(this.homePositiveRadio7);
        this.tbpg_Axes.Controls.Add(cell);
        cell = new FlowLayoutPanel { Location = new Point(776, 498), Size = new Size(84, 48), Tag = 8 };
        this.homeNegativeRadio8.Text = "-";
        this.homePositiveRadio8.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio8);
        cell.Controls.Add(this.homePositiveRadio8);
        this.tbpg_Axes.Controls.Add(cell);
        cell = new FlowLayoutPanel { Location = new Point(864, 498), Size = new Size(84, 48), Tag = 9 };
        this.homeNegativeRadio9.Text = "-";
        this.homePositiveRadio9.Text = "+";
        cell.Controls.Add(this.homeNegativeRadio9);
        cell.Controls.Add(this.homePositiveRadio9);
        this.tbpg_Axes.Controls.Add(cell);
        this.tbpg_Axes.Controls.Add(new Label { Text = "HomeSeq", Location = new Point(4, 554), AutoSize = true });
        this.homeSequenceBox1.Location = new Point(160, 550);
        this.homeSequenceBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox1);
        this.homeSequenceBox2.Location = new Point(248, 550);
        this.homeSequenceBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox2);
        this.homeSequenceBox3.Location = new Point(336, 550);
        this.homeSequenceBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox3);
        this.homeSequenceBox4.Location = new Point(424, 550);
        this.homeSequenceBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox4);
        this.homeSequenceBox5.Location = new Point(512, 550);
        this.homeSequenceBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox5);
        this.homeSequenceBox6.Location = new Point(600, 550);
        this.homeSequenceBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox6);
        this.homeSequenceBox7.Location = new Point(688, 550);
        this.homeSequenceBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox7);
        this.homeSequenceBox8.Location = new Point(776, 550);
        this.homeSequenceBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox8);
        this.homeSequenceBox9.Location = new Point(864, 550);
        this.homeSequenceBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.homeSequenceBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "HomeSetPosition", Location = new Point(4, 580), AutoSize = true });
        this.homeSetPositionBox1.Location = new Point(160, 576);
        this.homeSetPositionBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox1);
        this.homeSetPositionBox2.Location = new Point(248, 576);
        this.homeSetPositionBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox2);
        this.homeSetPositionBox3.Location = new Point(336, 576);
        this.homeSetPositionBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox3);
        this.homeSetPositionBox4.Location = new Point(424, 576);
        this.homeSetPositionBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox4);
        this.homeSetPositionBox5.Location = new Point(512, 576);
        this.homeSetPositionBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox5);
        this.homeSetPositionBox6.Location = new Point(600, 576);
        this.homeSetPositionBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox6);
        this.homeSetPositionBox7.Location = new Point(688, 576);
        this.homeSetPositionBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox7);
        this.homeSetPositionBox8.Location = new Point(776, 576);
        this.homeSetPositionBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox8);
        this.homeSetPositionBox9.Location = new Point(864, 576);
        this.homeSetPositionBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.homeSetPositionBox9);
        this.tbpg_Axes.Controls.Add(new Label { Text = "HomeGoTo", Location = new Point(4, 606), AutoSize = true });
        this.homeGoToBox1.Location = new Point(160, 602);
        this.homeGoToBox1.Tag = 1;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox1);
        this.homeGoToBox2.Location = new Point(248, 602);
        this.homeGoToBox2.Tag = 2;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox2);
        this.homeGoToBox3.Location = new Point(336, 602);
        this.homeGoToBox3.Tag = 3;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox3);
        this.homeGoToBox4.Location = new Point(424, 602);
        this.homeGoToBox4.Tag = 4;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox4);
        this.homeGoToBox5.Location = new Point(512, 602);
        this.homeGoToBox5.Tag = 5;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox5);
        this.homeGoToBox6.Location = new Point(600, 602);
        this.homeGoToBox6.Tag = 6;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox6);
        this.homeGoToBox7.Location = new Point(688, 602);
        this.homeGoToBox7.Tag = 7;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox7);
        this.homeGoToBox8.Location = new Point(776, 602);
        this.homeGoToBox8.Tag = 8;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox8);
        this.homeGoToBox9.Location = new Point(864, 602);
        this.homeGoToBox9.Tag = 9;
        this.tbpg_Axes.Controls.Add(this.homeGoToBox9);
        this.tbpg_Axes.AutoScroll = true;
        this.tbpg_Scripts.AutoScroll = true;
        this.txt_Com_Comment.Location = new Point(6, 6);
        this.tbpg_Scripts.Controls.Add(this.txt_Com_Comment);
        this.txt_MilesAndMore_Miles.Location = new Point(6, 36);
        this.tbpg_Scripts.Controls.Add(this.txt_MilesAndMore_Miles);
        this.chkScriptGeneralOnAppStart.Text = "GeneralOnAppStart";
        this.chkScriptGeneralOnAppStart.Location = new Point(6, 166);
        this.chkScriptGeneralOnAppStart.AutoSize = true;
        this.scriptGeneralOnAppStart.Location = new Point(180, 166);
        this.scriptGeneralOnAppStart.Size = new Size(400, 20);
        this.tbpg_Scripts.Controls.Add(this.chkScriptGeneralOnAppStart);
        this.tbpg_Scripts.Controls.Add(this.scriptGeneralOnAppStart);
        this.chkScriptGeneralOnOpen.Text = "GeneralOnOpen";
        this.chkScriptGeneralOnOpen.Location = new Point(6, 192);
        this.chkScriptGeneralOnOpen.AutoSize = true;
        this.scriptGeneralOnOpen.Location = new Point(180, 192);
        this.scriptGeneralOnOpen.Size = new Size(400, 20);
        this.tbpg_Scripts.Controls.Add(this.chkScriptGeneralOnOpen);
        this.tbpg_Scripts.Controls.Add(this.scriptGeneralOnOpen);
        this.chkScriptMachineOnStart.Text = "MachineOnStart";
        this.chkScriptMachineOnStart.Location = new Point(6, 218);
        this.chkScriptMachineOnStart.AutoSize = true;
        this.scriptMachineOnStart.Location = new Point(180, 218);
        this.scriptMachineOnStart.Size = new Size(400, 20);
        this.tbpg_Scripts.Controls.Add(this.chkScriptMachineOnStart);
        this.tbpg_Scripts.Controls.Add(this.scriptMachineOnStart);
        this.chkScriptMachineOnStartLoop.Text = "MachineOnStartLoop";
        this.chkScriptMachineOnStartLoop.Location = new Point(6, 244);
        this.chkScriptMachineOnStartLoop.AutoSize = true;
        this.scriptMachineOnStartLoop.Location = new Point(180, 244);
        this.scriptMachineOnStartLoop.Size = new Size(400, 20);
        this.tbpg_Scripts.Controls.Add(this.chkScriptMachineOnStartLoop);
        this.tbpg_Scripts.Controls.Add(this.scriptMachineOnStartLoop);
        this.chkScriptMachineOnEnd.Text = "MachineOnEnd";
        this.chkScriptMachineOnEnd.Location = new Point(6, 270);
        this.chkScriptMachineOnEnd.AutoSize = true;
        this.scriptMachineOnEnd.Location = new Point(180, 270);
        this.scriptMachineOnEnd.Size = new Size(400, 20);
        this.tbpg_Scripts.Controls.Add(this.chkScriptMachineOnEnd);
        this.tbpg_Scripts.Controls.Add(this.scriptMachineOnEnd);
        this.chkScriptGCodeOnPause.Text = "GCodeOnPause";
        this.chkScriptGCodeOnPause.Location = new Point(6, 296);
        this.chkScriptGCodeOnPause.AutoSize = true;
        this.scriptGCodeOnPause.Location = new Point(180, 296);
        this.scriptGCodeOnPause.Size = new Size(400, 20);
        this.tbpg_Scripts.Controls.Add(this.chkScriptGCodeOnPause);
        this.tbpg_Scripts.Controls.Add(this.scriptGCodeOnPause);
        this.chkScriptGCodeOnCommand.Text = "GCodeOnCommand";
        this.chkScriptGCodeOnCommand.Location = new Point(6, 322);
        this.chkScriptGCodeOnCommand.AutoSize = true;
        this.scriptGCodeOnCommand.Location = new Point(180, 322);
        this.scriptGCodeOnCommand.Size = new Size(400, 20);
        this.tbpg_Scripts.Controls.Add(this.chkScriptGCodeOnCommand);
        this.tbpg_Scripts.Controls.Add(this.scriptGCodeOnCommand);
        this.tbpg_Materials.Controls.Add(this.materialList);
        this.materialNumber.Location = new Point(360, 6);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialNumber", Location = new Point(240, 9), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialNumber);
        this.materialNameBox.Location = new Point(360, 32);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialNameBox", Location = new Point(240, 35), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialNameBox);
        this.materialDescriptionBox.Location = new Point(360, 58);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialDescriptionBox", Location = new Point(240, 61), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialDescriptionBox);
        this.materialKindBox.Location = new Point(360, 84);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialKindBox", Location = new Point(240, 87), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialKindBox);
        this.materialPositionX.Location = new Point(360, 110);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialPositionX", Location = new Point(240, 113), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialPositionX);
        this.materialPositionY.Location = new Point(360, 136);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialPositionY", Location = new Point(240, 139), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialPositionY);
        this.materialPositionZ.Location = new Point(360, 162);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialPositionZ", Location = new Point(240, 165), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialPositionZ);
        this.materialSizeX.Location = new Point(360, 188);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialSizeX", Location = new Point(240, 191), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialSizeX);
        this.materialSizeY.Location = new Point(360, 214);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialSizeY", Location = new Point(240, 217), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialSizeY);
        this.materialSizeZ.Location = new Point(360, 240);
        this.tbpg_Materials.Controls.Add(new Label { Text = "materialSizeZ", Location = new Point(240, 243), AutoSize = true });
        this.tbpg_Materials.Controls.Add(this.materialSizeZ);
        this.saveMaterialButton.Location = new Point(240, 266);
        this.tbpg_Materials.Controls.Add(this.saveMaterialButton);
        this.addMaterialButton.Location = new Point(240, 292);
        this.tbpg_Materials.Controls.Add(this.addMaterialButton);
        this.deleteMaterialButton.Location = new Point(240, 318);
        this.tbpg_Materials.Controls.Add(this.deleteMaterialButton);
        this.tbpg_Tools.Controls.Add(this.toolList);
        this.toolNumber.Location = new Point(360, 6);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolNumber", Location = new Point(240, 9), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolNumber);
        this.toolNameBox.Location = new Point(360, 32);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolNameBox", Location = new Point(240, 35), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolNameBox);
        this.toolDescriptionBox.Location = new Point(360, 58);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolDescriptionBox", Location = new Point(240, 61), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolDescriptionBox);
        this.toolShapeBox.Location = new Point(360, 84);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolShapeBox", Location = new Point(240, 87), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolShapeBox);
        this.toolDiameter.Location = new Point(360, 110);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolDiameter", Location = new Point(240, 113), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolDiameter);
        this.toolXOffset.Location = new Point(360, 136);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolXOffset", Location = new Point(240, 139), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolXOffset);
        this.toolZOffset.Location = new Point(360, 162);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolZOffset", Location = new Point(240, 165), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolZOffset);
        this.toolChangeX.Location = new Point(360, 188);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolChangeX", Location = new Point(240, 191), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolChangeX);
        this.toolChangeY.Location = new Point(360, 214);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolChangeY", Location = new Point(240, 217), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolChangeY);
        this.toolChangeZ.Location = new Point(360, 240);
        this.tbpg_Tools.Controls.Add(new Label { Text = "toolChangeZ", Location = new Point(240, 243), AutoSize = true });
        this.tbpg_Tools.Controls.Add(this.toolChangeZ);
        this.saveToolButton.Location = new Point(240, 266);
        this.tbpg_Tools.Controls.Add(this.saveToolButton);
        this.addToolButton.Location = new Point(240, 292);
        this.tbpg_Tools.Controls.Add(this.addToolButton);
        this.deleteToolButton.Location = new Point(240, 318);
        this.tbpg_Tools.Controls.Add(this.deleteToolButton);
        this.tbpg_Positions.Controls.Add(this.positionList);
        this.axisGroup.Location = new Point(240, 6);
        this.axisGroup.Size = new Size(240, 270);
        this.axis1Value.Location = new Point(120, 16);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 1", Location = new Point(8, 19), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis1Value);
        this.axis2Value.Location = new Point(120, 42);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 2", Location = new Point(8, 45), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis2Value);
        this.axis3Value.Location = new Point(120, 68);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 3", Location = new Point(8, 71), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis3Value);
        this.axis4Value.Location = new Point(120, 94);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 4", Location = new Point(8, 97), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis4Value);
        this.axis5Value.Location = new Point(120, 120);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 5", Location = new Point(8, 123), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis5Value);
        this.axis6Value.Location = new Point(120, 146);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 6", Location = new Point(8, 149), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis6Value);
        this.axis7Value.Location = new Point(120, 172);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 7", Location = new Point(8, 175), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis7Value);
        this.axis8Value.Location = new Point(120, 198);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 8", Location = new Point(8, 201), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis8Value);
        this.axis9Value.Location = new Point(120, 224);
        this.axisGroup.Controls.Add(new Label { Text = "Axis 9", Location = new Point(8, 227), AutoSize = true });
        this.axisGroup.Controls.Add(this.axis9Value);
        this.tbpg_Positions.Controls.Add(this.axisGroup);
        this.savePositionButton.Location = new Point(240, 282);
        this.resetPositionButton.Location = new Point(340, 282);
        this.tbpg_Positions.Controls.Add(this.savePositionButton);
        this.tbpg_Positions.Controls.Add(this.resetPositionButton);
        this.tbpg_ControlPanel.Text = "ControlPanel";
        this.tabPages.TabPages.Add(this.tbpg_ControlPanel);
        this.tbpg_Axes.Text = "Axes";
        this.tabPages.TabPages.Add(this.tbpg_Axes);
        this.tbpg_Scripts.Text = "Scripts";
        this.tabPages.TabPages.Add(this.tbpg_Scripts);
        this.tbpg_Materials.Text = "Materials";
        this.tabPages.TabPages.Add(this.tbpg_Materials);
        this.tbpg_Tools.Text = "Tools";
        this.tabPages.TabPages.Add(this.tbpg_Tools);
        this.tbpg_Positions.Text = "Positions";
        this.tabPages.TabPages.Add(this.tbpg_Positions);
        this.tabPages.Dock = DockStyle.Fill;
        this.machineTypeBox.Format += new ListControlConvertEventHandler(this.FormatMachineType);
        this.axisBox1.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.axisBox2.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.axisBox3.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.axisBox4.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.axisBox5.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.axisBox6.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.axisBox7.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.axisBox8.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.axisBox9.Format += new ListControlConvertEventHandler(this.FormatAxis);
        this.slaveBox1.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.slaveBox2.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.slaveBox3.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.slaveBox4.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.slaveBox5.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.slaveBox6.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.slaveBox7.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.slaveBox8.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.slaveBox9.Format += new ListControlConvertEventHandler(this.FormatAxisFunction);
        this.materialList.Format += new ListControlConvertEventHandler(this.FormatMaterial);
        this.materialKindBox.Format += new ListControlConvertEventHandler(this.FormatMaterialKind);
        this.materialList.SelectedIndexChanged += new EventHandler(this.OnMaterialSelected);
        this.saveMaterialButton.Click += new EventHandler(this.SaveMaterial);
        this.addMaterialButton.Click += new EventHandler(this.AddMaterial);
        this.deleteMaterialButton.Click += new EventHandler(this.DeleteMaterial);
        this.toolList.Format += new ListControlConvertEventHandler(this.FormatTool);
        this.toolShapeBox.Format += new ListControlConvertEventHandler(this.FormatToolShape);
        this.toolList.SelectedIndexChanged += new EventHandler(this.OnToolSelected);
        this.saveToolButton.Click += new EventHandler(this.SaveTool);
        this.addToolButton.Click += new EventHandler(this.AddTool);
        this.deleteToolButton.Click += new EventHandler(this.DeleteTool);
        this.positionList.Format += new ListControlConvertEventHandler(this.FormatAxisPosition);
        this.positionList.SelectedIndexChanged += new EventHandler(this.OnAxisPositionSelected);
        this.savePositionButton.Click += new EventHandler(this.SaveAxisPosition);
        this.resetPositionButton.Click += new EventHandler(this.ResetAxisForm);
        this.okButton.Click += new EventHandler(this.OnOkClicked);
        this.okButton.Click += new EventHandler(this.ook_Ok_Click);
        this.tabPages.Selecting += new TabControlCancelEventHandler(this.tabPages_Selecting);
        this.colorsButton.Click += delegate(object sender, EventArgs e) { this.funcHandler(sender, e); };
        this.statusFlagsButton.Click += delegate(object sender, EventArgs e) { this.funcHandler(sender, e); };
        this.calibrationButton.Click += delegate(object sender, EventArgs e) { this.funcHandler(sender, e); };
        this.okButton.Text = "OK";
        this.okButton.DialogResult = DialogResult.OK;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.DialogResult = DialogResult.Cancel;
        Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 34 };
        this.okButton.Location = new Point(6, 6);
        this.cancelButton.Location = new Point(102, 6);
        buttons.Controls.Add(this.okButton);
        buttons.Controls.Add(this.cancelButton);
        this.Controls.Add(this.tabPages);
        this.Controls.Add(buttons);
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(960, 640);
        this.FormBorderStyle = FormBorderStyle.Sizable;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Name = "CncSettingsForm";
        this.Text = "Settings";
        this.ResumeLayout(false);
    }

    private static Control LabelledCell(string text, Control control)
    {
        FlowLayoutPanel cell = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
        cell.Controls.Add(new Label { Text = text, Size = new Size(200, 20), TextAlign = ContentAlignment.MiddleLeft });
        cell.Controls.Add(control);
        return cell;
    }
}
