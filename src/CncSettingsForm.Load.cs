/*
 * Copies the values of the settings object held in `setting` into this form's controls. The
 * handlers attached by WireChangeHandlers are detached first, so they do not run while the
 * controls are filled. Most numeric values are expressed in setting.UnitsCNC through ToVALUE, cast
 * to decimal and clamped into the target NumericUpDown's range. List indexes are applied only when
 * the list is long enough, and packed integers are split across groups of check boxes. Before the
 * axis controls are filled, repeated axis assignments are reset to None on the settings object
 * itself, so loading can change the settings it reads. An exception stops the copy at that point
 * and shows one dialog, and the finally block re-attaches the handlers on both the normal and the
 * failing path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CncMachine;

public sealed partial class CncSettingsForm : Form {
	/// <summary>
	/// Everything runs inside one try block and the controls are filled top to bottom. If a step
	/// throws partway, the controls before it already hold the new values and those after it keep
	/// whatever they showed before. The method returns nothing and reports a failure only through
	/// the dialog in the catch block, never by rethrowing.
	/// </summary>
	private void LoadSettings() {
		try {
			// Detaches the change handlers before any control value is set. Its counterpart,
			// WireChangeHandlers, sits in the finally block, which runs even when a later step (or
			// this call itself) throws.
			UnwireChangeHandlers();
			// The enum is cast to int before assignment. The combo box matches SelectedItem
			// against its items with Equals, so it finds an entry only if the items are boxed int
			// values equal to this number. A boxed enum value would not compare equal to a boxed
			// int.
			machineTypeBox.SelectedItem = (int)setting.MachineType;
			// Pattern used for most numeric boxes below. The stored quantity is expressed in
			// setting.UnitsCNC via ToVALUE, its Number is cast to decimal, then Math.Min caps it
			// at the box's Maximum and Math.Max raises it to the Minimum. NumericUpDown.Value
			// throws ArgumentOutOfRangeException outside that range, so without the clamp a single
			// out-of-range setting would end the load. Example with a range of 0 to 500: 750
			// becomes 500, -3 becomes 0, and 120 stays 120.
			xyuvDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.XYUVDistance.ToVALUE(setting.UnitsCNC).Number), xyuvDistanceBox.Maximum), xyuvDistanceBox.Minimum);
			// Receives the raw stored count, not the clamped value written into numberOfAxesBox on
			// the next line. If the stored count lies outside that box's range, the axis controls
			// and the box can show different counts.
			UpdateAxisControls(setting.NumberOfAxes);
			// Clamped like the other numeric boxes. With a range of 1 to 9, a stored 12 shows as
			// 9, while UpdateAxisControls above already got 12.
			numberOfAxesBox.Value = Math.Max(Math.Min((decimal)setting.NumberOfAxes, numberOfAxesBox.Maximum), numberOfAxesBox.Minimum);
			// usedAxes has nine slots, one per axis position, and every slot starts as
			// AxisEnum.None. A slot is overwritten with an axis only when that axis is accepted
			// for its position. Slots still holding None keep None counted as used, which is what
			// lets None values pass through the filter below unchanged.
			List<AxisEnum> usedAxes = new List<AxisEnum>();
			usedAxes.Add(AxisEnum.None);
			usedAxes.Add(AxisEnum.None);
			usedAxes.Add(AxisEnum.None);
			usedAxes.Add(AxisEnum.None);
			usedAxes.Add(AxisEnum.None);
			usedAxes.Add(AxisEnum.None);
			usedAxes.Add(AxisEnum.None);
			usedAxes.Add(AxisEnum.None);
			usedAxes.Add(AxisEnum.None);
			// Duplicate filter, run from Axis1 to Axis9 in that order. An axis already present in
			// usedAxes is reset to None on the settings object itself; otherwise it claims its
			// slot. Earlier positions win: with Axis1 = A, Axis2 = B and Axis4 = A, Axis4 becomes
			// None while Axis1 and Axis2 keep their values. A None axis always takes the first
			// branch, because None is preloaded.
			if (usedAxes.Contains(setting.Axis1)) {
				setting.Axis1 = AxisEnum.None;
			} else {
				// Recording Axis1 in slot 0 makes any later position holding the same axis fall
				// into the reset branch.
				usedAxes[0] = setting.Axis1;
			}
			if (usedAxes.Contains(setting.Axis2)) {
				setting.Axis2 = AxisEnum.None;
			} else {
				usedAxes[1] = setting.Axis2;
			}
			// By now slots 0 and 1 hold whichever of Axis1 and Axis2 were accepted, so Axis3 is
			// reset only if it repeats one of them.
			if (usedAxes.Contains(setting.Axis3)) {
				setting.Axis3 = AxisEnum.None;
			} else {
				usedAxes[2] = setting.Axis3;
			}
			if (usedAxes.Contains(setting.Axis4)) {
				setting.Axis4 = AxisEnum.None;
			} else {
				usedAxes[3] = setting.Axis4;
			}
			// Axis5 is compared against the accepted values of positions 1 to 4 and against the
			// None placeholders still in the later slots.
			if (usedAxes.Contains(setting.Axis5)) {
				setting.Axis5 = AxisEnum.None;
			} else {
				usedAxes[4] = setting.Axis5;
			}
			if (usedAxes.Contains(setting.Axis6)) {
				setting.Axis6 = AxisEnum.None;
			} else {
				usedAxes[5] = setting.Axis6;
			}
			if (usedAxes.Contains(setting.Axis7)) {
				setting.Axis7 = AxisEnum.None;
			} else {
				usedAxes[6] = setting.Axis7;
			}
			if (usedAxes.Contains(setting.Axis8)) {
				setting.Axis8 = AxisEnum.None;
			} else {
				usedAxes[7] = setting.Axis8;
			}
			// Last position. Axis9 is rejected if it repeats any axis accepted in slots 0 to 7.
			// usedAxes is not read again after this block.
			if (usedAxes.Contains(setting.Axis9)) {
				setting.Axis9 = AxisEnum.None;
			} else {
				usedAxes[8] = setting.Axis9;
			}
			// Called after the duplicate filter, so it works on the cleaned assignments rather
			// than the values the settings held when loading began.
			setting.SetAxisNames();
			// The combo boxes, labels and captions all read the cleaned values. A position that
			// was reset as a duplicate shows None in its combo box (if None is among its items)
			// and the text "None" in its label and caption.
			axisBox1.SelectedItem = setting.Axis1;
			axisBox2.SelectedItem = setting.Axis2;
			axisBox3.SelectedItem = setting.Axis3;
			axisBox4.SelectedItem = setting.Axis4;
			axisBox5.SelectedItem = setting.Axis5;
			axisBox6.SelectedItem = setting.Axis6;
			axisBox7.SelectedItem = setting.Axis7;
			axisBox8.SelectedItem = setting.Axis8;
			axisBox9.SelectedItem = setting.Axis9;
			// Each slave box takes the AxisNFunc value of the same position. These values were not
			// part of the duplicate filter and are copied as stored.
			slaveBox1.SelectedItem = setting.Axis1Func;
			slaveBox2.SelectedItem = setting.Axis2Func;
			slaveBox3.SelectedItem = setting.Axis3Func;
			slaveBox4.SelectedItem = setting.Axis4Func;
			slaveBox5.SelectedItem = setting.Axis5Func;
			slaveBox6.SelectedItem = setting.Axis6Func;
			slaveBox7.SelectedItem = setting.Axis7Func;
			slaveBox8.SelectedItem = setting.Axis8Func;
			slaveBox9.SelectedItem = setting.Axis9Func;
			// The label text comes from the enum's ToString. That yields the member name, or the
			// plain number for a value that matches no named member.
			axisLabel1.Text = setting.Axis1.ToString();
			axisLabel2.Text = setting.Axis2.ToString();
			axisLabel3.Text = setting.Axis3.ToString();
			axisLabel4.Text = setting.Axis4.ToString();
			axisLabel5.Text = setting.Axis5.ToString();
			axisLabel6.Text = setting.Axis6.ToString();
			axisLabel7.Text = setting.Axis7.ToString();
			axisLabel8.Text = setting.Axis8.ToString();
			axisLabel9.Text = setting.Axis9.ToString();
			axisCaption1.Text = setting.Axis1.ToString();
			axisCaption2.Text = setting.Axis2.ToString();
			axisCaption3.Text = setting.Axis3.ToString();
			axisCaption4.Text = setting.Axis4.ToString();
			axisCaption5.Text = setting.Axis5.ToString();
			axisCaption6.Text = setting.Axis6.ToString();
			axisCaption7.Text = setting.Axis7.ToString();
			axisCaption8.Text = setting.Axis8.ToString();
			axisCaption9.Text = setting.Axis9.ToString();
			// OnUnitsChanged is removed from both radio buttons before their Checked values are
			// set and added back right after, so selecting the stored unit does not run it. This
			// is done here directly, in addition to the Unwire/Wire pair. Removing a delegate that
			// is not subscribed has no effect on a .NET event.
			millimetersRadio.CheckedChanged -= new EventHandler(OnUnitsChanged);
			inchesRadio.CheckedChanged -= new EventHandler(OnUnitsChanged);
			// Both radios compare against setting.Units, while the numeric conversions use
			// setting.UnitsCNC. If Units is neither Millimeters nor Inches, both radios end up
			// unchecked. Setting an auto-check radio to true clears its siblings in the same
			// container, and the second line then writes the matching false or true.
			millimetersRadio.Checked = (setting.Units == UnitsEnum.Millimeters);
			inchesRadio.Checked = (setting.Units == UnitsEnum.Inches);
			millimetersRadio.CheckedChanged += new EventHandler(OnUnitsChanged);
			inchesRadio.CheckedChanged += new EventHandler(OnUnitsChanged);
			// Copied as plain check states. Their handlers are detached at this point, so the
			// assignments alone change only the displayed state.
			speedOverrideCheck.Checked = setting.SpeedOverride;
			speedOverrideFeedOnlyCheck.Checked = setting.SpeedOverrideFeedOnly;
			// Each radio tests SpeedCalcAxes against one member. A value equal to one of the four
			// checks exactly that radio, and any other value leaves all four unchecked.
			speedCalcAllRadio.Checked = (setting.SpeedCalcAxes == SpeedCalcAxesEnum.All);
			speedCalcLinearRadio.Checked = (setting.SpeedCalcAxes == SpeedCalcAxesEnum.LinearOnly);
			speedCalcLinearRotationRadio.Checked = (setting.SpeedCalcAxes == SpeedCalcAxesEnum.LinearWithRotation);
			speedCalcTowersRadio.Checked = (setting.SpeedCalcAxes == SpeedCalcAxesEnum.Towers);
			// Feed and traverse use the convert-and-clamp pattern. If Number is a double, the cast
			// to decimal throws OverflowException for NaN, infinity or magnitudes beyond decimal's
			// range. That exception is caught below and ends the load at this line.
			feedBox.Value = Math.Max(Math.Min((decimal)(setting.Feed.ToVALUE(setting.UnitsCNC).Number), feedBox.Maximum), feedBox.Minimum);
			traverseBox.Value = Math.Max(Math.Min((decimal)(setting.Traverse.ToVALUE(setting.UnitsCNC).Number), traverseBox.Maximum), traverseBox.Minimum);
			// A skin name not among skinBox's items falls back to the first entry. This fallback
			// needs at least one item: with an empty list, SelectedIndex = 0 throws
			// ArgumentOutOfRangeException and the catch block takes over.
			if (skinBox.Items.Contains(setting.SkinName)) {
				skinBox.SelectedItem = setting.SkinName;
			} else {
				skinBox.SelectedIndex = 0;
			}
			// LookaheadAngle is clamped as a plain number, with no ToVALUE conversion. The
			// lookahead radius on the next line is converted into UnitsCNC first.
			lookaheadAngleBox.Value = Math.Max(Math.Min((decimal)setting.LookaheadAngle, lookaheadAngleBox.Maximum), lookaheadAngleBox.Minimum);
			lookaheadRadiusBox.Value = Math.Max(Math.Min((decimal)(setting.LookaheadRadius.ToVALUE(setting.UnitsCNC).Number), lookaheadRadiusBox.Maximum), lookaheadRadiusBox.Minimum);
			// Copied as plain flags; they take no conversion and need no range check.
			lookaheadDominantCheck.Checked = setting.LookaheadDominantEnabled;
			splitArcsCheck.Checked = setting.SplitArcs;
			// The interpolation resolution uses the convert-and-clamp pattern, so its shown value
			// depends on UnitsCNC.
			interpolationResolutionBox.Value = Math.Max(Math.Min((decimal)(setting.InterpolationResolution.ToVALUE(setting.UnitsCNC).Number), interpolationResolutionBox.Maximum), interpolationResolutionBox.Minimum);
			// SpeedTolerance is clamped as a plain number, with no unit conversion.
			speedToleranceBox.Value = Math.Max(Math.Min((decimal)(setting.SpeedTolerance), speedToleranceBox.Maximum), speedToleranceBox.Minimum);
			// The display resolution is converted into UnitsCNC; the segment count on the next
			// line is clamped as a bare number.
			displayResolutionBox.Value = Math.Max(Math.Min((decimal)(setting.DisplayResolution.ToVALUE(setting.UnitsCNC).Number), displayResolutionBox.Maximum), displayResolutionBox.Minimum);
			displaySegmentsBox.Value = Math.Max(Math.Min((decimal)setting.DisplaySegments, displaySegmentsBox.Maximum), displaySegmentsBox.Minimum);
			// DisplayLimit is divided by 1000 before clamping, so the box shows it in thousands: a
			// stored 50000 appears as 50, and the box range applies to that scaled figure.
			displayLimitBox.Value = Math.Max(Math.Min((decimal)(setting.DisplayLimit / 1000), displayLimitBox.Maximum), displayLimitBox.Minimum);
			displayViewHoverCheck.Checked = setting.DisplayViewHover;
			// Rotation is clamped as a plain number. The two mirror flags after it are copied as
			// check states.
			displayRotationBox.Value = Math.Max(Math.Min((decimal)(setting.DisplayTransformRotation), displayRotationBox.Maximum), displayRotationBox.Minimum);
			displayMirrorXCheck.Checked = setting.DisplayTransformMirrorX;
			displayMirrorYCheck.Checked = setting.DisplayTransformMirrorY;
			// The optimization threshold goes through ToVALUE and the box range like the distance
			// values above.
			optimizationThresholdBox.Value = Math.Max(Math.Min((decimal)(setting.OptimizationThreshold.ToVALUE(setting.UnitsCNC).Number), optimizationThresholdBox.Maximum), optimizationThresholdBox.Minimum);
			// The editor path is copied as text without checks. In WinForms, assigning null to
			// Text leaves the box empty.
			gcodeEditorBox.Text = setting.GCodeEditor;
			// The five external-pin flags are copied one to one. Whether they can be combined is
			// not enforced here.
			extPinEnabledCheck.Checked = setting.ExtPinEnabled;
			extPinInvertCheck.Checked = setting.ExtPinInvert;
			extPinIsEStopCheck.Checked = setting.ExtPinIsEStop;
			extPinIsPauseCheck.Checked = setting.ExtPinIsPause;
			extPinTriggerOnlyCheck.Checked = setting.ExtPinTriggerOnly;
			// A pin index is applied only when the list has more items than the index. An index
			// that is too large keeps the box's current selection instead of throwing. Example:
			// with 8 items, a stored 7 selects the last item, while a stored 8 leaves the
			// selection as it was.
			if (spindleOutputPinBox.Items.Count > setting.Spindle_OutputPin) {
				spindleOutputPinBox.SelectedIndex = setting.Spindle_OutputPin;
			}
			if (spindleDirectionPinBox.Items.Count > setting.Spindle_DirectionOutputPin) {
				spindleDirectionPinBox.SelectedIndex = setting.Spindle_DirectionOutputPin;
			}
			if (spindleSpeedPinBox.Items.Count > setting.Spindle_SpeedOutputPin) {
				spindleSpeedPinBox.SelectedIndex = setting.Spindle_SpeedOutputPin;
			}
			// The spindle speed range and the four delays are clamped as plain numbers, with no
			// ToVALUE conversion. Min and max are clamped independently and not compared with each
			// other.
			spindleSpeedMinBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_SpeedMin), spindleSpeedMinBox.Maximum), spindleSpeedMinBox.Minimum);
			spindleSpeedMaxBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_SpeedMax), spindleSpeedMaxBox.Maximum), spindleSpeedMaxBox.Minimum);
			spindlePauseCheck.Checked = setting.Spindle_Pause;
			spindleDelayCWOnBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_DelayCWOn), spindleDelayCWOnBox.Maximum), spindleDelayCWOnBox.Minimum);
			spindleDelayCWOffBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_DelayCWOff), spindleDelayCWOffBox.Maximum), spindleDelayCWOffBox.Minimum);
			spindleDelayCCWOnBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_DelayCCWOn), spindleDelayCCWOnBox.Maximum), spindleDelayCCWOnBox.Minimum);
			spindleDelayCCWOffBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_DelayCCWOff), spindleDelayCCWOffBox.Maximum), spindleDelayCCWOffBox.Minimum);
			// The RC controller flag is a plain check. The hi and lo values after it are cast
			// straight into their boxes.
			spindleRCControllerCheck.Checked = setting.Spindle_RCController;
			spindleRCHiBox.Value = (decimal)setting.Spindle_RCControllerHi;
			spindleRCLoBox.Value = (decimal)setting.Spindle_RCControllerLo;
			// The two coolant pins and the pause output pin use the same length guard as the
			// spindle pins, so an oversized index keeps the previous selection.
			if (coolantM7PinBox.Items.Count > setting.CoolantM7_OutputPin) {
				coolantM7PinBox.SelectedIndex = setting.CoolantM7_OutputPin;
			}
			if (coolantM8PinBox.Items.Count > setting.CoolantM8_OutputPin) {
				coolantM8PinBox.SelectedIndex = setting.CoolantM8_OutputPin;
			}
			if (pauseOutputPinBox.Items.Count > setting.Pause_OutputPin) {
				pauseOutputPinBox.SelectedIndex = setting.Pause_OutputPin;
			}
			// The output selector gets index 1 for true and 0 for false, so its list must hold at
			// least two entries for the true case.
			motorEnableOutputBox.SelectedIndex = (setting.OutMotorEnable_Output ? 1 : 0);
			motorEnableOnExitCheck.Checked = setting.OutMotorEnable_OnExit;
			// The two M-code output flags and the eight invert flags that follow are copied one to
			// one, with no unit handling.
			outM62M63Check.Checked = setting.OutM62M63_Output;
			outM64M65Check.Checked = setting.OutM64M65_Output;
			out1InvertCheck.Checked = setting.Out1Invert;
			out2InvertCheck.Checked = setting.Out2Invert;
			out3InvertCheck.Checked = setting.Out3Invert;
			out4InvertCheck.Checked = setting.Out4Invert;
			out5InvertCheck.Checked = setting.Out5Invert;
			out6InvertCheck.Checked = setting.Out6Invert;
			out7InvertCheck.Checked = setting.Out7Invert;
			motorEnableInvertCheck.Checked = setting.OutMotorEnableInvert;
			// The spindle, coolant, M62/M63 and M64/M65 blocks share one shape: an enable flag, an
			// address and a register clamped as plain numbers, and a low-speed flag. The spindle
			// block adds a base frequency and a speed range. The position block further down has
			// an address but no register box.
			spindleI2CCheck.Checked = setting.Spindle_I2C;
			spindleI2CAddressBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_I2CAddress), spindleI2CAddressBox.Maximum), spindleI2CAddressBox.Minimum);
			spindleI2CRegisterBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_I2CRegister), spindleI2CRegisterBox.Maximum), spindleI2CRegisterBox.Minimum);
			spindleI2CLowSpeedCheck.Checked = setting.Spindle_I2CLowSpeed;
			// The base frequency and the I2C speed range are clamped as bare numbers,
			// independently of the spindle speed range loaded earlier.
			spindleI2CBaseFreqBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_I2CBaseFreq), spindleI2CBaseFreqBox.Maximum), spindleI2CBaseFreqBox.Minimum);
			spindleI2CSpeedMinBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_I2CSpeedMin), spindleI2CSpeedMinBox.Maximum), spindleI2CSpeedMinBox.Minimum);
			spindleI2CSpeedMaxBox.Value = Math.Max(Math.Min((decimal)(setting.Spindle_I2CSpeedMax), spindleI2CSpeedMaxBox.Maximum), spindleI2CSpeedMaxBox.Minimum);
			coolantI2CCheck.Checked = setting.Coolant_I2C;
			coolantI2CAddressBox.Value = Math.Max(Math.Min((decimal)(setting.Coolant_I2CAddress), coolantI2CAddressBox.Maximum), coolantI2CAddressBox.Minimum);
			coolantI2CRegisterBox.Value = Math.Max(Math.Min((decimal)(setting.Coolant_I2CRegister), coolantI2CRegisterBox.Maximum), coolantI2CRegisterBox.Minimum);
			coolantI2CLowSpeedCheck.Checked = setting.Coolant_I2CLowSpeed;
			// The M62/M63 block repeats the spindle I2C layout without the frequency and speed
			// values.
			m62M63I2CCheck.Checked = setting.OutM62M63_I2C;
			m62M63I2CAddressBox.Value = Math.Max(Math.Min((decimal)(setting.OutM62M63_I2CAddress), m62M63I2CAddressBox.Maximum), m62M63I2CAddressBox.Minimum);
			m62M63I2CRegisterBox.Value = Math.Max(Math.Min((decimal)(setting.OutM62M63_I2CRegister), m62M63I2CRegisterBox.Maximum), m62M63I2CRegisterBox.Minimum);
			m62M63I2CLowSpeedCheck.Checked = setting.OutM62M63_I2CLowSpeed;
			m64M65I2CCheck.Checked = setting.OutM64M65_I2C;
			m64M65I2CAddressBox.Value = Math.Max(Math.Min((decimal)(setting.OutM64M65_I2CAddress), m64M65I2CAddressBox.Maximum), m64M65I2CAddressBox.Minimum);
			m64M65I2CRegisterBox.Value = Math.Max(Math.Min((decimal)(setting.OutM64M65_I2CRegister), m64M65I2CRegisterBox.Maximum), m64M65I2CRegisterBox.Minimum);
			m64M65I2CLowSpeedCheck.Checked = setting.OutM64M65_I2CLowSpeed;
			// The position block reads the OutCurrentPosition_* settings. It is followed by a UART
			// option whose baud value is cast directly into its box.
			positionI2CCheck.Checked = setting.OutCurrentPosition_I2C;
			positionI2CAddressBox.Value = Math.Max(Math.Min((decimal)(setting.OutCurrentPosition_I2CAddress), positionI2CAddressBox.Maximum), positionI2CAddressBox.Minimum);
			positionI2CLowSpeedCheck.Checked = setting.OutCurrentPosition_I2CLowSpeed;
			positionUartCheck.Checked = setting.OutCurrentPosition_UART;
			positionUartBaudBox.Value = (decimal)setting.OutCurrentPosition_UART_BAUD;
			// OutCurrentPosition_AxesCount packs two values. The low four bits are the count shown
			// in the box (0 to 15), and bit value 16 is a separate flag. Example: a stored 19 is
			// 16 + 3, so the box gets 3 and the flag check is set; a stored 3 gives 3 with the
			// flag clear. Bits above 16 are not shown anywhere.
			positionAxesCountBox.Value = (setting.OutCurrentPosition_AxesCount & 15);
			positionAxesFlagCheck.Checked = ((setting.OutCurrentPosition_AxesCount & 16) == 16);
			// Reverse and invert flags are copied by position number. They are not linked to which
			// axis the position was assigned in the filter above.
			axisReverseCheck1.Checked = setting.Axis1Reverse;
			axisReverseCheck2.Checked = setting.Axis2Reverse;
			axisReverseCheck3.Checked = setting.Axis3Reverse;
			axisReverseCheck4.Checked = setting.Axis4Reverse;
			axisReverseCheck5.Checked = setting.Axis5Reverse;
			axisReverseCheck6.Checked = setting.Axis6Reverse;
			axisReverseCheck7.Checked = setting.Axis7Reverse;
			axisReverseCheck8.Checked = setting.Axis8Reverse;
			axisReverseCheck9.Checked = setting.Axis9Reverse;
			axisInvertCheck1.Checked = setting.Axis1Invert;
			axisInvertCheck2.Checked = setting.Axis2Invert;
			axisInvertCheck3.Checked = setting.Axis3Invert;
			axisInvertCheck4.Checked = setting.Axis4Invert;
			axisInvertCheck5.Checked = setting.Axis5Invert;
			axisInvertCheck6.Checked = setting.Axis6Invert;
			axisInvertCheck7.Checked = setting.Axis7Invert;
			axisInvertCheck8.Checked = setting.Axis8Invert;
			axisInvertCheck9.Checked = setting.Axis9Invert;
			// Steps per unit are always read in millimetres and then scaled, instead of being
			// converted through UnitsCNC like the other per-axis values. factor stays 1 for any
			// UnitsCNC other than Inches and becomes 25.4, the number of millimetres in an inch,
			// for inches.
			double factor = 1;
			if (setting.UnitsCNC == AxisMapper.UNITS.Inches) {
				factor = 25.4;
			}
			// Each steps value is multiplied by factor, rounded to three decimals with Math.Round,
			// then cast and clamped. Example in inches: 80 steps per millimetre gives 80 × 25.4 =
			// 2032. A value of 26.6667 gives 677.33418, which rounds to 677.334. In millimetres
			// the factor is 1 and only the rounding applies.
			stepsBox1.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis1StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox1.Maximum), stepsBox1.Minimum);
			stepsBox2.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis2StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox2.Maximum), stepsBox2.Minimum);
			stepsBox3.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis3StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox3.Maximum), stepsBox3.Minimum);
			stepsBox4.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis4StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox4.Maximum), stepsBox4.Minimum);
			stepsBox5.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis5StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox5.Maximum), stepsBox5.Minimum);
			stepsBox6.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis6StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox6.Maximum), stepsBox6.Minimum);
			stepsBox7.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis7StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox7.Maximum), stepsBox7.Minimum);
			stepsBox8.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis8StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox8.Maximum), stepsBox8.Minimum);
			stepsBox9.Value = Math.Max(Math.Min((decimal)(Math.Round(factor * (setting.Axis9StepsPerUnit.ToVALUE(AxisMapper.UNITS.Millimeters).Number), 3)), stepsBox9.Maximum), stepsBox9.Minimum);
			// Limit1 values fill the min boxes and Limit2 values the max boxes. Each is clamped to
			// its own box's range, and the two are not compared, so a stored pair with min above
			// max is shown as stored.
			limitMinBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox1.Maximum), limitMinBox1.Minimum);
			limitMinBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox2.Maximum), limitMinBox2.Minimum);
			limitMinBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox3.Maximum), limitMinBox3.Minimum);
			limitMinBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox4.Maximum), limitMinBox4.Minimum);
			limitMinBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox5.Maximum), limitMinBox5.Minimum);
			limitMinBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox6.Maximum), limitMinBox6.Minimum);
			limitMinBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox7.Maximum), limitMinBox7.Minimum);
			limitMinBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox8.Maximum), limitMinBox8.Minimum);
			limitMinBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9Limit1.ToVALUE(setting.UnitsCNC).Number), limitMinBox9.Maximum), limitMinBox9.Minimum);
			// Same conversion as the min boxes. A max box clamps only against its own Minimum and
			// Maximum, not against the min box of the same position.
			limitMaxBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox1.Maximum), limitMaxBox1.Minimum);
			limitMaxBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox2.Maximum), limitMaxBox2.Minimum);
			limitMaxBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox3.Maximum), limitMaxBox3.Minimum);
			limitMaxBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox4.Maximum), limitMaxBox4.Minimum);
			limitMaxBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox5.Maximum), limitMaxBox5.Minimum);
			limitMaxBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox6.Maximum), limitMaxBox6.Minimum);
			limitMaxBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox7.Maximum), limitMaxBox7.Minimum);
			limitMaxBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox8.Maximum), limitMaxBox8.Minimum);
			limitMaxBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9Limit2.ToVALUE(setting.UnitsCNC).Number), limitMaxBox9.Maximum), limitMaxBox9.Minimum);
			// Backlash, initial speed, maximum speed and acceleration for all nine positions use
			// the convert-and-clamp pattern with UnitsCNC, each against its own box range.
			backlashBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox1.Maximum), backlashBox1.Minimum);
			backlashBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox2.Maximum), backlashBox2.Minimum);
			backlashBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox3.Maximum), backlashBox3.Minimum);
			backlashBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox4.Maximum), backlashBox4.Minimum);
			backlashBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox5.Maximum), backlashBox5.Minimum);
			backlashBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox6.Maximum), backlashBox6.Minimum);
			backlashBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox7.Maximum), backlashBox7.Minimum);
			backlashBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox8.Maximum), backlashBox8.Minimum);
			backlashBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9Backlash.ToVALUE(setting.UnitsCNC).Number), backlashBox9.Maximum), backlashBox9.Minimum);
			initSpeedBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox1.Maximum), initSpeedBox1.Minimum);
			initSpeedBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox2.Maximum), initSpeedBox2.Minimum);
			initSpeedBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox3.Maximum), initSpeedBox3.Minimum);
			initSpeedBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox4.Maximum), initSpeedBox4.Minimum);
			initSpeedBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox5.Maximum), initSpeedBox5.Minimum);
			initSpeedBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox6.Maximum), initSpeedBox6.Minimum);
			initSpeedBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox7.Maximum), initSpeedBox7.Minimum);
			initSpeedBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox8.Maximum), initSpeedBox8.Minimum);
			initSpeedBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9InitSpeed.ToVALUE(setting.UnitsCNC).Number), initSpeedBox9.Maximum), initSpeedBox9.Minimum);
			// The maximum speed is loaded independently of the initial speed above; the two are
			// not compared.
			maxSpeedBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox1.Maximum), maxSpeedBox1.Minimum);
			maxSpeedBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox2.Maximum), maxSpeedBox2.Minimum);
			maxSpeedBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox3.Maximum), maxSpeedBox3.Minimum);
			maxSpeedBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox4.Maximum), maxSpeedBox4.Minimum);
			maxSpeedBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox5.Maximum), maxSpeedBox5.Minimum);
			maxSpeedBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox6.Maximum), maxSpeedBox6.Minimum);
			maxSpeedBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox7.Maximum), maxSpeedBox7.Minimum);
			maxSpeedBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox8.Maximum), maxSpeedBox8.Minimum);
			maxSpeedBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9MaxSpeed.ToVALUE(setting.UnitsCNC).Number), maxSpeedBox9.Maximum), maxSpeedBox9.Minimum);
			accelerationBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox1.Maximum), accelerationBox1.Minimum);
			accelerationBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox2.Maximum), accelerationBox2.Minimum);
			accelerationBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox3.Maximum), accelerationBox3.Minimum);
			accelerationBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox4.Maximum), accelerationBox4.Minimum);
			accelerationBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox5.Maximum), accelerationBox5.Minimum);
			accelerationBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox6.Maximum), accelerationBox6.Minimum);
			accelerationBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox7.Maximum), accelerationBox7.Minimum);
			accelerationBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox8.Maximum), accelerationBox8.Minimum);
			accelerationBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9Acceleration.ToVALUE(setting.UnitsCNC).Number), accelerationBox9.Maximum), accelerationBox9.Minimum);
			// The two park positions per axis are converted into UnitsCNC and clamped. These boxes
			// belong to the positions the park radios in the tool-change section refer to.
			park1Box1.Value = Math.Max(Math.Min((decimal)(setting.Axis1Park1.ToVALUE(setting.UnitsCNC).Number), park1Box1.Maximum), park1Box1.Minimum);
			park1Box2.Value = Math.Max(Math.Min((decimal)(setting.Axis2Park1.ToVALUE(setting.UnitsCNC).Number), park1Box2.Maximum), park1Box2.Minimum);
			park1Box3.Value = Math.Max(Math.Min((decimal)(setting.Axis3Park1.ToVALUE(setting.UnitsCNC).Number), park1Box3.Maximum), park1Box3.Minimum);
			park1Box4.Value = Math.Max(Math.Min((decimal)(setting.Axis4Park1.ToVALUE(setting.UnitsCNC).Number), park1Box4.Maximum), park1Box4.Minimum);
			park1Box5.Value = Math.Max(Math.Min((decimal)(setting.Axis5Park1.ToVALUE(setting.UnitsCNC).Number), park1Box5.Maximum), park1Box5.Minimum);
			park1Box6.Value = Math.Max(Math.Min((decimal)(setting.Axis6Park1.ToVALUE(setting.UnitsCNC).Number), park1Box6.Maximum), park1Box6.Minimum);
			park1Box7.Value = Math.Max(Math.Min((decimal)(setting.Axis7Park1.ToVALUE(setting.UnitsCNC).Number), park1Box7.Maximum), park1Box7.Minimum);
			park1Box8.Value = Math.Max(Math.Min((decimal)(setting.Axis8Park1.ToVALUE(setting.UnitsCNC).Number), park1Box8.Maximum), park1Box8.Minimum);
			park1Box9.Value = Math.Max(Math.Min((decimal)(setting.Axis9Park1.ToVALUE(setting.UnitsCNC).Number), park1Box9.Maximum), park1Box9.Minimum);
			park2Box1.Value = Math.Max(Math.Min((decimal)(setting.Axis1Park2.ToVALUE(setting.UnitsCNC).Number), park2Box1.Maximum), park2Box1.Minimum);
			park2Box2.Value = Math.Max(Math.Min((decimal)(setting.Axis2Park2.ToVALUE(setting.UnitsCNC).Number), park2Box2.Maximum), park2Box2.Minimum);
			park2Box3.Value = Math.Max(Math.Min((decimal)(setting.Axis3Park2.ToVALUE(setting.UnitsCNC).Number), park2Box3.Maximum), park2Box3.Minimum);
			park2Box4.Value = Math.Max(Math.Min((decimal)(setting.Axis4Park2.ToVALUE(setting.UnitsCNC).Number), park2Box4.Maximum), park2Box4.Minimum);
			park2Box5.Value = Math.Max(Math.Min((decimal)(setting.Axis5Park2.ToVALUE(setting.UnitsCNC).Number), park2Box5.Maximum), park2Box5.Minimum);
			park2Box6.Value = Math.Max(Math.Min((decimal)(setting.Axis6Park2.ToVALUE(setting.UnitsCNC).Number), park2Box6.Maximum), park2Box6.Minimum);
			park2Box7.Value = Math.Max(Math.Min((decimal)(setting.Axis7Park2.ToVALUE(setting.UnitsCNC).Number), park2Box7.Maximum), park2Box7.Minimum);
			park2Box8.Value = Math.Max(Math.Min((decimal)(setting.Axis8Park2.ToVALUE(setting.UnitsCNC).Number), park2Box8.Maximum), park2Box8.Minimum);
			park2Box9.Value = Math.Max(Math.Min((decimal)(setting.Axis9Park2.ToVALUE(setting.UnitsCNC).Number), park2Box9.Maximum), park2Box9.Minimum);
			// Limit-switch and soft-limit flags for the nine positions are plain booleans copied
			// one to one.
			limitSwitchMinCheck1.Checked = setting.Axis1LimitSwitch1;
			limitSwitchMinCheck2.Checked = setting.Axis2LimitSwitch1;
			limitSwitchMinCheck3.Checked = setting.Axis3LimitSwitch1;
			limitSwitchMinCheck4.Checked = setting.Axis4LimitSwitch1;
			limitSwitchMinCheck5.Checked = setting.Axis5LimitSwitch1;
			limitSwitchMinCheck6.Checked = setting.Axis6LimitSwitch1;
			limitSwitchMinCheck7.Checked = setting.Axis7LimitSwitch1;
			limitSwitchMinCheck8.Checked = setting.Axis8LimitSwitch1;
			limitSwitchMinCheck9.Checked = setting.Axis9LimitSwitch1;
			limitSwitchMaxCheck1.Checked = setting.Axis1LimitSwitch2;
			limitSwitchMaxCheck2.Checked = setting.Axis2LimitSwitch2;
			limitSwitchMaxCheck3.Checked = setting.Axis3LimitSwitch2;
			limitSwitchMaxCheck4.Checked = setting.Axis4LimitSwitch2;
			limitSwitchMaxCheck5.Checked = setting.Axis5LimitSwitch2;
			limitSwitchMaxCheck6.Checked = setting.Axis6LimitSwitch2;
			limitSwitchMaxCheck7.Checked = setting.Axis7LimitSwitch2;
			limitSwitchMaxCheck8.Checked = setting.Axis8LimitSwitch2;
			limitSwitchMaxCheck9.Checked = setting.Axis9LimitSwitch2;
			softLimitCheck1.Checked = setting.Axis1SoftLimit;
			softLimitCheck2.Checked = setting.Axis2SoftLimit;
			softLimitCheck3.Checked = setting.Axis3SoftLimit;
			softLimitCheck4.Checked = setting.Axis4SoftLimit;
			softLimitCheck5.Checked = setting.Axis5SoftLimit;
			softLimitCheck6.Checked = setting.Axis6SoftLimit;
			softLimitCheck7.Checked = setting.Axis7SoftLimit;
			softLimitCheck8.Checked = setting.Axis8SoftLimit;
			softLimitCheck9.Checked = setting.Axis9SoftLimit;
			// The home speed uses the convert-and-clamp pattern, so a speed stored in one unit
			// system is shown in UnitsCNC.
			homeSpeedBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox1.Maximum), homeSpeedBox1.Minimum);
			homeSpeedBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox2.Maximum), homeSpeedBox2.Minimum);
			homeSpeedBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox3.Maximum), homeSpeedBox3.Minimum);
			homeSpeedBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox4.Maximum), homeSpeedBox4.Minimum);
			homeSpeedBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox5.Maximum), homeSpeedBox5.Minimum);
			homeSpeedBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox6.Maximum), homeSpeedBox6.Minimum);
			homeSpeedBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox7.Maximum), homeSpeedBox7.Minimum);
			homeSpeedBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox8.Maximum), homeSpeedBox8.Minimum);
			homeSpeedBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9HomeSpeed.ToVALUE(setting.UnitsCNC).Number), homeSpeedBox9.Maximum), homeSpeedBox9.Minimum);
			// Home direction is read by sign only: negative checks the negative radio, positive
			// checks the positive one, and zero leaves both unchecked. Example: -1 and -5 both
			// select negative, while 0 selects neither.
			homeNegativeRadio1.Checked = (setting.Axis1HomeDir < 0);
			homeNegativeRadio2.Checked = (setting.Axis2HomeDir < 0);
			homeNegativeRadio3.Checked = (setting.Axis3HomeDir < 0);
			homeNegativeRadio4.Checked = (setting.Axis4HomeDir < 0);
			homeNegativeRadio5.Checked = (setting.Axis5HomeDir < 0);
			homeNegativeRadio6.Checked = (setting.Axis6HomeDir < 0);
			homeNegativeRadio7.Checked = (setting.Axis7HomeDir < 0);
			homeNegativeRadio8.Checked = (setting.Axis8HomeDir < 0);
			homeNegativeRadio9.Checked = (setting.Axis9HomeDir < 0);
			// The positive radios are set from the opposite condition. A true assignment here
			// cannot contradict the negative radio of the same position, which was set false for
			// any non-negative value.
			homePositiveRadio1.Checked = (setting.Axis1HomeDir > 0);
			homePositiveRadio2.Checked = (setting.Axis2HomeDir > 0);
			homePositiveRadio3.Checked = (setting.Axis3HomeDir > 0);
			homePositiveRadio4.Checked = (setting.Axis4HomeDir > 0);
			homePositiveRadio5.Checked = (setting.Axis5HomeDir > 0);
			homePositiveRadio6.Checked = (setting.Axis6HomeDir > 0);
			homePositiveRadio7.Checked = (setting.Axis7HomeDir > 0);
			homePositiveRadio8.Checked = (setting.Axis8HomeDir > 0);
			homePositiveRadio9.Checked = (setting.Axis9HomeDir > 0);
			homeSequenceCheck.Checked = setting.AxisHomeSeqEnabled;
			// The home-sequence indexes use the same length guard as the pin boxes. An index at or
			// past the item count keeps the box's current selection.
			if (homeSequenceBox1.Items.Count > setting.Axis1HomeSeq) {
				homeSequenceBox1.SelectedIndex = setting.Axis1HomeSeq;
			}
			if (homeSequenceBox2.Items.Count > setting.Axis2HomeSeq) {
				homeSequenceBox2.SelectedIndex = setting.Axis2HomeSeq;
			}
			if (homeSequenceBox3.Items.Count > setting.Axis3HomeSeq) {
				homeSequenceBox3.SelectedIndex = setting.Axis3HomeSeq;
			}
			if (homeSequenceBox4.Items.Count > setting.Axis4HomeSeq) {
				homeSequenceBox4.SelectedIndex = setting.Axis4HomeSeq;
			}
			if (homeSequenceBox5.Items.Count > setting.Axis5HomeSeq) {
				homeSequenceBox5.SelectedIndex = setting.Axis5HomeSeq;
			}
			if (homeSequenceBox6.Items.Count > setting.Axis6HomeSeq) {
				homeSequenceBox6.SelectedIndex = setting.Axis6HomeSeq;
			}
			if (homeSequenceBox7.Items.Count > setting.Axis7HomeSeq) {
				homeSequenceBox7.SelectedIndex = setting.Axis7HomeSeq;
			}
			if (homeSequenceBox8.Items.Count > setting.Axis8HomeSeq) {
				homeSequenceBox8.SelectedIndex = setting.Axis8HomeSeq;
			}
			if (homeSequenceBox9.Items.Count > setting.Axis9HomeSeq) {
				homeSequenceBox9.SelectedIndex = setting.Axis9HomeSeq;
			}
			// The home set-position and go-to values for each position go through ToVALUE and
			// their box ranges like the other lengths.
			homeSetPositionBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox1.Maximum), homeSetPositionBox1.Minimum);
			homeSetPositionBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox2.Maximum), homeSetPositionBox2.Minimum);
			homeSetPositionBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox3.Maximum), homeSetPositionBox3.Minimum);
			homeSetPositionBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox4.Maximum), homeSetPositionBox4.Minimum);
			homeSetPositionBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox5.Maximum), homeSetPositionBox5.Minimum);
			homeSetPositionBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox6.Maximum), homeSetPositionBox6.Minimum);
			homeSetPositionBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox7.Maximum), homeSetPositionBox7.Minimum);
			homeSetPositionBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox8.Maximum), homeSetPositionBox8.Minimum);
			homeSetPositionBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9HomeSetPosition.ToVALUE(setting.UnitsCNC).Number), homeSetPositionBox9.Maximum), homeSetPositionBox9.Minimum);
			homeGoToBox1.Value = Math.Max(Math.Min((decimal)(setting.Axis1HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox1.Maximum), homeGoToBox1.Minimum);
			homeGoToBox2.Value = Math.Max(Math.Min((decimal)(setting.Axis2HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox2.Maximum), homeGoToBox2.Minimum);
			homeGoToBox3.Value = Math.Max(Math.Min((decimal)(setting.Axis3HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox3.Maximum), homeGoToBox3.Minimum);
			homeGoToBox4.Value = Math.Max(Math.Min((decimal)(setting.Axis4HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox4.Maximum), homeGoToBox4.Minimum);
			homeGoToBox5.Value = Math.Max(Math.Min((decimal)(setting.Axis5HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox5.Maximum), homeGoToBox5.Minimum);
			homeGoToBox6.Value = Math.Max(Math.Min((decimal)(setting.Axis6HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox6.Maximum), homeGoToBox6.Minimum);
			homeGoToBox7.Value = Math.Max(Math.Min((decimal)(setting.Axis7HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox7.Maximum), homeGoToBox7.Minimum);
			homeGoToBox8.Value = Math.Max(Math.Min((decimal)(setting.Axis8HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox8.Maximum), homeGoToBox8.Minimum);
			homeGoToBox9.Value = Math.Max(Math.Min((decimal)(setting.Axis9HomeGoTo.ToVALUE(setting.UnitsCNC).Number), homeGoToBox9.Maximum), homeGoToBox9.Minimum);
			// One return distance covers homing for all axes and is not stored per position.
			homeReturnDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.AxisHomeReturnDistance.ToVALUE(setting.UnitsCNC).Number), homeReturnDistanceBox.Maximum), homeReturnDistanceBox.Minimum);
			// The jog distance and jog maximum speed are converted into UnitsCNC before clamping.
			jogDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.JogDistance.ToVALUE(setting.UnitsCNC).Number), jogDistanceBox.Maximum), jogDistanceBox.Minimum);
			jogMaxSpeedBox.Value = Math.Max(Math.Min((decimal)(setting.JogMaxSpeed.ToVALUE(setting.UnitsCNC).Number), jogMaxSpeedBox.Maximum), jogMaxSpeedBox.Minimum);
			jogDecelerateCheck.Checked = setting.JogDecelerate;
			// The check shows the negation of JogDisable, so a stored true leaves the box
			// unchecked.
			jogEnabledCheck.Checked = !(setting.JogDisable);
			// JogKeysInvert is numeric. Any value above zero checks the box, and zero or a
			// negative value clears it.
			jogKeysInvertCheck.Checked = (setting.JogKeysInvert > 0);
			jogSwapCheck.Checked = setting.JogSwap;
			jogReverse12Check.Checked = setting.JogReverse12;
			jogReverse34Check.Checked = setting.JogReverse34;
			jogShiftIsStepCheck.Checked = setting.JogShiftIsStep;
			limitSingleInputCheck.Checked = setting.LimitKeysSingleInput;
			limitSingleInputShiftCheck.Checked = setting.LimitKeysSingleInputShift;
			// LimitKeysInvert is a bit mask. Bit value 1 maps to check 1, 2 to check 2, 4 to check
			// 3, and so on up to 128 for check 8. Example: 37 = 32 + 4 + 1 checks boxes 1, 3 and 6
			// and clears the rest. Bits above 128 have no check box here.
			limitInvertCheck1.Checked = ((setting.LimitKeysInvert & 1) == 1);
			limitInvertCheck2.Checked = ((setting.LimitKeysInvert & 2) == 2);
			limitInvertCheck3.Checked = ((setting.LimitKeysInvert & 4) == 4);
			limitInvertCheck4.Checked = ((setting.LimitKeysInvert & 8) == 8);
			limitInvertCheck5.Checked = ((setting.LimitKeysInvert & 16) == 16);
			limitInvertCheck6.Checked = ((setting.LimitKeysInvert & 32) == 32);
			limitInvertCheck7.Checked = ((setting.LimitKeysInvert & 64) == 64);
			limitInvertCheck8.Checked = ((setting.LimitKeysInvert & 128) == 128);
			// Unlike the mask above, these two shift/lock options are separate booleans.
			limitInvertShiftCheck.Checked = setting.LimitKeysInvertShift;
			limitLockOtherAxesCheck.Checked = setting.LimitKeysLockOtherAxes;
			// Only the low five bits of InputKeysInvert are read, bit values 1 to 16, one per
			// check. Example: 18 = 16 + 2 checks boxes 2 and 5.
			inputInvertCheck1.Checked = ((setting.InputKeysInvert & 1) == 1);
			inputInvertCheck2.Checked = ((setting.InputKeysInvert & 2) == 2);
			inputInvertCheck3.Checked = ((setting.InputKeysInvert & 4) == 4);
			inputInvertCheck4.Checked = ((setting.InputKeysInvert & 8) == 8);
			inputInvertCheck5.Checked = ((setting.InputKeysInvert & 16) == 16);
			// Each input-use flag is copied on its own. The invert bits above are independent of
			// whether the matching input is in use.
			inputUsePauseCheck.Checked = setting.InputUsePause;
			inputUseStartCheck.Checked = setting.InputUseStart;
			inputUseStopCheck.Checked = setting.InputUseStop;
			inputUseEStopCheck.Checked = setting.InputUseEStop;
			inputUseToolSensorCheck.Checked = setting.InputUseToolSensor;
			// CtrlKeysInvert is split across eight checks the same way as LimitKeysInvert, from
			// bit value 1 for check 1 up to 128 for check 8.
			ctrlInvertCheck1.Checked = ((setting.CtrlKeysInvert & 1) == 1);
			ctrlInvertCheck2.Checked = ((setting.CtrlKeysInvert & 2) == 2);
			ctrlInvertCheck3.Checked = ((setting.CtrlKeysInvert & 4) == 4);
			ctrlInvertCheck4.Checked = ((setting.CtrlKeysInvert & 8) == 8);
			ctrlInvertCheck5.Checked = ((setting.CtrlKeysInvert & 16) == 16);
			ctrlInvertCheck6.Checked = ((setting.CtrlKeysInvert & 32) == 32);
			ctrlInvertCheck7.Checked = ((setting.CtrlKeysInvert & 64) == 64);
			ctrlInvertCheck8.Checked = ((setting.CtrlKeysInvert & 128) == 128);
			// The pendant feature flags are plain booleans. The distance and max speed after them
			// are converted into UnitsCNC.
			pendantEStopCheck.Checked = setting.CtrlPendantUseEStop;
			pendantAxisCheck.Checked = setting.CtrlPendantUseAxis;
			pendantDistanceCheck.Checked = setting.CtrlPendantUseDistance;
			pendantEncoderCheck.Checked = setting.CtrlPendantUseEncoder;
			pendantButtonCheck.Checked = setting.CtrlPendantUseButton;
			pendantDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.CtrlPendantDistance.ToVALUE(setting.UnitsCNC).Number), pendantDistanceBox.Maximum), pendantDistanceBox.Minimum);
			pendantMaxSpeedBox.Value = Math.Max(Math.Min((decimal)(setting.CtrlPendantMaxSpeed.ToVALUE(setting.UnitsCNC).Number), pendantMaxSpeedBox.Maximum), pendantMaxSpeedBox.Minimum);
			// RPMMulti is clamped as a plain number, with no unit conversion.
			rpmMultiBox.Value = Math.Max(Math.Min((decimal)setting.RPMMulti, rpmMultiBox.Maximum), rpmMultiBox.Minimum);
			// Plain behaviour flags for deceleration, pausing and speed handling, copied one to
			// one.
			softLimitsDecelerateCheck.Checked = setting.SoftLimitsDecelerate;
			softLimitsStrictCheck.Checked = setting.SoftLimitsStrict;
			stopDecelerateCheck.Checked = setting.StopDecelerate;
			pauseDecelerateCheck.Checked = setting.PauseDecelerate;
			pauseDialogCheck.Checked = setting.PauseDialog;
			measureSpeedCheck.Checked = setting.MeasureSpeed;
			strictSpeedLimitsCheck.Checked = setting.StrictSpeedLimits;
			// TimeCalcFactor is clamped as a plain number, with no unit conversion.
			timeCalcFactorBox.Value = Math.Max(Math.Min((decimal)(setting.TimeCalcFactor), timeCalcFactorBox.Maximum), timeCalcFactorBox.Minimum);
			checkBoundariesCheck.Checked = setting.CheckBoundaries;
			mdiFocusCheck.Checked = setting.MDIFocus;
			reloadChangesCheck.Checked = setting.ReloadChanges;
			// DirStepDelay is clamped as a plain number, with no unit conversion.
			dirStepDelayBox.Value = Math.Max(Math.Min((decimal)setting.DirStepDelay, dirStepDelayBox.Maximum), dirStepDelayBox.Minimum);
			outputsOffOnStopCheck.Checked = setting.OutputsOffOnStop;
			// Both checks show the negation of their Enabled settings, so a stored true appears
			// unchecked.
			helixDisabledCheck.Checked = !(setting.HelixEnabled);
			listMoveDisabledCheck.Checked = !(setting.ListMoveEnabled);
			// Six radios cover the tool-change position, each comparing ToolChange_Pos with one
			// member. A listed value checks exactly one radio, and any other value checks none.
			toolChangeNotSetRadio.Checked = (setting.ToolChange_Pos == ToolChangePosEnum.NotSet);
			toolChangeG28Radio.Checked = (setting.ToolChange_Pos == ToolChangePosEnum.AtG28);
			toolChangeG30Radio.Checked = (setting.ToolChange_Pos == ToolChangePosEnum.AtG30);
			toolChangePark1Radio.Checked = (setting.ToolChange_Pos == ToolChangePosEnum.AtPark1);
			toolChangePark2Radio.Checked = (setting.ToolChange_Pos == ToolChangePosEnum.AtPark2);
			toolChangeToolTableRadio.Checked = (setting.ToolChange_Pos == ToolChangePosEnum.FromToolTable);
			// The tool-change option flags are copied one to one. Combinations such as both
			// pause-spindle flags set are passed through as stored.
			toolChangeEnableCheck.Checked = setting.ToolChange_Enable;
			toolChangeZFirstCheck.Checked = setting.ToolChange_ZAxisFirst;
			toolChangeZOnlyCheck.Checked = setting.ToolChange_ZAxisOnly;
			toolChangePauseCheck.Checked = setting.ToolChange_Pause;
			toolChangeToolLengthCheck.Checked = setting.ToolChange_ToolLength;
			toolChangeAutoReturnCheck.Checked = setting.ToolChange_AutoReturn;
			toolChangeAutoCompensateCheck.Checked = setting.ToolChange_AutoCompensate;
			toolChangeLeaveSpindleOnCheck.Checked = setting.ToolChange_LeaveSpindleOn;
			toolChangePauseSpindleCheck.Checked = setting.ToolChange_PauseSpindle;
			toolChangePauseSpindle2Check.Checked = setting.ToolChange_PauseSpindle2;
			toolChangeSkipActiveCheck.Checked = setting.ToolChange_SkipAlreadyActive;
			toolChangeDefaultToolCheck.Checked = setting.ToolChange_UseDefaultTool;
			// Two sets of unloaded and loaded move coordinates are read, each converted into
			// UnitsCNC and clamped to its own box.
			unloadedXBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveUnloadedX.ToVALUE(setting.UnitsCNC).Number), unloadedXBox.Maximum), unloadedXBox.Minimum);
			unloadedYBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveUnloadedY.ToVALUE(setting.UnitsCNC).Number), unloadedYBox.Maximum), unloadedYBox.Minimum);
			unloadedZBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveUnloadedZ.ToVALUE(setting.UnitsCNC).Number), unloadedZBox.Maximum), unloadedZBox.Minimum);
			loadedXBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveLoadedX.ToVALUE(setting.UnitsCNC).Number), loadedXBox.Maximum), loadedXBox.Minimum);
			loadedYBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveLoadedY.ToVALUE(setting.UnitsCNC).Number), loadedYBox.Maximum), loadedYBox.Minimum);
			loadedZBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveLoadedZ.ToVALUE(setting.UnitsCNC).Number), loadedZBox.Maximum), loadedZBox.Minimum);
			unloadedX2Box.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveUnloadedX2.ToVALUE(setting.UnitsCNC).Number), unloadedX2Box.Maximum), unloadedX2Box.Minimum);
			unloadedY2Box.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveUnloadedY2.ToVALUE(setting.UnitsCNC).Number), unloadedY2Box.Maximum), unloadedY2Box.Minimum);
			unloadedZ2Box.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveUnloadedZ2.ToVALUE(setting.UnitsCNC).Number), unloadedZ2Box.Maximum), unloadedZ2Box.Minimum);
			loadedX2Box.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveLoadedX2.ToVALUE(setting.UnitsCNC).Number), loadedX2Box.Maximum), loadedX2Box.Minimum);
			loadedY2Box.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveLoadedY2.ToVALUE(setting.UnitsCNC).Number), loadedY2Box.Maximum), loadedY2Box.Minimum);
			loadedZ2Box.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_MoveLoadedZ2.ToVALUE(setting.UnitsCNC).Number), loadedZ2Box.Maximum), loadedZ2Box.Minimum);
			// The safe height and tool-change speed are converted into UnitsCNC.
			toolChangeSafeHeightBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_SafeHeight.ToVALUE(setting.UnitsCNC).Number), toolChangeSafeHeightBox.Maximum), toolChangeSafeHeightBox.Minimum);
			toolChangeSpeedBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_Speed.ToVALUE(setting.UnitsCNC).Number), toolChangeSpeedBox.Maximum), toolChangeSpeedBox.Minimum);
			// The lock delay and the blow delay further down are clamped as plain numbers, without
			// ToVALUE.
			toolChangeLockDelayBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_LockDelay), toolChangeLockDelayBox.Maximum), toolChangeLockDelayBox.Minimum);
			// Unlike the pin boxes above, the lock and blow pin boxes are cleared to -1 (no
			// selection) when the stored index does not fit, instead of keeping their current
			// selection. Example: with 4 items, a stored 6 gives SelectedIndex -1.
			if (toolChangeLockPinBox.Items.Count > setting.ToolChange_LockOutputPin) {
				toolChangeLockPinBox.SelectedIndex = setting.ToolChange_LockOutputPin;
			} else {
				toolChangeLockPinBox.SelectedIndex = -1;
			}
			toolChangeBlowDelayBox.Value = Math.Max(Math.Min((decimal)(setting.ToolChange_BlowDelay), toolChangeBlowDelayBox.Maximum), toolChangeBlowDelayBox.Minimum);
			if (toolChangeBlowPinBox.Items.Count > setting.ToolChange_BlowOutputPin) {
				toolChangeBlowPinBox.SelectedIndex = setting.ToolChange_BlowOutputPin;
			} else {
				toolChangeBlowPinBox.SelectedIndex = -1;
			}
			// The tool-sensor section starts with its enable flag, then location, move and speed
			// values converted into UnitsCNC.
			toolSensorEnabledCheck.Checked = setting.ToolSensor_Enabled;
			sensorLocationXBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_LocationX.ToVALUE(setting.UnitsCNC).Number), sensorLocationXBox.Maximum), sensorLocationXBox.Minimum);
			sensorLocationYBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_LocationY.ToVALUE(setting.UnitsCNC).Number), sensorLocationYBox.Maximum), sensorLocationYBox.Minimum);
			sensorMoveXBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_MoveX.ToVALUE(setting.UnitsCNC).Number), sensorMoveXBox.Maximum), sensorMoveXBox.Minimum);
			sensorMoveYBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_MoveY.ToVALUE(setting.UnitsCNC).Number), sensorMoveYBox.Maximum), sensorMoveYBox.Minimum);
			sensorSpeedBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Speed.ToVALUE(setting.UnitsCNC).Number), sensorSpeedBox.Maximum), sensorSpeedBox.Minimum);
			// Sensor direction follows the same sign rule as the home direction radios: negative,
			// positive, or neither for zero.
			sensorDirNegativeRadio.Checked = (setting.ToolSensor_Dir < 0);
			sensorDirPositiveRadio.Checked = (setting.ToolSensor_Dir > 0);
			// The safe height and Z position are converted into UnitsCNC like the other sensor
			// lengths.
			sensorSafeHeightBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_SafeHeight.ToVALUE(setting.UnitsCNC).Number), sensorSafeHeightBox.Maximum), sensorSafeHeightBox.Minimum);
			sensorPositionZBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_PositionZ.ToVALUE(setting.UnitsCNC).Number), sensorPositionZBox.Maximum), sensorPositionZBox.Minimum);
			sensorReturnCheck.Checked = setting.ToolSensor_Return;
			sensorReturnDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_ReturnDistance.ToVALUE(setting.UnitsCNC).Number), sensorReturnDistanceBox.Maximum), sensorReturnDistanceBox.Minimum);
			// The remaining sensor groups (movable, corner, center, edge, grid, offset and
			// digitize) use the convert-and-clamp pattern with UnitsCNC, except edge count and
			// digitize angle.
			movableSizeBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Movable_Size.ToVALUE(setting.UnitsCNC).Number), movableSizeBox.Maximum), movableSizeBox.Minimum);
			movableHeightBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Movable_Height.ToVALUE(setting.UnitsCNC).Number), movableHeightBox.Maximum), movableHeightBox.Minimum);
			movableRetractBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Movable_Retract.ToVALUE(setting.UnitsCNC).Number), movableRetractBox.Maximum), movableRetractBox.Minimum);
			movableReturnDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Movable_ReturnDistance.ToVALUE(setting.UnitsCNC).Number), movableReturnDistanceBox.Maximum), movableReturnDistanceBox.Minimum);
			// The corner values are loaded independently of the center values below, even where
			// their field names match.
			cornerSizeBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Corner_Size.ToVALUE(setting.UnitsCNC).Number), cornerSizeBox.Maximum), cornerSizeBox.Minimum);
			cornerOutsideBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Corner_Outside.ToVALUE(setting.UnitsCNC).Number), cornerOutsideBox.Maximum), cornerOutsideBox.Minimum);
			cornerThicknessBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Corner_Thickness.ToVALUE(setting.UnitsCNC).Number), cornerThicknessBox.Maximum), cornerThicknessBox.Minimum);
			cornerLengthBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Corner_Length.ToVALUE(setting.UnitsCNC).Number), cornerLengthBox.Maximum), cornerLengthBox.Minimum);
			cornerReturnDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Corner_ReturnDistance.ToVALUE(setting.UnitsCNC).Number), cornerReturnDistanceBox.Maximum), cornerReturnDistanceBox.Minimum);
			centerSizeBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Center_Size.ToVALUE(setting.UnitsCNC).Number), centerSizeBox.Maximum), centerSizeBox.Minimum);
			centerOutsideBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Center_Outside.ToVALUE(setting.UnitsCNC).Number), centerOutsideBox.Maximum), centerOutsideBox.Minimum);
			centerThicknessBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Center_Thickness.ToVALUE(setting.UnitsCNC).Number), centerThicknessBox.Maximum), centerThicknessBox.Minimum);
			centerRadiusBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Center_Radius.ToVALUE(setting.UnitsCNC).Number), centerRadiusBox.Maximum), centerRadiusBox.Minimum);
			centerReturnDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Center_ReturnDistance.ToVALUE(setting.UnitsCNC).Number), centerReturnDistanceBox.Maximum), centerReturnDistanceBox.Minimum);
			edgeSizeBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Edge_Size.ToVALUE(setting.UnitsCNC).Number), edgeSizeBox.Maximum), edgeSizeBox.Minimum);
			edgeRetractBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Edge_Retract.ToVALUE(setting.UnitsCNC).Number), edgeRetractBox.Maximum), edgeRetractBox.Minimum);
			// The edge count is clamped as a bare number without ToVALUE, unlike the edge lengths
			// around it.
			edgeCountBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Edge_Count), edgeCountBox.Maximum), edgeCountBox.Minimum);
			edgeLengthBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Edge_Length.ToVALUE(setting.UnitsCNC).Number), edgeLengthBox.Maximum), edgeLengthBox.Minimum);
			edgeReturnDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Edge_ReturnDistance.ToVALUE(setting.UnitsCNC).Number), edgeReturnDistanceBox.Maximum), edgeReturnDistanceBox.Minimum);
			// The grid height, retract, X, Y, length and return distance are each converted and
			// clamped to their own boxes.
			gridHeightBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Grid_Height.ToVALUE(setting.UnitsCNC).Number), gridHeightBox.Maximum), gridHeightBox.Minimum);
			gridRetractBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Grid_Retract.ToVALUE(setting.UnitsCNC).Number), gridRetractBox.Maximum), gridRetractBox.Minimum);
			gridXBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Grid_X.ToVALUE(setting.UnitsCNC).Number), gridXBox.Maximum), gridXBox.Minimum);
			gridYBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Grid_Y.ToVALUE(setting.UnitsCNC).Number), gridYBox.Maximum), gridYBox.Minimum);
			gridLengthBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Grid_Length.ToVALUE(setting.UnitsCNC).Number), gridLengthBox.Maximum), gridLengthBox.Minimum);
			gridReturnDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Grid_ReturnDistance.ToVALUE(setting.UnitsCNC).Number), gridReturnDistanceBox.Maximum), gridReturnDistanceBox.Minimum);
			// The offsets along X, Y and Z use the same conversion as the other sensor lengths.
			offsetXBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Offset_X.ToVALUE(setting.UnitsCNC).Number), offsetXBox.Maximum), offsetXBox.Minimum);
			offsetYBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Offset_Y.ToVALUE(setting.UnitsCNC).Number), offsetYBox.Maximum), offsetYBox.Minimum);
			offsetZBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Offset_Z.ToVALUE(setting.UnitsCNC).Number), offsetZBox.Maximum), offsetZBox.Minimum);
			digitizeTipBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Digitize3D_Tip.ToVALUE(setting.UnitsCNC).Number), digitizeTipBox.Maximum), digitizeTipBox.Minimum);
			// The digitize angle is clamped as a plain number, unlike the surrounding digitize
			// lengths.
			digitizeAngleBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Digitize3D_Angle), digitizeAngleBox.Maximum), digitizeAngleBox.Minimum);
			digitizeXBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Digitize3D_X.ToVALUE(setting.UnitsCNC).Number), digitizeXBox.Maximum), digitizeXBox.Minimum);
			digitizeYBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Digitize3D_Y.ToVALUE(setting.UnitsCNC).Number), digitizeYBox.Maximum), digitizeYBox.Minimum);
			digitizeRasterBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Digitize3D_Raster.ToVALUE(setting.UnitsCNC).Number), digitizeRasterBox.Maximum), digitizeRasterBox.Minimum);
			digitizeDistanceBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Digitize3D_Distance.ToVALUE(setting.UnitsCNC).Number), digitizeDistanceBox.Maximum), digitizeDistanceBox.Minimum);
			digitizeDepthBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Digitize3D_Depth.ToVALUE(setting.UnitsCNC).Number), digitizeDepthBox.Maximum), digitizeDepthBox.Minimum);
			// Last assignment in the try block. If every step above succeeded, control passes
			// straight to the finally block.
			digitizeLimitBox.Value = Math.Max(Math.Min((decimal)(setting.ToolSensor_Digitize3D_Limit.ToVALUE(setting.UnitsCNC).Number), digitizeLimitBox.Maximum), digitizeLimitBox.Minimum);
		} catch (Exception ex) {
			// The same string-table entry supplies both the message text and the dialog title,
			// looked up by its numeric id through StringTable.GetString.
			string message = StringTable.GetString(1491421298);
			// Exception details are appended on a new line only when
			// AppContext.ShowExceptionDetails returns true; otherwise only the fixed text is
			// shown.
			if (AppContext.ShowExceptionDetails()) {
				message += Environment.NewLine;
				message += ex.Message;
			}
			// The dialog is owned by this form and uses an OK button and the Hand icon. Nothing is
			// rethrown, so the caller cannot tell from the return that loading stopped early.
			MessageDialog.Show(this, message, StringTable.GetString(1491421298), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
		} finally {
			// Runs after both a normal finish and the catch block, so the handlers detached at the
			// start are attached again whichever path was taken.
			WireChangeHandlers();
		}
	}
}
