/*
 * Event handlers on the main form for manual machine control: spindle direction and speed, seven
 * auxiliary option switches, moves to zero, park, stored, reference, typed or program positions,
 * per-axis and whole-position SetPosition calls, and saving the current position into
 * configuration slots. Most command handlers run the same guard chain: the menu item or button is
 * enabled, control is not locked, the machine state equals the idle state, and the device is not
 * busy. They then build an AxisMotion target and an offset in millimetres and pass both to the
 * controller's MoveTo or SetPosition. The offset is shaped by the checkAxisOffset,
 * checkOffsetActive and transformCheckBox controls. After sending, most of them set isDetailed and
 * call UpdateMenuState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Dialog showing the Machine layout and control
/// </summary>
public sealed partial class MainForm : Form
{
    /// <summary>
    /// Compares the rotation stored in settings with the spindle's own rotation. A RotateCommand is
    /// sent only when the setting is CW or CCW and differs from the spindle. The command carries
    /// the spindle's direction, not the setting's. For example, setting CW and spindle CCW sends
    /// CCW and leaves only the CCW button checked. If the setting is neither direction, nothing is
    /// sent, but isDetailed and the menu refresh still happen once the guards pass.
    /// </summary>
    void ApplyRotationMode(object sender, EventArgs e)
    {
        // SelectRotationCw and SelectRotationCcw call this directly with a null sender, so this
        // check also applies to them. The spindle direction they already set stays changed even
        // when this returns early.
        if (!ModeThreeMenuItem.Enabled) return;

        // While control is locked or the machine is not idle, the method returns before sending
        // anything or refreshing menus.
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;

        if (AppSettings.GetSpindleRotation() == AxisMapper.RotationDirection.CW ||
            AppSettings.GetSpindleRotation() == AxisMapper.RotationDirection.CCW)
        {
            if (AppSettings.GetSpindleRotation() != drive.GetSpindle().GetRotation())
            {
                AxisMapper.RotationDirection rotation = drive.GetSpindle().GetRotation();
                // Multiplying by 1.0 turns the speed bar value into a double before SpeedToDegrees
                // derives the degree amount from it.
                double amountDegree = RotateCommand.SpeedToDegrees(1.0 * speedProvider.GetSpeedBar().Value);

                AppContext.GetController().SendCommand(new RotateCommand(true, rotation, amountDegree));

                // These check states are only set when a command was sent, and they mirror the
                // direction carried by that command.
                ModeThreeMenuItem.Checked = true;
                ModeThreeButton.Checked = true;
                spindleCcwButton.Checked = (rotation == AxisMapper.RotationDirection.CCW);
                spindleCwButton.Checked = (rotation == AxisMapper.RotationDirection.CW);
            }
        }

        isDetailed = true;
        UpdateMenuState();
    }
    /// <summary>
    /// Raises the speed bar by one step and then calls SetSpindleRunningClick with a null sender.
    /// At Maximum, nothing changes and no call is made. For example, with Maximum 100, a value of
    /// 99 becomes 100 and triggers the call, and the next click does nothing.
    /// </summary>
    void IncreaseSpeed(object sender, EventArgs e)
    {
        if (speedProvider.GetSpeedBar().Value < speedProvider.GetSpeedBar().Maximum)
        {
            speedProvider.GetSpeedBar().Value++;
            SetSpindleRunningClick(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Mirror of IncreaseSpeed: lowers the speed bar by one step while above Minimum, then calls
    /// SetSpindleRunningClick. At Minimum, the click has no effect.
    /// </summary>
    void DecreaseSpeed(object sender, EventArgs e)
    {
        if (speedProvider.GetSpeedBar().Value > speedProvider.GetSpeedBar().Minimum)
        {
            speedProvider.GetSpeedBar().Value--;
            SetSpindleRunningClick(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Stores CW on the spindle and then runs ApplyRotationMode, which sends a command only if the
    /// settings rotation is a direction and differs from it. A disabled CW button changes nothing.
    /// </summary>
    void SelectRotationCw(object sender, EventArgs e)
    {
        if (!spindleCwButton.Enabled) return;

        drive.GetSpindle().SetRotation(AxisMapper.RotationDirection.CW);
        ApplyRotationMode(null, EventArgs.Empty);
    }

    /// <summary>
    /// Same as SelectRotationCw with CCW. The spindle direction is written before ApplyRotationMode
    /// runs its own guards.
    /// </summary>
    void SelectRotationCcw(object sender, EventArgs e)
    {
        if (!spindleCcwButton.Enabled) return;

        drive.GetSpindle().SetRotation(AxisMapper.RotationDirection.CCW);
        ApplyRotationMode(null, EventArgs.Empty);
    }

    #region Machine manual control
    /// <summary>
    /// Builds a SwitchBank from AUX_U3_CW_CCW and writes only slot 0. Every other slot keeps what
    /// the constructor put there. Options 1 to 7 below each write exactly one slot, index 0 to 6 in
    /// order.
    /// </summary>
    void ToggleOption1(object sender, EventArgs e)
    {
        if (!option1Button.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;

        SwitchBank cmd = new SwitchBank(true, AxisMapper.OptionState.AUX_U3_CW_CCW);
        // Checked maps to AUX_IDX1 and unchecked to AUX_IDX2.
        cmd.GetSlots()[0] = option1Button.Checked ? AxisMapper.OptionState.AUX_IDX1 : AxisMapper.OptionState.AUX_IDX2;

        AppContext.GetController().SendCommand(cmd);
    }
    /// <summary>
    /// Same pattern as ToggleOption1, for option 2 and slot 1.
    /// </summary>
    void ToggleOption2(object sender, EventArgs e)
    {
        if (!option2Button.Enabled) return;

        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;

        SwitchBank cmd = new SwitchBank(true, AxisMapper.OptionState.AUX_U3_CW_CCW);
        cmd.GetSlots()[1] = option2Button.Checked ? AxisMapper.OptionState.AUX_IDX1 : AxisMapper.OptionState.AUX_IDX2;

        AppContext.GetController().SendCommand(cmd);
    }
    /// <summary>
    /// Same pattern, for option 3 and slot 2.
    /// </summary>
    void ToggleOption3(object sender, EventArgs e)
    {
        if (!option3Button.Enabled) return;

        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;

        SwitchBank cmd = new SwitchBank(true, AxisMapper.OptionState.AUX_U3_CW_CCW);
        cmd.GetSlots()[2] = option3Button.Checked ? AxisMapper.OptionState.AUX_IDX1 : AxisMapper.OptionState.AUX_IDX2;

        AppContext.GetController().SendCommand(cmd);
    }
    /// <summary>
    /// Same pattern, for option 4 and slot 3.
    /// </summary>
    void ToggleOption4(object sender, EventArgs e)
    {
        if (!option4Button.Enabled) return;

        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;

        SwitchBank cmd = new SwitchBank(true, AxisMapper.OptionState.AUX_U3_CW_CCW);
        cmd.GetSlots()[3] = option4Button.Checked ? AxisMapper.OptionState.AUX_IDX1 : AxisMapper.OptionState.AUX_IDX2;

        AppContext.GetController().SendCommand(cmd);
    }
    /// <summary>
    /// Same pattern, for option 5 and slot 4.
    /// </summary>
    void ToggleOption5(object sender, EventArgs e)
    {
        if (!option5Button.Enabled) return;

        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;

        SwitchBank cmd = new SwitchBank(true, AxisMapper.OptionState.AUX_U3_CW_CCW);
        cmd.GetSlots()[4] = option5Button.Checked ? AxisMapper.OptionState.AUX_IDX1 : AxisMapper.OptionState.AUX_IDX2;

        AppContext.GetController().SendCommand(cmd);
    }
    /// <summary>
    /// Same pattern, for option 6 and slot 5.
    /// </summary>
    void ToggleOption6(object sender, EventArgs e)
    {
        if (!option6Button.Enabled) return;

        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;

        SwitchBank cmd = new SwitchBank(true, AxisMapper.OptionState.AUX_U3_CW_CCW);
        cmd.GetSlots()[5] = option6Button.Checked ? AxisMapper.OptionState.AUX_IDX1 : AxisMapper.OptionState.AUX_IDX2;

        AppContext.GetController().SendCommand(cmd);
    }
    /// <summary>
    /// Same pattern, for option 7 and slot 6, the last slot written in this file.
    /// </summary>
    void ToggleOption7(object sender, EventArgs e)
    {
        if (!option7Button.Enabled) return;

        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;

        SwitchBank cmd = new SwitchBank(true, AxisMapper.OptionState.AUX_U3_CW_CCW);
        cmd.GetSlots()[6] = option7Button.Checked ? AxisMapper.OptionState.AUX_IDX1 : AxisMapper.OptionState.AUX_IDX2;

        AppContext.GetController().SendCommand(cmd);
    }
    #endregion


    /// <summary>
    /// Flips the GoToPositionUseHomingSequence config flag and mirrors the new value in the menu
    /// check. There is no guard and no command, so this works while locked or busy.
    /// </summary>
    void ToggleHomingSequence(object sender, EventArgs e)
    {
        AppSettings.GetConfig().GoToPositionUseHomingSequence = !AppSettings.GetConfig().GoToPositionUseHomingSequence;
        homingSequenceItem.Checked = AppSettings.GetConfig().GoToPositionUseHomingSequence;
    }

    #region Set axis position back to zero

    /// <summary>
    /// Sends a move to an all-zero millimetre target, together with an offset built from the
    /// checked offset sources.
    /// </summary>
    void MoveToTargetPosition(object sender, EventArgs e)
    {
        if (!moveToTargetItem.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;


        AxisMapper.AxisMotion target = AxisMapper.AxisMotion.ZeroOffset;
        AxisMapper.AxisMotion newPos = AxisMapper.AxisMotion.ZeroOffset;
        // Both motions start as ZeroOffset converted to millimetres before any offset is added to
        // newPos.
        target = target.WithUnits(AxisMapper.UNITS.Milimeter);
        newPos = AxisMapper.AxisMotion.ZeroOffset.WithUnits(AxisMapper.UNITS.Milimeter);


        // Offsets add up per checkbox. With axis offset X 5 and work offset X 2 both checked,
        // newPos X is 7. With neither checked, newPos stays zero.
        if (checkAxisOffset.Checked) newPos += AppSettings.GetConfig().AxisOffset;
        if (checkOffsetActive.Checked) newPos += AppSettings.GetWorkOffset();


        // Transformation is requested only when transformCheckBox is checked and the configuration
        // has Transformation_Enabled.
        AppContext.GetController().MoveTo(target, newPos, transformCheckBox.Checked && AppSettings.GetConfig().Transformation_Enabled);
        isDetailed = true; UpdateMenuState();

        UpdateMenuState();
    }


    /// <summary>
    /// Like MoveToTargetPosition, except that Z and A are handled separately. In the target they
    /// keep the current readings, and in the offset they are cleared.
    /// </summary>
    void MoveToZeroedPosition(object sender, EventArgs e)
    {
        if (!moveToZeroItem.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AxisMapper.AxisMotion target = AxisMapper.AxisMotion.ZeroOffset;
        AxisMapper.AxisMotion newPos = AxisMapper.AxisMotion.ZeroOffset;
        // Z comes from this snapshot, while A is read again from GetCurrentPosition two lines
        // below.
        AxisMapper.AxisMotion partCurPose = AppSettings.GetCurrentPosition();
        target = target.WithUnits(AxisMapper.UNITS.Milimeter);
        target.SetZ(partCurPose.GetZ());
        target.SetA(AppSettings.GetCurrentPosition().GetA());


        newPos = AxisMapper.AxisMotion.ZeroOffset.WithUnits(AxisMapper.UNITS.Milimeter);

        if (checkAxisOffset.Checked) newPos += AppSettings.GetConfig().AxisOffset;
        if (checkOffsetActive.Checked) newPos += AppSettings.GetWorkOffset();


        // These axes are cleared after the offsets are added, so a Z offset of 3 becomes 0.
        // Checked offsets reach only the remaining axes.
        newPos.SetZ(0.0);
        newPos.SetA(0.0);

        AppContext.GetController().MoveTo(target, newPos, transformCheckBox.Checked && AppSettings.GetConfig().Transformation_Enabled);
        isDetailed = true; UpdateMenuState();

        UpdateMenuState();
    }

    /// <summary>
    /// Moves to the configured AxisPark1 with a zero offset and no transformation. The offset and
    /// transform checkboxes have no effect here.
    /// </summary>
    void MoveToPark1(object sender, EventArgs e)
    {
        if (!park1Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().AxisPark1, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same as MoveToPark1, using AxisPark2.
    /// </summary>
    void MoveToPark2(object sender, EventArgs e)
    {
        if (!park2Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().AxisPark2, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }

    /// <summary>
    /// Reads slot 1 through GetAxisStoredPos. StoreAxisPos1 below writes slot 1 with
    /// SetAxisStoredPos. No offset or transformation is applied.
    /// </summary>
    void MoveToStoredPos1(object sender, EventArgs e)
    {
        if (!storedPos1Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(1), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same as MoveToStoredPos1 for slot 2.
    /// </summary>
    void MoveToStoredPos2(object sender, EventArgs e)
    {
        if (!storedPos2Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(2), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same for slot 3.
    /// </summary>
    void MoveToStoredPos3(object sender, EventArgs e)
    {
        if (!storedPos3Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(3), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same for slot 4.
    /// </summary>
    void MoveToStoredPos4(object sender, EventArgs e)
    {
        if (!storedPos4Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(4), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same for slot 5.
    /// </summary>
    void MoveToStoredPos5(object sender, EventArgs e)
    {
        if (!storedPos5Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(5), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same for slot 6.
    /// </summary>
    void MoveToStoredPos6(object sender, EventArgs e)
    {
        if (!storedPos6Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(6), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same for slot 7.
    /// </summary>
    void MoveToStoredPos7(object sender, EventArgs e)
    {
        if (!storedPos7Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(7), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same for slot 8.
    /// </summary>
    void MoveToStoredPos8(object sender, EventArgs e)
    {
        if (!storedPos8Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(8), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same for slot 9.
    /// </summary>
    void MoveToStoredPos9(object sender, EventArgs e)
    {
        if (!storedPos9Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppSettings.GetConfig().GetAxisStoredPos(9), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }

    /// <summary>
    /// The target comes from the machine setup's GetRefPoint1 rather than the configuration. The
    /// offset is zero and there is no transformation.
    /// </summary>
    void MoveToRefPoint1(object sender, EventArgs e)
    {
        if (!refPoint1Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppContext.GetMachineSetup().GetRefPoint1(), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same as MoveToRefPoint1, using GetRefPoint2.
    /// </summary>
    void MoveToRefPoint2(object sender, EventArgs e)
    {
        if (!refPoint2Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().MoveTo(AppContext.GetMachineSetup().GetRefPoint2(), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }

    /// <summary>
    /// Opens PositionDialog prefilled with the current position minus the active offsets. It moves
    /// only when the dialog returns OK, and cancelling sends nothing.
    /// </summary>
    void EditTargetPosition(object sender, EventArgs e)
    {
        if (!editTargetItem.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;


        // The using block disposes the dialog once the move has been sent or the dialog was
        // cancelled.
        using (PositionDialog w = new PositionDialog())
        {
            AxisMapper.AxisMotion current = AppSettings.GetCurrentPosition();

            AxisMapper.AxisMotion workingOffset = AxisMapper.AxisMotion.ZeroOffset;
            AxisMapper.AxisMotion workingOffsetMM = workingOffset.WithUnits(AxisMapper.UNITS.Milimeter);


            if (checkAxisOffset.Checked) workingOffsetMM += AppSettings.GetConfig().AxisOffset;
            if (checkOffsetActive.Checked) workingOffsetMM += AppSettings.GetWorkOffset();

            // The dialog shows the position relative to the offsets, in display units. For
            // example, a current X of 12 mm with an X offset of 7 shows 5 mm, converted if the
            // display units differ.
            w.SetPosition((current - workingOffsetMM).WithUnits(AppSettings.GetDisplayUnits()));
            w.SourceProgram = AppContext.GetProgram();
            if (w.Execute(this, editTargetItem.Text) == DialogResult.OK)
            {
                // The same millimetre offset that was subtracted for display is passed alongside
                // the edited position.
                AppContext.GetController().MoveTo(w.GetPosition(), workingOffsetMM, transformCheckBox.Checked && AppSettings.GetConfig().Transformation_Enabled);
                isDetailed = true; UpdateMenuState();
            }
        }
    }
    /// <summary>
    /// Moves to the position of the first segment found on the program line matching the first
    /// selected list entry. With no selection or no segments, nothing is sent.
    /// </summary>
    void MoveToSelectedEntry(object sender, EventArgs e)
    {
        if (!moveToSelectedItem.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        int index = -1;
        if (fileList.SelectedIndices.Count > 0)
        {
            // Only the first selected index is used when several entries are selected.
            index = fileList.SelectedIndices[0];

            List<Segment3> apos = AppContext.GetProgram().GetSegmentsAtLine(index + 1);

            foreach (Segment3 line in apos)
            {
                AxisMapper.AxisMotion pos;
                // A segment's source position, when present, takes precedence over the segment's
                // own Position.
                if (line.GetSource() != null) pos = line.GetSource().GetPosition();
                else pos = line.Position;


                // Unlike the other move handlers, this one always adds both the axis offset and
                // the work offset regardless of the checkboxes. It passes Transformation_Enabled
                // without consulting transformCheckBox.
                AxisMapper.AxisMotion add = AppSettings.GetConfig().AxisOffset + AppSettings.GetWorkOffset();
                AppContext.GetController().MoveTo(pos, add, AppSettings.GetConfig().Transformation_Enabled);
                isDetailed = true; UpdateMenuState();
                UpdateMenuState();
                // The break means at most one MoveTo is sent per click, even when the line yields
                // several segments.
                break;
            }
        }
    }
    #endregion

    /// <summary>
    /// Flips the SetPositionEnable config flag, mirrors it in the menu check and refreshes the
    /// menus. Only the item's Enabled state is checked, not lock, idle or busy.
    /// </summary>
    void ToggleSetPositionEnable(object sender, EventArgs e)
    {
        if (!setPositionEnableItem.Enabled) return;

        AppSettings.GetConfig().SetPositionEnable = !AppSettings.GetConfig().SetPositionEnable;
        setPositionEnableItem.Checked = AppSettings.GetConfig().SetPositionEnable;

        UpdateMenuState();
    }

    #region SetZero
    /// <summary>
    /// Builds the same zero target and checkbox-driven offset as MoveToTargetPosition. It hands
    /// them to SetPosition instead of MoveTo.
    /// </summary>
    void SetTargetPosition(object sender, EventArgs e)
    {
        if (!setTargetItem.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;


        AxisMapper.AxisMotion target = AxisMapper.AxisMotion.ZeroOffset;
        AxisMapper.AxisMotion newPos = AxisMapper.AxisMotion.ZeroOffset;
        target = target.WithUnits(AxisMapper.UNITS.Milimeter);
        newPos = AxisMapper.AxisMotion.ZeroOffset.WithUnits(AxisMapper.UNITS.Milimeter);


        if (checkAxisOffset.Checked) newPos += AppSettings.GetConfig().AxisOffset;
        if (checkOffsetActive.Checked) newPos += AppSettings.GetWorkOffset();

        AppContext.GetController().SetPosition(target, newPos, transformCheckBox.Checked && AppSettings.GetConfig().Transformation_Enabled);

        isDetailed = true; UpdateMenuState();
    }

    /// <summary>
    /// Calls SetPosition so that one hardware axis reads zero while the other axes keep their
    /// current values. Offsets contribute only on that axis.
    /// </summary>
    void ZeroAxis(CncMachine.HWAxis axis)
    {
        // An axis value of zero ends the method before anything is built or sent.
        if (axis == 0) return;

        AxisMapper.AxisMotion newPos = AxisMapper.AxisMotion.ZeroOffset;

        newPos = newPos.WithUnits(AxisMapper.UNITS.Milimeter);

        if (checkAxisOffset.Checked)
        {
            AxisMapper.AxisMotion offset = AppSettings.GetConfig().AxisOffset;
            // Only the component of the offset on this hardware axis is added. With axis X, axis
            // offset X 5 and work offset X 2, newPos X is 7 and every other axis stays 0.
            newPos.AddHardwareAxis(offset.HwAxisToValue(axis), axis);

        }

        if (checkOffsetActive.Checked)
        {
            AxisMapper.AxisMotion offset = AppSettings.GetWorkOffset();
            newPos.AddHardwareAxis(offset.HwAxisToValue(axis), axis);
        }

        // selectedOffset is never changed from 0.0, so the value requested on the axis is zero in
        // display units.
        double selectedOffset = 0.0;
        // The target starts as the current position, so axes other than the chosen one carry their
        // present readings.
        AxisMapper.AxisMotion newTarget = AppSettings.GetCurrentPosition();
        if (transformCheckBox.Checked && AppSettings.GetConfig().Transformation_Enabled)
        {
            // The hardware axis is mapped back to an axis flag to decide whether the X/Y
            // conversion path applies.
            AxisMapper.AxisFlags axis2X = AxisMapper.AxisMotion.ToAxisFlags(axis);
            if (axis2X == AxisMapper.AxisFlags.X || axis2X == AxisMapper.AxisFlags.Y)
            {
                CncMachine.VALUE value = new CncMachine.VALUE(selectedOffset, AppSettings.GetDisplayUnits());
                // The current position goes to part coordinates, ToMotion applies the value on the
                // axis, and the result goes back to machine coordinates. Both X and Y of that
                // result are then copied in either branch.
                AxisMapper.AxisMotion partCurPoseRot1 = AppSettings.ToPartPosition(newTarget);
                AxisMapper.AxisMotion fm = partCurPoseRot1.ToMotion(value, axis);
                AxisMapper.AxisMotion newPositionNow = AppSettings.ToMachinePosition(fm);
                if (axis2X == AxisMapper.AxisFlags.X)
                {
                    newTarget.SetX(newPositionNow.GetX());
                    newTarget.SetY(newPositionNow.GetY());
                }
                else if (axis2X == AxisMapper.AxisFlags.Y)
                {
                    newTarget.SetX(newPositionNow.GetX());
                    newTarget.SetY(newPositionNow.GetY());
                }
            }
            else
                newTarget.ToMotion(new CncMachine.VALUE(selectedOffset, AppSettings.GetDisplayUnits()), axis);
        }
        else
            newTarget.ToMotion(new CncMachine.VALUE(selectedOffset, AppSettings.GetDisplayUnits()), axis);

        // The transform flag is false here. When the X/Y conversion is wanted, it has already been
        // done above through ToPartPosition and ToMachinePosition.
        AppContext.GetController().SetPosition(newTarget, newPos, false);

        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Runs the usual guards, then zeroes the hardware axis mapped from X.
    /// </summary>
    void ZeroAxis1(object sender, EventArgs e)
    {
        if (!zeroAxis1Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.X);

        ZeroAxis(axis);
    }
    /// <summary>
    /// Same for the axis mapped from Y.
    /// </summary>
    void ZeroAxis2(object sender, EventArgs e)
    {
        if (!zeroAxis2Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.Y);

        ZeroAxis(axis);
    }
    /// <summary>
    /// Same for Z.
    /// </summary>
    void ZeroAxis3(object sender, EventArgs e)
    {
        if (!zeroAxis3Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.Z);

        ZeroAxis(axis);
    }
    /// <summary>
    /// Same for A.
    /// </summary>
    void ZeroAxis4(object sender, EventArgs e)
    {
        if (!zeroAxis4Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.A);

        ZeroAxis(axis);
    }
    /// <summary>
    /// Same for B.
    /// </summary>
    void ZeroAxis5(object sender, EventArgs e)
    {
        if (!zeroAxis5Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.B);

        ZeroAxis(axis);
    }
    /// <summary>
    /// Same for C.
    /// </summary>
    void ZeroAxis6(object sender, EventArgs e)
    {
        if (!zeroAxis6Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.C);

        ZeroAxis(axis);
    }
    /// <summary>
    /// Same for U.
    /// </summary>
    void ZeroAxis7(object sender, EventArgs e)
    {
        if (!zeroAxis7Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.U);

        ZeroAxis(axis);
    }
    /// <summary>
    /// Same for V.
    /// </summary>
    void ZeroAxis8(object sender, EventArgs e)
    {
        if (!zeroAxis8Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.V);

        ZeroAxis(axis);
    }
    /// <summary>
    /// Same for W, the last of the nine zero handlers.
    /// </summary>
    void ZeroAxis9(object sender, EventArgs e)
    {
        if (!zeroAxis9Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        CncMachine.HWAxis axis = AxisMapper.AxisMotion.ToHwAxis(AxisMapper.AxisFlags.W);

        ZeroAxis(axis);
    }

    /// <summary>
    /// Passes the configured AxisPark1 to SetPosition with a zero offset and no transformation,
    /// whereas MoveToPark1 passes it to MoveTo.
    /// </summary>
    void MoveAxisToPark1(object sender, EventArgs e)
    {
        if (!axisPark1Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisPark1, AxisMapper.AxisMotion.ZeroOffset, false);

        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same as MoveAxisToPark1, using AxisPark2.
    /// </summary>
    void MoveAxisToPark2(object sender, EventArgs e)
    {
        if (!axisPark2Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisPark2, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }


    /// <summary>
    /// Reads the AxisStoredPos1 property, whereas MoveToStoredPos1 reads through
    /// GetAxisStoredPos(1). The position is passed to SetPosition with a zero offset.
    /// </summary>
    void MoveAxisToStoredPos1(object sender, EventArgs e)
    {
        if (!axisStoredPos1Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos1, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same as MoveAxisToStoredPos1, using AxisStoredPos2.
    /// </summary>
    void MoveAxisToStoredPos2(object sender, EventArgs e)
    {
        if (!axisStoredPos2Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos2, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same, using AxisStoredPos3.
    /// </summary>
    void MoveAxisToStoredPos3(object sender, EventArgs e)
    {
        if (!axisStoredPos3Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos3, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same, using AxisStoredPos4.
    /// </summary>
    void MoveAxisToStoredPos4(object sender, EventArgs e)
    {
        if (!axisStoredPos4Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos4, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }

    /// <summary>
    /// Same, using AxisStoredPos5.
    /// </summary>
    void MoveAxisToStoredPos5(object sender, EventArgs e)
    {
        if (!axisStoredPos5Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos5, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same, using AxisStoredPos6.
    /// </summary>
    void MoveAxisToStoredPos6(object sender, EventArgs e)
    {
        if (!axisStoredPos6Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos6, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same, using AxisStoredPos7.
    /// </summary>
    void MoveAxisToStoredPos7(object sender, EventArgs e)
    {
        if (!axisStoredPos7Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos7, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same, using AxisStoredPos8.
    /// </summary>
    void MoveAxisToStoredPos8(object sender, EventArgs e)
    {
        if (!axisStoredPos8Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos8, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same, using AxisStoredPos9.
    /// </summary>
    void MoveAxisToStoredPos9(object sender, EventArgs e)
    {
        if (!axisStoredPos9Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppSettings.GetConfig().AxisStoredPos9, AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }


    /// <summary>
    /// Passes the machine setup's GetRefPoint1 to SetPosition with a zero offset and no
    /// transformation.
    /// </summary>
    void MoveAxisToRefPoint1(object sender, EventArgs e)
    {
        if (!axisRefPoint1Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppContext.GetMachineSetup().GetRefPoint1(), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }
    /// <summary>
    /// Same as MoveAxisToRefPoint1, using GetRefPoint2.
    /// </summary>
    void MoveAxisToRefPoint2(object sender, EventArgs e)
    {
        if (!axisRefPoint2Item.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;

        AppContext.GetController().SetPosition(AppContext.GetMachineSetup().GetRefPoint2(), AxisMapper.AxisMotion.ZeroOffset, false);
        isDetailed = true; UpdateMenuState();
    }

    /// <summary>
    /// Same dialog flow as EditTargetPosition: prefilled with the current position minus the
    /// offsets and shown in display units. On OK, the result goes to SetPosition with that same
    /// millimetre offset.
    /// </summary>
    void EditAxisTargetPosition(object sender, EventArgs e)
    {
        if (!editAxisTargetItem.Enabled) return;
        if (AppSettings.IsControlLocked()) return;
        if (AppSettings.GetMachineState() != AppSettings.GetIdleState()) return;
        if (IsDeviceBusy()) return;


        using (PositionDialog w = new PositionDialog())
        {
            AxisMapper.AxisMotion current = AppSettings.GetCurrentPosition();

            AxisMapper.AxisMotion workingOffset = AxisMapper.AxisMotion.ZeroOffset;
            AxisMapper.AxisMotion workingOffsetMM = workingOffset.WithUnits(AxisMapper.UNITS.Milimeter);


            if (checkAxisOffset.Checked) workingOffsetMM += AppSettings.GetConfig().AxisOffset;
            if (checkOffsetActive.Checked) workingOffsetMM += AppSettings.GetWorkOffset();


            w.SetPosition((current - workingOffsetMM).WithUnits(AppSettings.GetDisplayUnits()));
            w.SourceProgram = AppContext.GetProgram();
            if (w.Execute(this, editAxisTargetItem.Text) == DialogResult.OK)
            {
                AppContext.GetController().SetPosition(w.GetPosition(), workingOffsetMM, transformCheckBox.Checked && AppSettings.GetConfig().Transformation_Enabled);
                isDetailed = true; UpdateMenuState();
            }
        }
    }
    #endregion

    /// <summary>
    /// Saves the current position into slot 1 through SetAxisStoredPos and redraws the machine view
    /// with 1.0f. There are no guards, so this works in any machine state.
    /// </summary>
    void StoreAxisPos1(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(1, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
   /// <summary>
   /// Same as StoreAxisPos1 for slot 2.
   /// </summary>
   void StoreAxisPos2(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(2, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
   /// <summary>
   /// Same for slot 3.
   /// </summary>
   void StoreAxisPos3(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(3, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
   /// <summary>
   /// Same for slot 4.
   /// </summary>
   void StoreAxisPos4(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(4, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
   /// <summary>
   /// Same for slot 5.
   /// </summary>
   void StoreAxisPos5(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(5, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
   /// <summary>
   /// Same for slot 6.
   /// </summary>
   void StoreAxisPos6(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(6, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
   /// <summary>
   /// Same for slot 7.
   /// </summary>
   void StoreAxisPos7(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(7, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
   /// <summary>
   /// Same for slot 8.
   /// </summary>
   void StoreAxisPos8(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(8, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
    /// <summary>
    /// Same for slot 9.
    /// </summary>
    void StoreAxisPos9(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisStoredPos(9, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }


    /// <summary>
    /// Writes the current position with SetAxisPark(1, ...) and redraws the view. Like the
    /// stored-slot handlers, it has no guard.
    /// </summary>
    void StoreAxisPark1(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisPark(1, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }

    /// <summary>
    /// Same as StoreAxisPark1, passing 2 to SetAxisPark.
    /// </summary>
    void StoreAxisPark2(object sender, EventArgs e)
    {
        AppSettings.GetConfig().SetAxisPark(2, AppSettings.GetCurrentPosition());
        MachineView.Display.Redraw(1.0f);
    }
}
