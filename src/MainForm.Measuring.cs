/*
 * Menu handlers for the main window that set the stored axis offset, run tool-sensor and probing
 * moves, select tools and store a reference position. Most handlers first return when their own
 * menu item is disabled. The offset handlers build a new AxisMotion from one of several sources:
 * the stored offset, the program bounds, the picked point or the material. Each stores it with
 * SetAxisOffset and then runs the same refresh: sync two check boxes, reload the machine state
 * under a wait cursor, repopulate the info panel and re-apply the axis-offset menu item. The
 * motion handlers send work only when no program runs, nothing is pending, every sent command is
 * acknowledged and the device is idle; afterwards they set isDetailed and call UpdateMenuState.
 * SaveReferencePosition fills savedPosition, which ApplyReferenceOffset later reads, so that pair
 * must run in that order.
 */
using System;
using System.Resources;
using CncMachine;
using static AxisMapper;
using System.Windows.Forms;
using System.Drawing;

public sealed partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Keeps every axis of the stored offset except Z. Z becomes the work-frame Z (machine position
    /// minus frame offset) minus the movable tool sensor height, all in millimetres. Example:
    /// machine Z 50, frame offset Z 10 and sensor height 20 give a new offset Z of 50 - 10 - 20 =
    /// 20.
    /// </summary>
    private void ApplyCurrentAxisOffset(Object sender, System.EventArgs e)
    {
        // The item's Enabled state is the gate for this action whatever raised the event, so a
        // disabled item leaves the offset untouched.
        if (!menuApplyCorner.Enabled)
        {
            return;
        }
        
        // Each axis is read afresh from AppSettings.Current() in millimetres, so the rebuilt
        // offset keeps the current X, Y, A, B, C, U, V and W exactly.
        AxisMotion axisOffset = AppSettings.Current().AxisOffset;
        double x = axisOffset.GetX(UNITS.Millimeters);
        AxisMotion axisOffset2 = AppSettings.Current().AxisOffset;
        double y = axisOffset2.GetY(UNITS.Millimeters);
        // Subtracting the frame offset turns the machine position into the work-frame position
        // that the Z calculation is based on.
        AxisMotion position = AppSettings.GetMachinePosition() - AppSettings.GetFrameOffset();
        double z = position.GetZ(UNITS.Millimeters) - (double)AppSettings.Current().ToolSensor_Movable_Height.ToVALUE(UNITS.Millimeters);
        AxisMotion axisOffset3 = AppSettings.Current().AxisOffset;
        double a = axisOffset3.GetA(UNITS.Millimeters);
        AxisMotion axisOffset4 = AppSettings.Current().AxisOffset;
        double b = axisOffset4.GetB(UNITS.Millimeters);
        AxisMotion axisOffset5 = AppSettings.Current().AxisOffset;
        double c = axisOffset5.GetC(UNITS.Millimeters);
        AxisMotion axisOffset6 = AppSettings.Current().AxisOffset;
        double u = axisOffset6.GetU(UNITS.Millimeters);
        AxisMotion axisOffset7 = AppSettings.Current().AxisOffset;
        double v = axisOffset7.GetV(UNITS.Millimeters);
        AxisMotion axisOffset8 = AppSettings.Current().AxisOffset;
        // A new AxisMotion replaces the stored offset as a whole rather than editing only its Z
        // component.
        AppSettings.Current().SetAxisOffset(new AxisMotion(x, y, z, a, b, c, u, v, axisOffset8.GetW(UNITS.Millimeters), UNITS.Millimeters));
        
        // Update
        checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
        // This box tracks the frame offset, not the axis offset; both boxes compare against
        // AxisMotion.ZeroOffset, so any nonzero axis ticks them.
        checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
        // The wait cursor is set before the reload, and the finally block restores it even when an
        // exception other than OutOfMemoryException escapes.
        this.Cursor = Cursors.WaitCursor;
        
        try
        {
            // The reload runs after SetAxisOffset so that the rebuilt machine state already uses
            // the new offset.
            ReloadMachineState();
        }
        catch (OutOfMemoryException)
        {
            // Only an out-of-memory failure is reported, in a modal message with the application
            // title; any other exception leaves the handler after the cursor is reset.
            MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        finally
        {
                this.Cursor = Cursors.Default;
        }
        
        // The info panel is refreshed with localized text (the second string is the fallback) and
        // a zero offset, after the reload has finished.
        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        // Calls the drop-down handler with axisOffsetMenuItem as the sender, as though that item
        // had been chosen, so the menu reflects the new offset.
        ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
    }
        
    /// <summary>
    /// Sets the offset to the negated minimum corner of the program bounds, which moves that corner
    /// onto the origin. Example: a minimum of (10, -5, 2) gives an offset of (-10, 5, -2).
    /// </summary>
    private void NegateAxisOffset(Object sender, System.EventArgs e)
    {
        if (!menuNegateOffset.Enabled)
        {
            return;
        }
        
        // Returns when there are no program bounds, null or empty, so Min is never taken of an
        // empty set.
        if (AppContext.GetProgramBounds() == null)
        {
            return;
        }
        
        if (AppContext.GetProgramBounds().Count() == 0)
        {
            return;
        }
        
        // GetProgramBounds is called again here rather than being cached, so the bounds are read
        // anew on each access.
        AxisMotion value = -AppContext.GetProgramBounds().Min();
        AppSettings.Current().SetAxisOffset(value);
        
        // Update
        checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
        this.Cursor = Cursors.WaitCursor;
        
        try
        {
            ReloadMachineState();
        }
        catch (OutOfMemoryException)
        {
            MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        finally
        {
                this.Cursor = Cursors.Default;
        }
        
        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
    }
        
    /// <summary>
    /// Sets the offset to the negated midpoint of the program bounds, which centres the program on
    /// the origin. Example: a minimum of (0, 0, 0) and a maximum of (100, 40, 10) give an offset of
    /// (-50, -20, -5).
    /// </summary>
    private void ApplyHalfOffset(Object sender, System.EventArgs e)
    {
        if (!menuHalfOffset.Enabled)
        {
            return;
        }
        
        // Both the null check and the empty check must pass before Min and Max are combined.
        if (AppContext.GetProgramBounds() == null)
        {
            return;
        }
        
        if (AppContext.GetProgramBounds().Count() == 0)
        {
            return;
        }
        
        // The sum of the two corners is halved before negation, so each axis is treated
        // independently.
        AxisMotion value = -((AppContext.GetProgramBounds().Min() + AppContext.GetProgramBounds().Max()) / 2.0);
        AppSettings.Current().SetAxisOffset(value);
        
        // Update
        checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
        this.Cursor = Cursors.WaitCursor;
        
        try
        {
            ReloadMachineState();
        }
        catch (OutOfMemoryException)
        {
            MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        finally
        {
                this.Cursor = Cursors.Default;
        }
        
        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
    }
        
    /// <summary>
    /// Builds the offset from the point picked in the machine view. Example: a picked point (30,
    /// 12, 8) gives (-30, 0, -8) on a foam machine and (-30, 0, 0) on any other type; Y is always
    /// zero.
    /// </summary>
    private void ApplyFoamSurfaceOffset(Object sender, System.EventArgs e)
    {
        if (!menuFoamSurface.Enabled)
        {
            return;
        }
        
        AxisMotion value;
        // Only foam machines take Z from the picked point; other machine types zero it.
        if (AppSettings.Current().MachineType == MachineTypeEnum.Foam)
        {
            AxisMotion pickedPoint = MachineView.Display.GetPickedPoint();
            // The picked point is read twice in this branch, once for X and once for Z.
            value = -new AxisMotion(pickedPoint.XComponent(), AxisScalar.Zero, MachineView.Display.GetPickedPoint().ZComponent(), UNITS.Millimeters);
        }
        else
        {
            value = -new AxisMotion(MachineView.Display.GetPickedPoint().XComponent(), AxisScalar.Zero, AxisScalar.Zero, UNITS.Millimeters);
        }
        
        AppSettings.Current().SetAxisOffset(value);
        
        // Update
        checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
        this.Cursor = Cursors.WaitCursor;
        
        try
        {
            ReloadMachineState();
        }
        catch (OutOfMemoryException)
        {
            MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        finally
        {
                this.Cursor = Cursors.Default;
        }
        
        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
    }
        
    /// <summary>
    /// Uses the material's single Position scalar as X, leaves Y at zero and sets Z to Position
    /// plus Size, without negation. Example: Position 5 and Size 20 give an offset of (5, 0, 25).
    /// </summary>
    private void CenterOnMaterialPosition(Object sender, System.EventArgs e)
    {
        if (!menuCenterMaterial.Enabled)
        {
            return;
        }
        
        Material material = AppSettings.GetMaterial();
        // Without a material the handler returns before the offset is touched.
        if (material == null)
        {
            return;
        }
        
        // Z is zero at construction and is overwritten two lines down.
        AxisMotion value = new AxisMotion(material.Position, AxisScalar.Zero, AxisScalar.Zero, UNITS.Millimeters);
        AxisScalar position = material.Position;
        double num = position.ToDouble(UNITS.Millimeters);
        AxisScalar size = material.Size;
        value.SetZ(num + size.ToDouble(UNITS.Millimeters));
        AppSettings.Current().SetAxisOffset(value);
        
        // Update
        checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
        this.Cursor = Cursors.WaitCursor;
        
        try
        {
          ReloadMachineState();
        }
        catch (OutOfMemoryException)
        {
          MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        finally
        {
                this.Cursor = Cursors.Default;
        }
        
        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
    }
        
    /// <summary>
    /// Sets X to the material Position and zeroes Y and Z, so Position 5 gives (5, 0, 0). This
    /// replaces any Z set earlier by the other material handlers.
    /// </summary>
    private void SetOffsetToMaterialPosition(Object sender, System.EventArgs e)
    {
        if (!menuPositionMaterial.Enabled)
        {
            return;
        }
        
        Material material = AppSettings.GetMaterial();
        if (material == null)
        {
            return;
        }
        
        // No negation is applied, unlike the program-bounds handlers.
        AxisMotion value = new AxisMotion(material.Position, AxisScalar.Zero, AxisScalar.Zero, UNITS.Millimeters);
        AppSettings.Current().SetAxisOffset(value);
        
        // Update
        checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
        this.Cursor = Cursors.WaitCursor;
        
        try
        {
          ReloadMachineState();
        }
        catch (OutOfMemoryException)
        {
          MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        finally
        {
                this.Cursor = Cursors.Default;
        }
        
        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
    }
        
    /// <summary>
    /// X is half the sum of Position and Size, and Z is that sum. Example: Position 10 and Size 30
    /// give X 20 and Z 40; Y stays zero.
    /// </summary>
    private void ApplyMaterialCenterX(Object sender, System.EventArgs e)
    {
        if (!menuCenterMaterialX.Enabled)
        {
            return;
        }
        
        Material material = AppSettings.GetMaterial();
        if (material == null)
        {
            return;
        }
        
        // The division applies to the sum, so X is the midpoint between Position and Position +
        // Size only when Position is zero.
        AxisMotion value = new AxisMotion((material.Position + material.Size) / 2.0, AxisScalar.Zero, AxisScalar.Zero, UNITS.Millimeters);
        AxisScalar position = material.Position;
        double num = position.ToDouble(UNITS.Millimeters);
        AxisScalar size = material.Size;
        value.SetZ(num + size.ToDouble(UNITS.Millimeters));
        AppSettings.Current().SetAxisOffset(value);
        
        // Update
        checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
        this.Cursor = Cursors.WaitCursor;
        
        try
        {
          ReloadMachineState();
        }
        catch (OutOfMemoryException)
        { 
          MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        finally
        {
                this.Cursor = Cursors.Default;
        }
        
        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
    }
        
    /// <summary>
    /// X is computed as in ApplyMaterialCenterX, but Z is Position itself. Example: Position 10 and
    /// Size 30 give X 20 and Z 10; Y stays zero.
    /// </summary>
    private void ApplyMaterialCenterY(Object sender, System.EventArgs e)
    {
        if (!menuCenterMaterialY.Enabled)
        {
            return;
        }
        
        Material material = AppSettings.GetMaterial();
        if (material == null)
        {
            return;
        }
        
        AxisMotion value = new AxisMotion((material.Position + material.Size) / 2.0, AxisScalar.Zero, AxisScalar.Zero, UNITS.Millimeters);
        AxisScalar position = material.Position;
        double num = position.ToDouble(UNITS.Millimeters);
        value.SetZ(num);
        AppSettings.Current().SetAxisOffset(value);
        
        // Update
        checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
        checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
        this.Cursor = Cursors.WaitCursor;
        
        try
        {
          ReloadMachineState();
        }
        catch (OutOfMemoryException)
        {
          MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
        }
        finally
        {
                this.Cursor = Cursors.Default;
        }
        
        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
    }
        
    /// <summary>
    /// Lets the user edit the surface distance, shown in the current length unit. The document is
    /// reset before the new distance is stored, and cancelling does neither.
    /// </summary>
    private void EditSurfaceDistance(Object sender, System.EventArgs e)
    {
        if (!menuSurfaceDistance.Enabled)
        {
            return;
        }
        
        // The dialog is disposed when the using block ends, whatever the result.
        using (var form = new ValueInputDialog())
        {
            ValueInputDialog dialog = form;
            AxisScalar surfaceDistance = AppSettings.Current().SurfaceDistance;
            // The stored distance is converted to the current length unit before it is displayed.
            dialog.SetValue(surfaceDistance.ToUnits(AppSettings.GetLengthUnit()));
            if (form.Prompt(this, menuSurfaceDistance.Text) == System.Windows.Forms.DialogResult.OK)
            {
                ResetDocument();
                AppSettings.Current().SetSurfaceDistance(form.GetValue());
            }
        }
    }

    /// <summary>
    /// Records the current raw machine position, without frame-offset correction, as point A on the
    /// controller. It refuses while a program runs, commands are queued or unacknowledged, the
    /// device is busy or the device is in MK1 mode.
    /// </summary>
    private void RunSensorMeasureA(Object sender, System.EventArgs e)
    {
        if (!menuRecordA.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        // The pending count is unsigned, so any nonzero value blocks recording.
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        // Unequal sent and acknowledged counts mean a command is still in flight, so the position
        // could be stale.
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        // MK1 mode is excluded from point recording, as it is from the tool table and tool editor.
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
        {
            return;
        }
        
        // Sessions are cleared before the point is recorded, so each recording starts with no
        // earlier session.
        Sessions.Clear();
        AppContext.GetController().RecordPointA(AppSettings.GetMachinePosition());
        isDetailed = true;
        // isDetailed is set first so that UpdateMenuState sees it when it re-evaluates the menu
        // items.
        UpdateMenuState();
    }
        
    /// <summary>
    /// Same guards and steps as RunSensorMeasureA, but the position is recorded as point B.
    /// </summary>
    private void RunSensorMeasureB(Object sender, System.EventArgs e)
    {
        if (!menuRecordB.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
        {
            return;
        }
        
        Sessions.Clear();
        AppContext.GetController().RecordPointB(AppSettings.GetMachinePosition());
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// Opens the sensor settings form modally and disposes it afterwards; in MK1 mode it returns
    /// without showing anything.
    /// </summary>
    private void OpenToolTable(Object sender, System.EventArgs e)
    {
        if (!menuToolTable.Enabled)
        {
            return;
        }
        
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
        {
            return;
        }
        
        using (var form = new SensorSettingsForm())
        {
            form.ShowLocalizedDialog(this);
        }
    }
        
    /// <summary>
    /// Same guards and steps as RunSensorMeasureA, but the position is recorded as point C.
    /// </summary>
    private void RunSensorMeasureC(Object sender, System.EventArgs e)
    {
        if (!menuRecordC.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
        {
            return;
        }
        
        Sessions.Clear();
        AppContext.GetController().RecordPointC(AppSettings.GetMachinePosition());
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// Same guards and steps as RunSensorMeasureA, but the position is recorded as point D.
    /// </summary>
    private void RunSensorMeasureD(Object sender, System.EventArgs e)
    {
        if (!menuRecordD.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
        {
            return;
        }
        
        Sessions.Clear();
        AppContext.GetController().RecordPointD(AppSettings.GetMachinePosition());
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// Opens the tool sensor dialog modally and disposes it afterwards; in MK1 mode it returns
    /// without showing anything.
    /// </summary>
    private void OpenToolEditor(Object sender, System.EventArgs e)
    {
        if (!menuToolEditor.Enabled)
        {
            return;
        }
        
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
        {
            return;
        }
        
        using (var form = new ToolSensorDialog())
        {
            form.ShowLocalizedDialog(this);
        }
    }
        
    /// <summary>
    /// A two-step toggle driven by the controller's SensorArmed flag. When the flag is false, the
    /// first step starts the movable sensor at the current machine position. When it is true, the
    /// second step clears it and rewrites the Z offset from the measured position. Both steps end
    /// by refreshing the menu state.
    /// </summary>
    private void RunToolSensorCycle(Object sender, System.EventArgs e)
    {
        if (!menuToolSensorCycle.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        // Unlike the point-recording handlers, this cycle has no MK1 guard; MK1 only changes who
        // sets SensorArmed.
        if (!AppContext.GetController().SensorArmed)
        {
            AppContext.GetController().StartSensor(AppSettings.GetMachinePosition(), SensorMode.MovableSensor);
            if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
            {
                // Only in MK1 mode does this handler set SensorArmed itself after starting the
                // sensor.
                AppContext.GetController().SensorArmed = true;
            }
        }
        else
        {
            AppContext.GetController().SensorArmed = false;
            // The motion starts empty in millimetres and only its Z receives the sum of retract,
            // return distance and sensor height.
            AxisMotion zeroOffset = new AxisMotion(UNITS.Millimeters);
            zeroOffset.AddAxes(new VALUE(AppSettings.Current().ToolSensor_Movable_Retract.ToVALUE(UNITS.Millimeters).Number + AppSettings.Current().ToolSensor_Movable_ReturnDistance.ToVALUE(UNITS.Millimeters).Number + AppSettings.Current().ToolSensor_Movable_Height.ToVALUE(UNITS.Millimeters).Number, UNITS.Millimeters), AxisFlags.Z);
            AxisMotion axisOffset = AppSettings.Current().AxisOffset;
            double num = axisOffset.GetX(UNITS.Millimeters);
            AxisMotion axisOffset2 = AppSettings.Current().AxisOffset;
            double num2 = axisOffset2.GetY(UNITS.Millimeters);
            // Negating the work position and adding the sum, then negating Z again, gives work Z
            // minus that sum. Example: machine Z 60, frame Z 10, retract 5, return 3 and height 20
            // give 50 - 28 = 22.
            AxisMotion position = -(AppSettings.GetMachinePosition() - AppSettings.GetFrameOffset()) + zeroOffset;
            double num3 = -position.GetZ(UNITS.Millimeters);
            AxisMotion axisOffset3 = AppSettings.Current().AxisOffset;
            double a = axisOffset3.GetA(UNITS.Millimeters);
            AxisMotion axisOffset4 = AppSettings.Current().AxisOffset;
            double b = axisOffset4.GetB(UNITS.Millimeters);
            AxisMotion axisOffset5 = AppSettings.Current().AxisOffset;
            double c = axisOffset5.GetC(UNITS.Millimeters);
            AxisMotion axisOffset6 = AppSettings.Current().AxisOffset;
            double u = axisOffset6.GetU(UNITS.Millimeters);
            AxisMotion axisOffset7 = AppSettings.Current().AxisOffset;
            double v = axisOffset7.GetV(UNITS.Millimeters);
            AxisMotion axisOffset8 = AppSettings.Current().AxisOffset;
            // As in ApplyCurrentAxisOffset, every axis but Z is copied unchanged from the stored
            // offset.
            AppSettings.Current().SetAxisOffset(new AxisMotion(num, num2, num3, a, b, c, u, v, axisOffset8.GetW(UNITS.Millimeters), UNITS.Millimeters));
            
            // Update
            checkAxisOffset.Checked = AppSettings.Current().AxisOffset != AxisMotion.ZeroOffset;
            checkOffsetActive.Checked = AppSettings.GetFrameOffset() != AxisMotion.ZeroOffset;
            this.Cursor = Cursors.WaitCursor;
            
            try
            {
              ReloadMachineState();
            }
            catch (OutOfMemoryException)
            {
              MessageDialog.Show(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
            ApplyCheckedDropDownItem(axisOffsetMenuItem, System.EventArgs.Empty);
        }
        
        // This runs after either branch, so arming the sensor also refreshes the menus.
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// No Enabled guard; the about dialog is shown and disposed on every call.
    /// </summary>
    private void ShowAboutDialog(Object sender, System.EventArgs e)
    {
        using (var form = new AboutDialog())
        {
            form.ShowFor(this);
        }
    }
        
    /// <summary>
    /// Builds and executes a tool change at the current work-frame position with the stored feed,
    /// spindle and dwell, then replaces currentProgram with an empty Segment3.
    /// </summary>
    private void SelectTool(Object sender, System.EventArgs e)
    {
        if (!menuSetTool.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
        
        // Only a menu item can carry the tool in its Tag, so any other sender ends the handler
        // without sending anything.
        ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
        if (toolStripMenuItem == null)
        {
            return;
        }
        
        // A menu item whose Tag is not a Tool selects tool 0.
        int toolNumber = 0;
        Tool tool = (toolStripMenuItem.Tag as Tool);
        if (tool != null)
        {
            toolNumber = tool.Number;
        }
        
        // The dwell is divided by 1000.0 before it is passed, so a stored dwell of 1500 is sent as
        // 1.5.
        AppContext.GetController().Execute(AppContext.GetController().BuildToolChange(AppSettings.GetMachinePosition() - AppSettings.GetFrameOffset(), AppSettings.GetFeed(), toolNumber, AppSettings.GetSpindle(), AppSettings.GetDwell() / 1000.0, 0, true, true));
        currentProgram = new Segment3();
    }
        
    /// <summary>
    /// Sends a tool select for the tool in the menu item's Tag, or tool 0 when the Tag holds no
    /// Tool, and then resets currentProgram.
    /// </summary>
    private void SetToolOffset(Object sender, System.EventArgs e)
    {
        if (!menuSetToolOffset.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
        
        ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
        if (toolStripMenuItem == null)
        {
            return;
        }
        
        Tool tool = (toolStripMenuItem.Tag as Tool);
        if (tool != null)
        {
            AppContext.GetController().Send(new ToolSelectCommand(tool.Number, 0));
        }
        else
        {
            AppContext.GetController().Send(new ToolSelectCommand(0, 0));
        }
        
        currentProgram = new Segment3();
    }
        
    /// <summary>
    /// Sends a zero distance frame, asks the controller to refresh, repopulates the info panel and
    /// clears the frame-offset box directly instead of re-reading the frame offset.
    /// </summary>
    private void ResetHomeSetup(Object sender, System.EventArgs e)
    {
        if (!menuHomeSetup.Enabled)
        {
            return;
        }
        
        AppContext.GetController().Send(new DistanceFrame(new VALUE(0.0, UNITS.Millimeters)));
        AppContext.GetController().Refresh(10);
       PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
        checkOffsetActive.Checked = false;
    }
        
    /// <summary>
    /// Runs a sensor move that starts and ends at the current machine position and uses the stored
    /// return setting. The call differs from RunSensorReturnB only in the last two boolean
    /// arguments.
    /// </summary>
    private void RunSensorReturn(Object sender, System.EventArgs e)
    {
        if (!menuSensorReturn.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        AxisMotion endPosition;
        // The move is built and executed in one step, and only after all the idle checks have
        // passed.
        AppContext.GetController().Execute(AppContext.GetController().BuildSensorMove(AppSettings.GetMachinePosition(), AppSettings.GetMachinePosition(), AppSettings.Current().ToolSensor_Return, true, true, true, false, true, 0, out endPosition));
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// Runs a sensor move at the current machine position with every boolean false except the
    /// sixth. It differs from RunSensorProbe only in which of the last two booleans is true.
    /// </summary>
    private void RunSensorMeasure(Object sender, System.EventArgs e)
    {
        if (!menuSensorMeasure.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        AxisMotion endPosition;
        AppContext.GetController().Execute(AppContext.GetController().BuildSensorMove(AppSettings.GetMachinePosition(), AppSettings.GetMachinePosition(), false, false, false, false, false, true, 0, out endPosition));
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// Edits the frame offset's Z in the current length unit, with 4 and 0 passed as the dialog's
    /// number options. On OK the value is sent as a distance frame and the box is ticked only for a
    /// nonzero value.
    /// </summary>
    private void EditOffsetNote(Object sender, System.EventArgs e)
    {
        if (!menuOffsetNote.Enabled)
        {
            return;
        }
        
        using (var form = new OneNumberDialog())
        {
            OneNumberDialog dialog = form;
            MainForm owner = this;
            string text = menuEditOffset.Text;
            string text2 = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491353452), StringTable.Get(1491352710));
            
            // The prompt is seeded with the current frame offset Z, so accepting it unchanged
            // resends the same value.
            if (dialog.Prompt(owner, text, text2, AppSettings.GetFrameOffset().GetZ(AppSettings.GetLengthUnit()), 4, 0) == System.Windows.Forms.DialogResult.OK)
            {
                AppContext.GetController().Send(new DistanceFrame(new VALUE(form.GetValue(), AppSettings.GetLengthUnit())));
                AppContext.GetController().Refresh(10);
                this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, StringTable.Get(1491350353), StringTable.Get(1491366336)), null, false, AxisMotion.ZeroOffset, 0.0);
                // Entering 0 leaves the box unticked, which matches the state left by
                // ResetHomeSetup.
                checkOffsetActive.Checked = (form.GetValue() != 0.0);
            }
        }
    }
        
    /// <summary>
    /// Same guards and move as RunSensorReturn, with the fifth boolean true and the sixth false.
    /// </summary>
    private void RunSensorReturnB(Object sender, System.EventArgs e)
    {
        if (!menuSensorReturnB.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        AxisMotion endPosition;
        AppContext.GetController().Execute(AppContext.GetController().BuildSensorMove(AppSettings.GetMachinePosition(), AppSettings.GetMachinePosition(), AppSettings.Current().ToolSensor_Return, true, true, true, true, false, 0, out endPosition));
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// Same guards as the other sensor moves; only the fifth boolean is true, and no return setting
    /// is passed.
    /// </summary>
    private void RunSensorProbe(Object sender, System.EventArgs e)
    {
        if (!menuSensorProbeB.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        if (AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
    
        if (IsDeviceBusy())
        {
            return;
        }
        
        AxisMotion endPosition;
        AppContext.GetController().Execute(AppContext.GetController().BuildSensorMove(AppSettings.GetMachinePosition(), AppSettings.GetMachinePosition(), false, false, false, false, true, false, 0, out endPosition));
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// Shows the same about dialog as ShowAboutDialog, with no Enabled guard.
    /// </summary>
    private void ShowHelpDialog(Object sender, System.EventArgs e)
    {
        using (var form = new AboutDialog())
        {
            form.ShowFor(this);
        }
    }
        
    /// <summary>
    /// Executes the controller's clear command when the machine is idle and then refreshes the menu
    /// state.
    /// </summary>
    private void ClearAllOffsets(Object sender, System.EventArgs e)
    {
        if (!menuClearAll.Enabled)
        {
            return;
        }
        
        if (AppSettings.IsProgramRunning())
        {
            return;
        }
        
        // The pending-count check applies only when LimitKeysSingleInput is set; otherwise pending
        // commands do not block the clear, though unacknowledged ones still do.
        if (AppSettings.Current().LimitKeysSingleInput && AppSettings.GetPendingCount() > 0u)
        {
            return;
        }
        
        if (AppSettings.GetSentCount() != AppSettings.GetAckCount())
        {
            return;
        }
        
        if (IsDeviceBusy())
        {
            return;
        }
        
        AppContext.GetController().Execute(AppContext.GetController().CreateClearCommand());
        isDetailed = true;
        UpdateMenuState();
    }
        
    /// <summary>
    /// The calibration dialog is created on first use and kept in the field, so later calls show
    /// the same instance with whatever state it already holds.
    /// </summary>
    private void ShowCalibrationDialog(Object sender, System.EventArgs e)
    {
        if (!menuCalibrate.Enabled)
        {
            return;
        }
        
        if (calibrationDialog == null)
        {
            calibrationDialog = new CalibrationDialog();
        }
        
        calibrationDialog.ShowFor(this);
    }
        
    /// <summary>
    /// Stores the raw machine position, without frame-offset correction, for ApplyReferenceOffset
    /// to compare against.
    /// </summary>
    private void SaveReferencePosition(Object sender, System.EventArgs e)
    {
        if (!menuSaveReference.Enabled)
        {
            return;
        }
        
        savedPosition = AppSettings.GetMachinePosition();
    }
        
    /// <summary>
    /// Writes the difference between the saved reference position and the current machine position,
    /// converted to millimetres, into the tool sensor X, Y and Z offsets. Example: saved (100, 50,
    /// 20) and current (90, 55, 5) give offsets (10, -5, 15).
    /// </summary>
    private void ApplyReferenceOffset(Object sender, System.EventArgs e)
    {
        if (!menuApplyReference.Enabled)
        {
            return;
        }
        
        // The result depends on savedPosition, so SaveReferencePosition must run first for a
        // meaningful difference; only X, Y and Z are taken from it.
        AxisMotion difference = (savedPosition - AppSettings.GetMachinePosition()).WithUnits(UNITS.Millimeters);
        AppSettings.Current().ToolSensor_Offset_X = new CncMachine.VALUE(difference.XValue(), UNITS.Millimeters);
        AppSettings.Current().ToolSensor_Offset_Y = new CncMachine.VALUE(difference.YValue(), UNITS.Millimeters);
        AppSettings.Current().ToolSensor_Offset_Z = new CncMachine.VALUE(difference.ZValue(), UNITS.Millimeters);
    }
}
