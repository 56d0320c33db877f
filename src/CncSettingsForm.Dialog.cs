/*
 * Loads a machine Setting into a modal settings form, lets the user edit it and copies the edits
 * back on OK. ShowDialog(Form, Setting) first runs DialogInit to detach DialogEvent from the input
 * controls. It then stores the Setting in the shared setting field, sizes the form by axis count,
 * sets which controls are enabled and rebuilds the port lists by device mode, fills the text and
 * script boxes, calls the Load helpers and opens the form. tabPages_Selecting refreshes the
 * material, tool or position editor as its tab is entered. ook_Ok_Click writes text, scripts and
 * positions back into that field and AppContext; GetSetting returns the field.
 */
using System;
using System.Windows.Forms;
using CncMachine;

public sealed partial class CncSettingsForm : Form
{
    //
    //============================================================================
    public Setting GetSetting()
    {
        // Returns whatever the setting field currently holds: the value given to the most recent
        // ShowDialog(Form, Setting) call, plus anything ook_Ok_Click has since written into it.
        return setting;
    }
    //============================================================================
    public DialogResult ShowDialog(Form parent, Setting s)
    {
        // DialogInit runs before any control is touched below. Clearing the port lists, resetting
        // their SelectedIndex and filling the boxes therefore cannot reach DialogEvent through any
        // subscription it removes. Moved later, those load-time changes would raise DialogEvent.
        DialogInit();
        // The setting field is shared with GetSetting and ook_Ok_Click, so the object given here
        // is the one OK later writes into. It has to be stored before the switch reads
        // NumberOfAxes. A null s makes that read throw a NullReferenceException before the form is
        // ever shown.
        setting = s;
        // controllerLink is initialised on every opening, after the setting is stored and before
        // the form is sized.
        controllerLink.Init();
        // Width is the right edge of the fourth, fifth or sixth axis value control plus a fixed
        // margin. Example: 3 axes with axisValueA4.Right = 500 gives 500 + 48 + 6 = 554. 5 axes
        // with axisValueA5.Right = 600 gives 600 + 49 + 6 = 655.
        switch (setting.NumberOfAxes)
        {
            // Counts 1 through 4 all share the width taken from the fourth column.
            case 1:
            case 2:
            case 3:
            case 4:
                this.Width = axisValueA4.Right + 48 + 6;
                break;
            case 5:
                this.Width = axisValueA5.Right + 49 + 6;
                break;
            // Every count not matched above lands here, including 0, negative values and anything
            // above 5, so they all get the width from the sixth column.
            default:
                this.Width = axisValueA6.Right + 50 + 6;
                break;
        }
        // Each opening starts on the control panel tab, whichever tab was showing when the dialog
        // last closed.
        tabPages.SelectedTab = tbpg_ControlPanel;
        // Each control in this block is enabled only when the device mode is not MK1. The single
        // exception is optionControl6 further down, which follows the opposite rule. GetDeviceMode
        // is read again on every line.
        optionControl1.Enabled  = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE1.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE2.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE3.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE4.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE5.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE6.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE7.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE8.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        axisCheckE9.Enabled     = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck50.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl2.Enabled  = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl3.Enabled  = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl4.Enabled  = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl5.Enabled  = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        // Opposite test from its neighbours: this control is enabled only in MK1 mode and disabled
        // in every other mode.
        optionControl6.Enabled  = AppSettings.GetDeviceMode() == DeviceMode.MK1;
        optionCheck59.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck60.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck24.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck25.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck26.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck27.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck28.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        // The lists are cleared before refilling because the same form can be shown again. Without
        // this, each further ShowDialog call would append another full copy of every entry.
        portBox1.Items.Clear();
        portBox2.Items.Clear();
        portBox3.Items.Clear();
        portBox4.Items.Clear();
        portBox5.Items.Clear();
        portBox6.Items.Clear();
        portBox7.Items.Clear();
        portBox8.Items.Clear();

        // Every port list gets the same string-table entry first, so it becomes item 0, the item
        // that the SelectedIndex = 0 lines further down pick.
        portBox1.Items.Add(StringTable.Get(1491374244));
        portBox2.Items.Add(StringTable.Get(1491374244));
        portBox3.Items.Add(StringTable.Get(1491374244));
        portBox4.Items.Add(StringTable.Get(1491374244));
        portBox5.Items.Add(StringTable.Get(1491374244));
        portBox6.Items.Add(StringTable.Get(1491374244));
        portBox7.Items.Add(StringTable.Get(1491374244));
        portBox8.Items.Add(StringTable.Get(1491374244));

        // Pin numbers are added as int items after the text entry. The loop limit is evaluated on
        // each pass: 3 in MK1 mode and 7 otherwise. So portBox1 holds 4 items in MK1 mode (text,
        // 1, 2, 3) and 8 in other modes. portBox7 is not filled here; its only entry after item 0
        // comes from the branch below.
        for (int pin = 1; pin <= (AppSettings.GetDeviceMode() == DeviceMode.MK1 ? 3 : 7); pin++)
        {
            portBox1.Items.Add(pin);
            portBox2.Items.Add(pin);
            portBox3.Items.Add(pin);
            portBox4.Items.Add(pin);
            portBox5.Items.Add(pin);
            portBox6.Items.Add(pin);
            portBox8.Items.Add(pin);
        }
        // In MK1 mode portBox7 offers only the number 3 and portBox6 is disabled. portBox6 keeps
        // its text entry and pins 1 to 3. In other modes portBox7 gets a second string-table entry
        // instead and portBox6 is enabled.
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
        {
            portBox7.Items.Add(3);
            portBox6.Enabled = false;
        }
        else
        {
            portBox7.Items.Add(StringTable.Get(1491461348));
            portBox6.Enabled = true;
        }

        // Each port list now has at least the text entry, so index 0 is always valid here. Each
        // list's selection moves to that entry, which would raise SelectedIndexChanged for any
        // handler still attached.
        portBox1.SelectedIndex = 0;
        portBox2.SelectedIndex = 0;
        portBox3.SelectedIndex = 0;
        portBox4.SelectedIndex = 0;
        portBox5.SelectedIndex = 0;
        portBox6.SelectedIndex = 0;
        portBox7.SelectedIndex = 0;
        portBox8.SelectedIndex = 0;

        // Second group of controls that are enabled only outside MK1 mode; every line here uses
        // the same test, with no exceptions.
        optionControl7.Enabled  = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl8.Enabled  = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl9.Enabled  = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl10.Enabled = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl11.Enabled = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionControl12.Enabled = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck39.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionValue34.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionValue35.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;
        optionCheck40.Enabled   = AppSettings.GetDeviceMode() != DeviceMode.MK1;

        // The description is shown unchanged, and ook_Ok_Click copies the box text straight back
        // into Description.
        txt_Com_Comment.Text = setting.Description;

        // Every occurrence of one string-table entry in Notes is replaced by another before
        // display. ook_Ok_Click assigns the box text back to Notes without applying the reverse
        // replacement. A null Notes throws a NullReferenceException here, before the form opens.
        txt_MilesAndMore_Miles.Text = setting.Notes.Replace(StringTable.Get(1491404408), StringTable.Get(1491444213));

        // scripts
        scriptGeneralOnAppStart.Text         = setting.ScriptsGeneralOnAppStart;
        // Each script is loaded as a text and an enabled flag. ook_Ok_Click writes the same seven
        // pairs back with the same control-to-property pairing.
        chkScriptGeneralOnAppStart.Checked   = setting.ScriptsGeneralOnAppStartEnabled;
        scriptGeneralOnOpen.Text             = setting.ScriptsGeneralOnOpen;
        chkScriptGeneralOnOpen.Checked       = setting.ScriptsGeneralOnOpenEnabled;
        scriptMachineOnStart.Text            = setting.ScriptsMachineOnStart;
        chkScriptMachineOnStart.Checked      = setting.ScriptsMachineOnStartEnabled;
        scriptMachineOnStartLoop.Text        = setting.ScriptsMachineOnStartLoop;
        chkScriptMachineOnStartLoop.Checked  = setting.ScriptsMachineOnStartLoopEnabled;
        scriptMachineOnEnd.Text              = setting.ScriptsMachineOnEnd;
        chkScriptMachineOnEnd.Checked        = setting.ScriptsMachineOnEndEnabled;
        // The pause text box and its check box are bound to the ScriptsMachineOnStop pair, both
        // here and in ook_Ok_Click. Changing the binding on one side needs the other side kept in
        // step.
        scriptGCodeOnPause.Text              = setting.ScriptsMachineOnStop;
        chkScriptGCodeOnPause.Checked        = setting.ScriptsMachineOnStopEnabled;
        scriptGCodeOnCommand.Text            = setting.ScriptsGCodeOnCommand;
        chkScriptGCodeOnCommand.Checked      = setting.ScriptsGCodeOnCommandEnabled;

        // The four Load helpers run last, after DialogInit, after the setting field is stored and
        // after every fixed control above has been prepared.
        LoadSettings();
        LoadMaterials();
        LoadTools();
        LoadAxisPositions();

        // Calls the base Form.ShowDialog overload that takes an owner window. It blocks until the
        // form closes and hands its DialogResult back to the caller of this overload.
        return ShowDialog(parent);
    }
    //
    //============================================================================
    private void tabPages_Selecting(object sender, TabControlCancelEventArgs e)
    {
        // fetch selected tab
        TabPage selected = e.TabPage;
        // Selecting is raised before the change of tab completes, and e.TabPage is the tab about
        // to be shown. Each branch therefore refreshes the editor of the tab being entered,
        // passing a null sender and EventArgs.Empty.
        if (selected == tbpg_Materials)
        {
            OnMaterialSelected(null, EventArgs.Empty);
            return;
        }

        // e.TabPage is the same object held in selected; with the early returns, at most one
        // refresh runs for any change of tab.
        if (e.TabPage == tbpg_Tools)
        {
            OnToolSelected(null, EventArgs.Empty);
            return;
        }

        // Tabs other than these three trigger no refresh. e.Cancel is never set, so the change of
        // tab always goes ahead.
        if (e.TabPage == tbpg_Positions)
        {
            OnAxisPositionSelected(null, EventArgs.Empty);
        }
    }
    //
    //============================================================================
    private void ook_Ok_Click(object sender, EventArgs e)
    {
        // Description and notes are written first, into the same object that ShowDialog stored and
        // GetSetting returns.
        setting.Description = txt_Com_Comment.Text;
        setting.Notes = txt_MilesAndMore_Miles.Text;
        // Only the editor on the tab that is open when OK is clicked is saved, through
        // SaveMaterial or SaveTool. With any other tab open, neither of them is called.
        if (tabPages.SelectedTab == tbpg_Materials)
        {
            SaveMaterial(null, EventArgs.Empty);
        }
        else if (tabPages.SelectedTab == tbpg_Tools)
        {
            SaveTool(null, EventArgs.Empty);
        }
        // positionList is read by fixed index and needs at least 22 entries. Item 0 is the axis
        // offset and items 1 to 9 the stored positions for slots 1 to 9. Items 10 to 18 are USB
        // positions 1 to 9, and items 19, 20 and 21 are the unindexed USB, zero and tool zero
        // positions.
        try
        {
            // The as cast yields null for an entry of another type, and reading position from null
            // throws; an index past the end of the list also throws. Either way control jumps to
            // the catch, which does nothing. Writes already made stay in effect, and
            // CommitPositionChanges is skipped.
            AxisMapper.AxisMotion tempAxisOffset = (positionList.Items[0] as AxisPositionEntry).position;
            setting.SetAxisOffset(tempAxisOffset);
            // Slot k reads item k, so slot 1 gets item 1 and slot 9 gets item 9.
            for (int slot = 1; slot <= 9; slot++)
            {
                setting.SetAxisStoredPos(slot, (positionList.Items[slot] as AxisPositionEntry).position);
            }
            // Offset by 9: index 1 reads item 10 and index 9 reads item 18.
            for (int index = 1; index <= 9; index++)
            {
                AppContext.GetInstance().SetUsbAxisPosition(index, (positionList.Items[9 + index] as AxisPositionEntry).position);
            }
            // This overload takes no index and receives item 19.
            AppContext.GetInstance().SetUsbAxisPosition((positionList.Items[19] as AxisPositionEntry).position);
            AppContext.GetInstance().SetAxisZeroPos((positionList.Items[20] as AxisPositionEntry).position);
            AppContext.GetInstance().SetAxisToolZeroPos((positionList.Items[21] as AxisPositionEntry).position);
            // Reached only when every read and write above it in the block has succeeded; any
            // exception before it skips the commit.
            AppContext.GetInstance().CommitPositionChanges();
        }
        catch
        {
        }
        // The scripts are saved after the position block, so they are written even when that block
        // throws.
        setting.ScriptsGeneralOnAppStart              = scriptGeneralOnAppStart.Text;
        setting.ScriptsGeneralOnAppStartEnabled       = chkScriptGeneralOnAppStart.Checked;
        setting.ScriptsGeneralOnOpen                  = scriptGeneralOnOpen.Text;
        setting.ScriptsGeneralOnOpenEnabled           = chkScriptGeneralOnOpen.Checked;
        setting.ScriptsMachineOnStart                 = scriptMachineOnStart.Text;
        setting.ScriptsMachineOnStartEnabled          = chkScriptMachineOnStart.Checked;
        setting.ScriptsMachineOnStartLoop             = scriptMachineOnStartLoop.Text;
        setting.ScriptsMachineOnStartLoopEnabled      = chkScriptMachineOnStartLoop.Checked;
        setting.ScriptsMachineOnEnd                   = scriptMachineOnEnd.Text;
        setting.ScriptsMachineOnEndEnabled            = chkScriptMachineOnEnd.Checked;
        setting.ScriptsMachineOnStop                  = scriptGCodeOnPause.Text;
        setting.ScriptsMachineOnStopEnabled           = chkScriptGCodeOnPause.Checked;
        setting.ScriptsGCodeOnCommand                 = scriptGCodeOnCommand.Text;
        setting.ScriptsGCodeOnCommandEnabled          = chkScriptGCodeOnCommand.Checked;
    }
    //
    //============================================================================
    private void DialogInit()
    {
        // Detaches DialogEvent from each listed control event, so the changes ShowDialog makes
        // while loading values do not reach it. Removing a handler that is not attached does
        // nothing and throws no exception, so this can run on every opening.
        machineTypeBox.SelectedIndexChanged         -= DialogEvent;
        optionValue1.ValueChanged                   -= DialogEvent;
        optionValue2.ValueChanged                   -= DialogEvent;
        // The nine axis selectors here and the nine slave selectors after them each lose their
        // SelectedIndexChanged handler.
        axisBox1.SelectedIndexChanged               -= DialogEvent;
        axisBox2.SelectedIndexChanged               -= DialogEvent;
        axisBox3.SelectedIndexChanged               -= DialogEvent;
        axisBox4.SelectedIndexChanged               -= DialogEvent;
        axisBox5.SelectedIndexChanged               -= DialogEvent;
        axisBox6.SelectedIndexChanged               -= DialogEvent;
        axisBox7.SelectedIndexChanged               -= DialogEvent;
        axisBox8.SelectedIndexChanged               -= DialogEvent;
        axisBox9.SelectedIndexChanged               -= DialogEvent;
        slaveBox1.SelectedIndexChanged              -= DialogEvent;
        slaveBox2.SelectedIndexChanged              -= DialogEvent;
        slaveBox3.SelectedIndexChanged              -= DialogEvent;
        slaveBox4.SelectedIndexChanged              -= DialogEvent;
        slaveBox5.SelectedIndexChanged              -= DialogEvent;
        slaveBox6.SelectedIndexChanged              -= DialogEvent;
        slaveBox7.SelectedIndexChanged              -= DialogEvent;
        slaveBox8.SelectedIndexChanged              -= DialogEvent;
        slaveBox9.SelectedIndexChanged              -= DialogEvent;
        // Both radio buttons are listed. Checking one unchecks the other, and each raises its own
        // CheckedChanged.
        millimetersRadio.CheckedChanged             -= DialogEvent;
        inchesRadio.CheckedChanged                  -= DialogEvent;
        optionCombo1.SelectedIndexChanged           -= DialogEvent;
        optionCheck1.CheckedChanged                 -= DialogEvent;
        optionCheck2.CheckedChanged                 -= DialogEvent;
        optionCheck3.CheckedChanged                 -= DialogEvent;
        optionCheck4.CheckedChanged                 -= DialogEvent;
        optionCheck5.CheckedChanged                 -= DialogEvent;
        optionCheck6.CheckedChanged                 -= DialogEvent;
        optionValue3.ValueChanged                   -= DialogEvent;
        optionValue4.ValueChanged                   -= DialogEvent;
        optionValue5.ValueChanged                   -= DialogEvent;
        optionValue6.ValueChanged                   -= DialogEvent;
        optionCheck7.CheckedChanged                 -= DialogEvent;
        optionCheck8.CheckedChanged                 -= DialogEvent;
        optionValue7.ValueChanged                   -= DialogEvent;
        optionValue8.ValueChanged                   -= DialogEvent;
        optionValue9.ValueChanged                   -= DialogEvent;
        optionValue10.ValueChanged                  -= DialogEvent;
        optionValue11.ValueChanged                  -= DialogEvent;
        optionCheck9.CheckedChanged                 -= DialogEvent;
        optionValue12.ValueChanged                  -= DialogEvent;
        optionCheck10.CheckedChanged                -= DialogEvent;
        optionCheck11.CheckedChanged                -= DialogEvent;
        optionValue13.ValueChanged                  -= DialogEvent;
        // optionText1 is the only entry in this method that detaches from TextChanged.
        optionText1.TextChanged                     -= DialogEvent;
        optionCheck12.CheckedChanged                -= DialogEvent;
        optionCheck13.CheckedChanged                -= DialogEvent;
        optionCheck14.CheckedChanged                -= DialogEvent;
        optionCheck15.CheckedChanged                -= DialogEvent;
        // All eight port lists are covered in this method: portBox1 to 3 here, portBox5, 4, 6 and
        // 7 further down, and portBox8 near the end. They matter for ShowDialog, whose Items.Clear
        // and SelectedIndex = 0 calls change each list's selection.
        portBox1.SelectedIndexChanged               -= DialogEvent;
        portBox2.SelectedIndexChanged               -= DialogEvent;
        portBox3.SelectedIndexChanged               -= DialogEvent;
        optionValue14.ValueChanged                  -= DialogEvent;
        optionValue15.ValueChanged                  -= DialogEvent;
        optionCheck16.CheckedChanged                -= DialogEvent;
        optionValue16.ValueChanged                  -= DialogEvent;
        optionValue17.ValueChanged                  -= DialogEvent;
        optionValue18.ValueChanged                  -= DialogEvent;
        optionValue19.ValueChanged                  -= DialogEvent;
        optionCheck17.CheckedChanged                -= DialogEvent;
        optionValue20.ValueChanged                  -= DialogEvent;
        optionValue21.ValueChanged                  -= DialogEvent;
        // portBox4 follows portBox5 here. Each line stands alone, so the order of lines makes no
        // difference to the result.
        portBox5.SelectedIndexChanged               -= DialogEvent;
        portBox4.SelectedIndexChanged               -= DialogEvent;
        portBox6.SelectedIndexChanged               -= DialogEvent;
        portBox7.SelectedIndexChanged               -= DialogEvent;
        optionCheck18.CheckedChanged                -= DialogEvent;
        optionCheck19.CheckedChanged                -= DialogEvent;
        optionCheck20.CheckedChanged                -= DialogEvent;
        optionCheck21.CheckedChanged                -= DialogEvent;
        optionCheck22.CheckedChanged                -= DialogEvent;
        optionCheck23.CheckedChanged                -= DialogEvent;
        // optionCheck24 to 28 are also enabled or disabled by device mode in ShowDialog. Changing
        // Enabled does not raise CheckedChanged, so that step needs nothing of its own here.
        optionCheck24.CheckedChanged                -= DialogEvent;
        optionCheck25.CheckedChanged                -= DialogEvent;
        optionCheck26.CheckedChanged                -= DialogEvent;
        optionCheck27.CheckedChanged                -= DialogEvent;
        optionCheck28.CheckedChanged                -= DialogEvent;
        optionCheck29.CheckedChanged                -= DialogEvent;
        optionValue22.ValueChanged                  -= DialogEvent;
        optionValue23.ValueChanged                  -= DialogEvent;
        optionCheck30.CheckedChanged                -= DialogEvent;
        optionValue24.ValueChanged                  -= DialogEvent;
        optionValue25.ValueChanged                  -= DialogEvent;
        optionValue26.ValueChanged                  -= DialogEvent;
        optionCheck31.CheckedChanged                -= DialogEvent;
        optionValue27.ValueChanged                  -= DialogEvent;
        optionValue28.ValueChanged                  -= DialogEvent;
        optionCheck32.CheckedChanged                -= DialogEvent;
        optionCheck33.CheckedChanged                -= DialogEvent;
        optionValue29.ValueChanged                  -= DialogEvent;
        optionValue30.ValueChanged                  -= DialogEvent;
        optionCheck34.CheckedChanged                -= DialogEvent;
        optionCheck35.CheckedChanged                -= DialogEvent;
        optionValue31.ValueChanged                  -= DialogEvent;
        optionValue32.ValueChanged                  -= DialogEvent;
        optionCheck36.CheckedChanged                -= DialogEvent;
        optionCheck37.CheckedChanged                -= DialogEvent;
        optionValue33.ValueChanged                  -= DialogEvent;
        optionCheck38.CheckedChanged                -= DialogEvent;
        // optionCheck39, optionValue34, optionValue35 and optionCheck40 are the controls in
        // ShowDialog's second mode-dependent group.
        optionCheck39.CheckedChanged                -= DialogEvent;
        optionValue34.ValueChanged                  -= DialogEvent;
        optionValue35.ValueChanged                  -= DialogEvent;
        optionCheck40.CheckedChanged                -= DialogEvent;
        // Each axisValue row, A through L, has nine entries, one per axis column 1 to 9. A4, A5
        // and A6 are also the controls whose Right edge sets the form width in ShowDialog.
        axisValueA1.ValueChanged                    -= DialogEvent;
        axisValueA2.ValueChanged                    -= DialogEvent;
        axisValueA3.ValueChanged                    -= DialogEvent;
        axisValueA4.ValueChanged                    -= DialogEvent;
        axisValueA5.ValueChanged                    -= DialogEvent;
        axisValueA6.ValueChanged                    -= DialogEvent;
        axisValueA7.ValueChanged                    -= DialogEvent;
        axisValueA8.ValueChanged                    -= DialogEvent;
        axisValueA9.ValueChanged                    -= DialogEvent;
        // Each axisCheck row, A through G, likewise has nine entries, one per axis column.
        axisCheckA1.CheckedChanged                  -= DialogEvent;
        axisCheckA2.CheckedChanged                  -= DialogEvent;
        axisCheckA3.CheckedChanged                  -= DialogEvent;
        axisCheckA4.CheckedChanged                  -= DialogEvent;
        axisCheckA5.CheckedChanged                  -= DialogEvent;
        axisCheckA6.CheckedChanged                  -= DialogEvent;
        axisCheckA7.CheckedChanged                  -= DialogEvent;
        axisCheckA8.CheckedChanged                  -= DialogEvent;
        axisCheckA9.CheckedChanged                  -= DialogEvent;
        axisCheckB1.CheckedChanged                  -= DialogEvent;
        axisCheckB2.CheckedChanged                  -= DialogEvent;
        axisCheckB3.CheckedChanged                  -= DialogEvent;
        axisCheckB4.CheckedChanged                  -= DialogEvent;
        axisCheckB5.CheckedChanged                  -= DialogEvent;
        axisCheckB6.CheckedChanged                  -= DialogEvent;
        axisCheckB7.CheckedChanged                  -= DialogEvent;
        axisCheckB8.CheckedChanged                  -= DialogEvent;
        axisCheckB9.CheckedChanged                  -= DialogEvent;
        axisValueB1.ValueChanged                    -= DialogEvent;
        axisValueB2.ValueChanged                    -= DialogEvent;
        axisValueB3.ValueChanged                    -= DialogEvent;
        axisValueB4.ValueChanged                    -= DialogEvent;
        axisValueB5.ValueChanged                    -= DialogEvent;
        axisValueB6.ValueChanged                    -= DialogEvent;
        axisValueB7.ValueChanged                    -= DialogEvent;
        axisValueB8.ValueChanged                    -= DialogEvent;
        axisValueB9.ValueChanged                    -= DialogEvent;
        axisValueC1.ValueChanged                    -= DialogEvent;
        axisValueC2.ValueChanged                    -= DialogEvent;
        axisValueC3.ValueChanged                    -= DialogEvent;
        axisValueC4.ValueChanged                    -= DialogEvent;
        axisValueC5.ValueChanged                    -= DialogEvent;
        axisValueC6.ValueChanged                    -= DialogEvent;
        axisValueC7.ValueChanged                    -= DialogEvent;
        axisValueC8.ValueChanged                    -= DialogEvent;
        axisValueC9.ValueChanged                    -= DialogEvent;
        axisValueD1.ValueChanged                    -= DialogEvent;
        axisValueD2.ValueChanged                    -= DialogEvent;
        axisValueD3.ValueChanged                    -= DialogEvent;
        axisValueD4.ValueChanged                    -= DialogEvent;
        axisValueD5.ValueChanged                    -= DialogEvent;
        axisValueD6.ValueChanged                    -= DialogEvent;
        axisValueD7.ValueChanged                    -= DialogEvent;
        axisValueD8.ValueChanged                    -= DialogEvent;
        axisValueD9.ValueChanged                    -= DialogEvent;
        axisValueE1.ValueChanged                    -= DialogEvent;
        axisValueE2.ValueChanged                    -= DialogEvent;
        axisValueE3.ValueChanged                    -= DialogEvent;
        axisValueE4.ValueChanged                    -= DialogEvent;
        axisValueE5.ValueChanged                    -= DialogEvent;
        axisValueE6.ValueChanged                    -= DialogEvent;
        axisValueE7.ValueChanged                    -= DialogEvent;
        axisValueE8.ValueChanged                    -= DialogEvent;
        axisValueE9.ValueChanged                    -= DialogEvent;
        axisValueF1.ValueChanged                    -= DialogEvent;
        axisValueF2.ValueChanged                    -= DialogEvent;
        axisValueF3.ValueChanged                    -= DialogEvent;
        axisValueF4.ValueChanged                    -= DialogEvent;
        axisValueF5.ValueChanged                    -= DialogEvent;
        axisValueF6.ValueChanged                    -= DialogEvent;
        axisValueF7.ValueChanged                    -= DialogEvent;
        axisValueF8.ValueChanged                    -= DialogEvent;
        axisValueF9.ValueChanged                    -= DialogEvent;
        axisValueG1.ValueChanged                    -= DialogEvent;
        axisValueG2.ValueChanged                    -= DialogEvent;
        axisValueG3.ValueChanged                    -= DialogEvent;
        axisValueG4.ValueChanged                    -= DialogEvent;
        axisValueG5.ValueChanged                    -= DialogEvent;
        axisValueG6.ValueChanged                    -= DialogEvent;
        axisValueG7.ValueChanged                    -= DialogEvent;
        axisValueG8.ValueChanged                    -= DialogEvent;
        axisValueG9.ValueChanged                    -= DialogEvent;
        axisValueH1.ValueChanged                    -= DialogEvent;
        axisValueH2.ValueChanged                    -= DialogEvent;
        axisValueH3.ValueChanged                    -= DialogEvent;
        axisValueH4.ValueChanged                    -= DialogEvent;
        axisValueH5.ValueChanged                    -= DialogEvent;
        axisValueH6.ValueChanged                    -= DialogEvent;
        axisValueH7.ValueChanged                    -= DialogEvent;
        axisValueH8.ValueChanged                    -= DialogEvent;
        axisValueH9.ValueChanged                    -= DialogEvent;
        axisValueI1.ValueChanged                    -= DialogEvent;
        axisValueI2.ValueChanged                    -= DialogEvent;
        axisValueI3.ValueChanged                    -= DialogEvent;
        axisValueI4.ValueChanged                    -= DialogEvent;
        axisValueI5.ValueChanged                    -= DialogEvent;
        axisValueI6.ValueChanged                    -= DialogEvent;
        axisValueI7.ValueChanged                    -= DialogEvent;
        axisValueI8.ValueChanged                    -= DialogEvent;
        axisValueI9.ValueChanged                    -= DialogEvent;
        axisCheckC1.CheckedChanged                  -= DialogEvent;
        axisCheckC2.CheckedChanged                  -= DialogEvent;
        axisCheckC3.CheckedChanged                  -= DialogEvent;
        axisCheckC4.CheckedChanged                  -= DialogEvent;
        axisCheckC5.CheckedChanged                  -= DialogEvent;
        axisCheckC6.CheckedChanged                  -= DialogEvent;
        axisCheckC7.CheckedChanged                  -= DialogEvent;
        axisCheckC8.CheckedChanged                  -= DialogEvent;
        axisCheckC9.CheckedChanged                  -= DialogEvent;
        axisCheckD1.CheckedChanged                  -= DialogEvent;
        axisCheckD2.CheckedChanged                  -= DialogEvent;
        axisCheckD3.CheckedChanged                  -= DialogEvent;
        axisCheckD4.CheckedChanged                  -= DialogEvent;
        axisCheckD5.CheckedChanged                  -= DialogEvent;
        axisCheckD6.CheckedChanged                  -= DialogEvent;
        axisCheckD7.CheckedChanged                  -= DialogEvent;
        axisCheckD8.CheckedChanged                  -= DialogEvent;
        axisCheckD9.CheckedChanged                  -= DialogEvent;
        // axisCheckE1 to E9 are the axis checks that ShowDialog enables only outside MK1 mode.
        axisCheckE1.CheckedChanged                  -= DialogEvent;
        axisCheckE2.CheckedChanged                  -= DialogEvent;
        axisCheckE3.CheckedChanged                  -= DialogEvent;
        axisCheckE4.CheckedChanged                  -= DialogEvent;
        axisCheckE5.CheckedChanged                  -= DialogEvent;
        axisCheckE6.CheckedChanged                  -= DialogEvent;
        axisCheckE7.CheckedChanged                  -= DialogEvent;
        axisCheckE8.CheckedChanged                  -= DialogEvent;
        axisCheckE9.CheckedChanged                  -= DialogEvent;
        axisValueJ1.ValueChanged                    -= DialogEvent;
        axisValueJ2.ValueChanged                    -= DialogEvent;
        axisValueJ3.ValueChanged                    -= DialogEvent;
        axisValueJ4.ValueChanged                    -= DialogEvent;
        axisValueJ5.ValueChanged                    -= DialogEvent;
        axisValueJ6.ValueChanged                    -= DialogEvent;
        axisValueJ7.ValueChanged                    -= DialogEvent;
        axisValueJ8.ValueChanged                    -= DialogEvent;
        axisValueJ9.ValueChanged                    -= DialogEvent;
        axisCheckF1.CheckedChanged                  -= DialogEvent;
        axisCheckF2.CheckedChanged                  -= DialogEvent;
        axisCheckF3.CheckedChanged                  -= DialogEvent;
        axisCheckF4.CheckedChanged                  -= DialogEvent;
        axisCheckF5.CheckedChanged                  -= DialogEvent;
        axisCheckF6.CheckedChanged                  -= DialogEvent;
        axisCheckF7.CheckedChanged                  -= DialogEvent;
        axisCheckF8.CheckedChanged                  -= DialogEvent;
        axisCheckF9.CheckedChanged                  -= DialogEvent;
        axisCheckG1.CheckedChanged                  -= DialogEvent;
        axisCheckG2.CheckedChanged                  -= DialogEvent;
        axisCheckG3.CheckedChanged                  -= DialogEvent;
        axisCheckG4.CheckedChanged                  -= DialogEvent;
        axisCheckG5.CheckedChanged                  -= DialogEvent;
        axisCheckG6.CheckedChanged                  -= DialogEvent;
        axisCheckG7.CheckedChanged                  -= DialogEvent;
        axisCheckG8.CheckedChanged                  -= DialogEvent;
        axisCheckG9.CheckedChanged                  -= DialogEvent;
        optionCheck41.CheckedChanged                -= DialogEvent;
        // The nine axisCombo entries detach from SelectedIndexChanged, like every other list-style
        // control in this method.
        axisComboA1.SelectedIndexChanged            -= DialogEvent;
        axisComboA2.SelectedIndexChanged            -= DialogEvent;
        axisComboA3.SelectedIndexChanged            -= DialogEvent;
        axisComboA4.SelectedIndexChanged            -= DialogEvent;
        axisComboA5.SelectedIndexChanged            -= DialogEvent;
        axisComboA6.SelectedIndexChanged            -= DialogEvent;
        axisComboA7.SelectedIndexChanged            -= DialogEvent;
        axisComboA8.SelectedIndexChanged            -= DialogEvent;
        axisComboA9.SelectedIndexChanged            -= DialogEvent;
        axisValueK1.ValueChanged                    -= DialogEvent;
        axisValueK2.ValueChanged                    -= DialogEvent;
        axisValueK3.ValueChanged                    -= DialogEvent;
        axisValueK4.ValueChanged                    -= DialogEvent;
        axisValueK5.ValueChanged                    -= DialogEvent;
        axisValueK6.ValueChanged                    -= DialogEvent;
        axisValueK7.ValueChanged                    -= DialogEvent;
        axisValueK8.ValueChanged                    -= DialogEvent;
        axisValueK9.ValueChanged                    -= DialogEvent;
        axisValueL1.ValueChanged                    -= DialogEvent;
        axisValueL2.ValueChanged                    -= DialogEvent;
        axisValueL3.ValueChanged                    -= DialogEvent;
        axisValueL4.ValueChanged                    -= DialogEvent;
        axisValueL5.ValueChanged                    -= DialogEvent;
        axisValueL6.ValueChanged                    -= DialogEvent;
        axisValueL7.ValueChanged                    -= DialogEvent;
        axisValueL8.ValueChanged                    -= DialogEvent;
        axisValueL9.ValueChanged                    -= DialogEvent;
        optionValue36.ValueChanged                  -= DialogEvent;
        optionValue37.ValueChanged                  -= DialogEvent;
        optionValue38.ValueChanged                  -= DialogEvent;
        // From here the optionCheck entries run in numeric order. optionCheck50, 59 and 60 in this
        // run are among the mode-dependent controls that ShowDialog sets.
        optionCheck42.CheckedChanged                -= DialogEvent;
        optionCheck43.CheckedChanged                -= DialogEvent;
        optionCheck44.CheckedChanged                -= DialogEvent;
        optionCheck45.CheckedChanged                -= DialogEvent;
        optionCheck46.CheckedChanged                -= DialogEvent;
        optionCheck47.CheckedChanged                -= DialogEvent;
        optionCheck48.CheckedChanged                -= DialogEvent;
        optionCheck49.CheckedChanged                -= DialogEvent;
        optionCheck50.CheckedChanged                -= DialogEvent;
        optionCheck51.CheckedChanged                -= DialogEvent;
        optionCheck52.CheckedChanged                -= DialogEvent;
        optionCheck53.CheckedChanged                -= DialogEvent;
        optionCheck54.CheckedChanged                -= DialogEvent;
        optionCheck55.CheckedChanged                -= DialogEvent;
        optionCheck56.CheckedChanged                -= DialogEvent;
        optionCheck57.CheckedChanged                -= DialogEvent;
        optionCheck58.CheckedChanged                -= DialogEvent;
        optionCheck59.CheckedChanged                -= DialogEvent;
        optionCheck60.CheckedChanged                -= DialogEvent;
        optionCheck61.CheckedChanged                -= DialogEvent;
        optionCheck62.CheckedChanged                -= DialogEvent;
        optionCheck63.CheckedChanged                -= DialogEvent;
        optionCheck64.CheckedChanged                -= DialogEvent;
        optionCheck65.CheckedChanged                -= DialogEvent;
        optionCheck66.CheckedChanged                -= DialogEvent;
        optionCheck67.CheckedChanged                -= DialogEvent;
        optionCheck68.CheckedChanged                -= DialogEvent;
        optionCheck69.CheckedChanged                -= DialogEvent;
        optionCheck70.CheckedChanged                -= DialogEvent;
        optionCheck71.CheckedChanged                -= DialogEvent;
        optionCheck72.CheckedChanged                -= DialogEvent;
        optionCheck73.CheckedChanged                -= DialogEvent;
        optionCheck74.CheckedChanged                -= DialogEvent;
        optionCheck75.CheckedChanged                -= DialogEvent;
        optionCheck76.CheckedChanged                -= DialogEvent;
        optionCheck77.CheckedChanged                -= DialogEvent;
        optionCheck78.CheckedChanged                -= DialogEvent;
        optionCheck79.CheckedChanged                -= DialogEvent;
        optionCheck80.CheckedChanged                -= DialogEvent;
        optionCheck81.CheckedChanged                -= DialogEvent;
        optionCheck82.CheckedChanged                -= DialogEvent;
        optionCheck83.CheckedChanged                -= DialogEvent;
        optionValue39.ValueChanged                  -= DialogEvent;
        optionValue40.ValueChanged                  -= DialogEvent;
        optionValue41.ValueChanged                  -= DialogEvent;
        optionCheck84.CheckedChanged                -= DialogEvent;
        optionCheck85.CheckedChanged                -= DialogEvent;
        optionCheck86.CheckedChanged                -= DialogEvent;
        optionCheck87.CheckedChanged                -= DialogEvent;
        optionCheck88.CheckedChanged                -= DialogEvent;
        optionCheck89.CheckedChanged                -= DialogEvent;
        optionCheck90.CheckedChanged                -= DialogEvent;
        optionValue42.ValueChanged                  -= DialogEvent;
        optionCheck91.CheckedChanged                -= DialogEvent;
        optionCheck92.CheckedChanged                -= DialogEvent;
        optionCheck93.CheckedChanged                -= DialogEvent;
        optionValue43.ValueChanged                  -= DialogEvent;
        optionCheck94.CheckedChanged                -= DialogEvent;
        optionCheck95.CheckedChanged                -= DialogEvent;
        optionCheck96.CheckedChanged                -= DialogEvent;
        optionCheck97.CheckedChanged                -= DialogEvent;
        optionCheck98.CheckedChanged                -= DialogEvent;
        optionCheck99.CheckedChanged                -= DialogEvent;
        optionCheck100.CheckedChanged               -= DialogEvent;
        optionCheck101.CheckedChanged               -= DialogEvent;
        optionCheck102.CheckedChanged               -= DialogEvent;
        optionCheck103.CheckedChanged               -= DialogEvent;
        optionCheck104.CheckedChanged               -= DialogEvent;
        optionCheck105.CheckedChanged               -= DialogEvent;
        optionCheck106.CheckedChanged               -= DialogEvent;
        optionCheck107.CheckedChanged               -= DialogEvent;
        optionCheck108.CheckedChanged               -= DialogEvent;
        optionCheck109.CheckedChanged               -= DialogEvent;
        optionCheck110.CheckedChanged               -= DialogEvent;
        optionCheck111.CheckedChanged               -= DialogEvent;
        optionCheck112.CheckedChanged               -= DialogEvent;
        optionCheck113.CheckedChanged               -= DialogEvent;
        optionCheck114.CheckedChanged               -= DialogEvent;
        optionValue44.ValueChanged                  -= DialogEvent;
        optionValue45.ValueChanged                  -= DialogEvent;
        optionValue46.ValueChanged                  -= DialogEvent;
        optionValue47.ValueChanged                  -= DialogEvent;
        optionValue48.ValueChanged                  -= DialogEvent;
        optionValue49.ValueChanged                  -= DialogEvent;
        optionValue50.ValueChanged                  -= DialogEvent;
        optionValue51.ValueChanged                  -= DialogEvent;
        optionValue52.ValueChanged                  -= DialogEvent;
        optionValue53.ValueChanged                  -= DialogEvent;
        optionValue54.ValueChanged                  -= DialogEvent;
        optionValue55.ValueChanged                  -= DialogEvent;
        optionValue56.ValueChanged                  -= DialogEvent;
        optionValue57.ValueChanged                  -= DialogEvent;
        optionValue58.ValueChanged                  -= DialogEvent;
        // portBox8 is the last of the port lists. Like portBox1 to 6, it receives the pin numbers
        // in ShowDialog.
        portBox8.SelectedIndexChanged               -= DialogEvent;
        optionValue59.ValueChanged                  -= DialogEvent;
        // optionCombo2, like optionCombo1 near the top, detaches from SelectedIndexChanged.
        optionCombo2.SelectedIndexChanged           -= DialogEvent;
        optionCheck115.CheckedChanged               -= DialogEvent;
        optionValue60.ValueChanged                  -= DialogEvent;
        optionValue61.ValueChanged                  -= DialogEvent;
        optionValue62.ValueChanged                  -= DialogEvent;
        optionValue63.ValueChanged                  -= DialogEvent;
        optionValue64.ValueChanged                  -= DialogEvent;
        optionCheck116.CheckedChanged               -= DialogEvent;
        optionCheck117.CheckedChanged               -= DialogEvent;
        optionValue65.ValueChanged                  -= DialogEvent;
        optionValue66.ValueChanged                  -= DialogEvent;
        optionCheck118.CheckedChanged               -= DialogEvent;
        optionValue67.ValueChanged                  -= DialogEvent;
        optionValue68.ValueChanged                  -= DialogEvent;
        optionValue69.ValueChanged                  -= DialogEvent;
        optionValue70.ValueChanged                  -= DialogEvent;
        optionValue71.ValueChanged                  -= DialogEvent;
        optionValue72.ValueChanged                  -= DialogEvent;
        optionValue73.ValueChanged                  -= DialogEvent;
        optionValue74.ValueChanged                  -= DialogEvent;
        optionValue75.ValueChanged                  -= DialogEvent;
        optionValue76.ValueChanged                  -= DialogEvent;
        optionValue77.ValueChanged                  -= DialogEvent;
        optionValue78.ValueChanged                  -= DialogEvent;
        optionValue79.ValueChanged                  -= DialogEvent;
        optionValue80.ValueChanged                  -= DialogEvent;
        optionValue81.ValueChanged                  -= DialogEvent;
        optionValue82.ValueChanged                  -= DialogEvent;
        optionValue83.ValueChanged                  -= DialogEvent;
        optionValue84.ValueChanged                  -= DialogEvent;
        optionValue85.ValueChanged                  -= DialogEvent;
        optionValue86.ValueChanged                  -= DialogEvent;
        optionValue87.ValueChanged                  -= DialogEvent;
        optionValue88.ValueChanged                  -= DialogEvent;
        optionValue89.ValueChanged                  -= DialogEvent;
        optionValue90.ValueChanged                  -= DialogEvent;
        optionValue91.ValueChanged                  -= DialogEvent;
        optionValue92.ValueChanged                  -= DialogEvent;
        optionValue93.ValueChanged                  -= DialogEvent;
        optionValue94.ValueChanged                  -= DialogEvent;
        optionValue95.ValueChanged                  -= DialogEvent;
        optionValue96.ValueChanged                  -= DialogEvent;
        optionValue97.ValueChanged                  -= DialogEvent;
        optionValue98.ValueChanged                  -= DialogEvent;
        optionValue99.ValueChanged                  -= DialogEvent;
        optionValue100.ValueChanged                 -= DialogEvent;
        optionValue101.ValueChanged                 -= DialogEvent;
        optionValue102.ValueChanged                 -= DialogEvent;
        // Last entry. A control missing from this list keeps any DialogEvent handler it has. None
        // of the optionControl fields, script boxes or comment and notes boxes that ShowDialog
        // fills appear here. Each -= removes a single subscription, so a handler added twice to
        // one event would stay attached once.
        optionValue103.ValueChanged                 -= DialogEvent;
    }
    //
}
