/*
 * Copies every value on the machine settings form back into the shared `setting` object when OK is
 * pressed, and calls LoadSettings once everything has been written. Most numeric fields are
 * entered in the machine's current unit (setting.UnitsCNC) and stored in millimeters through
 * FromDecimal followed by ToVALUE. Counts, angles, delays and factors are stored as plain numbers.
 * Combo boxes become enum values or raw item indexes, radio groups become enums picked in a fixed
 * priority order, and several checkbox groups are packed into integer bitmasks. Axis slots above
 * NumberOfAxes are reset to None before SetAxisNames runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class CncSettingsForm : Form
{
    /// <summary>
    /// Reads each editor control and writes it straight into `setting`, section by section, with no
    /// staging copy. Values are stored as the controls report them, and nothing checks one field
    /// against another (a Min above its Max is kept as entered). Several conversions below can
    /// throw: Convert.ToByte, Convert.ToUInt32 and the explicit decimal casts. If one does, the
    /// fields already assigned keep their new values, the later ones keep their old values, and
    /// LoadSettings at the end is never reached.
    /// </summary>
    private void OnOkClicked(object sender, EventArgs e)
    {
        // General
        setting.MachineType = (CncMachine.MachineTypeEnum)machineTypeBox.SelectedItem;
        // Distance-like inputs follow one pattern throughout this handler. FromDecimal tags the
        // raw control value with setting.UnitsCNC, and ToVALUE(Millimeters) turns it into a
        // millimeter value. This method reads UnitsCNC but never assigns it, so every conversion
        // uses the unit in force when OK is clicked. Every later
        // FromDecimal(...).ToVALUE(Millimeters) line works the same way.
        setting.XYUVDistance = CncMachine.VALUE.FromDecimal(cmaXYUV.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Convert.ToInt32 on a decimal rounds to the nearest integer, and exact halves go to the
        // even neighbour: 4.5 gives 4 and 5.5 gives 6. The (int) casts further down truncate
        // instead. NumberOfAxes has to be assigned here, before the clearing block below compares
        // against it.
        setting.NumberOfAxes = Convert.ToInt32(cmaAxesNum.Value);

        // Axes System
        setting.Axis1 = axisBox1.SelectedItem != null ? (CncMachine.AxisEnum)axisBox1.SelectedItem : CncMachine.AxisEnum.None;
        // Each axis slot takes its combo's selected enum, or None when the combo has no selection.
        // The null test matters because unboxing a null SelectedItem to an enum would throw. All
        // nine combos are read whatever the axis count; the count is applied afterwards.
        setting.Axis2 = axisBox2.SelectedItem != null ? (CncMachine.AxisEnum)axisBox2.SelectedItem : CncMachine.AxisEnum.None;
        setting.Axis3 = axisBox3.SelectedItem != null ? (CncMachine.AxisEnum)axisBox3.SelectedItem : CncMachine.AxisEnum.None;
        setting.Axis4 = axisBox4.SelectedItem != null ? (CncMachine.AxisEnum)axisBox4.SelectedItem : CncMachine.AxisEnum.None;
        setting.Axis5 = axisBox5.SelectedItem != null ? (CncMachine.AxisEnum)axisBox5.SelectedItem : CncMachine.AxisEnum.None;
        setting.Axis6 = axisBox6.SelectedItem != null ? (CncMachine.AxisEnum)axisBox6.SelectedItem : CncMachine.AxisEnum.None;
        setting.Axis7 = axisBox7.SelectedItem != null ? (CncMachine.AxisEnum)axisBox7.SelectedItem : CncMachine.AxisEnum.None;
        setting.Axis8 = axisBox8.SelectedItem != null ? (CncMachine.AxisEnum)axisBox8.SelectedItem : CncMachine.AxisEnum.None;
        setting.Axis9 = axisBox9.SelectedItem != null ? (CncMachine.AxisEnum)axisBox9.SelectedItem : CncMachine.AxisEnum.None;
        // The axis-function combos use the same null-to-None rule. The clearing block below resets
        // only Axis2 to Axis9, not these Func values. A slot beyond NumberOfAxes can therefore end
        // up with Axis None while its Func still holds the combo's selection.
        setting.Axis1Func = slaveBox1.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox1.SelectedItem : CncMachine.AxisFuncEnum.None;
        setting.Axis2Func = slaveBox2.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox2.SelectedItem : CncMachine.AxisFuncEnum.None;
        setting.Axis3Func = slaveBox3.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox3.SelectedItem : CncMachine.AxisFuncEnum.None;
        setting.Axis4Func = slaveBox4.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox4.SelectedItem : CncMachine.AxisFuncEnum.None;
        setting.Axis5Func = slaveBox5.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox5.SelectedItem : CncMachine.AxisFuncEnum.None;
        setting.Axis6Func = slaveBox6.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox6.SelectedItem : CncMachine.AxisFuncEnum.None;
        setting.Axis7Func = slaveBox7.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox7.SelectedItem : CncMachine.AxisFuncEnum.None;
        setting.Axis8Func = slaveBox8.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox8.SelectedItem : CncMachine.AxisFuncEnum.None;
        setting.Axis9Func = slaveBox9.SelectedItem != null ? (CncMachine.AxisFuncEnum)slaveBox9.SelectedItem : CncMachine.AxisFuncEnum.None;
        // The clearing runs after all nine combos have been read, so it overrides any selection
        // left in a slot past the axis count. Example: NumberOfAxes = 4 sets Axis5 to Axis9 to
        // None and keeps Axis1 to Axis4 as chosen. The lowest test is `< 2`, which clears Axis2.
        // Axis1 is never cleared, even when the count is 0 or 1.
        if (setting.NumberOfAxes < 9) setting.Axis9 = CncMachine.AxisEnum.None;
        if (setting.NumberOfAxes < 8) setting.Axis8 = CncMachine.AxisEnum.None;
        if (setting.NumberOfAxes < 7) setting.Axis7 = CncMachine.AxisEnum.None;
        if (setting.NumberOfAxes < 6) setting.Axis6 = CncMachine.AxisEnum.None;
        if (setting.NumberOfAxes < 5) setting.Axis5 = CncMachine.AxisEnum.None;
        if (setting.NumberOfAxes < 4) setting.Axis4 = CncMachine.AxisEnum.None;
        if (setting.NumberOfAxes < 3) setting.Axis3 = CncMachine.AxisEnum.None;
        if (setting.NumberOfAxes < 2) setting.Axis2 = CncMachine.AxisEnum.None;
        // SetAxisNames is called only after the slot list is final, so it runs against the cleared
        // assignments rather than the raw combo selections. Moving it above the clearing block
        // would change what it sees.
        setting.SetAxisNames();

        // Speed
        setting.SpeedOverride = cmsOverride.Checked;
        // The two override flags are copied independently. SpeedOverrideFeedOnly is stored even
        // when SpeedOverride is unchecked.
        setting.SpeedOverrideFeedOnly = cmiSpeedOverrideLIN.Checked;
        // The speed-calculation options are tested in a fixed order: Towers first, then
        // LinearWithRotation, then LinearOnly. All is used only when none of the three is checked.
        // If more than one were checked, the earliest in this order would win.
        if (cmiTower.Checked) setting.SpeedCalcAxes = CncMachine.SpeedCalcAxesEnum.Towers;
        else if (cmiT.Checked) setting.SpeedCalcAxes = CncMachine.SpeedCalcAxesEnum.LinearWithRotation;
        else if (cmiLIN.Checked) setting.SpeedCalcAxes = CncMachine.SpeedCalcAxesEnum.LinearOnly;
        else setting.SpeedCalcAxes = CncMachine.SpeedCalcAxesEnum.All;
        // Feed and Traverse go through the same length conversion as positions, so only the
        // distance part of these speeds changes between inch and millimeter entry.
        setting.Feed = CncMachine.VALUE.FromDecimal(cmaDefFeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Traverse = CncMachine.VALUE.FromDecimal(cmaDefTrav.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // GCodeInterpreter
        setting.SkinName = cmtSkin.Text;
        // LookaheadAngle is an angle, so it skips unit conversion and is rounded to a whole number
        // with the same ties-to-even rule as NumberOfAxes (for example 12.5 gives 12).
        setting.LookaheadAngle = Convert.ToInt32(cmaLookaheadAngle.Value);
        // LookaheadRadius is a distance, so unlike the angle above it is converted to millimeters.
        setting.LookaheadRadius = CncMachine.VALUE.FromDecimal(cmaLookaheadRadius.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // The lookahead and arc-splitting options are plain checkbox copies and have no dependency
        // on the numeric fields around them.
        setting.LookaheadDominantEnabled = cmpLookaheadDom.Checked;
        setting.SplitArcs = cmpSplitArcs.Checked;
        // InterpolationResolution and DisplayResolution (two lines down) are both lengths and are
        // converted the same way, even though one feeds interpretation and the other the display.
        setting.InterpolationResolution = CncMachine.VALUE.FromDecimal(cmaGCINTResol.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // SpeedTolerance is stored as entered, as a plain double, whatever UnitsCNC is. Switching
        // units does not rescale it.
        setting.SpeedTolerance = Convert.ToDouble(cmaSpeedTolerance.Value);
        setting.DisplayResolution = CncMachine.VALUE.FromDecimal(cmaDisplayResol.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // DisplaySegments is a count and is rounded with Convert.ToInt32, not converted as a
        // length.
        setting.DisplaySegments = Convert.ToInt32(cmaDisplaySeg.Value);
        // The control holds the display limit in thousands, and the stored value is that number
        // times 1000. The rounding happens before the multiplication. Example: 5 gives 5000, and
        // 2.5 rounds to 2 first, giving 2000 rather than 2500.
        setting.DisplayLimit = (1000 * Convert.ToInt32(cmaDisplayLimit.Value));
        setting.DisplayViewHover = cmpDisplayHover.Checked;
        // DisplayTransformRotation is not a length, so it is copied as a double with no unit
        // conversion and no rounding.
        setting.DisplayTransformRotation = Convert.ToDouble(cmaDisplayRot.Value);
        // The mirror flags for X and Y are independent; both can be set at once.
        setting.DisplayTransformMirrorX = cmpMirrorX.Checked;
        setting.DisplayTransformMirrorY = cmpMirrorY.Checked;
        // OptimizationThreshold is a distance and is converted to millimeters like the resolutions
        // above.
        setting.OptimizationThreshold = CncMachine.VALUE.FromDecimal(cmaGCINTOptimizeThreshold.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // GCodeEditor, like SkinName above, takes the text box contents as they are, including an
        // empty string. No trimming or path check is done here.
        setting.GCodeEditor = cmtGCodeEditor.Text;

        // Ext Pin
        setting.ExtPinEnabled = cmbXPinEnabled.Checked;
        // The external-pin flags are five independent checkbox copies. Nothing here stops EStop
        // and Pause from both being set, or sets one when another is cleared.
        setting.ExtPinInvert = cmbXPinInv.Checked;
        setting.ExtPinIsEStop = cmbXPinEStop.Checked;
        setting.ExtPinIsPause = cmbXPinPause.Checked;
        setting.ExtPinTriggerOnly = cmbXPinTrig.Checked;

        // Spindle
        setting.Spindle_OutputPin = cmwSpindleOutPin.SelectedIndex;
        // Output pins are stored as the combo's SelectedIndex, meaning a position in that combo's
        // item list, or -1 when nothing is selected. Reordering the items in these combos changes
        // what previously saved numbers refer to. The same applies to every other SelectedIndex
        // assignment in this handler.
        setting.Spindle_DirectionOutputPin = cmwSpindleDirOutPin.SelectedIndex;
        setting.Spindle_SpeedOutputPin = cmwSpindleSpeedOutPin.SelectedIndex;
        // Spindle speed limits are copied as plain doubles with no unit conversion and no ordering
        // check between Min and Max.
        setting.Spindle_SpeedMin = Convert.ToDouble(cmaSpindleSpeedMin.Value);
        setting.Spindle_SpeedMax = Convert.ToDouble(cmaSpindleSpeedMax.Value);
        // Spindle_Pause is a plain flag and has no bearing on the delay values that follow.
        setting.Spindle_Pause = cmcSpindlePause.Checked;
        // The four spindle delays are copied as plain doubles, one each for switching clockwise
        // and counter-clockwise rotation on and off. UnitsCNC does not affect them.
        setting.Spindle_DelayCWOn = Convert.ToDouble(cmaSpindleDelayOnCW.Value);
        setting.Spindle_DelayCWOff = Convert.ToDouble(cmaSpindleDelayOffCW.Value);
        setting.Spindle_DelayCCWOn = Convert.ToDouble(cmaSpindleDelayOnCCW.Value);
        setting.Spindle_DelayCCWOff = Convert.ToDouble(cmaSpindleDelayOffCCW.Value);
        // The RC-controller flag is stored independently of the hi and lo values below, which are
        // written even when it is unchecked.
        setting.Spindle_RCController = cmcSpindleRC.Checked;
        // The (int) cast truncates toward zero instead of rounding, so 7.9 becomes 7. It throws
        // OverflowException if the decimal is outside the int range.
        setting.Spindle_RCControllerHi = (int)cmaSpindleRCHi.Value;
        setting.Spindle_RCControllerLo = (int)cmaSpindleRCLo.Value;

        // M7 & M8
        setting.CoolantM7_OutputPin = cmwCoolantM7.SelectedIndex;
        // M8 follows the same index rule as M7. Both coolant outputs can point at the same index;
        // nothing here prevents it.
        setting.CoolantM8_OutputPin = cmwCoolantM8.SelectedIndex;

        // Pause
        setting.Pause_OutputPin = cmwPauseLedOutPin.SelectedIndex;

        // Outputs
        setting.OutMotorEnable_Output = cmwMotEn.SelectedIndex > 0 ? true : false;
        // The motor-enable output flag just above comes from a combo index: any index above 0
        // gives true, and index 0 or no selection (-1) gives false. The remaining output settings
        // are direct checkbox copies.
        setting.OutMotorEnable_OnExit = cmpMotEnExit.Checked;
        // The M62/M63 and M64/M65 output flags are stored independently of their I2C variants
        // configured further down.
        setting.OutM62M63_Output = cmpM62M63Out.Checked;
        setting.OutM64M65_Output = cmpM64M65Out.Checked;
        // Each numbered output has its own invert boolean, not a shared bitmask like the
        // key-invert groups later on. Adding an output means adding another field and line.
        setting.Out1Invert = cmbOut1Inv.Checked;
        setting.Out2Invert = cmbOut2Inv.Checked;
        setting.Out3Invert = cmbOut3Inv.Checked;
        setting.Out4Invert = cmbOut4Inv.Checked;
        setting.Out5Invert = cmbOut5Inv.Checked;
        setting.Out6Invert = cmbOut6Inv.Checked;
        setting.Out7Invert = cmbOut7Inv.Checked;
        // The motor-enable invert flag is separate from the seven numbered output inverts and is
        // not part of their numbering.
        setting.OutMotorEnableInvert = cmbOutMenInv.Checked;

        // Spindle I2C
        setting.Spindle_I2C = cmnSpindleI2C.Checked;
        // Convert.ToByte rounds the decimal (ties to even) and throws OverflowException when the
        // result falls outside 0 to 255. Both the I2C address and the register byte go through it.
        setting.Spindle_I2CAddress = Convert.ToByte(cmaSpindleI2CAddress.Value);
        setting.Spindle_I2CRegister = Convert.ToByte(cmaSpindleI2CRegister.Value);
        // The low-speed flag is stored per I2C group. The spindle, coolant, M62/M63, M64/M65 and
        // position groups each have their own.
        setting.Spindle_I2CLowSpeed = cmnSpindleI2CSpeed.Checked;
        // Convert.ToUInt32 rounds the same way and throws OverflowException for negative results
        // or results above 4294967295. The base frequency and both speed bounds use it.
        setting.Spindle_I2CBaseFreq = Convert.ToUInt32(cmaI2CBaseFreq.Value);
        // The I2C speed range is stored as unsigned integers, unlike the double Spindle_SpeedMin
        // and Spindle_SpeedMax above, and the two ranges are kept separately.
        setting.Spindle_I2CSpeedMin = Convert.ToUInt32(cmaSpindleI2CSpeedMin.Value);
        setting.Spindle_I2CSpeedMax = Convert.ToUInt32(cmaSpindleI2CSpeedMax.Value);

        // Coolant I2C
        setting.Coolant_I2C = cmnCoolI2C.Checked;
        // Coolant I2C repeats the spindle pattern: an enable flag, a byte address, a byte register
        // and a low-speed flag, each with the same Convert.ToByte range rule.
        setting.Coolant_I2CAddress = Convert.ToByte(cmaCoolI2CAddress.Value);
        setting.Coolant_I2CRegister = Convert.ToByte(cmaCoolI2CReg.Value);
        setting.Coolant_I2CLowSpeed = cmnCoolI2CSpeed.Checked;

        // M62 M63 I2C
        setting.OutM62M63_I2C = cmnM62M63I2C.Checked;
        // The M62/M63 I2C group follows the same four-field pattern as coolant.
        setting.OutM62M63_I2CAddress = Convert.ToByte(cmaM62M63I2CAddress.Value);
        setting.OutM62M63_I2CRegister = Convert.ToByte(cmaM62M63I2CReg.Value);
        setting.OutM62M63_I2CLowSpeed = cmnM62M63I2CSpeed.Checked;

        // M64 M65 I2C
        setting.OutM64M65_I2C = cmnM64M65I2C.Checked;
        // The M64/M65 I2C group follows the same four-field pattern, with its own address and
        // register.
        setting.OutM64M65_I2CAddress = Convert.ToByte(cmaM64M65I2CAddress.Value);
        setting.OutM64M65_I2CRegister = Convert.ToByte(cmaM64M65I2CReg.Value);
        setting.OutM64M65_I2CLowSpeed = cmnM64M65I2CSpeed.Checked;

        // Position
        setting.OutCurrentPosition_I2C = cmnPositionI2C.Checked;
        // The position I2C group has an address but no register field, unlike the other I2C
        // groups.
        setting.OutCurrentPosition_I2CAddress = Convert.ToByte(cmaPositionI2CAddress.Value);
        setting.OutCurrentPosition_I2CLowSpeed = cmnPositionI2CSpeed.Checked;

        // UART
        setting.OutCurrentPosition_UART = cmpPositionUART.Checked;
        // The explicit decimal-to-uint cast truncates any fraction and throws OverflowException
        // for negative values. The baud rate is stored as entered, without checking it against a
        // list of standard rates.
        setting.OutCurrentPosition_UART_BAUD = (uint)cmaPositionUARTBAUD.Value;
        // Only the low four bits of this byte hold the axis count. The value is cast to byte
        // first, which throws above 255, and then masked to 0 to 15. Example: 18 becomes 18 & 0xF
        // = 2.
        setting.OutCurrentPosition_AxesCount = (byte)((byte)cmaPositionUARTAxes.Value & 0xf);
        // Bit 0x10 marks the encoder option in the same byte. Example: 3 axes with the encoder
        // checked gives 0x03 | 0x10 = 0x13 (19), and without the encoder it stays 3. This has to
        // come after the masked assignment above, which overwrites the whole byte.
        setting.OutCurrentPosition_AxesCount |= (byte)(cmpPositionUARTEncoder.Checked ? 0x10 : 0x00);

        // Reverse
        setting.Axis1Reverse = cmbAx1Reverse.Checked;
        // Reverse flags are written for all nine axis slots regardless of NumberOfAxes, so unused
        // slots keep whatever their checkboxes show.
        setting.Axis2Reverse = cmbAx2Reverse.Checked;
        setting.Axis3Reverse = cmbAx3Reverse.Checked;
        setting.Axis4Reverse = cmbAx4Reverse.Checked;
        setting.Axis5Reverse = cmbAx5Reverse.Checked;
        setting.Axis6Reverse = cmbAx6Reverse.Checked;
        setting.Axis7Reverse = cmbAx7Reverse.Checked;
        setting.Axis8Reverse = cmbAx8Reverse.Checked;
        setting.Axis9Reverse = cmbAx9Reverse.Checked;

        // Invert
        setting.Axis1Invert = cmbAx1Invert.Checked;
        // Invert flags are stored per axis just like the reverse flags, also for every slot up to
        // nine.
        setting.Axis2Invert = cmbAx2Invert.Checked;
        setting.Axis3Invert = cmbAx3Invert.Checked;
        setting.Axis4Invert = cmbAx4Invert.Checked;
        setting.Axis5Invert = cmbAx5Invert.Checked;
        setting.Axis6Invert = cmbAx6Invert.Checked;
        setting.Axis7Invert = cmbAx7Invert.Checked;
        setting.Axis8Invert = cmbAx8Invert.Checked;
        setting.Axis9Invert = cmbAx9Invert.Checked;

        // Steps/Units
        double mul = 1;
        // Steps per unit is a per-length quantity, so switching from inches to millimeters divides
        // by 25.4 instead of multiplying. Example: 2540 steps per inch becomes 2540 / 25.4 = 100
        // steps per millimeter. Any UnitsCNC value other than Inches leaves mul at 1, meaning the
        // entry is taken as already per millimeter.
        if (setting.UnitsCNC == AxisMapper.UNITS.Inches) mul = 25.4;
        // The conversion is done by hand with mul, and the result is tagged Millimeters directly
        // instead of passing through FromDecimal and ToVALUE. This is because a per-length figure
        // scales inversely to a length.
        setting.Axis1StepsPerUnit = new CncMachine.VALUE((double)cmaAx1Resol.Value / mul, AxisMapper.UNITS.Millimeters);
        setting.Axis2StepsPerUnit = new CncMachine.VALUE((double)cmaAx2Resol.Value / mul, AxisMapper.UNITS.Millimeters);
        setting.Axis3StepsPerUnit = new CncMachine.VALUE((double)cmaAx3Resol.Value / mul, AxisMapper.UNITS.Millimeters);
        setting.Axis4StepsPerUnit = new CncMachine.VALUE((double)cmaAx4Resol.Value / mul, AxisMapper.UNITS.Millimeters);
        setting.Axis5StepsPerUnit = new CncMachine.VALUE((double)cmaAx5Resol.Value / mul, AxisMapper.UNITS.Millimeters);
        setting.Axis6StepsPerUnit = new CncMachine.VALUE((double)cmaAx6Resol.Value / mul, AxisMapper.UNITS.Millimeters);
        setting.Axis7StepsPerUnit = new CncMachine.VALUE((double)cmaAx7Resol.Value / mul, AxisMapper.UNITS.Millimeters);
        setting.Axis8StepsPerUnit = new CncMachine.VALUE((double)cmaAx8Resol.Value / mul, AxisMapper.UNITS.Millimeters);
        setting.Axis9StepsPerUnit = new CncMachine.VALUE((double)cmaAx9Resol.Value / mul, AxisMapper.UNITS.Millimeters);

        // Limits
        setting.Axis1Limit1 = CncMachine.VALUE.FromDecimal(cmaAx1Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Limit1 is read from the Max controls, and Limit2 below from the Min controls. Both are
        // converted as lengths with no check that Max is at least Min.
        setting.Axis2Limit1 = CncMachine.VALUE.FromDecimal(cmaAx2Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3Limit1 = CncMachine.VALUE.FromDecimal(cmaAx3Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4Limit1 = CncMachine.VALUE.FromDecimal(cmaAx4Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5Limit1 = CncMachine.VALUE.FromDecimal(cmaAx5Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6Limit1 = CncMachine.VALUE.FromDecimal(cmaAx6Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7Limit1 = CncMachine.VALUE.FromDecimal(cmaAx7Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8Limit1 = CncMachine.VALUE.FromDecimal(cmaAx8Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9Limit1 = CncMachine.VALUE.FromDecimal(cmaAx9Max.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Limit2 takes the per-axis minimum, converted to millimeters in the same way as Limit1.
        setting.Axis1Limit2 = CncMachine.VALUE.FromDecimal(cmaAx1Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis2Limit2 = CncMachine.VALUE.FromDecimal(cmaAx2Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3Limit2 = CncMachine.VALUE.FromDecimal(cmaAx3Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4Limit2 = CncMachine.VALUE.FromDecimal(cmaAx4Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5Limit2 = CncMachine.VALUE.FromDecimal(cmaAx5Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6Limit2 = CncMachine.VALUE.FromDecimal(cmaAx6Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7Limit2 = CncMachine.VALUE.FromDecimal(cmaAx7Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8Limit2 = CncMachine.VALUE.FromDecimal(cmaAx8Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9Limit2 = CncMachine.VALUE.FromDecimal(cmaAx9Min.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Backlash
        setting.Axis1Backlash = CncMachine.VALUE.FromDecimal(cmaAx1Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Backlash is a distance per axis and is converted like the limits, so an entry in inches
        // is stored in millimeters.
        setting.Axis2Backlash = CncMachine.VALUE.FromDecimal(cmaAx2Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3Backlash = CncMachine.VALUE.FromDecimal(cmaAx3Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4Backlash = CncMachine.VALUE.FromDecimal(cmaAx4Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5Backlash = CncMachine.VALUE.FromDecimal(cmaAx5Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6Backlash = CncMachine.VALUE.FromDecimal(cmaAx6Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7Backlash = CncMachine.VALUE.FromDecimal(cmaAx7Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8Backlash = CncMachine.VALUE.FromDecimal(cmaAx8Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9Backlash = CncMachine.VALUE.FromDecimal(cmaAx9Backlash.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Initial speed
        setting.Axis1InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx1InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Initial speeds, maximum speeds and accelerations for each axis use the same length
        // conversion as positions, so switching units rescales all three groups alike.
        setting.Axis2InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx2InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx3InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx4InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx5InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx6InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx7InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx8InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9InitSpeed = CncMachine.VALUE.FromDecimal(cmaAx9InitSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Max speed
        setting.Axis1MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx1MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Maximum speeds are stored independently of the initial speeds; nothing here keeps one
        // above the other.
        setting.Axis2MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx2MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx3MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx4MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx5MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx6MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx7MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx8MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9MaxSpeed = CncMachine.VALUE.FromDecimal(cmaAx9MaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Acceleration
        setting.Axis1Acceleration = CncMachine.VALUE.FromDecimal(cmaAx1Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Accelerations go through the same FromDecimal and ToVALUE path as the speeds above.
        setting.Axis2Acceleration = CncMachine.VALUE.FromDecimal(cmaAx2Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3Acceleration = CncMachine.VALUE.FromDecimal(cmaAx3Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4Acceleration = CncMachine.VALUE.FromDecimal(cmaAx4Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5Acceleration = CncMachine.VALUE.FromDecimal(cmaAx5Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6Acceleration = CncMachine.VALUE.FromDecimal(cmaAx6Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7Acceleration = CncMachine.VALUE.FromDecimal(cmaAx7Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8Acceleration = CncMachine.VALUE.FromDecimal(cmaAx8Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9Acceleration = CncMachine.VALUE.FromDecimal(cmaAx9Acceleration.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Park 1
        setting.Axis1Park1 = CncMachine.VALUE.FromDecimal(cmaAx1Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Park1 and Park2 are two independent per-axis position sets, each converted to
        // millimeters.
        setting.Axis2Park1 = CncMachine.VALUE.FromDecimal(cmaAx2Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3Park1 = CncMachine.VALUE.FromDecimal(cmaAx3Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4Park1 = CncMachine.VALUE.FromDecimal(cmaAx4Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5Park1 = CncMachine.VALUE.FromDecimal(cmaAx5Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6Park1 = CncMachine.VALUE.FromDecimal(cmaAx6Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7Park1 = CncMachine.VALUE.FromDecimal(cmaAx7Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8Park1 = CncMachine.VALUE.FromDecimal(cmaAx8Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9Park1 = CncMachine.VALUE.FromDecimal(cmaAx9Park1.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Park 2
        setting.Axis1Park2 = CncMachine.VALUE.FromDecimal(cmaAx1Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Park2 mirrors Park1 field for field, reading its own controls.
        setting.Axis2Park2 = CncMachine.VALUE.FromDecimal(cmaAx2Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3Park2 = CncMachine.VALUE.FromDecimal(cmaAx3Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4Park2 = CncMachine.VALUE.FromDecimal(cmaAx4Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5Park2 = CncMachine.VALUE.FromDecimal(cmaAx5Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6Park2 = CncMachine.VALUE.FromDecimal(cmaAx6Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7Park2 = CncMachine.VALUE.FromDecimal(cmaAx7Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8Park2 = CncMachine.VALUE.FromDecimal(cmaAx8Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9Park2 = CncMachine.VALUE.FromDecimal(cmaAx9Park2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Limit switched
        setting.Axis1LimitSwitch1 = cmbAx1LimitSwMin.Checked;
        // LimitSwitch1 is read from the Min checkboxes and LimitSwitch2 from the Max checkboxes.
        // This is the opposite pairing from Limit1 and Limit2 above, where 1 comes from Max. Keep
        // this mapping in mind when adding axes or reading these fields elsewhere.
        setting.Axis2LimitSwitch1 = cmbAx2LimitSwMin.Checked;
        setting.Axis3LimitSwitch1 = cmbAx3LimitSwMin.Checked;
        setting.Axis4LimitSwitch1 = cmbAx4LimitSwMin.Checked;
        setting.Axis5LimitSwitch1 = cmbAx5LimitSwMin.Checked;
        setting.Axis6LimitSwitch1 = cmbAx6LimitSwMin.Checked;
        setting.Axis7LimitSwitch1 = cmbAx7LimitSwMin.Checked;
        setting.Axis8LimitSwitch1 = cmbAx8LimitSwMin.Checked;
        setting.Axis9LimitSwitch1 = cmbAx9LimitSwMin.Checked;

        // LimitSwitch2 takes the Max checkbox for each axis.
        setting.Axis1LimitSwitch2 = cmbAx1LimitSwMax.Checked;
        setting.Axis2LimitSwitch2 = cmbAx2LimitSwMax.Checked;
        setting.Axis3LimitSwitch2 = cmbAx3LimitSwMax.Checked;
        setting.Axis4LimitSwitch2 = cmbAx4LimitSwMax.Checked;
        setting.Axis5LimitSwitch2 = cmbAx5LimitSwMax.Checked;
        setting.Axis6LimitSwitch2 = cmbAx6LimitSwMax.Checked;
        setting.Axis7LimitSwitch2 = cmbAx7LimitSwMax.Checked;
        setting.Axis8LimitSwitch2 = cmbAx8LimitSwMax.Checked;
        setting.Axis9LimitSwitch2 = cmbAx9LimitSwMax.Checked;

        // Soft Limits
        setting.Axis1SoftLimit = cmpAx1SoftLimitActive.Checked;
        // Soft-limit activation is a per-axis flag. The global SoftLimitsDecelerate and
        // SoftLimitsStrict options are stored separately further down.
        setting.Axis2SoftLimit = cmpAx2SoftLimitActive.Checked;
        setting.Axis3SoftLimit = cmpAx3SoftLimitActive.Checked;
        setting.Axis4SoftLimit = cmpAx4SoftLimitActive.Checked;
        setting.Axis5SoftLimit = cmpAx5SoftLimitActive.Checked;
        setting.Axis6SoftLimit = cmpAx6SoftLimitActive.Checked;
        setting.Axis7SoftLimit = cmpAx7SoftLimitActive.Checked;
        setting.Axis8SoftLimit = cmpAx8SoftLimitActive.Checked;
        setting.Axis9SoftLimit = cmpAx9SoftLimitActive.Checked;

        // Home Sequence Enabled
        setting.AxisHomeSeqEnabled = cmpHomeSeqEnabled.Checked;

        // Home Speed
        setting.Axis1HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx1HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Home speeds are converted as lengths per axis, like the other speed fields.
        setting.Axis2HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx2HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx3HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx4HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx5HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx6HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx7HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx8HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9HomeSpeed = CncMachine.VALUE.FromDecimal(cmaAx9HomeSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Home Direction
        setting.Axis1HomeDir = cmbAx1HomeDir.Checked ? -1 : 1;
        // Home direction is stored as a sign: a checked box gives -1 and an unchecked box gives
        // +1, so the value is never 0.
        setting.Axis2HomeDir = cmbAx2HomeDir.Checked ? -1 : 1;
        setting.Axis3HomeDir = cmbAx3HomeDir.Checked ? -1 : 1;
        setting.Axis4HomeDir = cmbAx4HomeDir.Checked ? -1 : 1;
        setting.Axis5HomeDir = cmbAx5HomeDir.Checked ? -1 : 1;
        setting.Axis6HomeDir = cmbAx6HomeDir.Checked ? -1 : 1;
        setting.Axis7HomeDir = cmbAx7HomeDir.Checked ? -1 : 1;
        setting.Axis8HomeDir = cmbAx8HomeDir.Checked ? -1 : 1;
        setting.Axis9HomeDir = cmbAx9HomeDir.Checked ? -1 : 1;

        // Home Sequence
        setting.Axis1HomeSeq = cmwAx1HomeSeq.SelectedIndex;
        // The homing order is stored as the combo's SelectedIndex, or -1 when nothing is selected.
        // Duplicate positions across axes are not detected here.
        setting.Axis2HomeSeq = cmwAx2HomeSeq.SelectedIndex;
        setting.Axis3HomeSeq = cmwAx3HomeSeq.SelectedIndex;
        setting.Axis4HomeSeq = cmwAx4HomeSeq.SelectedIndex;
        setting.Axis5HomeSeq = cmwAx5HomeSeq.SelectedIndex;
        setting.Axis6HomeSeq = cmwAx6HomeSeq.SelectedIndex;
        setting.Axis7HomeSeq = cmwAx7HomeSeq.SelectedIndex;
        setting.Axis8HomeSeq = cmwAx8HomeSeq.SelectedIndex;
        setting.Axis9HomeSeq = cmwAx9HomeSeq.SelectedIndex;

        // Home position
        setting.Axis1HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx1HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // HomeSetPosition is read from the HomeEndPos controls and converted as a length.
        setting.Axis2HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx2HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx3HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx4HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx5HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx6HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx7HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx8HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9HomeSetPosition = CncMachine.VALUE.FromDecimal(cmaAx9HomeEndPos.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Home GoTo
        setting.Axis1HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx1HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // HomeGoTo is a separate per-axis position, converted the same way as the home set
        // position.
        setting.Axis2HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx2HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis3HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx3HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis4HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx4HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis5HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx5HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis6HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx6HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis7HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx7HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis8HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx8HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.Axis9HomeGoTo = CncMachine.VALUE.FromDecimal(cmaAx9HomeGoTo.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Return distance
        setting.AxisHomeReturnDistance = CncMachine.VALUE.FromDecimal(cmaAxisHomeReturnDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Jog Distance
        setting.JogDistance = CncMachine.VALUE.FromDecimal(cmaJogDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Jog Max Speed
        setting.JogMaxSpeed = CncMachine.VALUE.FromDecimal(cmaJogSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Jog Decelerate
        setting.JogDecelerate = cmpJogDecelerate.Checked;

        // Jog Enabled
        setting.JogDisable = !cmpJogEnable.Checked;

        // Jog Invert
        setting.JogKeysInvert = 0x00;
        // The jog-invert pair is first reset to off, so unchecking the option clears any earlier
        // value.
        setting.JogKeysInvertShift = false;
        // Jog inversion is all or nothing: the mask is either 0 or 32767, and there is no per-key
        // choice on this form.
        if (cmpJogInv.Checked)
        {
            // 32767 has every bit from 0 to 14 set, so all of those positions are inverted
            // together.
            setting.JogKeysInvert = 32767;
            // The shift flag is switched on together with the mask, and off together with it by
            // the reset above.
            setting.JogKeysInvertShift = true;
        }

        // Jog Swap
        setting.JogSwap = cmpJogSwap.Checked;

        // Jog Reverse 1-2
        setting.JogReverse12 = cmpJog12Rvs.Checked;

        // Jog Reverse 3-4
        setting.JogReverse34 = cmpJog34Rvs.Checked;

        // Jog Step
        setting.JogShiftIsStep = cmpJogShiftStep.Checked;

        // Limit Keys Single Input
        setting.LimitKeysSingleInput = cmcLimitKeys.Checked;
        // The shift variant of single-input limit keys is stored independently of
        // LimitKeysSingleInput.
        setting.LimitKeysSingleInputShift = cmcSingleInputShift.Checked;

        // Limit Keys Invert
        setting.LimitKeysInvert = 0;
        // The mask is reset to 0 just above, so these |= steps build it only from this form's
        // checkboxes and no earlier bits survive. The unsuffixed checkbox sets bit 0, and Inv1 to
        // Inv7 set bits 1 to 7. Example: the unsuffixed box and Inv2 checked give 1 | 4 = 5.
        setting.LimitKeysInvert |= cmcLimitKeysInv.Checked ? 1 << 0 : 0;
        setting.LimitKeysInvert |= cmcLimitKeysInv1.Checked ? 1 << 1 : 0;
        setting.LimitKeysInvert |= cmcLimitKeysInv2.Checked ? 1 << 2 : 0;
        setting.LimitKeysInvert |= cmcLimitKeysInv3.Checked ? 1 << 3 : 0;
        setting.LimitKeysInvert |= cmcLimitKeysInv4.Checked ? 1 << 4 : 0;
        setting.LimitKeysInvert |= cmcLimitKeysInv5.Checked ? 1 << 5 : 0;
        setting.LimitKeysInvert |= cmcLimitKeysInv6.Checked ? 1 << 6 : 0;
        setting.LimitKeysInvert |= cmcLimitKeysInv7.Checked ? 1 << 7 : 0;
        // Inv8 does not become bit 8. It goes into the separate LimitKeysInvertShift boolean, so
        // the mask never exceeds 255.
        setting.LimitKeysInvertShift = cmcLimitKeysInv8.Checked;

        // Axes Lock
        setting.LimitKeysLockOtherAxes = cmcLockAxes.Checked;

        // Input Keys Invert
        setting.InputKeysInvert = 0;
        // Here the checkbox numbers run one ahead of the bit numbers: Inv1 sets bit 0 and Inv5
        // sets bit 4. Example: Inv1 and Inv5 checked give 1 + 16 = 17. The largest possible mask
        // is 31.
        setting.InputKeysInvert |= cmpInPinInv1.Checked ? 1 << 0 : 0;
        setting.InputKeysInvert |= cmpInPinInv2.Checked ? 1 << 1 : 0;
        setting.InputKeysInvert |= cmpInPinInv3.Checked ? 1 << 2 : 0;
        setting.InputKeysInvert |= cmpInPinInv4.Checked ? 1 << 3 : 0;
        setting.InputKeysInvert |= cmpInPinInv5.Checked ? 1 << 4 : 0;

        // Inputs
        setting.InputUsePause = cmpUsePinPause.Checked;
        // Each input-use flag is copied independently, and the invert mask above is kept
        // separately from these.
        setting.InputUseStart = cmpUsePinStart.Checked;
        setting.InputUseStop = cmpUsePinStop.Checked;
        setting.InputUseEStop = cmpUsePinEStop.Checked;
        setting.InputUseToolSensor = cmpUseToolSensor.Checked;

        // Control Keys Invert
        setting.CtrlKeysInvert = 0;
        // Control-key inversion uses matching numbers: Invert0 to Invert7 set bits 0 to 7.
        // Example: Invert0 and Invert7 checked give 1 | 128 = 129, and the maximum is 255. The
        // mask is reset to 0 just before this, so bits never accumulate across saves.
        setting.CtrlKeysInvert |= cmcKeysInvert0.Checked ? 1 << 0 : 0;
        setting.CtrlKeysInvert |= cmcKeysInvert1.Checked ? 1 << 1 : 0;
        setting.CtrlKeysInvert |= cmcKeysInvert2.Checked ? 1 << 2 : 0;
        setting.CtrlKeysInvert |= cmcKeysInvert3.Checked ? 1 << 3 : 0;
        setting.CtrlKeysInvert |= cmcKeysInvert4.Checked ? 1 << 4 : 0;
        setting.CtrlKeysInvert |= cmcKeysInvert5.Checked ? 1 << 5 : 0;
        setting.CtrlKeysInvert |= cmcKeysInvert6.Checked ? 1 << 6 : 0;
        setting.CtrlKeysInvert |= cmcKeysInvert7.Checked ? 1 << 7 : 0;

        // Pendant
        setting.CtrlPendantUseEStop = cmpUseEStop.Checked;
        // The pendant feature flags are independent copies. The pendant distance and maximum speed
        // below are stored even when these are unchecked.
        setting.CtrlPendantUseAxis = cmpUseAxis.Checked;
        setting.CtrlPendantUseDistance = cmpUseDistance.Checked;
        setting.CtrlPendantUseEncoder = cmpUseEncoder.Checked;
        setting.CtrlPendantUseButton = cmpUseButton.Checked;

        // Pendant distance
        setting.CtrlPendantDistance = CncMachine.VALUE.FromDecimal(cmaPendantDistance.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Pendant max speed
        setting.CtrlPendantMaxSpeed = CncMachine.VALUE.FromDecimal(cmaPendantMaxSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // RPM Multi
        setting.RPMMulti = (uint)cmaRPMMultiplier.Value;

        // Soft Limits Decelerated
        setting.SoftLimitsDecelerate = cmbSoftLimitsDecelerate.Checked;

        // Soft Limits Strict
        setting.SoftLimitsStrict = cmsStrictSoftLimits.Checked;

        // Stop Decelerate
        setting.StopDecelerate = cmbStopDecelerate.Checked;

        // Pause Decelerate
        setting.PauseDecelerate = cmpPauseDecelerate.Checked;

        // Pause Dialog
        setting.PauseDialog = cmpPauseDialog.Checked;

        // Measure Speed
        setting.MeasureSpeed = cmpMeasureSpeed.Checked;

        // Strict Speed Limits
        setting.StrictSpeedLimits = cmpStrictSpeedLimits.Checked;

        // Time Calc Factor
        setting.TimeCalcFactor = Convert.ToDouble(cmaTimeCalcFactor.Value);

        // Check Boundaries
        setting.CheckBoundaries = cmpCheckBoundaries.Checked;

        // MDI Focus
        setting.MDIFocus = cmcMDIFocus.Checked;

        // Reload Changes
        setting.ReloadChanges = cmcReloadChanges.Checked;

        // Direction Set Delay
        setting.DirStepDelay = (int)cmaInvertStepDelay.Value;

        // Outputs off on Stop
        setting.OutputsOffOnStop = cmcOutOffOnStop.Checked;

        // Helix Enabled
        setting.HelixEnabled = !cmcHelixDisabled.Checked;

        // Line List Enabled
        setting.ListMoveEnabled = !cmcLineListDisabled.Checked;

        // Tool Change Position
        if (cmrToolPosG28.Checked) setting.ToolChange_Pos = CncMachine.ToolChangePosEnum.AtG28;
        else if (cmrToolPosG30.Checked) setting.ToolChange_Pos = CncMachine.ToolChangePosEnum.AtG30;
        else if (cmrToolPosP1.Checked) setting.ToolChange_Pos = CncMachine.ToolChangePosEnum.AtPark1;
        else if (cmrToolPosP2.Checked) setting.ToolChange_Pos = CncMachine.ToolChangePosEnum.AtPark2;
        else if (cmrToolPosTTable.Checked) setting.ToolChange_Pos = CncMachine.ToolChangePosEnum.FromToolTable;
        else setting.ToolChange_Pos = CncMachine.ToolChangePosEnum.NotSet;

        // Tool Change Enabled
        setting.ToolChange_Enable = cmcM06.Checked;

        // Tool Change Z Axis First
        setting.ToolChange_ZAxisFirst = cmcToolZFirst.Checked;

        // Tool Change Z Axis Only
        setting.ToolChange_ZAxisOnly = cmcToolZOnly.Checked;

        // Tool Change Pause
        setting.ToolChange_Pause = cmnToolPause.Checked;

        // Tool Change Tool Length
        setting.ToolChange_ToolLength = cmpToolCompLength.Checked;

        // Tool Change Auto Return
        setting.ToolChange_AutoReturn = cmpToolCompReturn.Checked;

        // Tool Change Auto Compensate
        setting.ToolChange_AutoCompensate = cmpToolCompAuto.Checked;

        // Tool Change Leave Spindle On
        setting.ToolChange_LeaveSpindleOn = cmcToolSpindleOn.Checked;

        // Tool Change Pause Spindle
        setting.ToolChange_PauseSpindle = cmpToolSpindleS.Checked;

        // Tool Change Pause Spindle Decel
        setting.ToolChange_PauseSpindle2 = cmpToolSpindleD.Checked;

        // Tool Change Skip if Already Active
        setting.ToolChange_SkipAlreadyActive = cmnToolSkipActive.Checked;

        // Tool Change Ignore Unprogramed Tools
        setting.ToolChange_UseDefaultTool = cmcToolIgnoreUnprog.Checked;

        // Tool Change Move Unloaded
        setting.ToolChange_MoveUnloadedX = CncMachine.VALUE.FromDecimal(cmaToolMoveUnloadedX.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Unloaded and loaded tool-change moves come in two sets of X, Y and Z targets, and each
        // coordinate is converted as a length. The tool-change position choice above is decided by
        // a radio chain in the order G28, G30, Park1, Park2, tool table, falling back to NotSet.
        setting.ToolChange_MoveUnloadedY = CncMachine.VALUE.FromDecimal(cmaToolMoveUnloadedY.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.ToolChange_MoveUnloadedZ = CncMachine.VALUE.FromDecimal(cmaToolMoveUnloadedZ.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Change Move Loaded
        setting.ToolChange_MoveLoadedX = CncMachine.VALUE.FromDecimal(cmaToolMoveLoadedX.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // The loaded X, Y and Z moves use the same conversion as the unloaded ones.
        setting.ToolChange_MoveLoadedY = CncMachine.VALUE.FromDecimal(cmaToolMoveLoadedY.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.ToolChange_MoveLoadedZ = CncMachine.VALUE.FromDecimal(cmaToolMoveLoadedZ.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Change Move Unloaded 2
        setting.ToolChange_MoveUnloadedX2 = CncMachine.VALUE.FromDecimal(cmaToolMoveUnloadedX2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // The second unloaded set reads its own controls and is stored apart from the first set.
        setting.ToolChange_MoveUnloadedY2 = CncMachine.VALUE.FromDecimal(cmaToolMoveUnloadedY2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.ToolChange_MoveUnloadedZ2 = CncMachine.VALUE.FromDecimal(cmaToolMoveUnloadedZ2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Change Move Loaded 2
        setting.ToolChange_MoveLoadedX2 = CncMachine.VALUE.FromDecimal(cmaToolMoveLoadedX2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // The second loaded set completes the four coordinate groups.
        setting.ToolChange_MoveLoadedY2 = CncMachine.VALUE.FromDecimal(cmaToolMoveLoadedY2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        setting.ToolChange_MoveLoadedZ2 = CncMachine.VALUE.FromDecimal(cmaToolMoveLoadedZ2.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Change Safe Height
        setting.ToolChange_SafeHeight = CncMachine.VALUE.FromDecimal(cmaToolSafeHeight.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Change Speed
        setting.ToolChange_Speed = CncMachine.VALUE.FromDecimal(cmaToolSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Change Lock
        setting.ToolChange_LockDelay = Convert.ToDouble(cmaToolLockDelay.Value);
        // The lock delay is a plain double with no unit conversion. The lock pin uses the same
        // SelectedIndex rule as the other outputs (-1 when nothing is selected).
        setting.ToolChange_LockOutputPin = cmwToolLock.SelectedIndex;

        // Tool Change Blow
        setting.ToolChange_BlowDelay = Convert.ToDouble(cmaToolBlowDelay.Value);
        // The blow delay and blow pin follow the same rules as the lock delay and pin.
        setting.ToolChange_BlowOutputPin = cmwToolBlow.SelectedIndex;

        // Tool Sensor Enabled
        setting.ToolSensor_Enabled = toolSensorEnabledBox.Checked;

        // Tool Sensor Location
        setting.ToolSensor_LocationX = CncMachine.VALUE.FromDecimal(cmaToolSensorX.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // The sensor location is converted as a length. After this, tool sensor direction is
        // stored as a sign (-1 when the negative box is checked, otherwise +1), while Edge_Count
        // and Digitize3D_Angle skip unit conversion.
        setting.ToolSensor_LocationY = CncMachine.VALUE.FromDecimal(cmaToolSensorY.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Move To
        setting.ToolSensor_MoveX = CncMachine.VALUE.FromDecimal(cmaToolSensorMoveX.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // Move-to coordinates for the sensor are stored separately from its location, and both are
        // in millimeters.
        setting.ToolSensor_MoveY = CncMachine.VALUE.FromDecimal(cmaToolSensorMoveY.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Speed
        setting.ToolSensor_Speed = CncMachine.VALUE.FromDecimal(cmaToolSensorMoveSpeed.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Direction
        setting.ToolSensor_Dir = cmcToolSensorDirNeg.Checked ? -1 : 1;

        // Tool Sensor Safe Height
        setting.ToolSensor_SafeHeight = CncMachine.VALUE.FromDecimal(cmaToolSensorSafeMoveHeight.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Position Z
        setting.ToolSensor_PositionZ = CncMachine.VALUE.FromDecimal(cmaToolSensorPositionZ.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Return
        setting.ToolSensor_Return = cmcToolSensorReturn.Checked;

        // Tool Sensor Return Distance
        setting.ToolSensor_ReturnDistance = CncMachine.VALUE.FromDecimal(cmaToolSensorReturnDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Movable Size
        setting.ToolSensor_Movable_Size = CncMachine.VALUE.FromDecimal(cmaToolSensorMovableSize.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Movable Height
        setting.ToolSensor_Movable_Height = CncMachine.VALUE.FromDecimal(cmaToolSensorMovableHeight.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Movable Retract
        setting.ToolSensor_Movable_Retract = CncMachine.VALUE.FromDecimal(cmaToolSensorMovableRetract.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Movable Retract Distance
        setting.ToolSensor_Movable_ReturnDistance = CncMachine.VALUE.FromDecimal(cmaToolSensorMovableReturnDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Corner Size
        setting.ToolSensor_Corner_Size = CncMachine.VALUE.FromDecimal(cmaToolSensorCornerSize.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Corner Outside
        setting.ToolSensor_Corner_Outside = CncMachine.VALUE.FromDecimal(cmaToolSensorCornerOutside.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Corner Thickness
        setting.ToolSensor_Corner_Thickness = CncMachine.VALUE.FromDecimal(cmaToolSensorCornerThickness.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Corner Length
        setting.ToolSensor_Corner_Length = CncMachine.VALUE.FromDecimal(cmaToolSensorCornerLength.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Corner Return Distance
        setting.ToolSensor_Corner_ReturnDistance = CncMachine.VALUE.FromDecimal(cmaToolSensorCornerReturnDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Center Size
        setting.ToolSensor_Center_Size = CncMachine.VALUE.FromDecimal(cmaToolSensorCenterSize.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Center Outside
        setting.ToolSensor_Center_Outside = CncMachine.VALUE.FromDecimal(cmaToolSensorCenterOutside.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Center Thickness
        setting.ToolSensor_Center_Thickness = CncMachine.VALUE.FromDecimal(cmaToolSensorCenterThickness.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Center Radius
        setting.ToolSensor_Center_Radius = CncMachine.VALUE.FromDecimal(cmaToolSensorCenterRadius.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Center Return Distance
        setting.ToolSensor_Center_ReturnDistance = CncMachine.VALUE.FromDecimal(cmaToolSensorCenterReturnDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Edge Size
        setting.ToolSensor_Edge_Size = CncMachine.VALUE.FromDecimal(cmaToolSensorEdgeSize.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Edge Retract
        setting.ToolSensor_Edge_Retract = CncMachine.VALUE.FromDecimal(cmaToolSensorEdgeRetract.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Edge Count
        setting.ToolSensor_Edge_Count = (int)cmaToolSensorEdgeCount.Value;

        // Tool Sensor Edge Length
        setting.ToolSensor_Edge_Length = CncMachine.VALUE.FromDecimal(cmaToolSensorEdgeLength.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Edge Return Distance
        setting.ToolSensor_Edge_ReturnDistance = CncMachine.VALUE.FromDecimal(cmaToolSensorEdgeReturnDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Grid Height
        setting.ToolSensor_Grid_Height = CncMachine.VALUE.FromDecimal(cmaToolSensorGridHeight.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Grid Retract
        setting.ToolSensor_Grid_Retract = CncMachine.VALUE.FromDecimal(cmaToolSensorGridRetract.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Grid X
        setting.ToolSensor_Grid_X = CncMachine.VALUE.FromDecimal(cmaToolSensorGridPointsX.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Grid Y
        setting.ToolSensor_Grid_Y = CncMachine.VALUE.FromDecimal(cmaToolSensorGridPointsY.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Grid Size
        setting.ToolSensor_Grid_Length = CncMachine.VALUE.FromDecimal(cmaToolSensorGridLength.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Grid Return Distance
        setting.ToolSensor_Grid_ReturnDistance = CncMachine.VALUE.FromDecimal(cmaToolSensorGridReturnDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Offset X
        setting.ToolSensor_Offset_X = CncMachine.VALUE.FromDecimal(cmaToolSensorOffsetX.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Offset Y
        setting.ToolSensor_Offset_Y = CncMachine.VALUE.FromDecimal(cmaToolSensorOffsetY.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Offset Z
        setting.ToolSensor_Offset_Z = CncMachine.VALUE.FromDecimal(cmaToolSensorOffsetZ.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Digitize Tip
        setting.ToolSensor_Digitize3D_Tip = CncMachine.VALUE.FromDecimal(cmaToolSensorDigitize3Dtip.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Digitize Angle
        setting.ToolSensor_Digitize3D_Angle = (double)cmaToolSensorDigitize3Dvector.Value;

        // Tool Sensor Digitize X
        setting.ToolSensor_Digitize3D_X = CncMachine.VALUE.FromDecimal(cmaToolSensorDigitize3DX.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Digitize Y
        setting.ToolSensor_Digitize3D_Y = CncMachine.VALUE.FromDecimal(cmaToolSensorDigitize3DY.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Digitize Raster
        setting.ToolSensor_Digitize3D_Raster = CncMachine.VALUE.FromDecimal(cmaToolSensorDigitize3DRaster.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Digitize Distance
        setting.ToolSensor_Digitize3D_Distance = CncMachine.VALUE.FromDecimal(cmaToolSensorDigitize3DDist.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Digitize Depth
        setting.ToolSensor_Digitize3D_Depth = CncMachine.VALUE.FromDecimal(cmaToolSensorDigitize3DDepth.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // Tool Sensor Digitize Limit
        setting.ToolSensor_Digitize3D_Limit = CncMachine.VALUE.FromDecimal(cmaToolSensorDigitize3DLimit.Value, setting.UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);

        // LoadSettings runs only after every field above has been written, so it sees the complete
        // new state. It is not reached if any earlier conversion throws.
        LoadSettings();
    }
}
