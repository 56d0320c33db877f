/*
 * Handles main-form events that record the current machine position or rebuild the stored axis
 * offset, then refresh the machine view. The position handlers copy GetMachinePosition() into
 * reference points, numbered stored positions or park slots. Some copy it raw and some add the
 * tool sensor offset, and they refresh only the position markers. The offset handlers each build a
 * new AxisMotion and store it with SetAxisOffset, then update the two offset checkboxes. Next they
 * reload the whole view under a wait cursor through ReloadMachineState, and last they refresh the
 * info panel and the offset drop-down. An OutOfMemoryException during that reload is reported in a
 * message box, and the handler carries on.
 */
using System;
using System.Windows.Forms;
using AxisMotion = AxisMapper.AxisMotion;
using AxisFlags = AxisMapper.AxisFlags;
using Units = AxisMapper.UNITS;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Stores the raw machine position as reference point 1, without the tool sensor offset.
    /// SaveWorkOriginWithOffset stores the same point with the offset added, so the two results
    /// differ by ToolSensor_OffsetPos.
    /// </summary>
    private void SaveWorkOrigin(object g, EventArgs i)
    {
        AppContext.GetMachineSetup().SetRefPoint1(AppSettings.GetMachinePosition());
        // Every store handler calls UpdatePositionMarkers(1f) so the view picks up the changed value right away.
        // ReloadMachineState instead passes GetProgram().
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    /// <summary>
    /// Counterpart of SaveWorkOrigin for reference point 2, again storing the raw position without
    /// the tool sensor offset.
    /// </summary>
    private void SaveMachineOrigin(object g, EventArgs i)
    {
        AppContext.GetMachineSetup().SetRefPoint2(AppSettings.GetMachinePosition());
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    /// <summary>
    /// Writes stored position slot 1. StoreAxis2Position through StoreAxis9Position below differ
    /// only in the slot number passed, 2 through 9.
    /// </summary>
    private void StoreAxis1Position(object g, EventArgs i)
    {
        // The stored position includes the tool sensor offset. A stored value therefore differs
        // from GetMachinePosition() by ToolSensor_OffsetPos unless that offset is zero.
        AppSettings.GetSettings().SetAxisStoredPos(1, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void StoreAxis2Position(object g, EventArgs i)
    {
        AppSettings.GetSettings().SetAxisStoredPos(2, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void StoreAxis3Position(object g, EventArgs i)
    {
        AppSettings.GetSettings().SetAxisStoredPos(3, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void StoreAxis4Position(object g, EventArgs i)
    {
        AppSettings.GetSettings().SetAxisStoredPos(4, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void StoreAxis5Position(object g, EventArgs i)
    {
        AppSettings.GetSettings().SetAxisStoredPos(5, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void StoreAxis6Position(object g, EventArgs i)
    {
        AppSettings.GetSettings().SetAxisStoredPos(6, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void StoreAxis7Position(object g, EventArgs i)
    {
        AppSettings.GetSettings().SetAxisStoredPos(7, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void StoreAxis8Position(object g, EventArgs i)
    {
        AppSettings.GetSettings().SetAxisStoredPos(8, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void StoreAxis9Position(object g, EventArgs i)
    {
        // Slot 9 is the highest stored-position index any handler here writes.
        AppSettings.GetSettings().SetAxisStoredPos(9, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    /// <summary>
    /// Writes park slot 1. ParkAxis2 writes slot 2, and no handler here writes a higher park slot.
    /// </summary>
    private void ParkAxis1(object g, EventArgs i)
    {
        // Park positions use the same sum as stored positions, GetMachinePosition() plus the tool sensor offset.
        AppSettings.GetSettings().SetAxisPark(1, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    private void ParkAxis2(object g, EventArgs i)
    {
        AppSettings.GetSettings().SetAxisPark(2, AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    /// <summary>
    /// Like SaveWorkOrigin but adds ToolSensor_OffsetPos, the same sum used for stored and park
    /// positions.
    /// </summary>
    private void SaveWorkOriginWithOffset(object g, EventArgs i)
    {
        AppContext.GetMachineSetup().SetRefPoint1(AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    /// <summary>
    /// Like SaveMachineOrigin but with the tool sensor offset added, mirroring
    /// SaveWorkOriginWithOffset for reference point 2.
    /// </summary>
    private void SaveMachineOriginWithOffset(object g, EventArgs i)
    {
        AppContext.GetMachineSetup().SetRefPoint2(AppSettings.GetMachinePosition() + AppSettings.GetSettings().ToolSensor_OffsetPos);
        MachineView.Renderer.UpdatePositionMarkers(1f);
    }

    /// <summary>
    /// Rebuilds the machine view from the current program and settings. The offset handlers call it
    /// after storing a new offset so that the toolpath is drawn against it.
    /// </summary>
    private void ReloadMachineState()
    {
        try
        {
            // The order is ClearToolpath, then LoadToolpath, then UpdateHomeMarkers, then UpdateMachineTool, and Refresh comes last so the
            // control repaints only after all the state calls.
            MachineView.Renderer.ClearToolpath();
            // LoadToolpath receives the program fetched at call time, so a program changed since
            // the last load is picked up.
            MachineView.Renderer.LoadToolpath(AppContext.GetProgram());
            MachineView.Renderer.UpdateHomeMarkers();
            // redrawRequested is a form field read at call time and passed through as the second
            // argument.
            MachineView.Renderer.UpdateMachineTool(true, redrawRequested);
            MachineView.Refresh();
        }
        catch
        {
            // The bare rethrow passes any exception on unchanged. The offset handlers catch only
            // OutOfMemoryException from here and let any other exception leave them.
            throw;
        }
    }

    /// <summary>
    /// Rebuilds the stored axis offset for the axes set in g. Passing HWAxis.None leaves the result
    /// at ZeroOffset, which clears the offset.
    /// </summary>
    private void ApplyAxisSelection(CncMachine.HWAxis g)
    {
        // This is the result when g is None: ZeroOffset converted to machine units. The other
        // branch also builds its value in Units.Machine, so the stored offset carries machine
        // units either way.
        var i = AxisMotion.ZeroOffset.WithUnits(Units.Machine);
        if (g != CncMachine.HWAxis.None)
        {
            // For a non-empty selection, the start value is the current stored offset, read
            // component by component in machine units, so axes outside g keep their previous
            // offset.
            var p = AppSettings.GetSettings().AxisOffset.GetX(Units.Machine);
            var q = AppSettings.GetSettings().AxisOffset.GetY(Units.Machine);
            var r = AppSettings.GetSettings().AxisOffset.GetZ(Units.Machine);
            var s = AppSettings.GetSettings().AxisOffset.GetA(Units.Machine);
            var fn = AppSettings.GetSettings().AxisOffset.GetB(Units.Machine);
            var id = AppSettings.GetSettings().AxisOffset.GetC(Units.Machine);
            var @if = AppSettings.GetSettings().AxisOffset.GetU(Units.Machine);
            var @in = AppSettings.GetSettings().AxisOffset.GetV(Units.Machine);
            var @is = AppSettings.GetSettings().AxisOffset.GetW(Units.Machine);
            i = new AxisMotion(p, q, r, s, fn, id, @if, @in, @is, Units.Machine);
            // Each HWAxis member whose bits are all set in g is applied, and None is skipped by
            // the explicit check. For g = X|Y, both X and Y pass the (g & j) == j test.
            foreach (CncMachine.HWAxis j in Enum.GetValues(typeof(CncMachine.HWAxis)))
            {
                if (j != CncMachine.HWAxis.None && (g & j) == j)
                {
                    // The new value is machine position minus work offset. With machine X at 120
                    // and a work offset X of 20, a selected X gets 100.
                    var z = AppSettings.GetMachinePosition() - AppSettings.GetWorkOffset();
                    var m = z.HwAxisToValue(j);
                    // ToMotion receives that axis value and the axis it belongs to. The position
                    // difference is recomputed for every matching axis.
                    i.ToMotion(m, j);
                }
            }
        }

        // Storing happens before the view reload so that ReloadMachineState draws with the new
        // offset, and before the checkboxes are set so that they show it.
        AppSettings.GetSettings().SetAxisOffset(i);
        // The checkbox shows whether the stored offset is non-zero, so applying None unchecks it.
        checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
        // This checkbox tracks the work offset, which this handler does not change. It is
        // refreshed together with the other one.
        checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
        // The wait cursor covers only the reload. The finally block restores the default cursor
        // even when an exception other than OutOfMemoryException leaves ReloadMachineState.
        Cursor = Cursors.WaitCursor;
        try
        {
            try
            {
                ReloadMachineState();
            }
            catch (OutOfMemoryException)
            {
                // Running out of memory while rebuilding the view is reported and the method
                // continues to the info panel update. By then the new offset is already stored and
                // the checkboxes already reflect it.
                MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }

        // Reached only when the reload succeeded or ran out of memory. Any other exception from
        // the reload leaves the method before this line.
        PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0d);
        // Calls the drop-down item handler directly with EventArgs.Empty, so the offset menu's
        // checked state follows the newly stored offset.
        ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
    }

    private void ResetAxisSelection(object g, EventArgs i)
    {
        // Returns without change when the menu item is disabled, so invoking the handler by any
        // other route does nothing then.
        if (!menuClearOffset.Enabled) return;
        // Passing None makes ApplyAxisSelection store ZeroOffset.
        ApplyAxisSelection(CncMachine.HWAxis.None);
    }

    private void ApplyToolOffset(object g, EventArgs i)
    {
        if (!menuApplyToolOffset.Enabled) return;
        // Unlike ApplyAxisSelection, every component is replaced by machine position minus work
        // offset, so nothing of the previous offset survives.
        var j = AppSettings.GetMachinePosition() - AppSettings.GetWorkOffset();
        AppSettings.GetSettings().SetAxisOffset(j);
        // As in ApplyAxisSelection, these run after SetAxisOffset, so they show the newly stored
        // offset.
        checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
        // The same reload, error handling and cursor sequence as in ApplyAxisSelection follows.
        Cursor = Cursors.WaitCursor;
        try
        {
            try
            {
                ReloadMachineState();
            }
            catch (OutOfMemoryException)
            {
                MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }

        // The info panel is refreshed with the same arguments as in ApplyAxisSelection.
        PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0d);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
    }

    private void SelectAxisMask1(object g, EventArgs i)
    {
        if (!menuSelectAxisMask1.Enabled) return;
        // Each SelectAxisMask handler checks its own menu item and converts AxisFlags to an HWAxis
        // mask with ToHwAxis. Only the axes in that mask take new values.
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.X));
    }

    private void SelectAxisMask2(object g, EventArgs i)
    {
        if (!menuSelectAxisMask2.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.Y));
    }

    private void SelectAxisMask4(object g, EventArgs i)
    {
        if (!menuSelectAxisMask4.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.Z));
    }

    private void SelectAxisMask3(object g, EventArgs i)
    {
        if (!menuSelectAxisMask3.Enabled) return;
        // Combined flags apply several axes in one pass, here X and Y, each from the same
        // machine-minus-work difference.
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.X | AxisFlags.Y));
    }

    private void SelectAxisMask192(object g, EventArgs i)
    {
        if (!menuSelectAxisMask192.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.U | AxisFlags.V));
    }

    private void SelectAxisMask56(object g, EventArgs i)
    {
        if (!menuSelectAxisMask56.Enabled) return;
        // A, B and C are set together in one call.
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.A | AxisFlags.B | AxisFlags.C));
    }

    private void SelectAxisMask8(object g, EventArgs i)
    {
        if (!menuSelectAxisMask8.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.A));
    }

    private void SelectAxisMask16(object g, EventArgs i)
    {
        if (!menuSelectAxisMask16.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.B));
    }

    private void SelectAxisMask32(object g, EventArgs i)
    {
        if (!menuSelectAxisMask32.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.C));
    }

    private void SelectAxisMask64(object g, EventArgs i)
    {
        if (!menuSelectAxisMask64.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.U));
    }

    private void SelectAxisMask128(object g, EventArgs i)
    {
        if (!menuSelectAxisMask128.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.V));
    }

    private void SelectAxisMask256(object g, EventArgs i)
    {
        if (!menuSelectAxisMask256.Enabled) return;
        ApplyAxisSelection(AxisMotion.ToHwAxis(AxisFlags.W));
    }

    private void EditAxisOffset(object g, EventArgs i)
    {
        if (!menuEditOffset.Enabled) return;
        // The using block disposes the dialog whether the user confirms or cancels.
        using (var z = new PositionDialog())
        {
            var m = AppSettings.GetSettings().AxisOffset;
            // The dialog shows the offset in the units returned by GetDisplayUnits(). Its result from GetPosition() is
            // stored as returned, without converting back to machine units here.
            z.SetPosition(m.WithUnits(AppSettings.GetDisplayUnits()));
            // Plan is given the current program before Prompt opens the dialog.
            z.Plan = AppContext.GetProgram();
            // Only an OK result changes anything. Cancelling leaves the offset, the checkboxes and
            // the view untouched.
            if (z.Prompt(this, menuEditOffset.Text) == DialogResult.OK)
            {
                // The dialog result replaces the whole stored offset.
                AppSettings.GetSettings().SetAxisOffset(z.GetPosition());
                checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
                checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
                Cursor = Cursors.WaitCursor;
                try
                {
                    try
                    {
                        ReloadMachineState();
                    }
                    catch (OutOfMemoryException)
                    {
                        MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }

                PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0d);
                ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
            }
        }
    }

    private void IncreaseToolWidth(object g, EventArgs i)
    {
        if (!menuToolWidth.Enabled) return;
        // m holds the offset read before SetAxisOffset below, so the Y and Z components come from
        // the previous offset.
        var m = AppSettings.GetSettings().AxisOffset;
        var x = AppSettings.GetMachinePosition();
        // The new first component is the GetMachinePosition() value's first component plus the sensor size in
        // millimetres, not the stored offset plus it, so repeated clicks do not add up. With 10
        // there and a 3 mm sensor the result is 13 each time.
        var y = x.GetX(Units.Machine) + (double)AppSettings.GetSettings().ToolSensor_Movable_Size.ToVALUE(Units.Millimeters);
        var z = m.GetY(Units.Machine);
        var @as = AppSettings.GetSettings().AxisOffset;
        var bx = @as.GetZ(Units.Machine);
        // Only the first component is new. The remaining eight are copied from the stored offset,
        // all in machine units.
        var j = new AxisMotion(y,
            z,
            bx,
            AppSettings.GetSettings().AxisOffset.GetA(Units.Machine), AppSettings.GetSettings().AxisOffset.GetB(Units.Machine), AppSettings.GetSettings().AxisOffset.GetC(Units.Machine), AppSettings.GetSettings().AxisOffset.GetU(Units.Machine), AppSettings.GetSettings().AxisOffset.GetV(Units.Machine),
            AppSettings.GetSettings().AxisOffset.GetW(Units.Machine), Units.Machine);
        AppSettings.GetSettings().SetAxisOffset(j);
        checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
        Cursor = Cursors.WaitCursor;
        try
        {
            try
            {
                ReloadMachineState();
            }
            catch (OutOfMemoryException)
            {
                MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }

        PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0d);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
    }

    /// <summary>
    /// Shares the menuToolWidth guard with IncreaseToolWidth.
    /// </summary>
    private void DecreaseToolWidth(object g, EventArgs i)
    {
        if (!menuToolWidth.Enabled) return;
        var m = AppSettings.GetSettings().AxisOffset;
        var x = AppSettings.GetMachinePosition();
        // Mirror of IncreaseToolWidth that subtracts the sensor size. A value of 10 with a 3 mm
        // sensor gives 7, however often it is clicked.
        var y = x.GetX(Units.Machine) - (double)AppSettings.GetSettings().ToolSensor_Movable_Size.ToVALUE(Units.Millimeters);
        var z = m.GetY(Units.Machine);
        var @as = AppSettings.GetSettings().AxisOffset;
        var bx = @as.GetZ(Units.Machine);
        var j = new AxisMotion(y,
            z,
            bx,
            AppSettings.GetSettings().AxisOffset.GetA(Units.Machine), AppSettings.GetSettings().AxisOffset.GetB(Units.Machine), AppSettings.GetSettings().AxisOffset.GetC(Units.Machine), AppSettings.GetSettings().AxisOffset.GetU(Units.Machine), AppSettings.GetSettings().AxisOffset.GetV(Units.Machine),
            AppSettings.GetSettings().AxisOffset.GetW(Units.Machine), Units.Machine);
        AppSettings.GetSettings().SetAxisOffset(j);
        checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
        Cursor = Cursors.WaitCursor;
        try
        {
            try
            {
                ReloadMachineState();
            }
            catch (OutOfMemoryException)
            {
                MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }

        PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0d);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
    }

    private void IncreaseToolLength(object g, EventArgs i)
    {
        // IncreaseToolLength and DecreaseToolLength share the menuToolLength guard, as the width
        // pair shares menuToolWidth.
        if (!menuToolLength.Enabled) return;
        var m = AppSettings.GetSettings().AxisOffset;
        var x = AppSettings.GetMachinePosition();
        // This works on the second component. The result is GetMachinePosition()'s second component plus the
        // sensor size in millimetres, so a 3 mm sensor at 20 gives 23 however often it is clicked.
        var y = x.GetY(Units.Machine) + (double)AppSettings.GetSettings().ToolSensor_Movable_Size.ToVALUE(Units.Millimeters);
        var z = m.GetZ(Units.Machine);
        var @as = AppSettings.GetSettings().AxisOffset;
        var bx = @as.GetA(Units.Machine);
        // The first component and the third onward are copied from the stored offset, and only the
        // second is replaced.
        var j = new AxisMotion(AppSettings.GetSettings().AxisOffset.GetX(Units.Machine),
            y,
            z,
            bx, AppSettings.GetSettings().AxisOffset.GetB(Units.Machine), AppSettings.GetSettings().AxisOffset.GetC(Units.Machine), AppSettings.GetSettings().AxisOffset.GetU(Units.Machine), AppSettings.GetSettings().AxisOffset.GetV(Units.Machine),
            AppSettings.GetSettings().AxisOffset.GetW(Units.Machine), Units.Machine);
        AppSettings.GetSettings().SetAxisOffset(j);
        checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
        Cursor = Cursors.WaitCursor;
        try
        {
            try
            {
                ReloadMachineState();
            }
            catch (OutOfMemoryException)
            {
                MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }

        PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0d);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
    }

    private void DecreaseToolLength(object g, EventArgs i)
    {
        if (!menuToolLength.Enabled) return;
        var m = AppSettings.GetSettings().AxisOffset;
        var x = AppSettings.GetMachinePosition();
        // Subtracts the sensor size instead of adding it, so 20 with a 3 mm sensor gives 17 on
        // every click.
        var y = x.GetY(Units.Machine) - (double)AppSettings.GetSettings().ToolSensor_Movable_Size.ToVALUE(Units.Millimeters);
        var z = m.GetZ(Units.Machine);
        var @as = AppSettings.GetSettings().AxisOffset;
        var bx = @as.GetA(Units.Machine);
        var j = new AxisMotion(AppSettings.GetSettings().AxisOffset.GetX(Units.Machine),
            y,
            z,
            bx, AppSettings.GetSettings().AxisOffset.GetB(Units.Machine), AppSettings.GetSettings().AxisOffset.GetC(Units.Machine), AppSettings.GetSettings().AxisOffset.GetU(Units.Machine), AppSettings.GetSettings().AxisOffset.GetV(Units.Machine),
            AppSettings.GetSettings().AxisOffset.GetW(Units.Machine), Units.Machine);
        // The remaining steps match the other offset handlers: store the offset, update the
        // checkboxes, reload under a wait cursor, then refresh the info panel and the drop-down.
        AppSettings.GetSettings().SetAxisOffset(j);
        checkAxisOffset.Checked = AppSettings.GetSettings().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetWorkOffset() != AxisMotion.ZeroOffset;
        Cursor = Cursors.WaitCursor;
        try
        {
            try
            {
                ReloadMachineState();
            }
            catch (OutOfMemoryException)
            {
                MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            Cursor = Cursors.Default;
        }

        PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0d);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, EventArgs.Empty);
    }
}
