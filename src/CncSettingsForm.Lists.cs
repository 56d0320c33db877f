/*
 * Event handlers for a settings form that turn list items into display text and keep three editors
 * in step with the `setting` object: materials, tools and stored axis positions. The material and
 * tool editors share one cycle. Load rebuilds the list from the collection in `setting` and
 * selects the first entry. Selecting an entry clears the form, then fills the controls with
 * lengths converted to `setting.UnitsCNC`. Save and Add write the controls back in the same units,
 * then reload the list and reselect the edited object. The axis editor works on a fixed 22-entry
 * list whose entry Index matches its list position, and its handlers swallow any exception.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CncMachine;

public sealed partial class CncSettingsForm : System.Windows.Forms.Form
{
    #region Events

    #region CONTROLLER EVENTS

    /// <summary>
    /// Any state other than the inches radio being checked counts as millimeters. LoadSettings is
    /// called only after `setting.Units` is assigned, so whatever it reads already sees the new
    /// unit.
    /// </summary>
    private void OnUnitsChanged(object sender, EventArgs e)
    {
        if (inchesRadio.Checked)
        {
            setting.Units = UnitsEnum.Inches;
        }
        else
        {
            setting.Units = UnitsEnum.Millimeters;
        }
        LoadSettings();
    }

    /// <summary>
    /// Format handler for the machine-type list. Each of the four handled enum values is looked up
    /// through LocalizeOrDefault, with the invariant enum name as the fallback text. Any other
    /// value shows only the invariant name. The assignment before the switch is always replaced by
    /// one of the branches.
    /// </summary>
    private void FormatMachineType(object sender, ListControlConvertEventArgs e)
    {
        e.Value = ((MachineTypeEnum)e.ListItem).ToString(CultureInfo.InvariantCulture);

        switch ((MachineTypeEnum)e.ListItem)
        {
            case MachineTypeEnum.XYZ:
            {
                e.Value = ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564279), ((MachineTypeEnum)e.ListItem).ToString(CultureInfo.InvariantCulture));
            }
            break;
            case MachineTypeEnum.Foam:
            {
                e.Value = ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564280), ((MachineTypeEnum)e.ListItem).ToString(CultureInfo.InvariantCulture));
            }
            break;
            case MachineTypeEnum.Rotary:
            {
                e.Value = ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564264), ((MachineTypeEnum)e.ListItem).ToString(CultureInfo.InvariantCulture));
            }
            break;
            case MachineTypeEnum.RotaryABC:
            {
                e.Value = ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564038), ((MachineTypeEnum)e.ListItem).ToString(CultureInfo.InvariantCulture));
            }
            break;
            default:
            {
                e.Value = ((MachineTypeEnum)e.ListItem).ToString(CultureInfo.InvariantCulture);
            }
            break;
        }
    }

    /// <summary>
    /// NONE is shown as a fixed string-table text; every other axis shows its enum name.
    /// </summary>
    private void FormatAxis(object sender, ListControlConvertEventArgs e)
    {
        AxisEnum axis = (AxisEnum)e.ListItem;
        if (axis == AxisEnum.NONE)
        {
            e.Value = StringTable.Get(1491377709);
        }
        else
        {
            e.Value = axis.ToString();
        }
    }

    /// <summary>
    /// NONE is shown with the same string-table text as FormatAxis. Other names have every
    /// underscore turned into a space, so a member named A_B would be listed as "A B".
    /// </summary>
    private void FormatAxisFunction(object sender, ListControlConvertEventArgs e)
    {
        AxisFuncEnum function = (AxisFuncEnum)e.ListItem;
        if (function == AxisFuncEnum.NONE)
        {
            e.Value = StringTable.Get(1491377709);
        }
        else
        {
            e.Value = function.ToString().Replace('_', ' ');
        }
    }
    #endregion

    #region MATERIAL EVENTS

    /// <summary>
    /// The form is cleared before the list is rebuilt, so an empty material collection leaves every
    /// field blank and only Add enabled. Items keep the order of `setting.Materials`, and the first
    /// one is selected when any exist.
    /// </summary>
    private void LoadMaterials()
    {
        ClearMaterialForm();

        materialList.Items.Clear();
        foreach (Material mat in setting.Materials)
        {
            materialList.Items.Add(mat);
        }

        if (materialList.Items.Count > 0)
        {
            materialList.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// List text is the number in invariant format, a string-table separator, then the name. Items
    /// that are not Material keep the list's default text.
    /// </summary>
    private void FormatMaterial(object sender, ListControlConvertEventArgs e)
    {
        Material m = e.ListItem as Material;
        if (m != null)
        {
            e.Value = m.Number.ToString(CultureInfo.InvariantCulture) + StringTable.Get(1491412359) + m.Name;
        }
    }

    /// <summary>
    /// Restores the "nothing selected" state: only Add is usable. A kind index of -1 leaves no kind
    /// selected, which is why Save and Add check SelectedItem for null before reading it.
    /// </summary>
    private void ClearMaterialForm()
    {
        addMaterialButton.Enabled = true;
        saveMaterialButton.Enabled = false;
        deleteMaterialButton.Enabled = false;

        materialNumber.Value = 0;
        materialNameBox.Text = string.Empty;
        materialDescriptionBox.Text = string.Empty;
        materialKindBox.SelectedIndex = -1;
        materialSizeX.Value = 0;
        materialSizeY.Value = 0;
        materialSizeZ.Value = 0;
        materialPositionX.Value = 0;
        materialPositionY.Value = 0;
        materialPositionZ.Value = 0;
    }

    private void FormatMaterialKind(object sender, ListControlConvertEventArgs e)
    {
        e.Value = Material.KindToLocalizedString((MaterialKindEnum)e.ListItem);
    }

    /// <summary>
    /// Clearing first means a null selection leaves the form blank with Save and Delete disabled.
    /// Stored sizes and positions are converted into `setting.UnitsCNC` by ToVALUE, then turned
    /// into decimals for the numeric controls. Save and Delete are enabled only once a material has
    /// been loaded.
    /// </summary>
    private void OnMaterialSelected(object sender, EventArgs e)
    {
        ClearMaterialForm();

        Material m = materialList.SelectedItem as Material;
        if (m != null)
        {
            materialNumber.Value = m.Number;
            materialNameBox.Text = m.Name;
            materialDescriptionBox.Text = m.Description;
            materialKindBox.SelectedItem = (int)m.Kind;
            materialSizeX.Value = Convert.ToDecimal(m.XSize.ToVALUE(setting.UnitsCNC));
            materialSizeY.Value = Convert.ToDecimal(m.YSize.ToVALUE(setting.UnitsCNC));
            materialSizeZ.Value = Convert.ToDecimal(m.ZSize.ToVALUE(setting.UnitsCNC));
            materialPositionX.Value = Convert.ToDecimal(m.XPosition.ToVALUE(setting.UnitsCNC));
            materialPositionY.Value = Convert.ToDecimal(m.YPosition.ToVALUE(setting.UnitsCNC));
            materialPositionZ.Value = Convert.ToDecimal(m.ZPosition.ToVALUE(setting.UnitsCNC));

            saveMaterialButton.Enabled = true;
            deleteMaterialButton.Enabled = true;
        }
    }

    /// <summary>
    /// Edits the selected Material object in place. The list is filled from `setting.Materials`, so
    /// the change lands in the settings collection. When no kind is selected, the old Kind is kept.
    /// </summary>
    private void SaveMaterial(object sender, EventArgs e)
    {
        Material m = materialList.SelectedItem as Material;
        if (m != null)
        {
            m.Number = (int)materialNumber.Value;
            m.Name = materialNameBox.Text;
            m.Description = materialDescriptionBox.Text;
            if (materialKindBox.SelectedItem != null)
            {
                m.Kind = (MaterialKindEnum)materialKindBox.SelectedItem;
            }

            m.XSize = VALUE.FromDecimal(materialSizeX.Value, setting.UnitsCNC);
            m.YSize = VALUE.FromDecimal(materialSizeY.Value, setting.UnitsCNC);
            m.ZSize = VALUE.FromDecimal(materialSizeZ.Value, setting.UnitsCNC);
            
            m.XPosition = VALUE.FromDecimal(materialPositionX.Value, setting.UnitsCNC);
            m.YPosition = VALUE.FromDecimal(materialPositionY.Value, setting.UnitsCNC);
            m.ZPosition = VALUE.FromDecimal(materialPositionZ.Value, setting.UnitsCNC);

            // Reloading refreshes the list text in case the number or name changed. LoadMaterials
            // clears the form and selects the first item, so the edited object is reselected by
            // reference to bring the editor back to it.
            LoadMaterials();
            materialList.SelectedItem = m;
        }
    }

    /// <summary>
    /// A number of 0 means "pick one": the new number is the collection count plus one, so with
    /// three materials it gets 4. A nonzero number is used as entered, with no check for
    /// duplicates.
    /// </summary>
    private void AddMaterial(object sender, EventArgs e)
    {
        Material m = new Material();
        if (materialNumber.Value == 0)
        {
            m.Number = setting.Materials.Count + 1;
        }
        else
        {
            m.Number = (int)materialNumber.Value;
        }

        // An empty name becomes a localized default label, a separator and the number, for example
        // the label followed by 4.
        if (string.IsNullOrEmpty(materialNameBox.Text))
        {
            m.Name = ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564081), null) + StringTable.Get(1491420728) + m.Number.ToString(CultureInfo.InvariantCulture);
        }
        else
        {
            m.Name = materialNameBox.Text;
        }
        m.Description = materialDescriptionBox.Text;

        if (materialKindBox.SelectedItem != null)
        {
            m.Kind = (MaterialKindEnum)materialKindBox.SelectedItem;
        }

        m.XSize = VALUE.FromDecimal(materialSizeX.Value, setting.UnitsCNC);
        m.YSize = VALUE.FromDecimal(materialSizeY.Value, setting.UnitsCNC);
        m.ZSize = VALUE.FromDecimal(materialSizeZ.Value, setting.UnitsCNC);
        
        m.XPosition = VALUE.FromDecimal(materialPositionX.Value, setting.UnitsCNC);
        m.YPosition = VALUE.FromDecimal(materialPositionY.Value, setting.UnitsCNC);
        m.ZPosition = VALUE.FromDecimal(materialPositionZ.Value, setting.UnitsCNC);

        // The new material is appended to the end of the collection before the reload, so it
        // appears last in the list and is then selected.
        setting.Materials.Add(m);
        LoadMaterials();
        materialList.SelectedItem = m;
    }

    /// <summary>
    /// Removes the selected object by reference. The selection then moves to the first remaining
    /// material, or stays empty when none are left.
    /// </summary>
    private void DeleteMaterial(object sender, EventArgs e)
    {
        Material m = materialList.SelectedItem as Material;
        if (m != null)
        {
            setting.Materials.Remove(m);

            LoadMaterials();
            materialList.SelectedItem = null;
            if (materialList.Items.Count > 0)
            {
                materialList.SelectedIndex = 0;
            }
        }
    }
    #endregion

    #region TOOLS EVENTS

    /// <summary>
    /// Same cycle as LoadMaterials, run over `setting.Tools`: clear the form, rebuild the list in
    /// collection order, select the first entry if any.
    /// </summary>
    private void LoadTools()
    {
        ClearToolForm();

        toolList.Items.Clear();
        foreach (Tool tool in setting.Tools)
        {
            toolList.Items.Add(tool);
        }
        if (toolList.Items.Count > 0)
        {
            toolList.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Same display format as FormatMaterial: invariant number, the same separator text, then the
    /// tool name.
    /// </summary>
    private void FormatTool(object sender, ListControlConvertEventArgs e)
    {
        Tool tool = e.ListItem as Tool;
        if (tool != null)
        {
            e.Value = tool.Number.ToString(CultureInfo.InvariantCulture) + StringTable.Get(1491412359) + tool.Name;
        }
    }

    /// <summary>
    /// Only Add stays enabled. A shape index of -1 means no shape, which Save and Add handle by
    /// leaving Shape unset or unchanged.
    /// </summary>
    private void ClearToolForm()
    {
        addToolButton.Enabled = true;
        saveToolButton.Enabled = false;
        deleteToolButton.Enabled = false;

        toolNumber.Value = 0;
        toolNameBox.Text = string.Empty;
        toolDescriptionBox.Text = string.Empty;
        toolShapeBox.SelectedIndex = -1;
        toolDiameter.Value = 0;
        toolXOffset.Value = 0;
        toolZOffset.Value = 0;
        toolChangeX.Value = 0;
        toolChangeY.Value = 0;
        toolChangeZ.Value = 0;
    }

    private void FormatToolShape(object sender, ListControlConvertEventArgs e)
    {
        e.Value = Tool.ShapeToLocalizedString((ToolShapeEnum)e.ListItem);
    }

    /// <summary>
    /// Mirrors OnMaterialSelected. Diameter, offsets and tool-change coordinates are converted into
    /// `setting.UnitsCNC` before they reach the numeric controls.
    /// </summary>
    private void OnToolSelected(object sender, EventArgs e)
    {
        ClearToolForm();

        Tool t = toolList.SelectedItem as Tool;
        if (t != null)
        {
            toolNumber.Value = t.Number;
            toolNameBox.Text = t.Name;
            toolDescriptionBox.Text = t.Description;
            toolShapeBox.SelectedItem = (int)t.Shape;
            toolDiameter.Value = Convert.ToDecimal(t.Diameter.ToVALUE(setting.UnitsCNC));
            toolXOffset.Value = Convert.ToDecimal(t.XOffset.ToVALUE(setting.UnitsCNC));
            toolZOffset.Value = Convert.ToDecimal(t.ZOffset.ToVALUE(setting.UnitsCNC));
            toolChangeX.Value = Convert.ToDecimal(t.ToolChangeX.ToVALUE(setting.UnitsCNC));
            toolChangeY.Value = Convert.ToDecimal(t.ToolChangeY.ToVALUE(setting.UnitsCNC));
            toolChangeZ.Value = Convert.ToDecimal(t.ToolChangeZ.ToVALUE(setting.UnitsCNC));

            saveToolButton.Enabled = true;
            deleteToolButton.Enabled = true;
        }
    }

    /// <summary>
    /// Writes the controls into the selected Tool in place, converting every length back from
    /// `setting.UnitsCNC`. It then reloads and reselects the tool, because LoadTools moves the
    /// selection to the first entry.
    /// </summary>
    private void SaveTool(object sender, EventArgs e)
    {
        Tool t = toolList.SelectedItem as Tool;
        if (t != null)
        {
            t.Number = (int)toolNumber.Value;
            t.Name = toolNameBox.Text;
            t.Description = toolDescriptionBox.Text;
            if (toolShapeBox.SelectedItem != null)
            {
                t.Shape = (ToolShapeEnum)toolShapeBox.SelectedItem;
            }
            t.Diameter = VALUE.FromDecimal(toolDiameter.Value, setting.UnitsCNC);
            t.XOffset = VALUE.FromDecimal(toolXOffset.Value, setting.UnitsCNC);
            t.ZOffset = VALUE.FromDecimal(toolZOffset.Value, setting.UnitsCNC);
            t.ToolChangeX = VALUE.FromDecimal(toolChangeX.Value, setting.UnitsCNC);
            t.ToolChangeY = VALUE.FromDecimal(toolChangeY.Value, setting.UnitsCNC);
            t.ToolChangeZ = VALUE.FromDecimal(toolChangeZ.Value, setting.UnitsCNC);
            LoadTools();
            toolList.SelectedItem = t;
        }
    }

    /// <summary>
    /// Numbering and default naming follow AddMaterial: a number of 0 becomes count plus one, and
    /// an empty name uses the same localized label plus the number.
    /// </summary>
    private void AddTool(object sender, EventArgs e)
    {
        Tool t = new Tool();

        if (toolNumber.Value == 0)
        {
            t.Number = setting.Tools.Count + 1;
        }
        else
        {
            t.Number = (int)toolNumber.Value;
        }
        if (string.IsNullOrEmpty(toolNameBox.Text))
        {
            t.Name = ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564081), null) + StringTable.Get(1491420728) + t.Number.ToString(CultureInfo.InvariantCulture);
        }
        else
        {
            t.Name = toolNameBox.Text;
        }
        t.Description = toolDescriptionBox.Text;
        if (toolShapeBox.SelectedItem != null)
        {
            t.Shape = (ToolShapeEnum)toolShapeBox.SelectedItem;
        }
        t.Diameter = VALUE.FromDecimal(toolDiameter.Value, setting.UnitsCNC);
        t.XOffset = VALUE.FromDecimal(toolXOffset.Value, setting.UnitsCNC);
        t.ZOffset = VALUE.FromDecimal(toolZOffset.Value, setting.UnitsCNC);
        t.ToolChangeX = VALUE.FromDecimal(toolChangeX.Value, setting.UnitsCNC);
        t.ToolChangeY = VALUE.FromDecimal(toolChangeY.Value, setting.UnitsCNC);
        t.ToolChangeZ = VALUE.FromDecimal(toolChangeZ.Value, setting.UnitsCNC);
        setting.Tools.Add(t);
        LoadTools();
        toolList.SelectedItem = t;
    }

    /// <summary>
    /// After removal the list is rebuilt, and the first remaining tool is selected if there is one.
    /// </summary>
    private void DeleteTool(object sender, EventArgs e)
    {
        Tool t = toolList.SelectedItem as Tool;
        if (t != null)
        {
            setting.Tools.Remove(t);
            LoadTools();
            toolList.SelectedItem = null;

            if (toolList.Items.Count > 0)
            {
                toolList.SelectedIndex = 0;
            }
        }
    }
    #endregion

    #region OFFSET

    /// <summary>
    /// The list holds exactly 22 entries. Entry 0 is the current axis offsets. Entries 1–9 are
    /// stored positions 1–9. Entries 10–18 are work offsets 1–9, with Index 9+i, so work offset 3
    /// sits at 12. Entries 19, 20 and 21 are the top Z, top X and table-center offsets. The first
    /// call adds the entries; later calls replace them at the same positions, so the list size
    /// never changes.
    /// </summary>
    private void LoadAxisPositions()
    {
        try
        {
            ClearAxisForm();

            if (positionList.Items.Count == 0)
            {
                // The nine offset values are cast to double and always tagged as millimeters.
                // Conversion to the display unit happens later, in OnAxisPositionSelected.
                AxisPositionEntry entry = new AxisPositionEntry
                {
                    Position = new AxisMapper.AxisMotion((double)setting.Axis1Offset, (double)setting.Axis2Offset, (double)setting.Axis3Offset,
                        (double)setting.Axis4Offset, (double)setting.Axis5Offset, (double)setting.Axis6Offset,
                        (double)setting.Axis7Offset, (double)setting.Axis8Offset, (double)setting.Axis9Offset, AxisMapper.UNITS.Millimeters),
                    Index = 0
                };
                positionList.Items.Add(entry);

                for (int i = 1; i <= 9; i++)
                {
                    entry = new AxisPositionEntry {Position = setting.GetAxisStoredPos(i), Index = i};
                    positionList.Items.Add(entry);
                }

                for (int i = 1; i <= 9; i++)
                {
                    entry = new AxisPositionEntry {Position = AppContext.GetInstance().GetWorkOffset(i), Index = 9 + i};
                    positionList.Items.Add(entry);
                }

                entry = new AxisPositionEntry {Position = AppContext.GetInstance().GetTopOffsetZ(), Index = 19};
                positionList.Items.Add(entry);

                entry = new AxisPositionEntry {Position = AppContext.GetInstance().GetTopOffsetX(), Index = 20};
                positionList.Items.Add(entry);

                entry = new AxisPositionEntry {Position = AppContext.GetInstance().GetTableCenterOffset(), Index = 21};
                positionList.Items.Add(entry);
            }
            else
            {
                AxisPositionEntry entry = new AxisPositionEntry
                {
                    Position = new AxisMapper.AxisMotion((double)setting.Axis1Offset, (double)setting.Axis2Offset, (double)setting.Axis3Offset,
                        (double)setting.Axis4Offset, (double)setting.Axis5Offset, (double)setting.Axis6Offset,
                        (double)setting.Axis7Offset, (double)setting.Axis8Offset, (double)setting.Axis9Offset, AxisMapper.UNITS.Millimeters),
                    Index = 0
                };
                // Replacing by index assumes the list already holds all 22 entries. A shorter list
                // makes the indexer throw, and the catch below ends the load silently.
                positionList.Items[0] = entry;

                for (int i = 1; i <= 9; i++)
                {
                    entry = new AxisPositionEntry {Position = setting.GetAxisStoredPos(i), Index = i};
                    positionList.Items[i] = entry;
                }

                for (int i = 1; i <= 9; i++)
                {
                    entry = new AxisPositionEntry {Position = AppContext.GetInstance().GetWorkOffset(i), Index = 9 + i};
                    positionList.Items[9 + i] = entry;
                }

                entry = new AxisPositionEntry {Position = AppContext.GetInstance().GetTopOffsetZ(), Index = 19};
                positionList.Items[19] = entry;


                entry = new AxisPositionEntry {Position = AppContext.GetInstance().GetTopOffsetX(), Index = 20};
                positionList.Items[20] = entry;


                entry = new AxisPositionEntry {Position = AppContext.GetInstance().GetTableCenterOffset(), Index = 21};
                positionList.Items[21] = entry;
            }

            // After either branch the first entry, the current offsets, is selected.
            if (positionList.Items.Count > 0)
            {
                positionList.SelectedIndex = 0;
            }
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Chooses a label from Index. 1–9 give the stored-position label, a separator and the index.
    /// 10–18 give the work-offset label and Index−9, so 12 shows number 3. 0 and 21 share one base
    /// label, with 21 adding a suffix. 19 and 20 share another base label with different suffixes.
    /// The early returns keep the fallback at the end from overwriting these.
    /// </summary>
    private void FormatAxisPosition(object sender, ListControlConvertEventArgs e)
    {
        try
        {
            AxisPositionEntry item = e.ListItem as AxisPositionEntry;

            if (item != null)
            {
                if (item.Index >= 1 && item.Index <= 9)
                {
                    e.Value = ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564066), StringTable.Get(1491362730)) + StringTable.Get(1491388021) + item.Index.ToString(CultureInfo.InvariantCulture);
                    return;
                }
                if (item.Index >= 10 && item.Index <= 18)
                {
                    e.Value = (ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491387227), StringTable.Get(1491387263)) + StringTable.Get(1491388021) + (item.Index - 9).ToString(CultureInfo.InvariantCulture));
                    return;
                }

                switch (item.Index)
                {
                    case 0:
                    {
                        e.Value = ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491386519), StringTable.Get(1491452567));
                    }
                    return;
                    case 19:
                    {
                        e.Value = (ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564125), StringTable.Get(1491415005)) + StringTable.Get(1491564105));
                    }
                    return;
                    case 20:
                    {
                        e.Value = (ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491564125), StringTable.Get(1491415005)) + StringTable.Get(1491564158));
                    }
                    return;
                    case 21:
                    {
                        e.Value = (ResourceText.LocalizeOrDefault(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491386519), StringTable.Get(1491452567)) + StringTable.Get(1491564131));
                    }
                    return;
                    default:
                        break;
                }
            }
        }
        catch
        {
            // ignored
        }
        // Reached for non-entry items, indexes outside 0–21, or an exception during formatting.
        e.Value = StringTable.Get(1491387866);
    }

    /// <summary>
    /// Clears only the caption and the nine numeric fields. The entries in positionList are left as
    /// they are.
    /// </summary>
    private void ClearAxisForm()
    {
        axisGroup.Text = string.Empty;

        axis1Value.Value = 0;
        axis2Value.Value = 0;
        axis3Value.Value = 0;
        axis4Value.Value = 0;
        axis5Value.Value = 0;
        axis6Value.Value = 0;
        axis7Value.Value = 0;
        axis8Value.Value = 0;
        axis9Value.Value = 0;
    }

    /// <summary>
    /// Unlike the material and tool handlers, a null selection clears only the caption; the numeric
    /// fields keep their last values. The caption reuses positionList.Text, the formatted label of
    /// the selected entry.
    /// </summary>
    private void OnAxisPositionSelected(object sender, EventArgs e)
    {
        try
        {
            axisGroup.Text = string.Empty;

            AxisPositionEntry entry = positionList.SelectedItem as AxisPositionEntry;

            if (entry != null)
            {
                axisGroup.Text = positionList.Text;
                // Each axis is read in `setting.UnitsCNC`, so a position stored in millimeters
                // shows in the current CNC unit.
                axis1Value.Value = Convert.ToDecimal(entry.Position.GetAxis1(setting.UnitsCNC));
                axis2Value.Value = Convert.ToDecimal(entry.Position.GetAxis2(setting.UnitsCNC));
                axis3Value.Value = Convert.ToDecimal(entry.Position.GetAxis3(setting.UnitsCNC));
                axis4Value.Value = Convert.ToDecimal(entry.Position.GetAxis4(setting.UnitsCNC));
                axis5Value.Value = Convert.ToDecimal(entry.Position.GetAxis5(setting.UnitsCNC));
                axis6Value.Value = Convert.ToDecimal(entry.Position.GetAxis6(setting.UnitsCNC));
                axis7Value.Value = Convert.ToDecimal(entry.Position.GetAxis7(setting.UnitsCNC));
                axis8Value.Value = Convert.ToDecimal(entry.Position.GetAxis8(setting.UnitsCNC));
                axis9Value.Value = Convert.ToDecimal(entry.Position.GetAxis9(setting.UnitsCNC));
            }
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Replaces the selected entry's Position with a new motion built from the nine fields and
    /// tagged with `setting.UnitsCNC`. Only the list entry changes here; neither `setting` nor
    /// AppContext is written.
    /// </summary>
    private void SaveAxisPosition(object sender, EventArgs e)
    {
        try
        {
            AxisPositionEntry entry = positionList.SelectedItem as AxisPositionEntry;

            if (entry != null)
            {
                entry.Position = new AxisMapper.AxisMotion((double) axis1Value.Value, (double) axis2Value.Value, (double) axis3Value.Value,
                    (double) axis4Value.Value, (double) axis5Value.Value, (double) axis6Value.Value, (double) axis7Value.Value,
                    (double) axis8Value.Value, (double) axis9Value.Value, setting.UnitsCNC);
            }
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// The order matters. Clearing first zeroes all nine fields, so the save that follows stores an
    /// all-zero position in the selected entry. Saving first would keep the old values.
    /// </summary>
    private void ResetAxisForm(object sender, EventArgs e)
    {
        ClearAxisForm();
        SaveAxisPosition(this, EventArgs.Empty);
    }
    #endregion
    #endregion
}
