/*
 * Menu handlers of the main window that move the selection through the line list and change the
 * loaded motion plan. The search handlers scan the shared line list from AppContext forward or
 * backward from the first selected row, and select the first line that is flagged, marked or
 * contains a fixed text. The mark handlers keep each line's mark and the LineInfo.Marked of that
 * line's plan moves in step. The transform handlers work out an offset, factor, mirror, rotation
 * or rebuild and apply it to the plan in AppContext. After a change they redraw through
 * MachineView.Display.Clear and SetPlan, then rebuild the summary list and the menu state, in that
 * order. Each handler returns at once while its own menu item is disabled.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;

using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;

public sealed partial class MainForm : Form
{
    #region SELECT_BASIC

    /// <summary>
    /// Searches downward for the next flagged line. The scan starts one row below the first
    /// selected row, or at row 0 when nothing is selected; with row 5 selected it tests rows 6, 7
    /// and on. It stops at the first match or at the end of whichever is shorter, the line list or
    /// the list view. With no match the selection is left as it was and only a repaint happens.
    /// </summary>
    private void OnFindNextClick(object sender, System.EventArgs e)
    {
        // A call made while the menu item is disabled does nothing, whatever route it comes by.
        if (!FindNextMenu.Enabled)
            return;

        int start = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            start = this.fileList.SelectedIndices[0] + 1;
        for (int i = start; i < AppContext.GetLines().Count; ++i)
        {
            LineEntry line = AppContext.GetLines()[i];
            // Rows and lines are matched by index, so the scan ends where the list view has fewer
            // rows than there are lines.
            if (i >= this.fileList.Items.Count)
                break;

            if (line.IsFlagged())
            {
                // MultiSelect is off only around the assignment and is switched back on right
                // after, so the list still allows multiple selection afterwards.
                this.fileList.MultiSelect = false;
                this.fileList.Items[i].Selected = true;
                this.fileList.MultiSelect = true;
                this.fileList.EnsureVisible(i);
                break;
            }
        }
        // The list is repainted whether or not a match was found.
        this.fileList.Refresh();
    }

    /// <summary>
    /// Backward form of the flagged search: the scan starts one row above the first selected row
    /// and walks down to row 0. With row 5 selected it tests 4, 3, 2, 1, 0. With row 0 selected the
    /// start is -1 and the loop does not run. With nothing selected only row 0 is tested.
    /// </summary>
    private void OnFindPrevClick(object sender, System.EventArgs e)
    {
        if (!FindPrevMenu.Enabled)
            return;

        int start = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            start = this.fileList.SelectedIndices[0] - 1;
        for (int i = start; i >= 0; --i)
        {
            LineEntry line = AppContext.GetLines()[i];
            if (i >= this.fileList.Items.Count)
                break;

            if (line.IsFlagged())
            {
                this.fileList.MultiSelect = false;
                this.fileList.Items[i].Selected = true;
                this.fileList.MultiSelect = true;
                this.fileList.EnsureVisible(i);
                break;
            }
        }
        this.fileList.Refresh();
    }

    /// <summary>
    /// Same forward scan as the flagged search, but a line matches when its text contains the fixed
    /// search string read from the string table.
    /// </summary>
    private void OnFindNextTextClick(object sender, System.EventArgs e)
    {
        if (!FindNextTextMenu.Enabled)
            return;

        int start = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            start = this.fileList.SelectedIndices[0] + 1;
        for (int i = start; i < AppContext.GetLines().Count; ++i)
        {
            LineEntry line = AppContext.GetLines()[i];
            if (i >= this.fileList.Items.Count)
                break;

            if (line.GetText().Contains(StringTable.Get(1491456360)))
            {
                this.fileList.MultiSelect = false;
                this.fileList.Items[i].Selected = true;
                this.fileList.MultiSelect = true;
                this.fileList.EnsureVisible(i);
                break;
            }
        }
        this.fileList.Refresh();
    }

    /// <summary>
    /// Backward text search with the same start rules as the backward flagged search and the same
    /// match test as the forward text search.
    /// </summary>
    private void OnFindPrevTextClick(object sender, System.EventArgs e)
    {
        if (!FindPrevTextMenu.Enabled)
            return;

        int start = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            start = this.fileList.SelectedIndices[0] - 1;
        for (int i = start; i >= 0; --i)
        {
            LineEntry line = AppContext.GetLines()[i];
            if (i >= this.fileList.Items.Count)
                break;

            if (line.GetText().Contains(StringTable.Get(1491456360)))
            {
                this.fileList.MultiSelect = false;
                this.fileList.Items[i].Selected = true;
                this.fileList.MultiSelect = true;
                this.fileList.EnsureVisible(i);
                break;
            }
        }
        this.fileList.Refresh();
    }

    /// <summary>
    /// Forward scan that stops at the first line whose mark is set, starting below the first
    /// selected row.
    /// </summary>
    private void OnSelectNextMarkedClick(object sender, System.EventArgs e)
    {
        if (!SelectNextMarkedMenu.Enabled)
            return;

        int start = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            start = this.fileList.SelectedIndices[0] + 1;
        for (int i = start; i < AppContext.GetLines().Count; ++i)
        {
            LineEntry line = AppContext.GetLines()[i];
            if (i >= this.fileList.Items.Count)
                break;

            if (line.IsMarked())
            {
                this.fileList.MultiSelect = false;
                this.fileList.Items[i].Selected = true;
                this.fileList.MultiSelect = true;
                this.fileList.EnsureVisible(i);
                break;
            }
        }
        this.fileList.Refresh();
    }

    /// <summary>
    /// Backward scan for the nearest marked line above the first selected row, down to row 0.
    /// </summary>
    private void OnSelectPrevMarkedClick(object sender, System.EventArgs e)
    {
        if (!SelectPrevMarkedMenu.Enabled)
            return;

        int start = 0;
        if (this.fileList.SelectedIndices.Count > 0)
            start = this.fileList.SelectedIndices[0] - 1;
        for (int i = start; i >= 0; --i)
        {
            LineEntry line = AppContext.GetLines()[i];
            if (i >= this.fileList.Items.Count)
                break;

            if (line.IsMarked())
            {
                this.fileList.MultiSelect = false;
                this.fileList.Items[i].Selected = true;
                this.fileList.MultiSelect = true;
                this.fileList.EnsureVisible(i);
                break;
            }
        }
        this.fileList.Refresh();
    }

    private void OnSelectAllMarkedClick(object sender, System.EventArgs e)
    {
        if (!SelectAllMarkedMenu.Enabled)
            return;

        int first = -1;
        for (int i = 0; i < AppContext.GetLines().Count; i++)
        {
            LineEntry line = AppContext.GetLines()[i];
            if (i >= this.fileList.Items.Count)
                break;

            // Only rows whose selection changes are set: Mono refuses to deselect a row of a
            // virtual list that is not selected (ArgumentOutOfRangeException).
            if (this.fileList.Items[i].Selected != line.IsMarked())
                this.fileList.Items[i].Selected = line.IsMarked();
            // first stays -1 until a marked line is seen, so only the earliest marked index is
            // kept.
            if (line.IsMarked() && first == -1)
                first = i;
        }
        // With no marked line the view is not scrolled.
        if (first != -1)
            this.fileList.EnsureVisible( first );
        this.fileList.Refresh();
    }

    /// <summary>
    /// Flips the mark of each selected line and copies the new value onto every plan move that
    /// belongs to that line, so the list and the plan agree.
    /// </summary>
    private void OnInvertMarkClick(object sender, System.EventArgs e)
    {
        if (!InvertMarkMenu.Enabled)
            return;

        foreach (int index in this.fileList.SelectedIndices)
        {
            int i = index;
            // Indices outside 0 to the line count minus one are skipped instead of being used.
            if (i < 0)
                continue;
            if (i >= AppContext.GetLines().Count)
                continue;

            bool marked = !AppContext.GetLines()[i].IsMarked();
            AppContext.GetLines()[i].SetMarked(marked);

            // Without a loaded plan only the line marks change.
            if (AppContext.GetPlan() != null)
            {
                List<Segment3> moves = AppContext.GetPlan().GetMovesForLine(i + 1);
                foreach (Segment3 move in moves)
                    move.LineInfo.Marked = marked;
            }
        }
        this.fileList.Refresh();
    }
    #endregion

    #region uncheck_all

    /// <summary>
    /// Clears the mark on every line and, when a plan is loaded, on every move of the plan, walked
    /// by index from 0 to Count minus one.
    /// </summary>
    private void OnClearSelectionClick(object sender, System.EventArgs e)
    {
        if (!ClearSelectionMenu.Enabled)
            return;

        foreach (LineEntry line in AppContext.GetLines())
            line.SetMarked(false);

        if (AppContext.GetPlan() != null)
        {
            for(int i=0; i<AppContext.GetPlan().Count() ;++i)
                AppContext.GetPlan().GetMove(i).LineInfo.Marked = false;
        }

        this.fileList.Refresh();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Lets the user enter an offset, starting from a zero offset in the current unit setting, and
    /// translates the whole plan by it. Cancelling leaves the plan untouched. The plan is handed to
    /// the dialog before it opens, and the prompt is given the text of RenameMenu.
    /// </summary>
    private void OnChangeSettingsClick(object sender, System.EventArgs e)
    {
        if (!ChangeSettingsMenu.Enabled)
            return;

        using (PositionDialog dialog = new PositionDialog())
        {
            dialog.SetPosition(AxisMotion.ZeroOffset.WithUnits(AppSettings.GetUnits()));
            dialog.Plan = AppContext.GetPlan();
            if (dialog.Prompt(this, RenameMenu.Text) != DialogResult.OK)
                return;

            AxisMotion offset = dialog.GetPosition();
            // The plan is already moved when redrawing starts. An out-of-memory failure while
            // drawing only shows a message; the transform stays applied, and the summary and menus
            // are still rebuilt.
            AppContext.GetPlan().TransformAll( offset );
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.MachineView.Display.Clear();
                this.MachineView.Display.SetPlan(AppContext.GetPlan());
            }
            catch (System.OutOfMemoryException)
            {
                MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Summary list and menu state are rebuilt after the redraw so they reflect the moved
            // plan.
            PopulateSummaryList();
            UpdateMenuState();
        }
    }

    #endregion

    #region Jog_GC_move

    /// <summary>
    /// Translates the plan so the minimum corner of its feed bounds lands on zero. For Foam
    /// machines only X and Y are computed, in millimetres, and copied into U and V: a minimum of X
    /// 10, Y -5 gives an offset of X -10, Y 5, U -10, V 5, with the other axes zero. Other machines
    /// negate the whole minimum-bound vector.
    /// </summary>
    private void OnNegateOffsetClick(object sender, System.EventArgs e)
    {
        if (!NegateOffsetMenu.Enabled)
            return;

        // Nothing happens without a plan or with a plan of zero moves, so the bounds are read only
        // when there is something to bound.
        if (AppContext.GetPlan() != null && AppContext.GetPlan().Count() > 0)
        {
            // The wait cursor is set before the transform and is restored in the finally block
            // even if redrawing fails.
            this.Cursor = Cursors.WaitCursor;

            AxisMotion offset;
            if (AppSettings.GetSettings().MachineType == CncMachine.MachineTypeEnum.Foam)
            {
                offset = AxisMotion.ZeroOffset.WithUnits(UNITS.Millimeters);
                offset.SetX( -AppContext.GetPlan().GetMinFeedBound().GetX(UNITS.Millimeters) );
                offset.SetY( -AppContext.GetPlan().GetMinFeedBound().GetY(UNITS.Millimeters) );
                offset.SetU(offset.GetX());
                offset.SetV(offset.GetY());
            }
            else
                offset = -AppContext.GetPlan().GetMinFeedBound();

            AppContext.GetPlan().TransformAll(offset);
            try
            {
                try
                {
                    this.MachineView.Display.Clear();
                    this.MachineView.Display.SetPlan(AppContext.GetPlan());
                }
                catch (System.OutOfMemoryException)
                {
                    MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            PopulateSummaryList();
            UpdateMenuState();
        }
    }

    /// <summary>
    /// Like the move-to-zero command, but the target is the current machine position minus the
    /// configured axis offset. With min X 10, machine X 100 and axis offset X 2, the X offset is
    /// -10 + 100 - 2 = 88, so the feed minimum ends up at 88.
    /// </summary>
    private void OnOffsetClick(object sender, System.EventArgs e)
    {
        if (!OffsetMenu.Enabled)
            return;

        if (AppContext.GetPlan() != null && AppContext.GetPlan().Count() > 0)
        {
            this.Cursor = Cursors.WaitCursor;

            AxisMotion offset;
            if (AppSettings.GetSettings().MachineType == CncMachine.MachineTypeEnum.Foam)
            {
                offset = AxisMotion.ZeroOffset.WithUnits(UNITS.Millimeters);
                offset.SetX(-AppContext.GetPlan().GetMinFeedBound().GetX(UNITS.Millimeters) + AppSettings.GetMachinePosition().GetX(UNITS.Millimeters) - AppSettings.GetSettings().AxisOffset.GetX(UNITS.Millimeters));
                offset.SetY(-AppContext.GetPlan().GetMinFeedBound().GetY(UNITS.Millimeters) + AppSettings.GetMachinePosition().GetY(UNITS.Millimeters) - AppSettings.GetSettings().AxisOffset.GetY(UNITS.Millimeters));
                offset.SetU(offset.GetX());
                offset.SetV(offset.GetY());
            }
            else
                offset = -AppContext.GetPlan().GetMinFeedBound() + AppSettings.GetMachinePosition() - AppSettings.GetSettings().AxisOffset;

            AppContext.GetPlan().TransformAll(offset);
            try
            {
                try
                {
                    this.MachineView.Display.Clear();
                    this.MachineView.Display.SetPlan(AppContext.GetPlan());
                }
                catch (System.OutOfMemoryException)
                {
                    MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            PopulateSummaryList();
            UpdateMenuState();
        }
    }

    /// <summary>
    /// Translates the plan so the middle of its feed bounds, (min + max) / 2, moves to zero. X
    /// bounds of 0 to 40 give a midpoint of 20 and an offset of -20. For Foam machines only X and Y
    /// are used, and they are copied into U and V.
    /// </summary>
    private void OnCenterClick(object sender, System.EventArgs e)
    {
        if (!CenterMenu.Enabled)
            return;

        if (AppContext.GetPlan() != null && AppContext.GetPlan().Count() > 0)
        {
            this.Cursor = Cursors.WaitCursor;

            AxisMotion offset;
            if (AppSettings.GetSettings().MachineType == CncMachine.MachineTypeEnum.Foam)
            {
                offset = AxisMotion.ZeroOffset.WithUnits(UNITS.Millimeters);
                offset.SetX(-((AppContext.GetPlan().GetMinFeedBound() + AppContext.GetPlan().GetMaxFeedBound()) / 2d).GetX(UNITS.Millimeters));
                offset.SetY(-((AppContext.GetPlan().GetMinFeedBound() + AppContext.GetPlan().GetMaxFeedBound()) / 2d).GetY(UNITS.Millimeters));
                offset.SetU(offset.GetX());
                offset.SetV(offset.GetY());
            }
            else
                offset = -((AppContext.GetPlan().GetMinFeedBound() + AppContext.GetPlan().GetMaxFeedBound()) / 2d);

            AppContext.GetPlan().TransformAll(offset);
            try
            {
                try
                {
                    this.MachineView.Display.Clear();
                    this.MachineView.Display.SetPlan(AppContext.GetPlan());
                }
                catch (System.OutOfMemoryException)
                {
                    MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            PopulateSummaryList();
            UpdateMenuState();
        }
    }

    /// <summary>
    /// Centres the plan on the machine position minus the configured axis offset instead of on
    /// zero. With X bounds 0 to 40, machine X 100 and axis offset 2, the X offset is -20 + 100 - 2
    /// = 78.
    /// </summary>
    private void OnCenterOffsetClick(object sender, System.EventArgs e)
    {
        if (!CenterOffsetMenu.Enabled)
            return;

        if (AppContext.GetPlan() != null && AppContext.GetPlan().Count() > 0)
        {
            this.Cursor = Cursors.WaitCursor;

            AxisMotion offset;
            if (AppSettings.GetSettings().MachineType == CncMachine.MachineTypeEnum.Foam)
            {
                offset = AxisMotion.ZeroOffset.WithUnits(UNITS.Millimeters);
                offset.SetX(-((AppContext.GetPlan().GetMinFeedBound() + AppContext.GetPlan().GetMaxFeedBound()) / 2d).GetX(UNITS.Millimeters) + AppSettings.GetMachinePosition().GetX(UNITS.Millimeters) - AppSettings.GetSettings().AxisOffset.GetX(UNITS.Millimeters));
                offset.SetY(-((AppContext.GetPlan().GetMinFeedBound() + AppContext.GetPlan().GetMaxFeedBound()) / 2d).GetY(UNITS.Millimeters) + AppSettings.GetMachinePosition().GetY(UNITS.Millimeters) - AppSettings.GetSettings().AxisOffset.GetY(UNITS.Millimeters));
                offset.SetU(offset.GetX());
                offset.SetV(offset.GetY());
            }
            else
                offset = -((AppContext.GetPlan().GetMinFeedBound() + AppContext.GetPlan().GetMaxFeedBound()) / 2d) + AppSettings.GetMachinePosition() - AppSettings.GetSettings().AxisOffset;

            AppContext.GetPlan().TransformAll(offset);
            try
            {
                try
                {
                    this.MachineView.Display.Clear();
                    this.MachineView.Display.SetPlan(AppContext.GetPlan());
                }
                catch (System.OutOfMemoryException)
                {
                    MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            PopulateSummaryList();
            UpdateMenuState();
        }
    }

    #endregion

    #region Insert

    /// <summary>
    /// Multiplies the plan coordinates by factors the user enters, choosing the dialog by what the
    /// plan holds. With planar moves, an all-linear plan gets separate X and Y factors and any
    /// other plan one uniform factor. Without planar moves, each axis gets its own factor from a
    /// position dialog.
    /// </summary>
    private void OnInsertClick(object sender, EventArgs e)
    {
        if (!InsertMenu.Enabled)
            return;

        // Foam machines with any planar move are refused with a message before any dialog opens.
        if (AppSettings.GetSettings().MachineType == CncMachine.MachineTypeEnum.Foam && AppContext.GetPlan().GetPlanarMoveCount() > 0)
        {
            string s = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491353221), StringTable.Get(1491353274)) + StringTable.Get(1491353302);
            MessageDialog.ShowMessage(this, s, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
            return;
        }

        // changed stays false when a dialog is cancelled, so the plan is then neither redrawn nor
        // summarised again.
        bool changed = false;
        if (AppContext.GetPlan().GetPlanarMoveCount() > 0)
        {
            if (AppContext.GetPlan().IsAllLinear())
            {
                using (TwoNumberDialog dialog = new TwoNumberDialog())
                {
                    // Both factors default to 1, which leaves the plan unchanged if accepted as
                    // is.
                    if (dialog.Prompt((Form)this, InsertMenu.Text,
                                    ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491353289), StringTable.Get(1491454318))+StringTable.Get(1491353336),
                        1d,
                                    ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491353289), StringTable.Get(1491454318))+StringTable.Get(1491353326),
                        1d) == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        AppContext.GetPlan().ScaleXY(dialog.GetFirstValue(), dialog.GetSecondValue());

                        changed = true;
                    }
                }
            }
            else
            {
                using (OneNumberDialog dialog = new OneNumberDialog())
                {
                    if (dialog.Prompt((Form)this, InsertMenu.Text, ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491353289), StringTable.Get(1491454318)), 1d, 3, 0) == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;

                        AppContext.GetPlan().ScaleUniform( dialog.GetValue() );
                        changed = true;
                    }
                }
            }
        }
        else
        {
            using(PositionDialog dialog = new PositionDialog())
            {
                // Every axis factor starts at 1 with no unit, since the values are plain
                // multipliers.
                dialog.SetPosition( new AxisMotion(1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, UNITS.None) );
                if (dialog.Prompt((Form)this, InsertMenu.Text) == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    AxisMotion factors = dialog.GetPosition();
                    AppContext.GetPlan().MultiplyAll(factors);
                    changed = true;
                }
            }
        }

        // The wait cursor is set only inside an accepted dialog branch, so redraw and cursor reset
        // happen only on that path.
        if( changed )
        {
            try
            {
                try
                {
                    this.MachineView.Display.Clear();
                    this.MachineView.Display.SetPlan(AppContext.GetPlan());
                }
                catch (System.OutOfMemoryException)
                {
                    MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            PopulateSummaryList();
            UpdateMenuState();
        }
    }
    #endregion

    #region X_Axis

    /// <summary>
    /// Mirrors the plan through MirrorAll with only the first of the three axis flags set, then
    /// redraws. The next two handlers differ only in which of the first three flags is true; the
    /// fourth argument is true in all three.
    /// </summary>
    private void OnToggleFirstClick(object sender, System.EventArgs e)
    {
        if (!ToggleFirstMenu.Enabled)
            return;

        this.Cursor = Cursors.WaitCursor;

        AppContext.GetPlan().MirrorAll(true, false, false, true);

        try
        {
            try
            {
                this.MachineView.Display.Clear();
                this.MachineView.Display.SetPlan(AppContext.GetPlan());
            }
            catch (System.OutOfMemoryException)
            {
                MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }

        PopulateSummaryList();
        UpdateMenuState();
    }
    #endregion

    #region Y_Axis

    /// <summary>
    /// Same as the handler above, with only the second axis flag set.
    /// </summary>
    private void OnToggleSecondClick(object sender, System.EventArgs e)
    {
        if (!ToggleSecondMenu.Enabled)
            return;

        this.Cursor = Cursors.WaitCursor;

        AppContext.GetPlan().MirrorAll(false, true, false, true);

        try
        {
            try
            {
                this.MachineView.Display.Clear();
                this.MachineView.Display.SetPlan(AppContext.GetPlan());
            }
            catch (System.OutOfMemoryException)
            {
                MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }

        PopulateSummaryList();
        UpdateMenuState();
    }
    #endregion

    #region Z_Axis

    /// <summary>
    /// Same again, with only the third axis flag set.
    /// </summary>
    private void OnToggleThirdClick(object sender, System.EventArgs e)
    {
        if (!ToggleThirdMenu.Enabled)
            return;

        this.Cursor = Cursors.WaitCursor;

        AppContext.GetPlan().MirrorAll(false, false, true, true);

        try
        {
            try
            {
                this.MachineView.Display.Clear();
                this.MachineView.Display.SetPlan(AppContext.GetPlan());
            }
            catch (System.OutOfMemoryException)
            {
                MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }

        PopulateSummaryList();
        UpdateMenuState();
    }
    #endregion

    #region Scale

    /// <summary>
    /// Rotates the whole plan by the number the user enters. Foam machines with planar moves, and
    /// plans that are not all linear, are refused with a message before the dialog opens.
    /// </summary>
    private void OnScaleClick(object sender, System.EventArgs e)
    {
        if (!ScaleMenu.Enabled)
            return;

        if (AppSettings.GetSettings().MachineType == CncMachine.MachineTypeEnum.Foam && AppContext.GetPlan().GetPlanarMoveCount() > 0)
        {
            string s = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491353221), StringTable.Get(1491353274)) + StringTable.Get(1491353109);
            // In the Foam case the message is owned by a new top-most form instead of this window.
            System.Windows.Forms.Form owner = new System.Windows.Forms.Form();
            owner.TopMost = true;
            MessageDialog.ShowMessage(
                owner,
                s, 
                AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
            return;
        }

        if (!AppContext.GetPlan().IsAllLinear())
        {
            string s = ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491353221), StringTable.Get(1491353274)) + StringTable.Get(1491353143);
            MessageDialog.ShowMessage(this, s, AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, true);
            return;
        }

        using (OneNumberDialog dialog = new OneNumberDialog())
        {
            // The dialog starts at 0, and an accepted value of 0 counts as no change: nothing is
            // rotated or redrawn.
            if (dialog.Prompt(this, ScaleMenu.Text,
                        ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491353134), StringTable.Get(1491353181)),
                        0d,
                        2,
                        0) == DialogResult.OK
                && dialog.GetValue() != 0.0 )
            {
                this.Cursor = Cursors.WaitCursor;

                AppContext.GetPlan().RotateAll(dialog.GetValue());

                try
                {
                    try
                    {
                        this.MachineView.Display.Clear();
                        this.MachineView.Display.SetPlan(AppContext.GetPlan());
                    }
                    catch (System.OutOfMemoryException)
                    {
                        MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

                PopulateSummaryList();
                UpdateMenuState();
            }
        }
    }
    #endregion

    #region Increase_Resolution

    /// <summary>
    /// Rebuilds the plan moves at the interpolation resolution taken from the settings, then
    /// redraws and rebuilds the summary and the menus.
    /// </summary>
    private void OnInterpolateClick(object sender, System.EventArgs e)
    {
        if (!InterpolateMenu.Enabled)
            return;

        this.Cursor = Cursors.WaitCursor;

        AppContext.GetPlan().RebuildMoves(false, AppSettings.GetSettings().InterpolationResolution, true);

        try
        {
            try
            {
                this.MachineView.Display.Clear();
                this.MachineView.Display.SetPlan(AppContext.GetPlan());
            }
            catch (System.OutOfMemoryException)
            {
                MessageDialog.ShowMessage(this, StringTable.Get(1491349860), AppContext.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }

        PopulateSummaryList();
        UpdateMenuState();
    }

    #endregion

    /// <summary>
    /// Opens the point transform dialog with ApplyTransformDialog as its callback and passes it the
    /// menu text with trailing spaces and dots removed, so "Edit ..." becomes "Edit".
    /// </summary>
    private void OnNameClick(object sender, EventArgs e)
    {
        if (!ProgramNameMenu.Enabled)
            return;

        PointTransformDialog dialog = new PointTransformDialog();

        string s = this.ProgramNameMenu.Text;
        char[] trimChars = new char[] { ' ', '.' };
        dialog.ShowPointDialog(this, s.TrimEnd(trimChars), this.ApplyTransformDialog);
    }
}
