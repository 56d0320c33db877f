/*
 * Shows the loaded program as a virtual list of lines and links it to a scroll bar that moves
 * along the tool path. RetrieveVirtualItem builds each row from AppContext.GetLines(), and
 * DrawItemSubItem paints it, coloring G-code text character by character when that is enabled.
 * Selecting rows goes through SelectByIndices, which moves the scroll bar to a position on the
 * path. Moving the scroll bar calls SeekToPosition, which finds the segment at that position and
 * selects its line. Each side unhooks the other's event handlers while it writes, so neither sets
 * off the other; both then update the drawing through ShowSegments and the info list through
 * PopulateInfo.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

public sealed partial class MainForm : Form
{
    #region update by value info and display of the selected item in Drawing

    /// <summary>
    /// DrawSubItem event handler of the program list.
    /// </summary>
    /// <param name="sender">system send</param>
    /// <param name="e">effects System.EventArgs</param>
    private void DrawItemSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
        // Tag is only set by RetrieveVirtualItem when a LineEntry exists for the row; with no
        // LineEntry both flags stay false and the row is drawn in plain style.
        bool isLastLine = e.Item.Tag is LineEntry && ((LineEntry)e.Item.Tag).IsLastLine();
        bool isError = e.Item.Tag is LineEntry && ((LineEntry)e.Item.Tag).IsFlagged();
        // The background starts white and turns light blue for the last line; the selection
        // adjustment below is applied on top of whichever of these was chosen.
        Color backClr = Color.White;

        if (isLastLine)
        {
            backClr = Color.LightBlue;
        }

        if (e.Item.Selected)
        {
            backClr = ColorUtil.ChangeColorBrightness(backClr, 0.8);
        }

        // The whole subitem area is filled first because the row is owner drawn, and all text is
        // then drawn over this fill.
        using (SolidBrush br = new SolidBrush(backClr))
        { 
            e.Graphics.FillRectangle(br, e.Bounds);
        }


        // Column 0 holds the "N. " number text built by RetrieveVirtualItem, and it is drawn
        // right-aligned.
        if (e.ColumnIndex == 0)
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Far;

                // Flagged or last-line numbers are drawn bold: dark red when both apply, red when
                // only flagged, and dark green when only the last line.
                if (isError || isLastLine)
                {
                    if (isError && isLastLine)
                    {
                        using (Font font = new Font(this.fileList.Font, this.fileList.Font.Style | FontStyle.Bold))
                        {
                            e.Graphics.DrawString(e.SubItem.Text, font, Brushes.DarkRed, e.Bounds, format);
                        }

                    }
                    else if (isError)
                    {
                        using (Font font = new Font(this.fileList.Font, this.fileList.Font.Style | FontStyle.Bold))
                        {
                            e.Graphics.DrawString(e.SubItem.Text, font, Brushes.Red, e.Bounds, format);
                        }
                    }
                    else
                    {
                        using (Font font = new Font(this.fileList.Font, this.fileList.Font.Style | FontStyle.Bold))
                        {
                            e.Graphics.DrawString(e.SubItem.Text, font, Brushes.DarkGreen, e.Bounds, format);
                        }
                    }
                }
                else
                {
                    // Other line numbers are gray, or the configured ARGB line-number color when
                    // G-code coloring is on.
                    Color c = Color.Gray;

                    if (AppSettings.GetSettings().ColorGCodeEnabled)
                    {
                        c = Color.FromArgb(AppSettings.GetSettings().ColorGCodeLineNo);
                    }

                    using (SolidBrush br = new SolidBrush(c))
                    { 
                        e.Graphics.DrawString(e.SubItem.Text, this.fileList.Font, br, e.Bounds, format);
                    }
                }
            }
        }
        else
        {
            using (StringFormat format = new StringFormat())
            {
                // Column 2 holds the attribute letters from RetrieveVirtualItem, such as "D" or
                // "S[DR]", drawn right-aligned in black.
                if (e.ColumnIndex == 2)
                {
                    format.Alignment = StringAlignment.Far;
                    using (SolidBrush br = new SolidBrush(Color.Black))
                    { 
                        e.Graphics.DrawString(e.SubItem.Text, this.fileList.Font, br, e.Bounds, format);
                    }
                }
                else
                {
                    // NoWrap keeps each colored run on one line, so the measured run widths can be
                    // added up along the row.
                    format.FormatFlags = StringFormatFlags.NoWrap;
                    format.Alignment = StringAlignment.Near;

                    if (AppSettings.GetSettings().ColorGCodeEnabled)
                    {
                        // The text is split into runs of one color; each run is drawn at rect in
                        // prevColor, and rect is then moved right by the run's measured width.
                        RectangleF rect = e.Bounds;

                        // Example with number coloring on, "G01 X1.5": 'G' opens a G-word run, '0'
                        // and '1' join it, the space flushes "G01" and opens an Other run, 'X'
                        // flushes " " and opens an axis run, '1' flushes "X" and opens a numbers
                        // run that '.' and '5' join, and "1.5" is drawn after the loop.
                        string word = e.SubItem.Text;
                        string prefix = string.Empty;
                        bool hasPrefix = false;
                        Color pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOther);
                        Color prevColor = pc;
                        // Once a comment character, 'O' or '#' is seen, every later character
                        // skips classification, so the rest of the text stays in that one color.
                        // Because prevColor is set without a flush, any run still pending takes
                        // that color too.
                        bool hasOtherPrefix = false;
                        // hasJKIPrefix marks that a number run after an axis or I/J/K/R letter has
                        // begun, so later digits join it. hasAxisPrefix marks that the last letter
                        // was one of those letters.
                        bool hasJKIPrefix = false;
                        bool hasAxisPrefix = false;

                        for (int i = 0; i < word.Length; i++)
                        {
                            if (!hasOtherPrefix)
                            {
                                // line comment character
                                if (word[i] == '(' || word[i] == ';' || word[i] == '/' || word[i] == '[')
                                {
                                    hasOtherPrefix = true;
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeComment);
                                    prevColor = pc;
                                    hasJKIPrefix = false;
                                    hasAxisPrefix = false;
                                }
                            }


                            if (!hasOtherPrefix)
                            {
                                // Ox word
                                if (word[i] == 'O' || word[i] == 'o')
                                {
                                    hasOtherPrefix = true;
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOWord);
                                    prevColor = pc;
                                    hasJKIPrefix = false;
                                    hasAxisPrefix = false;
                                }
                            }

                            if (!hasOtherPrefix)
                            {
                                // data quantity character
                                if ('#' == word[i])
                                {
                                    hasOtherPrefix = true;
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNumbers);
                                    prevColor = pc;
                                    hasJKIPrefix = false;
                                    hasAxisPrefix = false;
                                }
                            }

                            if (!hasOtherPrefix)
                            {
                                // Each letter class sets pc and hasPrefix. The pending run is then
                                // drawn in prevColor, and a new run starts in pc with this letter.
                                if (word[i] == 'G' || word[i] == 'g')
                                {
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeGWord);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = false;
                                }
                                else if (word[i] == 'M' || word[i] == 'm')
                                {
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeMWord);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = false;
                                }
                                else if (word[i] == 'N' || word[i] == 'n')
                                {
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNWord);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = false;
                                }
                                else if (word[i] == 'S' || word[i] == 's')
                                {
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeSWord);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = false;
                                }
                                else if (word[i] == 'T' || word[i] == 't')
                                {
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeTWord);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = false;
                                }
                                else if (word[i] == 'F' || word[i] == 'f')
                                {
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeFWord);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = false;
                                }
                                else if (word[i] == 'X' || word[i] == 'x'
                                      || word[i] == 'Y' || word[i] == 'y'
                                      || word[i] == 'Z' || word[i] == 'z'
                                        || word[i] == 'A' || word[i] == 'a'
                                        || word[i] == 'B' || word[i] == 'b'
                                        || word[i] == 'C' || word[i] == 'c'
                                        || word[i] == 'U' || word[i] == 'u'
                                        || word[i] == 'V' || word[i] == 'v'
                                        || word[i] == 'W' || word[i] == 'w')
                                {
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeAxisWords);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = true;
                                }
                                else if (word[i] == 'I' || word[i] == 'i'
                                      || word[i] == 'J' || word[i] == 'j'
                                      || word[i] == 'K' || word[i] == 'k'
                                      || word[i] == 'R' || word[i] == 'r')
                                {
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeIJKRWord);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = true;
                                }
                                else if (char.IsDigit(word[i])
                                    || '+' == word[i] || '-' == word[i]
                                        || '.' == word[i])
                                {
                                    if (AppSettings.GetSettings().ColorGCodeNumbersEnabled)
                                    {
                                        if (!hasJKIPrefix)
                                        {
                                            if (hasAxisPrefix)
                                            {
                                                pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNumbers);
                                                hasPrefix = true;
                                                hasJKIPrefix = true;
                                                hasAxisPrefix = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other character, such as a space, opens an Other-colored
                                    // run and clears the axis state, so the digits after it are no
                                    // longer treated as an axis value.
                                    pc = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOther);
                                    hasJKIPrefix = false;
                                    hasPrefix = true;
                                    hasAxisPrefix = false;
                                }
                            }

                            // This is the flush. The first flush of a row draws an empty prefix,
                            // which measures zero width and so leaves rect where it is.
                            if (hasPrefix)
                            {
                                using (SolidBrush br = new SolidBrush(prevColor))
                                {
                                    e.Graphics.DrawString(prefix, this.fileList.Font, br, rect, format);
                                }

                                // The width is measured with the same font and format used for
                                // drawing, so the next run starts where this one ends.
                                SizeF fs = e.Graphics.MeasureString(prefix, this.fileList.Font, 0, format);

                                rect.X += fs.Width;
                                rect.Width -= fs.Width;

                                prefix = string.Empty;
                                prevColor = pc;
                                hasPrefix = false;
                            }

                            // The current character is appended after any flush, so it becomes the
                            // first character of the new run.
                            prefix += word[i];
                        }

                        // The last run is never flushed inside the loop, because flushing only
                        // happens when a later character starts a new run; it is drawn here.
                        if (!string.IsNullOrEmpty(prefix))
                        {
                            using (SolidBrush br = new SolidBrush(prevColor))
                            {
                                e.Graphics.DrawString(prefix, this.fileList.Font, br, rect, format);
                            }
                        }
                    }
                    else
                    {
                        // With coloring off, the whole text is drawn in black in a single call.
                        e.Graphics.DrawString(e.SubItem.Text, this.fileList.Font, Brushes.Black, e.Bounds, format);
                    }
                }
            }
        }
    }
    #endregion


    /// <summary>
    /// Stretches the middle column of the program list to the available width.
    /// </summary>
    /// <param name="sender">An object who raised this event</param>
    /// <param name="e">Info about the event</param>
    private void ResizeColumnsToFit(object sender, EventArgs e)
    {
        // Only the three-column layout (number, text, attributes) is adjusted.
        if (this.fileList.Columns.Count == 3)
        {
            // Column 1 gets the client width the other two leave, minus a 7-pixel margin; for
            // example, a client width of 600 with columns of 60 and 40 gives 493. It is assigned
            // only when the width differs.
            if (this.fileList.Columns[1].Width !=
                    this.fileList.ClientRectangle.Width
                        - this.fileList.Columns[0].Width - this.fileList.Columns[2].Width
                            - 7) //margin
            {
                this.fileList.Columns[1].Width =
                        this.fileList.ClientRectangle.Width
                        - this.fileList.Columns[0].Width - this.fileList.Columns[2].Width
                            - 7;
            }
        }
    }

    /// <summary>
    /// RetrieveVirtualItem event handler of the program list.
    /// </summary>
    /// <param name="sender">System Send Object</param>
    /// <param name="e">RetrieveVirtualItemEventArgs </param>
    private void RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
        // When there are no lines or the index is past the end, the row still gets built with
        // number 0 and empty text, so the list is never handed a null item.
        LineEntry vi = null;
        long ln = 0;
        string co = null;

        if (AppContext.GetLines() != null)
        {
            if (e.ItemIndex < AppContext.GetLines().Count)
            {
                vi = AppContext.GetLines()[e.ItemIndex];

                ln = vi.GetNumber();
                co = vi.GetText();
            }
        }

        if (co == null)
        {
            co = string.Empty;
        }

        // Builds text such as "12. ", which DrawItemSubItem draws right-aligned in column 0.
        e.Item = new ListViewItem(ln.ToString() + ". ");
        e.Item.SubItems.Add(co);

        // The attribute text goes into column 2; for example, a debug session with flags S, D and
        // R set gives "S[DR]".
        string att = string.Empty;

        if (vi != null)
        {
            // A freshly created item has no Tag, so the LineEntry is always attached whenever one
            // exists; DrawItemSubItem reads it back from there.
            if (e.Item.Tag == null)
            {
                e.Item.Tag = vi;
            }

            if (AppContext.IsDebug() && vi.HasFlagS())
            {
                att += "S";
            }

            // When both flags are set, the attribute text is "[DR]"; otherwise it is "D" or "R"
            // alone. "S" is added first only when IsDebug() holds.
            if (vi.HasFlagD() && vi.HasFlagR())
            {
                att += "[DR]";
            }
            else if (vi.HasFlagD())
            {
                att += "D";
            }
            else if (vi.HasFlagR())
            {
                att += "R";
            }
        }

        // The third subitem is always added, even when empty, so column 2 always exists for
        // drawing.
        e.Item.SubItems.Add(att);
    }

    /// <summary>
    /// Virtual list item selection changed event handler.
    /// </summary>
    /// <param name="sender">System Send Object</param>
    /// <param name="e">ListViewVirtualItemsSelectionRangeChangedEventArgs </param>
    private void OnVirtualSelectionChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
    {
        // Copies the selected indices and passes them with offset 1 to SelectByIndices, the same
        // path that OnListSelectionChanged uses.
        this.SelectByIndices(new ArrayList(this.fileList.SelectedIndices), 1);
    }

    /// <summary>
    /// item selection changed event handler.
    /// </summary>
    /// <param name="sender">An object who raised this event.</param>
    /// <param name="e">Information about this event.</param>
    private void OnListSelectionChanged(object sender, EventArgs e)
    {
        // The non-virtual selection event goes to the same handler with the same offset, so both
        // kinds of list behave alike.
        this.SelectByIndices(new ArrayList(this.fileList.SelectedIndices), 1);
    }

    /// <summary>
    /// Stores the current scroll bar value.
    /// </summary>
    /// <param name="sender">An object who raised this event.</param>
    /// <param name="e">Information about this event.</param>
    private void SyncScrollPosition(object sender, EventArgs e)
    {
        // Only records the value; unlike OnScrollValueChanged, it does not move the view.
        this.scrollPosition = this.scrollBar.Value;    
    }

    /// <summary>
    /// Scroll event handler of the scroll bar.
    /// </summary>
    /// <param name="sender">An object who raised this event.</param>
    /// <param name="e">Information about this event.</param>
    private void OnScrollMoved(object sender, ScrollEventArgs e)
    {

    }

    /// <summary>
    /// ValueChanged event handler of the scroll bar.
    /// </summary>
    /// <param name="sender">An object who raised this event.</param>
    /// <param name="e">Information about this event.</param>
    private void OnScrollValueChanged(object sender, EventArgs e)
    {
        // The path is only looked up when Maximum is positive; with Maximum at zero, only
        // scrollPosition is updated.
        this.scrollPosition = this.scrollBar.Value;

        if (this.scrollBar.Maximum > 0)
        {
            this.SeekToPosition((double)this.scrollBar.Value);
        }
    }

    /// <summary>
    /// Previous button by the processing code.
    /// </summary>
    /// <param name="sender">An object who raised this event.</param>
    /// <param name="e">Information about this event.</param>
    private void ScrollPageUp(object sender, EventArgs e)
    {
        // Setting Value raises ValueChanged, so paging goes through OnScrollValueChanged and
        // SeekToPosition. Any exception from the assignment is ignored.
        try
        {
            // Clamped at Minimum: with Value 50 and LargeChange 20 the result is 30, while with
            // Value 10 it becomes Minimum.
            int val = this.scrollBar.Value - this.scrollBar.LargeChange;

            if (val > this.scrollBar.Minimum)
            {
                this.scrollBar.Value = val;
            }
            else
            {
                this.scrollBar.Value = this.scrollBar.Minimum;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Previous button by the processing code.
    /// </summary>
    /// <param name="sender">An object who raised this event.</param>
    /// <param name="e">Information about this event.</param>
    private void ScrollLineUp(object sender, EventArgs e)
    {
        try
        {
            // Same as paging up, but by SmallChange and clamped at Minimum.
            int val = this.scrollBar.Value - this.scrollBar.SmallChange;

            if (val > this.scrollBar.Minimum)
            {
                this.scrollBar.Value = val;
            }
            else
            {
                this.scrollBar.Value = this.scrollBar.Minimum;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Next button by the processing code.
    /// </summary>
    /// <param name="sender">An object who raised this event.</param>
    /// <param name="e">Information about this event.</param>
    private void ScrollLineDown(object sender, EventArgs e)
    {
        try
        {
            // Steps forward by SmallChange, and any step that would reach or pass Maximum lands
            // exactly on Maximum.
            int val = this.scrollBar.Value + this.scrollBar.SmallChange;

            if (val < this.scrollBar.Maximum)
            {
                this.scrollBar.Value = val;
            }
            else
            {
                this.scrollBar.Value = this.scrollBar.Maximum;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Next button by the processing code.
    /// </summary>
    /// <param name="sender">An object who raised this event.</param>
    /// <param name="e">Information about this event.</param>
    private void ScrollPageDown(object sender, EventArgs e)
    {
        try
        {
            // Steps forward by LargeChange, clamped at Maximum; for example, Value 90, LargeChange
            // 20 and Maximum 100 give 100.
            int val = this.scrollBar.Value + this.scrollBar.LargeChange;

            if (val < this.scrollBar.Maximum)
            {
                this.scrollBar.Value = val;
            }
            else
            {
                this.scrollBar.Value = this.scrollBar.Maximum;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Displays the summary and the drawing at a position along the tool path.
    /// </summary>
    /// <param name="NO">Position along the tool path.</param>
    /// <returns>Whether a segment was found.</returns>
    private bool SeekToPosition(double NO)
    {
        // NO is a distance along the tool path; it is clamped to the range from 0 to
        // GetTotalLengthAndTime() before the segment is looked up.
        bool bResult = false;

        if (AppContext.GetProgram() != null)
        {

            if (NO < 0)
            {
                NO = 0;
            }
            if (NO > AppContext.GetProgram().GetTotalLengthAndTime())
            {
                NO = AppContext.GetProgram().GetTotalLengthAndTime();
            }

            // The scroll handlers are unhooked so that setting Value here does not call back into
            // SeekToPosition. If NO falls outside the bar's range, Value is left unchanged, and
            // the cast truncates, so 12.7 becomes 12.
            this.scrollBar.Scroll -= new ScrollEventHandler(this.OnScrollMoved);
            this.scrollBar.ValueChanged -= new EventHandler(this.OnScrollValueChanged);

            if (NO >= this.scrollBar.Minimum && NO <= this.scrollBar.Maximum)
            {
                this.scrollBar.Value = (int)NO;
            }

            this.scrollBar.Scroll += new ScrollEventHandler(this.OnScrollMoved);
            this.scrollBar.ValueChanged += new EventHandler(this.OnScrollValueChanged);

            // Returns the segment that contains distance NO, or null, in which case the view is
            // cleared below.
            Segment3 li = AppContext.GetProgram().FindByLength(NO);

            if (li != null)
            {
                if (li.GetLinearMove() != null)
                {
                    // fx is how far NO lies past the value that GetFeedRate returns for this
                    // segment, and it is measured against the segment's travel. Example: NO 120, a
                    // value of 100 and a travel of 50 give fx 20, which is 0.4 of the way along.
                    double fx = NO - li.GetLinearMove().GetFeedRate();
                    AxisMapper.AxisMotion mt = default(AxisMapper.AxisMotion);

                    // When MotionMode is below 1, or fx is negative, or fx reaches the segment's travel,
                    // no interpolation is done and the tool is shown at Position.
                    if (li.MotionMode >= 1)
                    {
                        if (fx >= 0)
                        {
                            CncMachine.VALUE len = li.GetLinearMove().GetTravel();

                            if (fx < (double)len.ToVALUE(AxisMapper.UNITS.Millimeters))
                            {
                                if (li.GetArc() != null)
                                {
                                    ArcPath ia = li.GetArc();

                                    CncMachine.VALUE rd = li.GetLinearMove().GetTravel();

                                    // For an arc, the fraction fx/travel is passed along with the
                                    // signed sweep, the span from the start W to the end W, and
                                    // the change from start to end position, so the point lands on
                                    // the arc.
                                    mt = PointCollection.ComputeArcPoint(ia, fx / (double)(rd.ToVALUE(AxisMapper.UNITS.Millimeters)), true, true, true, Math.Sign(li.GetArc().Direction()) * li.GetArc().Sweep(), (double)(li.GetArc().EndW() - li.GetArc().StartW()), li.GetLinearMove().GetEndPosition() - li.GetLinearMove().GetStartPosition());
                                }
                                else
                                {
                                    // For a straight move the point is start + (end - start) *
                                    // fx/travel, which is then shifted by the configured
                                    // AxisOffset.
                                    mt = PointCollection.ApplyOffset(li.GetLinearMove().GetStartPosition() + (li.GetLinearMove().GetEndPosition() - li.GetLinearMove().GetStartPosition()) * (fx / (double)(li.GetLinearMove().GetTravel().ToVALUE(AxisMapper.UNITS.Millimeters))), AppSettings.GetSettings().AxisOffset, true, true);
                                }
                            }
                            else
                            {
                                mt = PointCollection.ApplyOffset(li.Position, AppSettings.GetSettings().AxisOffset, true, true);
                            }
                        }
                        else
                        {
                            mt = PointCollection.ApplyOffset(li.Position, AppSettings.GetSettings().AxisOffset, true, true);
                        }
                    }
                    else
                    {
                        mt = PointCollection.ApplyOffset(li.Position, AppSettings.GetSettings().AxisOffset, true, true);
                    }

                    // The simulated tool marker moves to the computed point with the segment's
                    // active tool, and the view is centered on it when the follow setting is on.
                    this.MachineView.Renderer.UpdateSimulationTool(false, mt, li.ActiveTool);

                    if (AppSettings.GetSettings().DisplayViewFollowTool)
                    {
                        this.MachineView.Renderer.CenterOnTool();
                    }

                    // Index 10 is outside the 0..9 range that GetAxisOffsetForIndex looks up, so
                    // it selects the configured AxisOffset. Only a zero AxisOffset uses the
                    // segment's own index CoordinateSystem.
                    int tno = AppSettings.GetSettings().AxisOffset == AxisMapper.AxisMotion.ZeroOffset ? li.CoordinateSystem : 10;

                    this.MachineView.Renderer.SetPosition(this.GetAxisOffsetForIndex(tno));

                    // Checks the menu item whose index equals tno and unchecks the others. The
                    // loop stops at the first entry that is not a menu item, so entries after it
                    // keep their state; a tno of 10 checks the eleventh entry.
                    foreach (ToolStripItem lkt in this.axisMenuItem.DropDownItems)
                    {
                        if (!(lkt is ToolStripMenuItem))
                            break;

                        ((ToolStripMenuItem)lkt).Checked = this.axisMenuItem.DropDownItems.IndexOf(lkt) == tno;
                    }

                    // A one-segment list is passed to ShowSegments, which may drop the segment
                    // from the drawing while still describing it.
                    List<Segment3> bn = new List<Segment3>();
                    bn.Add(li);

                    this.ShowSegments(bn);

                    if (this.fileList.Items.Count > 0)
                    {
                        // The list handlers are unhooked so that selecting the row does not run
                        // SelectByIndices, which would move the scroll bar again. MultiSelect is
                        // off during the selection and turned back on afterwards.
                        this.fileList.VirtualItemsSelectionRangeChanged -= new ListViewVirtualItemsSelectionRangeChangedEventHandler(OnVirtualSelectionChanged);
                        this.fileList.SelectedIndexChanged -= new System.EventHandler(this.OnListSelectionChanged);

                        this.fileList.MultiSelect = false;

                        // LineNumber is a 1-based line number while list indices are 0-based. If it is
                        // out of range, the first line is selected instead.
                        if (li.LineNumber > 0 && li.LineNumber <= this.fileList.Items.Count)
                        {
                            this.fileList.Items[li.LineNumber - 1].Selected = true;
                            this.fileList.Items[li.LineNumber - 1].EnsureVisible();
                        }
                        else
                        {
                            this.fileList.Items[0].Selected = true;
                        }

                        this.fileList.MultiSelect = true;

                        this.fileList.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(OnVirtualSelectionChanged);
                        this.fileList.SelectedIndexChanged += new System.EventHandler(this.OnListSelectionChanged);
                    }

                    // The caption is localized by LanguageIdx, and fx, the distance into the
                    // segment, is passed along with the point.
                    this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Cursor Position", "カーソル位置"), li, true, mt, fx);

                    bResult = true;
                }
            }
        }

        // When no segment was shown, the selection and status text are cleared; the view is
        // refreshed in either case.
        if (!bResult)
        {
            this.MachineView.Renderer.ClearSelection();
            this.statusLabel2.Text = string.Empty;
        }

        this.MachineView.Refresh();

        return bResult;
    }

    /// <summary>
    /// Displays the summary and the drawing for the selected program lines.
    /// </summary>
    /// <param name="indices">Selected list indices.</param>
    /// <param name="offset">Offset added to the indices.</param>
    /// <returns>Whether anything was selected.</returns>
    private bool SelectByIndices(System.Collections.ArrayList indices, int offset)
    {
        bool bResult = false;

        if (indices != null)
        {
            // Needs at least one index and a loaded program with at least one segment; otherwise
            // nothing is drawn and the view is cleared.
            if (indices.Count > 0 && AppContext.GetProgram() != null && AppContext.GetProgram().Count() > 0)
            {
                bool bNegative = false;

                // Maps the list indices, together with the offset, to the program's segments;
                // ShowSegments may later remove an entry from this same list.
                List<Segment3> segments = AppContext.GetProgram().CollectMovesAtOffsets(indices, offset);

                if (segments.Count > 0)
                {
                    Segment3 segment = null;

                    double NO = 0;

                    // Searches from the end for the last segment with a linear move. NO becomes
                    // its start value plus its travel minus 1, which places the scroll bar just
                    // inside that segment's end; for example, 100 plus 50 minus 1 gives 149.
                    for (int i = segments.Count - 1; i >= 0; i--)
                    {
                        segment = segments[i];

                        if (segment.GetLinearMove() != null)
                        {
                            NO = segment.GetLinearMove().GetFeedRate() + (double)segment.GetLinearMove().GetTravel().ToVALUE(AxisMapper.UNITS.Millimeters) - 1;
                            break;
                        }
                    }

                    if (!bNegative)
                    {
                        segment = segments[segments.Count - 1];

                        // When no linear move was found and the last segment lies before the
                        // program's first line number, the scroll bar goes to its minimum.
                        if (NO == 0 && segment.LineNumber < AppContext.GetProgram().GetFirstLineNumber())
                        {
                            NO = this.scrollBar.Minimum;
                        }
                    }

                    // The scroll handlers are unhooked while Value is set, so SeekToPosition does
                    // not run and replace the multi-row selection with a single line.
                    this.scrollBar.Scroll -= new ScrollEventHandler(this.OnScrollMoved);
                    this.scrollBar.ValueChanged -= new EventHandler(this.OnScrollValueChanged);

                    if (NO >= this.scrollBar.Minimum && NO <= this.scrollBar.Maximum)
                    {
                        this.scrollBar.Value = (int)NO;
                    }

                    this.scrollBar.Scroll += new ScrollEventHandler(this.OnScrollMoved);
                    this.scrollBar.ValueChanged += new EventHandler(this.OnScrollValueChanged);

                    // segment is now the last selected segment, and the tool is shown at its
                    // Position without any interpolation.
                    if (segment != null)
                    {
                        AxisMapper.AxisMotion pt = PointCollection.ApplyOffset(segment.Position, AppSettings.GetSettings().AxisOffset, true, true);

                        this.MachineView.Renderer.UpdateSimulationTool(false, pt, segment.ActiveTool);

                        if (AppSettings.GetSettings().DisplayViewFollowTool)
                        {
                            this.MachineView.Renderer.CenterOnTool();
                        }

                        int tno = AppSettings.GetSettings().AxisOffset == AxisMapper.AxisMotion.ZeroOffset ? segment.CoordinateSystem : 10;

                        this.MachineView.Renderer.SetPosition(this.GetAxisOffsetForIndex(tno));

                        foreach (ToolStripItem lkt in this.axisMenuItem.DropDownItems)
                        {
                            if (!(lkt is ToolStripMenuItem))
                                break;

                            ((ToolStripMenuItem)lkt).Checked = this.axisMenuItem.DropDownItems.IndexOf(lkt) == tno;
                        }

                        // Unlike SeekToPosition, the last argument here is the segment's whole
                        // travel in millimeters, or 0 when it has no linear move.
                        this.PopulateInfo(ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx, "Cursor Position", "カーソル位置"), segment, true, pt, segment.GetLinearMove() == null ? 0d : segment.GetLinearMove().GetTravel().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
                    }
                }

                // Runs even when no segments were found; ShowSegments then only clears the view,
                // yet the method still returns true.
                this.ShowSegments(segments);

                bResult = true;
            }
        }

        if (!bResult)
        {
            this.MachineView.Renderer.ClearSelection();
            this.statusLabel2.Text = string.Empty;
        }

        this.MachineView.Refresh();

        return bResult;
    }

    /// <summary>
    /// Draws the given segments and shows the summary of the first relevant one.
    /// </summary>
    /// <param name="segments">Segment collection.</param>
    private void ShowSegments(List<Segment3> segments)
    {
        // Clears first, so a null or empty list leaves the drawing and status text empty.
        this.MachineView.Renderer.ClearSelection();
        this.statusLabel2.Text = string.Empty;

        if (segments != null && segments.Count > 0)
        {
            Segment3 segment = segments[0];

            // The first segment for which HasMotion() holds is used for the summary; if there is none,
            // the first segment is used. A matching segment with MotionMode 1, !HasLength() and IsFeed() is
            // removed from the drawing but still described.
            for (int i = 0; i < segments.Count; i++)
            {
                if (segments[i].HasMotion())
                {
                    segment = segments[i];

                    if (segments[i].MotionMode == 1 && !segments[i].HasLength() && segments[i].IsFeed())
                    {
                        // The removal happens on the caller's own list, so the caller sees it as
                        // well.
                        segments.RemoveAt(i);
                    }
                    break;
                }
            }

            // The summary is only shown while both isBusy2 and IsDebug() hold.
            if (this.isBusy2 && AppContext.IsDebug())
            {
                this.statusLabel2.Text = this.DescribeSegment(segment);
            }

            // The segments left in the list are wrapped in a MotionPlan and loaded as the
            // highlighted selection.
            this.MachineView.Renderer.LoadSelection(new MotionPlan(segments));

            this.MachineView.Refresh();
        }
    }

    /// <summary>
    /// Builds the summary string of a segment.
    /// </summary>
    /// <param name="segment">Segment.</param>
    /// <returns>Summary string.</returns>
    private string DescribeSegment(Segment3 segment)
    {
        // Gives an empty string when the segment has no linear move.
        string str = string.Empty;

        if (segment.GetLinearMove() != null)
        {
            str += ("P" + segment.SegmentIndex);
            // Builds text such as "P12  25.000mm", followed by "(mini r)" for arcs, the two
            // rotations in brackets, the S, F, D and T values, the X, Y and Z values to three
            // decimals, and the OP, LI and CH counters.
            str += ("  " + segment.GetLinearMove().GetTravel().ToVALUE(AxisMapper.UNITS.Millimeters).Number.ToString("0.000mm"));
            if (segment.GetArc() != null)
            {
                str += ("(mini " + segment.GetArc().Radius().ToVALUE(AxisMapper.UNITS.Millimeters).Number.ToString("0.000mm)"));
            }
            str += ("  [" + segment.GetLinearMove().GetRotationXDegrees().ToString("F2") + "]");
            str += ("[" + segment.GetLinearMove().GetRotationYDegrees().ToString("F2") + "]");
            str += ("S" + segment.GetLinearMove().tertiaryAxis);
            str += ("F" + segment.GetLinearMove().primaryAxis);
            str += ("D" + segment.GetLinearMove().secondaryAxis);
            str += ("T" + segment.GetLinearMove().quaternaryAxis);
            str += ("  X:" + segment.GetLinearMove().offsetC.ToString("F3"));
            str += ("  Y:" + segment.GetLinearMove().offsetB.ToString("F3"));
            str += ("  Z:" + segment.GetLinearMove().offsetU.ToString("F3"));
            str += ("  OP:" + segment.GetLinearMove().GetStepCount());
            str += ("  LI:" + segment.GetLinearMove().stepIndex);
            str += ("  CH:" + segment.GetLinearMove().segmentIndex);
        }

        return str;
    }

    /// <summary>
    /// Shows the segment of a line and selects it in the program list.
    /// </summary>
    /// <param name="ln">Line number.</param>
    private void SelectSegmentAt(int ln)
    {
        // Needs a loaded program, since the result of GetProgram() is used without a null check;
        // when there is no segment for the line, nothing changes.
        Segment3 segment = AppContext.GetProgram().TryGetMove(ln);

        if (segment != null)
        {
            List<Segment3> segments = new List<Segment3>();

            segments.Add(segment);

            this.ShowSegments(segments);

            if (this.fileList.Items.Count > 0)
            {
                // Selects the segment's row the same way SeekToPosition does, falling back to row
                // 0, but it leaves the scroll bar where it is.
                this.fileList.VirtualItemsSelectionRangeChanged -= new ListViewVirtualItemsSelectionRangeChangedEventHandler(OnVirtualSelectionChanged);
                this.fileList.SelectedIndexChanged -= new System.EventHandler(this.OnListSelectionChanged);

                this.fileList.MultiSelect = false;

                if (segment.LineNumber > 0 && segment.LineNumber <= this.fileList.Items.Count)
                {
                    this.fileList.Items[segment.LineNumber - 1].Selected = true;
                    this.fileList.Items[segment.LineNumber - 1].EnsureVisible();
                }
                else
                {
                    this.fileList.Items[0].Selected = true;
                }

                this.fileList.MultiSelect = true;

                this.fileList.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(OnVirtualSelectionChanged);
                this.fileList.SelectedIndexChanged += new System.EventHandler(this.OnListSelectionChanged);
            }
        }
    }

    /// <summary>
    /// Returns the axis offset for the given index in millimeters.
    /// </summary>
    /// <param name="tno">Offset index</param>
    /// <returns>coordinates</returns>
    private AxisMapper.AxisMotion GetAxisOffsetForIndex(int tno)
    {
        // Indices 0..9 are looked up through GetMachineSetup(); 10 or above means the configured AxisOffset.
        if (tno <= 9)
        {
            AxisMapper.AxisMotion xs = AppContext.GetMachineSetup().GetWorkOffset(tno);
            // Both branches return millimeters, so callers get the same units whichever source is
            // used. Negative indices also take this branch.
            return xs.WithUnits(AxisMapper.UNITS.Millimeters);
        }
        else
        {
            return AppSettings.GetSettings().AxisOffset.WithUnits(AxisMapper.UNITS.Millimeters);
        }
    }

    #region event hander
    /// <summary>
    /// Shows the search box in light blue while it has focus and in the normal window color
    /// otherwise.
    /// </summary>
    private void HighlightSearchBox(object sender, EventArgs e)
    {
        if (this.searchBox.Focused)
        {
            this.searchBox.BackColor = Color.LightBlue;
        }
        else
        {
            this.searchBox.BackColor = SystemColors.Window;
        }
    }
    #endregion

    #region allows the addition of information ListView
    /// <summary>
    /// It adds information about a ListView.
    /// </summary>
    /// <param name="s">Text.</param>
    /// <param name="o">Related achievement object.</param>
    /// <param name="n">Group Index.</param>
    private void AddListRow(string s, object o, int n)
    {
        // clearStartIndex is the next info row to fill. Existing rows are reused, and a row is
        // only added when the index has passed the end; the row gets a second subitem so that
        // SubItems[1] exists.
        if (this.clearStartIndex >= this.infoList.Items.Count)
        {
            System.Windows.Forms.ListViewItem li = this.infoList.Items.Add(string.Empty);
            li.SubItems.Add(string.Empty);
        }

        // Groups[n] must already exist. A null object gives empty value text.
        this.infoList.Items[this.clearStartIndex].Group = this.infoList.Groups[n];
        this.infoList.Items[this.clearStartIndex].SubItems[0].Text = s;
        this.infoList.Items[this.clearStartIndex].SubItems[1].Text = (o == null ? string.Empty : o.ToString());

        // Advancing the index makes the next call fill the following row.
        this.clearStartIndex++;
    }

    /// <summary>
    /// It adds information about a ListView.
    /// </summary>
    /// <param name="s">Text.</param>
    /// <param name="d">Related achievement object.</param>
    /// <param name="nGroupIndex">Group Index.</param>
    private void AddListRowNumeric(string s, double d, int nGroupIndex)
    {
        // Uses the same row reuse as AddListRow, keyed on clearStartIndex.
        if (this.clearStartIndex >= this.infoList.Items.Count)
        {
            System.Windows.Forms.ListViewItem li = this.infoList.Items.Add(string.Empty);
            li.SubItems.Add(string.Empty);
        }

        this.infoList.Items[this.clearStartIndex].Group = this.infoList.Groups[nGroupIndex];
        this.infoList.Items[this.clearStartIndex].SubItems[0].Text = s;
        // The invariant culture with F3 always uses a point and three decimals; for example, 1.5
        // gives "1.500".
        this.infoList.Items[this.clearStartIndex].SubItems[1].Text = (d.ToString("F3", System.Globalization.CultureInfo.InvariantCulture));

        this.clearStartIndex++;
    }
    #endregion
}
