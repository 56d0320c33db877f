/*
 * Lets the user edit a section base (X, Y and a height) and two lists of XY points, and derives
 * six result values from them. Recalculate asks the machine for generated section points, which
 * fill or refresh the second-point column of the list. It then passes the first and second points
 * of all rows to MathHelpers.FitPolynomial, and the fitted factors become FirstX to SecondZ.
 * Points can be typed in, read from the current machine position or loaded from files, and either
 * list can be saved. Stored points are kept in millimeters and converted to the user's units only
 * for display; ShowForOwner seeds the boxes and runs the first calculation, and closing copies the
 * result boxes back into the public fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

using System.Windows.Forms;

using CncMachine;

using static AxisMapper;


public sealed class SectionEditorForm : Form
{
    /// <summary>
    /// Section height. ShowForOwner reads it in the user's units to seed heightUpDown, and
    /// Recalculate replaces it with the box value converted to millimeters.
    /// </summary>
    public VALUE BaseValue;
    /// <summary>
    /// Base point of the section. Its X and Y seed the base boxes and are replaced from them, while
    /// its Z carries over through every Recalculate because no box edits it.
    /// </summary>
    public AxisScalar Section;

    /// <summary>
    /// Result values. Recalculate sets them from the fitted factors or to NaN, and the FormClosing
    /// handler then overwrites them with the result box values, so a caller reading them after
    /// close sees 0 where NaN was.
    /// </summary>
    public double FirstX;

    public double FirstY;

    public double FirstZ;

    public double SecondX;

    public double SecondY;

    public double SecondZ;

    /// <summary>
    /// True only when the last Recalculate produced a fit whose checked values were not all zero;
    /// it is not touched on close.
    /// </summary>
    public bool HasSolution;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.NumericUpDown firstXUpDown;
    private System.Windows.Forms.NumericUpDown firstYUpDown;
    private System.Windows.Forms.NumericUpDown firstZUpDown;
    private System.Windows.Forms.Label firstZLabel;
    private System.Windows.Forms.Label firstYLabel;
    private System.Windows.Forms.Label firstXLabel;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.NumericUpDown secondXUpDown;
    private System.Windows.Forms.Label secondXLabel;
    private System.Windows.Forms.NumericUpDown secondYUpDown;
    private System.Windows.Forms.Label secondYLabel;
    private System.Windows.Forms.NumericUpDown secondZUpDown;
    private System.Windows.Forms.Label secondZLabel;
    private System.Windows.Forms.GroupBox resultGroupBox;
    private System.Windows.Forms.Button calculateButton;
    /// <summary>
    /// Each row has five cells: subitems 0 and 1 hold the first point's X and Y, 2 is a marker
    /// column left empty here, and 3 and 4 hold the second point's X and Y. The row's Tag is its
    /// ListItemData.
    /// </summary>
    private ResultListView pointListView;
    private System.Windows.Forms.ColumnHeader firstXColumn;
    private System.Windows.Forms.ColumnHeader firstYColumn;
    private System.Windows.Forms.ColumnHeader secondXColumn;
    private System.Windows.Forms.ColumnHeader secondYColumn;
    private System.Windows.Forms.ColumnHeader markerColumn;
    private System.Windows.Forms.GroupBox pointGroupBox;
    private System.Windows.Forms.Label firstPointLabel;
    private System.Windows.Forms.NumericUpDown firstPointXUpDown;
    private System.Windows.Forms.Label firstPointXLabel;
    private System.Windows.Forms.NumericUpDown firstPointYUpDown;
    private System.Windows.Forms.Label firstPointYLabel;
    private System.Windows.Forms.Button setFirstButton;
    private System.Windows.Forms.Label firstHeaderLabel;
    private System.Windows.Forms.Label secondHeaderLabel;
    private System.Windows.Forms.Button addSecondButton;
    private System.Windows.Forms.Button clearSecondButton;
    private System.Windows.Forms.Button setSecondButton;
    private System.Windows.Forms.Label secondPointLabel;
    private System.Windows.Forms.NumericUpDown secondPointXUpDown;
    private System.Windows.Forms.Label secondPointXLabel;
    private System.Windows.Forms.NumericUpDown secondPointYUpDown;
    private System.Windows.Forms.Label secondPointYLabel;
    private System.Windows.Forms.Button addFirstButton;
    private System.Windows.Forms.Button clearFirstButton;
    private System.Windows.Forms.Button saveFirstButton;
    private System.Windows.Forms.Button openFirstButton;
    private System.Windows.Forms.Button readFirstButton;
    private System.Windows.Forms.Button saveSecondButton;
    private System.Windows.Forms.Button openSecondButton;
    private System.Windows.Forms.Button readSecondButton;
    private System.Windows.Forms.Button secondToFirstButton;
    private System.Windows.Forms.Button firstToSecondButton;
    private System.Windows.Forms.GroupBox baseGroupBox;
    private System.Windows.Forms.Label baseXLabel;
    private System.Windows.Forms.Label heightLabel;
    private System.Windows.Forms.Label baseLabel;
    private System.Windows.Forms.NumericUpDown heightUpDown;
    private System.Windows.Forms.NumericUpDown baseXUpDown;
    private System.Windows.Forms.Label baseYLabel;
    private System.Windows.Forms.NumericUpDown baseYUpDown;


    /// <summary>
    /// Builds the controls, then applies the current theme through a FormBinder only when theming
    /// is enabled.
    /// </summary>
    public SectionEditorForm()
    {
        InitializeComponent();

        if (AppContext.IsThemingEnabled())
        {
            var formBinder = new FormBinder();

            formBinder.Load(AppContext.GetTheme());

            formBinder.Apply(this);
        }
    }

    /// <summary>
    /// Opens the dialog modally over _form. BaseValue and Section are read here to seed the boxes,
    /// so the caller assigns them first.
    /// </summary>
    public DialogResult ShowForOwner(Form _form)
    {
        // Button captions are translated for the current language, with the designer text as the
        // fallback argument.
        okButton.Text = AppContext.GetLocalizer().Translate(AppSettings.Current().LanguageIdx, StringTable.Get(1491424859), okButton.Text);
        cancelButton.Text = AppContext.GetLocalizer().Translate(AppSettings.Current().LanguageIdx, StringTable.Get(1491424824), cancelButton.Text);
        this.Text = StringTable.Get(1491534552) + AppContext.GetMachine().GetMachineNumber().ToString();

        // Values are clamped into the box range before assignment, because setting
        // NumericUpDown.Value outside Minimum..Maximum throws. The boxes allow ±100000 with four
        // decimals, so 150000 shows as 100000 and -200000 as -100000.
        baseXUpDown.Value = Math.Max(Math.Min((decimal)Section.GetX(AppSettings.GetUnits()), baseXUpDown.Maximum), baseXUpDown.Minimum);
        baseYUpDown.Value = Math.Max(Math.Min((decimal)Section.GetY(AppSettings.GetUnits()), baseYUpDown.Maximum), baseYUpDown.Minimum);

        heightUpDown.Value = Math.Max(Math.Min((decimal)BaseValue.ToVALUE(AppSettings.GetUnits()).Number, heightUpDown.Maximum), heightUpDown.Minimum);

        // Clearing the rows makes the next Recalculate take its first-run path and build one row
        // per generated point.
        pointListView.Items.Clear();

        // Recalculate reads the base boxes just filled above, so they must be set before this
        // call.
        Recalculate();

        UpdateResultFields();

        // The dialog is kept above other windows and then shown modally over the owner.
        TopMost = true;
        return ShowDialog(_form);
    }

    /// <summary>
    /// Copies the six result boxes into the public fields whenever the form closes, whether by OK
    /// or Cancel.
    /// </summary>
    private void SectionEditorForm_FormClosing(object _sender, FormClosingEventArgs _e)
    {
        FirstX = (double)firstXUpDown.Value;
        FirstY = (double)firstYUpDown.Value;
        FirstZ = (double)firstZUpDown.Value;

        SecondX = (double)secondXUpDown.Value;
        SecondY = (double)secondYUpDown.Value;
        SecondZ = (double)secondZUpDown.Value;
    }

    /// <summary>
    /// Reruns the fit with the current base values and rows, then shows the new results.
    /// </summary>
    private void calculateButton_Click(object _sender, EventArgs _e)
    {
        Recalculate();

        UpdateResultFields();
    }

    /// <summary>
    /// Shows the six results, each clamped to its box range. A NaN result shows as 0 with a red
    /// background instead.
    /// </summary>
    private void UpdateResultFields()
    {
        // The NaN test must come before the cast, because converting NaN to decimal throws an
        // OverflowException.
        if (!double.IsNaN(FirstX))
        {
            firstXUpDown.Value = Math.Max(Math.Min((decimal)FirstX, firstXUpDown.Maximum), firstXUpDown.Minimum);
            firstXUpDown.BackColor = SystemColors.Window;
        }
        else
        {
            firstXUpDown.Value = new Decimal(0);
            firstXUpDown.BackColor = Color.Red;
        }

        if (!double.IsNaN(FirstY))
        {
            firstYUpDown.Value = Math.Max(Math.Min((decimal)FirstY, firstYUpDown.Maximum), firstYUpDown.Minimum);
            firstYUpDown.BackColor = SystemColors.Window;
        }
        else
        {
            firstYUpDown.Value = new Decimal(0);
            firstYUpDown.BackColor = Color.Red;
        }

        if (!double.IsNaN(FirstZ))
        {
            firstZUpDown.Value = Math.Max(Math.Min((decimal)FirstZ, firstZUpDown.Maximum), firstZUpDown.Minimum);
            firstZUpDown.BackColor = SystemColors.Window;
        }
        else
        {
            firstZUpDown.Value = new Decimal(0);
            firstZUpDown.BackColor = Color.Red;
        }

        if (!double.IsNaN(SecondX))
        {
            secondXUpDown.Value = Math.Max(Math.Min((decimal)SecondX, secondXUpDown.Maximum), secondXUpDown.Minimum);
            secondXUpDown.BackColor = SystemColors.Window;
        }
        else
        {
            secondXUpDown.Value = new Decimal(0);
            secondXUpDown.BackColor = Color.Red;
        }

        if (!double.IsNaN(SecondY))
        {
            secondYUpDown.Value = Math.Max(Math.Min((decimal)SecondY, secondYUpDown.Maximum), secondYUpDown.Minimum);
            secondYUpDown.BackColor = SystemColors.Window;
        }
        else
        {
            secondYUpDown.Value = new Decimal(0);
            secondYUpDown.BackColor = Color.Red;
        }

        if (!double.IsNaN(SecondZ))
        {
            secondZUpDown.Value = Math.Max(Math.Min((decimal)SecondZ, secondZUpDown.Maximum), secondZUpDown.Minimum);
            secondZUpDown.BackColor = SystemColors.Window;
        }
        else
        {
            secondZUpDown.Value = new Decimal(0);
            secondZUpDown.BackColor = Color.Red;
        }
    }

    /// <summary>
    /// Converts the base boxes to millimeters and stores them as BaseValue and Section. It then
    /// collects generated points from the machine for five motion directions and merges them into
    /// the rows' second points. The first points of rows that have one and the second points of
    /// rows that have one are fitted, and the six results are set from the fit or to NaN.
    /// </summary>
    private void Recalculate()
    {
        // The height box holds user units; the stored value is always in millimeters.
        VALUE value = new VALUE(Convert.ToDouble(heightUpDown.Value), AppSettings.GetUnits()).ToVALUE(UNITS.Millimeters);
        // Z comes from the previous Section because the form has no Z box; the result is in
        // millimeters like every stored point.
        AxisScalar section = new AxisScalar(Convert.ToDouble(baseXUpDown.Value), Convert.ToDouble(baseYUpDown.Value), Section.GetZ(AppSettings.GetUnits()), AppSettings.GetUnits()).ToUnits(UNITS.Millimeters);
        BaseValue = value;
        Section = section;
        var list = new List<AxisScalar>();
        // Each call appends to the same list, so a point's index depends on this call order: None
        // first, then XPlus, YPlus, XMinus and YMinus.
        AppContext.GetMachine().AddSectionPoints(AxisMotion.ToButtons(CompareFlags.None), list, BaseValue, Section);
        AppContext.GetMachine().AddSectionPoints(AxisMotion.ToButtons(CompareFlags.XPlus), list, BaseValue, Section);
        AppContext.GetMachine().AddSectionPoints(AxisMotion.ToButtons(CompareFlags.YPlus), list, BaseValue, Section);
        AppContext.GetMachine().AddSectionPoints(AxisMotion.ToButtons(CompareFlags.XMinus), list, BaseValue, Section);
        AppContext.GetMachine().AddSectionPoints(AxisMotion.ToButtons(CompareFlags.YMinus), list, BaseValue, Section);
        // With no rows, for example on the first run after ShowForOwner, one row is created per
        // generated point.
        if (pointListView.Items.Count == 0)
        {
            for (var i = 0; i < list.Count; i++)
            {
                // Four extra subitems give the row its five cells, so the indices 3 and 4 used
                // below exist.
                var listViewItem = new ListViewItem(string.Empty);
                listViewItem.SubItems.Add(string.Empty);
                listViewItem.SubItems.Add(string.Empty);
                listViewItem.SubItems.Add(string.Empty);
                listViewItem.SubItems.Add(string.Empty);
                // Index records the point's position in the generated list, which later runs use
                // to refresh this row.
                var item = new ListItemData
                {
                    SecondPoint = list[i],
                    HasSecond = true,
                    Index = i
                };
                var xtext0 = item.SecondPoint.ToUnits(AppSettings.GetUnits()).X.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                var xtext1 = item.SecondPoint.ToUnits(AppSettings.GetUnits()).Y.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                var text = item.SecondPoint.ToUnits(AppSettings.GetUnits()).Z.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                listViewItem.SubItems[3].Text = xtext0;
                listViewItem.SubItems[4].Text = xtext1;
                listViewItem.Tag = item;
                pointListView.Items.Add(listViewItem);
            }
        }
        else
        {
            // With rows present, only rows whose Index falls inside the new list get a fresh
            // second point. Rows added by hand keep Index -1 and are left alone. With 12 generated
            // points, a row with Index 12 keeps its old second point.
            for (var j = 0; j < pointListView.Items.Count; j++)
            {
                var listViewItem2 = pointListView.Items[j];
                var xx = listViewItem2.Tag as ListItemData;
                if (xx != null && xx.Index >= 0 && xx.Index < list.Count)
                {
                    xx.SecondPoint = list[xx.Index];
                    xx.HasSecond = true;
                    var text2 = xx.SecondPoint.ToUnits(AppSettings.GetUnits()).X.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                    var text3 = xx.SecondPoint.ToUnits(AppSettings.GetUnits()).Y.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                    var text = xx.SecondPoint.ToUnits(AppSettings.GetUnits()).Z.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                    listViewItem2.SubItems[3].Text = text2;
                    listViewItem2.SubItems[4].Text = text3;
                }
            }
        }

        // list2 takes the first points and list3 the second points, in row order. The two lists
        // can differ in length when some rows have only one side set.
        List<AxisScalar> list2 = new List<AxisScalar>();
        List<AxisScalar> list3 = new List<AxisScalar>();
        for (var j = 0; j < pointListView.Items.Count; j++)
        {
            var xx = pointListView.Items[j].Tag as ListItemData;
            if (xx != null)
            {
                if (xx.HasFirst)
                {
                    list2.Add(xx.FirstPoint);
                }

                if (xx.HasSecond)
                {
                    list3.Add(xx.SecondPoint);
                }
            }
        }

        // The factors are read only when FitPolynomial reports success; otherwise every result
        // becomes NaN.
        if (MathHelpers.FitPolynomial(list2.ToArray(), list3.ToArray(), out var factors))
        {
            // With dof 2, the first results come from column 3 and the second results from column
            // 4, each reading rows 0, 1 and 2. For example, FirstZ is factors[2,3] and SecondY is
            // factors[1,4].
            var dof = 2;
            var y = 0;
            var x = 0;
            FirstX = factors[x, y + dof + 1];
            x = 1;
            FirstY = factors[x, y + dof + 1];
            FirstZ = factors[dof, y + dof + 1];

            y = 1;
            x = 0;
            SecondX = factors[x, y + dof + 1];
            x = 1;
            SecondY = factors[x, y + dof + 1];
            SecondZ = factors[dof, y + dof + 1];

            // Results that are all zero under this test are treated as no solution: all six fields
            // become NaN and HasSolution is false.
            var flag = FirstX == 0.0 && FirstY == 0.0 && FirstY == 0.0 && SecondX == 0.0 && SecondY == 0.0 && SecondY == 0.0;
            if (flag)
            {
                FirstX = Double.NaN;
                FirstY = Double.NaN;
                FirstZ = Double.NaN;
                SecondX = Double.NaN;
                SecondY = Double.NaN;
                SecondZ = Double.NaN;
            }

            HasSolution = !flag;
            return;
        }

        FirstX = Double.NaN;
        FirstY = Double.NaN;
        FirstZ = Double.NaN;
        SecondX = Double.NaN;
        SecondY = Double.NaN;
        SecondZ = Double.NaN;
        HasSolution = false;
    }

    /// <summary>
    /// Loads the first selected row into the point editing boxes. Each side is copied only if the
    /// row has it, so the boxes for a missing side keep their old values.
    /// </summary>
    private void pointListView_SelectedIndexChanged(object _sender, EventArgs _e)
    {
        ListItemData item = null;
        // Only the first selected index is used; the loop exits after one pass.
        foreach (int index in pointListView.SelectedIndices)
        {
            item = pointListView.Items[index].Tag as ListItemData;
            break;
        }

        if (item != null)
        {
            if (item.HasFirst)
            {
                firstPointXUpDown.Value = Math.Max(Math.Min((decimal)item.FirstPoint.ToUnits(AppSettings.GetUnits()).X, firstPointXUpDown.Maximum), firstPointXUpDown.Minimum);
                firstPointYUpDown.Value = Math.Max(Math.Min((decimal)item.FirstPoint.ToUnits(AppSettings.GetUnits()).Y, firstPointYUpDown.Maximum), firstPointYUpDown.Minimum);
            }

            if (item.HasSecond)
            {
                secondPointXUpDown.Value = Math.Max(Math.Min((decimal)item.SecondPoint.ToUnits(AppSettings.GetUnits()).X, firstPointXUpDown.Maximum), firstPointXUpDown.Minimum);
                secondPointYUpDown.Value = Math.Max(Math.Min((decimal)item.SecondPoint.ToUnits(AppSettings.GetUnits()).Y, firstPointYUpDown.Maximum), firstPointYUpDown.Minimum);
            }
        }
    }

    /// <summary>
    /// Replaces the first point of the selected row with the first-point boxes and marks it
    /// present. Nothing happens when no row is selected.
    /// </summary>
    private void setFirstButton_Click(object _sender, EventArgs _e)
    {
        if (pointListView.SelectedIndices.Count > 0)
        {
            var num = pointListView.SelectedIndices[0];
            if (pointListView.Items[num].Tag is ListItemData item)
            {
                // The boxes are in user units and Z is fixed at 0; the stored point is converted
                // to millimeters.
                item.FirstPoint = new AxisScalar((double)firstPointXUpDown.Value, (double)firstPointYUpDown.Value, 0.0, AppSettings.GetUnits()).ToUnits(UNITS.Millimeters);
                item.HasFirst = true;
                var xtext = item.FirstPoint.ToUnits(AppSettings.GetUnits()).X.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                var text = item.FirstPoint.ToUnits(AppSettings.GetUnits()).Y.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                var text2 = item.FirstPoint.ToUnits(AppSettings.GetUnits()).Z.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                // Cells show the point in user units, formatted with a pattern from StringTable
                // and the invariant culture, so the decimal separator does not follow the system
                // locale.
                pointListView.Items[num].SubItems[0].Text = xtext;
                pointListView.Items[num].SubItems[1].Text = text;
            }
        }
    }

    /// <summary>
    /// Same as setFirstButton_Click for the second point, writing cells 3 and 4.
    /// </summary>
    private void setSecondButton_Click(object _sender, EventArgs _e)
    {
        if (pointListView.SelectedIndices.Count > 0)
        {
            var num = pointListView.SelectedIndices[0];
            if (pointListView.Items[num].Tag is ListItemData item)
            {
                item.SecondPoint = new AxisScalar((double)secondPointXUpDown.Value, (double)secondPointYUpDown.Value, 0.0, AppSettings.GetUnits()).ToUnits(UNITS.Millimeters);
                item.HasSecond = true;
                var xtext = item.SecondPoint.ToUnits(AppSettings.GetUnits()).X.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                var text = item.SecondPoint.ToUnits(AppSettings.GetUnits()).Y.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                var text2 = item.SecondPoint.ToUnits(AppSettings.GetUnits()).Z.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                pointListView.Items[num].SubItems[3].Text = xtext;
                pointListView.Items[num].SubItems[4].Text = text;
            }
        }
    }

    /// <summary>
    /// Appends a new row that holds only a first point, taken from the first-point boxes. Its Index
    /// stays -1, so Recalculate never overwrites it.
    /// </summary>
    private void addFirstButton_Click(object _sender, EventArgs _e)
    {
        var item = new ListItemData();
        var listViewItem = new ListViewItem(string.Empty);
        listViewItem.SubItems.Add(string.Empty);
        listViewItem.SubItems.Add(string.Empty);
        listViewItem.SubItems.Add(string.Empty);
        listViewItem.SubItems.Add(string.Empty);
        item.FirstPoint = new AxisScalar((double)firstPointXUpDown.Value, (double)firstPointYUpDown.Value, 0.0, AppSettings.GetUnits()).ToUnits(UNITS.Millimeters);
        item.HasFirst = true;
        var xtext = item.FirstPoint.ToUnits(AppSettings.GetUnits()).X.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
        var text = item.FirstPoint.ToUnits(AppSettings.GetUnits()).Y.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
        var text2 = item.FirstPoint.ToUnits(AppSettings.GetUnits()).Z.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
        listViewItem.SubItems[0].Text = xtext;
        listViewItem.SubItems[1].Text = text;
        listViewItem.Tag = item;
        pointListView.Items.Add(listViewItem);
    }

    /// <summary>
    /// Appends a new row that holds only a second point, taken from the second-point boxes. With
    /// Index -1, Recalculate does not refresh this point, but it still enters the fit.
    /// </summary>
    private void addSecondButton_Click(object _sender, EventArgs _e)
    {
        var item = new ListItemData();
        var listViewItem = new ListViewItem(string.Empty);
        listViewItem.SubItems.Add(string.Empty);
        listViewItem.SubItems.Add(string.Empty);
        listViewItem.SubItems.Add(string.Empty);
        listViewItem.SubItems.Add(string.Empty);
        item.SecondPoint = new AxisScalar((double)secondPointXUpDown.Value, (double)secondPointYUpDown.Value, 0.0, AppSettings.GetUnits()).ToUnits(UNITS.Millimeters);
        item.HasSecond = true;
        var xtext = item.SecondPoint.ToUnits(AppSettings.GetUnits()).X.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
        var text = item.SecondPoint.ToUnits(AppSettings.GetUnits()).Y.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
        var text2 = item.SecondPoint.ToUnits(AppSettings.GetUnits()).Z.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
        listViewItem.SubItems[3].Text = xtext;
        listViewItem.SubItems[4].Text = text;
        listViewItem.Tag = item;
        pointListView.Items.Add(listViewItem);
    }

    /// <summary>
    /// Clears the first point of the selected row and blanks its cells. The row is removed once it
    /// has neither side.
    /// </summary>
    private void clearFirstButton_Click(object _sender, EventArgs _e)
    {
        if (pointListView.SelectedIndices.Count > 0)
        {
            var num = pointListView.SelectedIndices[0];
            if (pointListView.Items[num].Tag is ListItemData item)
            {
                // The point is reset to zero as well, though HasFirst false keeps it out of the
                // fit and saves.
                item.FirstPoint = new AxisScalar(0.0, 0.0, 0.0, AppSettings.GetUnits()).ToUnits(UNITS.Millimeters);
                item.HasFirst = false;
                pointListView.Items[num].SubItems[0].Text = string.Empty;
                pointListView.Items[num].SubItems[1].Text = string.Empty;
                if (!item.HasFirst && !item.HasSecond)
                {
                    pointListView.Items.RemoveAt(num);
                }
            }
        }
    }

    /// <summary>
    /// Same as clearFirstButton_Click for the second point and cells 3 and 4.
    /// </summary>
    private void clearSecondButton_Click(object _sender, EventArgs _e)
    {
        if (pointListView.SelectedIndices.Count > 0)
        {
            var num = pointListView.SelectedIndices[0];
            if (pointListView.Items[num].Tag is ListItemData item)
            {
                item.SecondPoint = new AxisScalar(0.0, 0.0, 0.0, AppSettings.GetUnits()).ToUnits(UNITS.Millimeters);
                item.HasSecond = false;
                pointListView.Items[num].SubItems[3].Text = string.Empty;
                pointListView.Items[num].SubItems[4].Text = string.Empty;
                if (!item.HasFirst && !item.HasSecond)
                {
                    pointListView.Items.RemoveAt(num);
                }
            }
        }
    }

    /// <summary>
    /// Fills the first-point boxes with the current machine X and Y in user units, clamped to the
    /// box range.
    /// </summary>
    private void readFirstButton_Click(object _sender, EventArgs _e)
    {
        AxisMotion motion = AppSettings.GetPosition();
        firstPointXUpDown.Value = Math.Max(Math.Min((decimal)motion.GetX(AppSettings.GetUnits()), firstPointXUpDown.Maximum), firstPointXUpDown.Minimum);
        // The position is fetched again for Y, so X and Y come from two separate reads.
        motion = AppSettings.GetPosition();
        firstPointYUpDown.Value = Math.Max(Math.Min((decimal)motion.GetY(AppSettings.GetUnits()), firstPointYUpDown.Maximum), firstPointYUpDown.Minimum);
    }

    /// <summary>
    /// Same as readFirstButton_Click for the second-point boxes.
    /// </summary>
    private void readSecondButton_Click(object _sender, EventArgs _e)
    {
        AxisMotion motion = AppSettings.GetPosition();
        secondPointXUpDown.Value = Math.Max(Math.Min((decimal)motion.GetX(AppSettings.GetUnits()), secondPointXUpDown.Maximum), secondPointXUpDown.Minimum);
        motion = AppSettings.GetPosition();
        secondPointYUpDown.Value = Math.Max(Math.Min((decimal)motion.GetY(AppSettings.GetUnits()), secondPointYUpDown.Maximum), secondPointYUpDown.Minimum);
    }

    /// <summary>
    /// Loads a file chosen by the user and appends one row per element, each holding only a first
    /// point. Existing rows are kept.
    /// </summary>
    private void openFirstButton_Click(object _sender, EventArgs _e)
    {
        var openFileDialog = new OpenFileDialog();
        try
        {
            // All four file handlers share LastFileOtherOpen. Its folder is offered as the start
            // folder only when it still exists.
            if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOtherOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen)))
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen);
            }

            openFileDialog.Filter = StringTable.Get(1491352757);
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    var document = new Document();
                    document.Load(openFileDialog.FileName);
                    foreach (var item in document)
                    {
                        var item2 = new ListItemData();
                        var listViewItem = new ListViewItem(string.Empty);
                        listViewItem.SubItems.Add(string.Empty);
                        listViewItem.SubItems.Add(string.Empty);
                        listViewItem.SubItems.Add(string.Empty);
                        listViewItem.SubItems.Add(string.Empty);
                        // Each element's motion is turned into a point and stored in millimeters.
                        // Any Z it carries is kept but not shown.
                        item2.FirstPoint = item.Motion.ToScalar().ToUnits(UNITS.Millimeters);
                        item2.HasFirst = true;
                        var xtext = item2.FirstPoint.ToUnits(AppSettings.GetUnits()).X.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                        var text = item2.FirstPoint.ToUnits(AppSettings.GetUnits()).Y.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                        var text2 = item2.FirstPoint.ToUnits(AppSettings.GetUnits()).Z.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                        listViewItem.SubItems[0].Text = xtext;
                        listViewItem.SubItems[1].Text = text;
                        listViewItem.Tag = item2;
                        pointListView.Items.Add(listViewItem);
                    }

                    // The path is remembered only after the whole file loaded. A failure while
                    // loading is ignored without a message, and any rows added before it remain.
                    AppSettings.Current().LastFileOtherOpen = openFileDialog.FileName;
                }
                catch { }


            }
        }
        finally
        {
            openFileDialog.Dispose();
        }
    }

    /// <summary>
    /// Same as openFirstButton_Click, but each loaded row holds only a second point.
    /// </summary>
    private void openSecondButton_Click(object _sender, EventArgs _e)
    {
        var openFileDialog = new OpenFileDialog();
        try
        {
            if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOtherOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen)))
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen);
            }

            openFileDialog.Filter = StringTable.Get(1491352757);
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    var document = new Document();
                    document.Load(openFileDialog.FileName);
                    foreach (var item in document)
                    {
                        var item2 = new ListItemData();
                        var listViewItem = new ListViewItem(string.Empty);
                        listViewItem.SubItems.Add(string.Empty);
                        listViewItem.SubItems.Add(string.Empty);
                        listViewItem.SubItems.Add(string.Empty);
                        listViewItem.SubItems.Add(string.Empty);
                        item2.SecondPoint = item.Motion.ToScalar().ToUnits(UNITS.Millimeters);
                        item2.HasSecond = true;
                        var xtext = item2.SecondPoint.ToUnits(AppSettings.GetUnits()).X.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                        var text = item2.SecondPoint.ToUnits(AppSettings.GetUnits()).Y.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                        var text2 = item2.SecondPoint.ToUnits(AppSettings.GetUnits()).Z.ToString(StringTable.Get(1491412270), CultureInfo.InvariantCulture);
                        listViewItem.SubItems[3].Text = xtext;
                        listViewItem.SubItems[4].Text = text;
                        listViewItem.Tag = item2;
                        pointListView.Items.Add(listViewItem);
                    }

                    AppSettings.Current().LastFileOtherOpen = openFileDialog.FileName;
                }
                catch { }

            }
        }
        finally
        {
            openFileDialog.Dispose();
        }
    }

    /// <summary>
    /// Saves the first points of all rows that have one as a document, in row order. The default
    /// name, extension and filter come from StringTable.
    /// </summary>
    private void saveFirstButton_Click(object _sender, EventArgs _e)
    {
        var saveFileDialog = new SaveFileDialog();
        try
        {
            if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOtherOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen)))
            {
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen);
            }

            saveFileDialog.FileName = StringTable.Get(1491537320);
            saveFileDialog.DefaultExt = StringTable.Get(1491352768);
            saveFileDialog.Filter = StringTable.Get(1491352757);
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    var document = new Document();
                    // Rows without a first point are skipped, so the file can have fewer entries
                    // than the list has rows.
                    foreach (ListViewItem item in pointListView.Items)
                    {
                        var xx = item.Tag as ListItemData;
                        if (xx != null && xx.HasFirst)
                        {
                            // Each point is written in millimeters as a motion whose other two
                            // parts are zero, wrapped in an Element with 0 as its second argument.
                            var motion = new AxisMotion(xx.FirstPoint.ToUnits(UNITS.Millimeters), AxisScalar.Zero, AxisScalar.Zero, UNITS.Millimeters);
                            document.Add(new Element(motion, 0));
                        }
                    }

                    // Write errors are reported to the user, and the remembered path changes only
                    // after a successful save.
                    document.Save(saveFileDialog.FileName);
                    AppSettings.Current().LastFileOtherOpen = saveFileDialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        finally
        {
            saveFileDialog.Dispose();
        }
    }

    /// <summary>
    /// Same as saveFirstButton_Click for the second points, with its own default file name.
    /// </summary>
    private void saveSecondButton_Click(object _sender, EventArgs _e)
    {
        var saveFileDialog = new SaveFileDialog();
        try
        {
            if (!string.IsNullOrEmpty(AppSettings.Current().LastFileOtherOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen)))
            {
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Current().LastFileOtherOpen);
            }

            saveFileDialog.FileName = StringTable.Get(1491537369);
            saveFileDialog.DefaultExt = StringTable.Get(1491352768);
            saveFileDialog.Filter = StringTable.Get(1491352757);
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    var document = new Document();

                    foreach (ListViewItem item in pointListView.Items)
                    {
                        var xx = item.Tag as ListItemData;
                        if (xx != null && xx.HasSecond)
                        {
                            var motion = new AxisMotion(xx.SecondPoint.ToUnits(UNITS.Millimeters), AxisScalar.Zero, AxisScalar.Zero, UNITS.Millimeters);
                            document.Add(new Element(motion, 0));
                        }
                    }

                    document.Save(saveFileDialog.FileName);
                    AppSettings.Current().LastFileOtherOpen = saveFileDialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        finally
        {
            saveFileDialog.Dispose();
        }
    }

    /// <summary>
    /// Copies the first-point boxes into the second-point boxes; no row changes until a set or add
    /// button is used.
    /// </summary>
    private void firstToSecondButton_Click(object _sender, EventArgs _e)
    {
        secondPointXUpDown.Value = firstPointXUpDown.Value;
        secondPointYUpDown.Value = firstPointYUpDown.Value;
    }

    /// <summary>
    /// Copies the second-point boxes into the first-point boxes, again without touching any row.
    /// </summary>
    private void secondToFirstButton_Click(object _sender, EventArgs _e)
    {
        firstPointXUpDown.Value = secondPointXUpDown.Value;
        firstPointYUpDown.Value = secondPointYUpDown.Value;
    }

    /// <summary>
    /// Disposes the designer component container when disposing explicitly, then the form itself.
    /// </summary>
    protected override void Dispose(bool _disposing)
    {
        if (_disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(_disposing);
    }

    /// <summary>
    /// Creates and lays out the controls: the base group, the point list, the point editing group
    /// and the result group. It also wires the click, selection and closing handlers. Every numeric
    /// box allows -100000 to 100000 with four decimals, which is the range the clamping elsewhere
    /// relies on.
    /// </summary>
    private void InitializeComponent()
    {
        firstXUpDown = new System.Windows.Forms.NumericUpDown();
        firstYUpDown = new System.Windows.Forms.NumericUpDown();
        firstZUpDown = new System.Windows.Forms.NumericUpDown();
        firstZLabel = new System.Windows.Forms.Label();
        firstYLabel = new System.Windows.Forms.Label();
        firstXLabel = new System.Windows.Forms.Label();
        okButton = new System.Windows.Forms.Button();
        cancelButton = new System.Windows.Forms.Button();
        secondXUpDown = new System.Windows.Forms.NumericUpDown();
        secondXLabel = new System.Windows.Forms.Label();
        secondYUpDown = new System.Windows.Forms.NumericUpDown();
        secondYLabel = new System.Windows.Forms.Label();
        secondZUpDown = new System.Windows.Forms.NumericUpDown();
        secondZLabel = new System.Windows.Forms.Label();
        resultGroupBox = new System.Windows.Forms.GroupBox();
        calculateButton = new System.Windows.Forms.Button();
        pointGroupBox = new System.Windows.Forms.GroupBox();
        firstToSecondButton = new System.Windows.Forms.Button();
        secondToFirstButton = new System.Windows.Forms.Button();
        saveSecondButton = new System.Windows.Forms.Button();
        openSecondButton = new System.Windows.Forms.Button();
        readSecondButton = new System.Windows.Forms.Button();
        saveFirstButton = new System.Windows.Forms.Button();
        openFirstButton = new System.Windows.Forms.Button();
        readFirstButton = new System.Windows.Forms.Button();
        addSecondButton = new System.Windows.Forms.Button();
        clearSecondButton = new System.Windows.Forms.Button();
        setSecondButton = new System.Windows.Forms.Button();
        secondPointLabel = new System.Windows.Forms.Label();
        secondPointXUpDown = new System.Windows.Forms.NumericUpDown();
        secondPointXLabel = new System.Windows.Forms.Label();
        secondPointYUpDown = new System.Windows.Forms.NumericUpDown();
        secondPointYLabel = new System.Windows.Forms.Label();
        addFirstButton = new System.Windows.Forms.Button();
        clearFirstButton = new System.Windows.Forms.Button();
        setFirstButton = new System.Windows.Forms.Button();
        firstPointLabel = new System.Windows.Forms.Label();
        firstPointXUpDown = new System.Windows.Forms.NumericUpDown();
        firstPointXLabel = new System.Windows.Forms.Label();
        firstPointYUpDown = new System.Windows.Forms.NumericUpDown();
        firstPointYLabel = new System.Windows.Forms.Label();
        firstHeaderLabel = new System.Windows.Forms.Label();
        secondHeaderLabel = new System.Windows.Forms.Label();
        pointListView = new ResultListView();
        firstXColumn = new System.Windows.Forms.ColumnHeader();
        firstYColumn = new System.Windows.Forms.ColumnHeader();
        markerColumn = new System.Windows.Forms.ColumnHeader();
        secondXColumn = new System.Windows.Forms.ColumnHeader();
        secondYColumn = new System.Windows.Forms.ColumnHeader();
        baseGroupBox = new System.Windows.Forms.GroupBox();
        baseXLabel = new System.Windows.Forms.Label();
        heightLabel = new System.Windows.Forms.Label();
        baseLabel = new System.Windows.Forms.Label();
        heightUpDown = new System.Windows.Forms.NumericUpDown();
        baseXUpDown = new System.Windows.Forms.NumericUpDown();
        baseYLabel = new System.Windows.Forms.Label();
        baseYUpDown = new System.Windows.Forms.NumericUpDown();
        ((System.ComponentModel.ISupportInitialize)(firstXUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(firstYUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(firstZUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(secondXUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(secondYUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(secondZUpDown)).BeginInit();
        resultGroupBox.SuspendLayout();
        pointGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(secondPointXUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(secondPointYUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(firstPointXUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(firstPointYUpDown)).BeginInit();
        baseGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(heightUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(baseXUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(baseYUpDown)).BeginInit();
        SuspendLayout();
        firstXUpDown.DecimalPlaces = 4;
        firstXUpDown.Location = new System.Drawing.Point(35, 19);
        firstXUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        firstXUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        firstXUpDown.Name = StringTable.Get(1491534584);
        firstXUpDown.Size = new System.Drawing.Size(80, 20);
        firstXUpDown.TabIndex = 1;
        firstYUpDown.DecimalPlaces = 4;
        firstYUpDown.Location = new System.Drawing.Point(149, 19);
        firstYUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        firstYUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        firstYUpDown.Name = StringTable.Get(1491534361);
        firstYUpDown.Size = new System.Drawing.Size(80, 20);
        firstYUpDown.TabIndex = 3;
        firstZUpDown.DecimalPlaces = 4;
        firstZUpDown.Location = new System.Drawing.Point(263, 19);
        firstZUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        firstZUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        firstZUpDown.Name = StringTable.Get(1491534394);
        firstZUpDown.Size = new System.Drawing.Size(80, 20);
        firstZUpDown.TabIndex = 5;
        firstZLabel.AutoSize = true;
        firstZLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        firstZLabel.Location = new System.Drawing.Point(235, 21);
        firstZLabel.Name = StringTable.Get(1491534427);
        firstZLabel.Size = new System.Drawing.Size(22, 13);
        firstZLabel.TabIndex = 4;
        firstZLabel.Text = StringTable.Get(1491534460);
        firstYLabel.AutoSize = true;
        firstYLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        firstYLabel.Location = new System.Drawing.Point(121, 21);
        firstYLabel.Name = StringTable.Get(1491534435);
        firstYLabel.Size = new System.Drawing.Size(22, 13);
        firstYLabel.TabIndex = 2;
        firstYLabel.Text = StringTable.Get(1491534724);
        firstXLabel.AutoSize = true;
        firstXLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        firstXLabel.Location = new System.Drawing.Point(7, 21);
        firstXLabel.Name = StringTable.Get(1491534731);
        firstXLabel.Size = new System.Drawing.Size(22, 13);
        firstXLabel.TabIndex = 0;
        firstXLabel.Text = StringTable.Get(1491534764);
        okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        okButton.Location = new System.Drawing.Point(192, 574);
        okButton.Name = StringTable.Get(1491424859);
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 6;
        okButton.Text = StringTable.Get(1491424847);
        okButton.UseVisualStyleBackColor = true;
        cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(280, 574);
        cancelButton.Name = StringTable.Get(1491424824);
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 7;
        cancelButton.Text = StringTable.Get(1491424808);
        cancelButton.UseVisualStyleBackColor = true;
        secondXUpDown.DecimalPlaces = 4;
        secondXUpDown.Location = new System.Drawing.Point(35, 45);
        secondXUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        secondXUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        secondXUpDown.Name = StringTable.Get(1491534803);
        secondXUpDown.Size = new System.Drawing.Size(80, 20);
        secondXUpDown.TabIndex = 7;
        secondXLabel.AutoSize = true;
        secondXLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        secondXLabel.Location = new System.Drawing.Point(7, 47);
        secondXLabel.Name = StringTable.Get(1491534836);
        secondXLabel.Size = new System.Drawing.Size(22, 13);
        secondXLabel.TabIndex = 6;
        secondXLabel.Text = StringTable.Get(1491443157);
        secondYUpDown.DecimalPlaces = 4;
        secondYUpDown.Location = new System.Drawing.Point(149, 45);
        secondYUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        secondYUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        secondYUpDown.Name = StringTable.Get(1491534613);
        secondYUpDown.Size = new System.Drawing.Size(80, 20);
        secondYUpDown.TabIndex = 9;
        secondYLabel.AutoSize = true;
        secondYLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        secondYLabel.Location = new System.Drawing.Point(121, 47);
        secondYLabel.Name = StringTable.Get(1491534646);
        secondYLabel.Size = new System.Drawing.Size(22, 13);
        secondYLabel.TabIndex = 8;
        secondYLabel.Text = StringTable.Get(1491443139);
        secondZUpDown.DecimalPlaces = 4;
        secondZUpDown.Location = new System.Drawing.Point(263, 45);
        secondZUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        secondZUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        secondZUpDown.Name = StringTable.Get(1491534679);
        secondZUpDown.Size = new System.Drawing.Size(80, 20);
        secondZUpDown.TabIndex = 11;
        secondZLabel.AutoSize = true;
        secondZLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        secondZLabel.Location = new System.Drawing.Point(235, 47);
        secondZLabel.Name = StringTable.Get(1491534664);
        secondZLabel.Size = new System.Drawing.Size(22, 13);
        secondZLabel.TabIndex = 10;
        secondZLabel.Text = StringTable.Get(1491443185);
        resultGroupBox.Controls.Add(secondXUpDown);
        resultGroupBox.Controls.Add(secondXLabel);
        resultGroupBox.Controls.Add(firstXUpDown);
        resultGroupBox.Controls.Add(secondYUpDown);
        resultGroupBox.Controls.Add(firstXLabel);
        resultGroupBox.Controls.Add(secondYLabel);
        resultGroupBox.Controls.Add(secondZUpDown);
        resultGroupBox.Controls.Add(firstYUpDown);
        resultGroupBox.Controls.Add(secondZLabel);
        resultGroupBox.Controls.Add(firstYLabel);
        resultGroupBox.Controls.Add(firstZLabel);
        resultGroupBox.Controls.Add(firstZUpDown);
        resultGroupBox.Location = new System.Drawing.Point(12, 486);
        resultGroupBox.Name = StringTable.Get(1491534697);
        resultGroupBox.Size = new System.Drawing.Size(355, 82);
        resultGroupBox.TabIndex = 5;
        resultGroupBox.TabStop = false;
        resultGroupBox.Text = StringTable.Get(1491337612);
        calculateButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        calculateButton.Location = new System.Drawing.Point(280, 457);
        calculateButton.Name = StringTable.Get(1491533954);
        calculateButton.Size = new System.Drawing.Size(75, 23);
        calculateButton.TabIndex = 4;
        calculateButton.Text = StringTable.Get(1491407773);
        calculateButton.UseVisualStyleBackColor = true;
        calculateButton.Click += new System.EventHandler(calculateButton_Click);
        pointGroupBox.Controls.Add(firstToSecondButton);
        pointGroupBox.Controls.Add(secondToFirstButton);
        pointGroupBox.Controls.Add(saveSecondButton);
        pointGroupBox.Controls.Add(openSecondButton);
        pointGroupBox.Controls.Add(readSecondButton);
        pointGroupBox.Controls.Add(saveFirstButton);
        pointGroupBox.Controls.Add(openFirstButton);
        pointGroupBox.Controls.Add(readFirstButton);
        pointGroupBox.Controls.Add(addSecondButton);
        pointGroupBox.Controls.Add(clearSecondButton);
        pointGroupBox.Controls.Add(setSecondButton);
        pointGroupBox.Controls.Add(secondPointLabel);
        pointGroupBox.Controls.Add(secondPointXUpDown);
        pointGroupBox.Controls.Add(secondPointXLabel);
        pointGroupBox.Controls.Add(secondPointYUpDown);
        pointGroupBox.Controls.Add(secondPointYLabel);
        pointGroupBox.Controls.Add(addFirstButton);
        pointGroupBox.Controls.Add(clearFirstButton);
        pointGroupBox.Controls.Add(setFirstButton);
        pointGroupBox.Controls.Add(firstPointLabel);
        pointGroupBox.Controls.Add(firstPointXUpDown);
        pointGroupBox.Controls.Add(firstPointXLabel);
        pointGroupBox.Controls.Add(firstPointYUpDown);
        pointGroupBox.Controls.Add(firstPointYLabel);
        pointGroupBox.Location = new System.Drawing.Point(12, 274);
        pointGroupBox.Name = StringTable.Get(1491537356);
        pointGroupBox.Size = new System.Drawing.Size(355, 177);
        pointGroupBox.TabIndex = 3;
        pointGroupBox.TabStop = false;
        pointGroupBox.Text = StringTable.Get(1491537405);
        firstToSecondButton.Location = new System.Drawing.Point(238, 35);
        firstToSecondButton.Name = StringTable.Get(1491537376);
        firstToSecondButton.Size = new System.Drawing.Size(20, 20);
        firstToSecondButton.TabIndex = 5;
        firstToSecondButton.Text = StringTable.Get(1491537182);
        firstToSecondButton.UseVisualStyleBackColor = true;
        firstToSecondButton.Click += new System.EventHandler(firstToSecondButton_Click);
        secondToFirstButton.Location = new System.Drawing.Point(238, 115);
        secondToFirstButton.Name = StringTable.Get(1491537158);
        secondToFirstButton.Size = new System.Drawing.Size(20, 20);
        secondToFirstButton.TabIndex = 17;
        secondToFirstButton.Text = StringTable.Get(1491456339);
        secondToFirstButton.UseVisualStyleBackColor = true;
        secondToFirstButton.Click += new System.EventHandler(secondToFirstButton_Click);
        saveSecondButton.Location = new System.Drawing.Point(286, 141);
        saveSecondButton.Name = StringTable.Get(1491537206);
        saveSecondButton.Size = new System.Drawing.Size(55, 23);
        saveSecondButton.TabIndex = 23;
        saveSecondButton.Text = StringTable.Get(1491537190);
        saveSecondButton.UseVisualStyleBackColor = true;
        saveSecondButton.Click += new System.EventHandler(saveSecondButton_Click);
        openSecondButton.Location = new System.Drawing.Point(230, 141);
        openSecondButton.Name = StringTable.Get(1491537192);
        openSecondButton.Size = new System.Drawing.Size(55, 23);
        openSecondButton.TabIndex = 22;
        openSecondButton.Text = StringTable.Get(1491537240);
        openSecondButton.UseVisualStyleBackColor = true;
        openSecondButton.Click += new System.EventHandler(openSecondButton_Click);
        readSecondButton.Location = new System.Drawing.Point(174, 141);
        readSecondButton.Name = StringTable.Get(1491537226);
        readSecondButton.Size = new System.Drawing.Size(55, 23);
        readSecondButton.TabIndex = 21;
        readSecondButton.Text = StringTable.Get(1491339842);
        readSecondButton.UseVisualStyleBackColor = true;
        readSecondButton.Click += new System.EventHandler(readSecondButton_Click);
        saveFirstButton.Location = new System.Drawing.Point(286, 61);
        saveFirstButton.Name = StringTable.Get(1491537255);
        saveFirstButton.Size = new System.Drawing.Size(55, 23);
        saveFirstButton.TabIndex = 11;
        saveFirstButton.Text = StringTable.Get(1491537190);
        saveFirstButton.UseVisualStyleBackColor = true;
        saveFirstButton.Click += new System.EventHandler(saveFirstButton_Click);
        openFirstButton.Location = new System.Drawing.Point(230, 61);
        openFirstButton.Name = StringTable.Get(1491536533);
        openFirstButton.Size = new System.Drawing.Size(55, 23);
        openFirstButton.TabIndex = 10;
        openFirstButton.Text = StringTable.Get(1491537240);
        openFirstButton.UseVisualStyleBackColor = true;
        openFirstButton.Click += new System.EventHandler(openFirstButton_Click);
        readFirstButton.Location = new System.Drawing.Point(174, 61);
        readFirstButton.Name = StringTable.Get(1491536515);
        readFirstButton.Size = new System.Drawing.Size(55, 23);
        readFirstButton.TabIndex = 9;
        readFirstButton.Text = StringTable.Get(1491339842);
        readFirstButton.UseVisualStyleBackColor = true;
        readFirstButton.Click += new System.EventHandler(readFirstButton_Click);
        addSecondButton.Location = new System.Drawing.Point(62, 141);
        addSecondButton.Name = StringTable.Get(1491536574);
        addSecondButton.Size = new System.Drawing.Size(55, 23);
        addSecondButton.TabIndex = 19;
        addSecondButton.Text = StringTable.Get(1491551197);
        addSecondButton.UseVisualStyleBackColor = true;
        addSecondButton.Click += new System.EventHandler(addSecondButton_Click);
        clearSecondButton.Location = new System.Drawing.Point(118, 141);
        clearSecondButton.Name = StringTable.Get(1491536559);
        clearSecondButton.Size = new System.Drawing.Size(55, 23);
        clearSecondButton.TabIndex = 20;
        clearSecondButton.Text = StringTable.Get(1491455194);
        clearSecondButton.UseVisualStyleBackColor = true;
        clearSecondButton.Click += new System.EventHandler(clearSecondButton_Click);
        setSecondButton.Location = new System.Drawing.Point(6, 141);
        setSecondButton.Name = StringTable.Get(1491536605);
        setSecondButton.Size = new System.Drawing.Size(55, 23);
        setSecondButton.TabIndex = 18;
        setSecondButton.Text = StringTable.Get(1491341861);
        setSecondButton.UseVisualStyleBackColor = true;
        setSecondButton.Click += new System.EventHandler(setSecondButton_Click);
        secondPointLabel.AutoSize = true;
        secondPointLabel.Location = new System.Drawing.Point(12, 99);
        secondPointLabel.Name = StringTable.Get(1491536587);
        secondPointLabel.Size = new System.Drawing.Size(20, 13);
        secondPointLabel.TabIndex = 12;
        secondPointLabel.Text = StringTable.Get(1491536610);
        secondPointXUpDown.DecimalPlaces = 4;
        secondPointXUpDown.Location = new System.Drawing.Point(35, 115);
        secondPointXUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        secondPointXUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        secondPointXUpDown.Name = StringTable.Get(1491536617);
        secondPointXUpDown.Size = new System.Drawing.Size(80, 20);
        secondPointXUpDown.TabIndex = 14;
        secondPointXLabel.AutoSize = true;
        secondPointXLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        secondPointXLabel.Location = new System.Drawing.Point(12, 117);
        secondPointXLabel.Name = StringTable.Get(1491536399);
        secondPointXLabel.Size = new System.Drawing.Size(15, 13);
        secondPointXLabel.TabIndex = 13;
        secondPointXLabel.Text = StringTable.Get(1491406872);
        secondPointYUpDown.DecimalPlaces = 4;
        secondPointYUpDown.Location = new System.Drawing.Point(149, 115);
        secondPointYUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        secondPointYUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        secondPointYUpDown.Name = StringTable.Get(1491536421);
        secondPointYUpDown.Size = new System.Drawing.Size(80, 20);
        secondPointYUpDown.TabIndex = 16;
        secondPointYLabel.AutoSize = true;
        secondPointYLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        secondPointYLabel.Location = new System.Drawing.Point(126, 117);
        secondPointYLabel.Name = StringTable.Get(1491536475);
        secondPointYLabel.Size = new System.Drawing.Size(15, 13);
        secondPointYLabel.TabIndex = 15;
        secondPointYLabel.Text = StringTable.Get(1491406848);
        addFirstButton.Location = new System.Drawing.Point(62, 61);
        addFirstButton.Name = StringTable.Get(1491536497);
        addFirstButton.Size = new System.Drawing.Size(55, 23);
        addFirstButton.TabIndex = 7;
        addFirstButton.Text = StringTable.Get(1491551197);
        addFirstButton.UseVisualStyleBackColor = true;
        addFirstButton.Click += new System.EventHandler(addFirstButton_Click);
        clearFirstButton.Location = new System.Drawing.Point(118, 61);
        clearFirstButton.Name = StringTable.Get(1491536480);
        clearFirstButton.Size = new System.Drawing.Size(55, 23);
        clearFirstButton.TabIndex = 8;
        clearFirstButton.Text = StringTable.Get(1491455194);
        clearFirstButton.UseVisualStyleBackColor = true;
        clearFirstButton.Click += new System.EventHandler(clearFirstButton_Click);
        setFirstButton.Location = new System.Drawing.Point(6, 61);
        setFirstButton.Name = StringTable.Get(1491536796);
        setFirstButton.Size = new System.Drawing.Size(55, 23);
        setFirstButton.TabIndex = 6;
        setFirstButton.Text = StringTable.Get(1491341861);
        setFirstButton.UseVisualStyleBackColor = true;
        setFirstButton.Click += new System.EventHandler(setFirstButton_Click);
        firstPointLabel.AutoSize = true;
        firstPointLabel.Location = new System.Drawing.Point(12, 19);
        firstPointLabel.Name = StringTable.Get(1491536776);
        firstPointLabel.Size = new System.Drawing.Size(30, 13);
        firstPointLabel.TabIndex = 0;
        firstPointLabel.Text = StringTable.Get(1491536813);
        firstPointXUpDown.DecimalPlaces = 4;
        firstPointXUpDown.Location = new System.Drawing.Point(35, 35);
        firstPointXUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        firstPointXUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        firstPointXUpDown.Name = StringTable.Get(1491536850);
        firstPointXUpDown.Size = new System.Drawing.Size(80, 20);
        firstPointXUpDown.TabIndex = 2;
        firstPointXLabel.AutoSize = true;
        firstPointXLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        firstPointXLabel.Location = new System.Drawing.Point(12, 37);
        firstPointXLabel.Name = StringTable.Get(1491536886);
        firstPointXLabel.Size = new System.Drawing.Size(15, 13);
        firstPointXLabel.TabIndex = 1;
        firstPointXLabel.Text = StringTable.Get(1491406872);
        firstPointYUpDown.DecimalPlaces = 4;
        firstPointYUpDown.Location = new System.Drawing.Point(149, 35);
        firstPointYUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        firstPointYUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        firstPointYUpDown.Name = StringTable.Get(1491536874);
        firstPointYUpDown.Size = new System.Drawing.Size(80, 20);
        firstPointYUpDown.TabIndex = 4;
        firstPointYLabel.AutoSize = true;
        firstPointYLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        firstPointYLabel.Location = new System.Drawing.Point(126, 37);
        firstPointYLabel.Name = StringTable.Get(1491536654);
        firstPointYLabel.Size = new System.Drawing.Size(15, 13);
        firstPointYLabel.TabIndex = 3;
        firstPointYLabel.Text = StringTable.Get(1491406848);
        firstHeaderLabel.AutoSize = true;
        firstHeaderLabel.Location = new System.Drawing.Point(15, 87);
        firstHeaderLabel.Name = StringTable.Get(1491536674);
        firstHeaderLabel.Size = new System.Drawing.Size(30, 13);
        firstHeaderLabel.TabIndex = 0;
        firstHeaderLabel.Text = StringTable.Get(1491536813);
        secondHeaderLabel.AutoSize = true;
        secondHeaderLabel.Location = new System.Drawing.Point(183, 87);
        secondHeaderLabel.Name = StringTable.Get(1491536724);
        secondHeaderLabel.Size = new System.Drawing.Size(20, 13);
        secondHeaderLabel.TabIndex = 1;
        secondHeaderLabel.Text = StringTable.Get(1491536610);
        pointListView.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        pointListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { firstXColumn, firstYColumn, markerColumn, secondXColumn, secondYColumn });
        pointListView.FullRowSelect = true;
        pointListView.GridLines = true;
        pointListView.HideSelection = false;
        pointListView.LabelWrap = false;
        pointListView.Location = new System.Drawing.Point(12, 103);
        pointListView.Name = StringTable.Get(1491536728);
        pointListView.Size = new System.Drawing.Size(354, 165);
        pointListView.TabIndex = 2;
        pointListView.UseCompatibleStateImageBehavior = false;
        pointListView.View = System.Windows.Forms.View.Details;
        pointListView.SelectedIndexChanged += new System.EventHandler(pointListView_SelectedIndexChanged);
        firstXColumn.Text = StringTable.Get(1491406872);
        firstXColumn.Width = 65;
        firstYColumn.Text = StringTable.Get(1491406848);
        firstYColumn.Width = 65;
        markerColumn.Text = "";
        markerColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        markerColumn.Width = 35;
        secondXColumn.Text = StringTable.Get(1491406872);
        secondXColumn.Width = 65;
        secondYColumn.Text = StringTable.Get(1491406848);
        secondYColumn.Width = 65;
        baseGroupBox.Controls.Add(baseXLabel);
        baseGroupBox.Controls.Add(heightLabel);
        baseGroupBox.Controls.Add(baseLabel);
        baseGroupBox.Controls.Add(heightUpDown);
        baseGroupBox.Controls.Add(baseXUpDown);
        baseGroupBox.Controls.Add(baseYLabel);
        baseGroupBox.Controls.Add(baseYUpDown);
        baseGroupBox.Location = new System.Drawing.Point(12, 12);
        baseGroupBox.Name = StringTable.Get(1491537102);
        baseGroupBox.Size = new System.Drawing.Size(355, 70);
        baseGroupBox.TabIndex = 8;
        baseGroupBox.TabStop = false;
        baseGroupBox.Text = StringTable.Get(1491552632);
        baseXLabel.AutoSize = true;
        baseXLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        baseXLabel.Location = new System.Drawing.Point(12, 38);
        baseXLabel.Name = StringTable.Get(1491537147);
        baseXLabel.Size = new System.Drawing.Size(15, 13);
        baseXLabel.TabIndex = 4;
        baseXLabel.Text = StringTable.Get(1491406872);
        heightLabel.AutoSize = true;
        heightLabel.Location = new System.Drawing.Point(240, 20);
        heightLabel.Name = StringTable.Get(1491536912);
        heightLabel.Size = new System.Drawing.Size(27, 13);
        heightLabel.TabIndex = 0;
        heightLabel.Text = StringTable.Get(1491442615);
        baseLabel.AutoSize = true;
        baseLabel.Location = new System.Drawing.Point(12, 20);
        baseLabel.Name = StringTable.Get(1491536904);
        baseLabel.Size = new System.Drawing.Size(35, 13);
        baseLabel.TabIndex = 3;
        baseLabel.Text = StringTable.Get(1491452567);
        heightUpDown.DecimalPlaces = 4;
        heightUpDown.Location = new System.Drawing.Point(243, 36);
        heightUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        heightUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        heightUpDown.Name = StringTable.Get(1491536942);
        heightUpDown.Size = new System.Drawing.Size(80, 20);
        heightUpDown.TabIndex = 2;
        baseXUpDown.DecimalPlaces = 4;
        baseXUpDown.Location = new System.Drawing.Point(35, 36);
        baseXUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        baseXUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        baseXUpDown.Name = StringTable.Get(1491536966);
        baseXUpDown.Size = new System.Drawing.Size(80, 20);
        baseXUpDown.TabIndex = 5;
        baseYLabel.AutoSize = true;
        baseYLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        baseYLabel.Location = new System.Drawing.Point(126, 38);
        baseYLabel.Name = StringTable.Get(1491537019);
        baseYLabel.Size = new System.Drawing.Size(15, 13);
        baseYLabel.TabIndex = 6;
        baseYLabel.Text = StringTable.Get(1491406848);
        baseYUpDown.DecimalPlaces = 4;
        baseYUpDown.Location = new System.Drawing.Point(149, 36);
        baseYUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        baseYUpDown.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        baseYUpDown.Name = StringTable.Get(1491537296);
        baseYUpDown.Size = new System.Drawing.Size(80, 20);
        baseYUpDown.TabIndex = 7;
        AcceptButton = okButton;
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(378, 609);
        Controls.Add(baseGroupBox);
        Controls.Add(secondHeaderLabel);
        Controls.Add(firstHeaderLabel);
        Controls.Add(pointGroupBox);
        Controls.Add(pointListView);
        Controls.Add(cancelButton);
        Controls.Add(calculateButton);
        Controls.Add(resultGroupBox);
        Controls.Add(okButton);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(1491536713);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.Get(1491337612);
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(SectionEditorForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(firstXUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(firstYUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(firstZUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(secondXUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(secondYUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(secondZUpDown)).EndInit();
        resultGroupBox.ResumeLayout(false);
        resultGroupBox.PerformLayout();
        pointGroupBox.ResumeLayout(false);
        pointGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(secondPointXUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(secondPointYUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(firstPointXUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(firstPointYUpDown)).EndInit();
        baseGroupBox.ResumeLayout(false);
        baseGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(heightUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(baseXUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(baseYUpDown)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Per-row data kept in each list row's Tag.
    /// </summary>
    private sealed class ListItemData
    {
        /// <summary>
        /// Both points are stored in millimeters.
        /// </summary>
        public AxisScalar FirstPoint;

        public AxisScalar SecondPoint;

        /// <summary>
        /// A point enters the fit and the saved file only when its flag is set.
        /// </summary>
        public bool HasFirst;

        public bool HasSecond;

        public int Marker = -1;

        /// <summary>
        /// Position in the generated point list, or -1 for rows added by hand or loaded from a
        /// file.
        /// </summary>
        public int Index = -1;
    }
}
