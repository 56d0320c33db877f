/*
 * Edits the tool sensor grid settings in a small modal dialog. ShowGridDialog translates the
 * captions for the current language, converts each stored setting into the machine's display
 * units, and loads it into a numeric box before showing the form modally. Pressing OK runs
 * bOk_Click, which reads the six boxes in the same display units and stores them converted to
 * millimeters; the button's DialogResult then closes the dialog. Closing the window any other way
 * writes nothing back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CncMachine;

public sealed class ToolSensorGridForm : Form
{
    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button bOk;
    private System.Windows.Forms.GroupBox gbSetting;
    private System.Windows.Forms.NumericUpDown nbCoarsePenetrationDistance;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.NumericUpDown nbRetract_Distance;
    private System.Windows.Forms.NumericUpDown nbGrid_Height;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.NumericUpDown nbGrid_Length;
    private System.Windows.Forms.NumericUpDown nbGrid_OffsetY;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.NumericUpDown nbGrid_OffsetX;

    /// <summary>
    /// InitializeComponent runs first so that the controls exist before the optional binder is
    /// loaded and applied.
    /// </summary>
    public ToolSensorGridForm()
    {
        InitializeComponent();
        if (AppContext.UseFormBinding())
        {
            FormBinder binder = new FormBinder();
            binder.Load(AppContext.GetBindingData());
            binder.Apply(this);
        }

        return;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Suspending layout and calling BeginInit on each numeric box defers layout and value checks
    /// until every property, including Minimum and Maximum, is set; the matching EndInit and
    /// ResumeLayout calls at the end must stay paired with them. Boxes without an explicit Minimum
    /// keep the NumericUpDown default of 0. The offset and length boxes set the decimal sign bit,
    /// which gives a minimum of -100000.
    /// </summary>
    private void InitializeComponent()
    {
        bOk = new Button();
        gbSetting = new GroupBox();
        nbCoarsePenetrationDistance = new NumericUpDown();
        label12 = new Label();
        label17 = new Label();
        nbRetract_Distance = new NumericUpDown();
        nbGrid_Height = new NumericUpDown();
        label14 = new Label();
        label5 = new Label();
        nbGrid_Length = new NumericUpDown();
        nbGrid_OffsetY = new NumericUpDown();
        label1 = new Label();
        label4 = new Label();
        nbGrid_OffsetX = new NumericUpDown();
        gbSetting.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) nbCoarsePenetrationDistance).BeginInit();
        ((System.ComponentModel.ISupportInitialize) nbRetract_Distance).BeginInit();
        ((System.ComponentModel.ISupportInitialize) nbGrid_Height).BeginInit();
        ((System.ComponentModel.ISupportInitialize) nbGrid_Length).BeginInit();
        ((System.ComponentModel.ISupportInitialize) nbGrid_OffsetY).BeginInit();
        ((System.ComponentModel.ISupportInitialize) nbGrid_OffsetX).BeginInit();
        SuspendLayout();
        bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        bOk.DialogResult = DialogResult.OK;
        bOk.Location = new System.Drawing.Point(145, 185);
        bOk.Name = "bOk";
        bOk.Size = new System.Drawing.Size(75, 23);
        bOk.TabIndex = 1;
        bOk.Text = StringTable.Get(1491424847);
        bOk.UseVisualStyleBackColor = true;
        bOk.Click += bOk_Click;
        gbSetting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbSetting.Controls.Add(nbCoarsePenetrationDistance);
        gbSetting.Controls.Add(label12);
        gbSetting.Controls.Add(label17);
        gbSetting.Controls.Add(nbRetract_Distance);
        gbSetting.Controls.Add(nbGrid_Height);
        gbSetting.Controls.Add(label14);
        gbSetting.Controls.Add(label5);
        gbSetting.Controls.Add(nbGrid_Length);
        gbSetting.Controls.Add(nbGrid_OffsetY);
        gbSetting.Controls.Add(label1);
        gbSetting.Controls.Add(label4);
        gbSetting.Controls.Add(nbGrid_OffsetX);
        gbSetting.Location = new System.Drawing.Point(12, 12);
        gbSetting.Name = "gbSetting";
        gbSetting.Size = new System.Drawing.Size(210, 162);
        gbSetting.TabIndex = 5;
        gbSetting.TabStop = false;
        gbSetting.Text = StringTable.Get(1491556957);
        nbCoarsePenetrationDistance.DecimalPlaces = 4;
        nbCoarsePenetrationDistance.Location = new System.Drawing.Point(10, 131);
        nbCoarsePenetrationDistance.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        nbCoarsePenetrationDistance.Name = "nbCoarsePenetrationDistance";
        nbCoarsePenetrationDistance.Size = new System.Drawing.Size(80, 20);
        nbCoarsePenetrationDistance.TabIndex = 56;
        nbCoarsePenetrationDistance.Tag = StringTable.Get(1491420720);
        label12.AutoSize = true;
        label12.Location = new System.Drawing.Point(7, 115);
        label12.Name = "label12";
        label12.Size = new System.Drawing.Size(84, 13);
        label12.TabIndex = 55;
        label12.Text = StringTable.Get(1491376378);
        label17.AutoSize = true;
        label17.Location = new System.Drawing.Point(113, 19);
        label17.Name = "label17";
        label17.Size = new System.Drawing.Size(42, 13);
        label17.TabIndex = 24;
        label17.Text = StringTable.Get(1491555170);
        nbRetract_Distance.DecimalPlaces = 4;
        nbRetract_Distance.Location = new System.Drawing.Point(116, 35);
        nbRetract_Distance.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
        nbRetract_Distance.Name = "nbRetract_Distance";
        nbRetract_Distance.Size = new System.Drawing.Size(80, 20);
        nbRetract_Distance.TabIndex = 25;
        nbRetract_Distance.Tag = StringTable.Get(1491420720);
        nbRetract_Distance.Value = new decimal(new int[] { 15, 0, 0, 0 });
        nbGrid_Height.DecimalPlaces = 4;
        nbGrid_Height.Location = new System.Drawing.Point(10, 35);
        nbGrid_Height.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        nbGrid_Height.Name = "nbGrid_Height";
        nbGrid_Height.Size = new System.Drawing.Size(80, 20);
        nbGrid_Height.TabIndex = 23;
        nbGrid_Height.Tag = StringTable.Get(1491420720);
        label14.AutoSize = true;
        label14.Location = new System.Drawing.Point(7, 19);
        label14.Name = "label14";
        label14.Size = new System.Drawing.Size(38, 13);
        label14.TabIndex = 22;
        label14.Text = StringTable.Get(1491457863);
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(113, 71);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(40, 13);
        label5.TabIndex = 20;
        label5.Text = StringTable.Get(1491425825);
        nbGrid_Length.DecimalPlaces = 4;
        nbGrid_Length.Location = new System.Drawing.Point(116, 87);
        nbGrid_Length.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        nbGrid_Length.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        nbGrid_Length.Name = "nbGrid_Length";
        nbGrid_Length.Size = new System.Drawing.Size(80, 20);
        nbGrid_Length.TabIndex = 21;
        nbGrid_OffsetY.DecimalPlaces = 4;
        nbGrid_OffsetY.Location = new System.Drawing.Point(28, 87);
        nbGrid_OffsetY.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        nbGrid_OffsetY.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        nbGrid_OffsetY.Name = "nbGrid_OffsetY";
        nbGrid_OffsetY.Size = new System.Drawing.Size(80, 20);
        nbGrid_OffsetY.TabIndex = 19;
        label1.AutoSize = true;
        label1.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 238);
        label1.Location = new System.Drawing.Point(7, 63);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(15, 13);
        label1.TabIndex = 16;
        label1.Text = StringTable.Get(1491406872);
        label4.AutoSize = true;
        label4.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 238);
        label4.Location = new System.Drawing.Point(7, 89);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(15, 13);
        label4.TabIndex = 18;
        label4.Text = StringTable.Get(1491406848);
        nbGrid_OffsetX.DecimalPlaces = 4;
        nbGrid_OffsetX.Location = new System.Drawing.Point(28, 61);
        nbGrid_OffsetX.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        nbGrid_OffsetX.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        nbGrid_OffsetX.Name = "nbGrid_OffsetX";
        nbGrid_OffsetX.Size = new System.Drawing.Size(80, 20);
        nbGrid_OffsetX.TabIndex = 17;
        AcceptButton = bOk;
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(234, 220);
        Controls.Add(gbSetting);
        Controls.Add(bOk);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ToolSensorGridSetting";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(1491552632);
        gbSetting.ResumeLayout(false);
        gbSetting.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) nbCoarsePenetrationDistance).EndInit();
        ((System.ComponentModel.ISupportInitialize) nbRetract_Distance).EndInit();
        ((System.ComponentModel.ISupportInitialize) nbGrid_Height).EndInit();
        ((System.ComponentModel.ISupportInitialize) nbGrid_Length).EndInit();
        ((System.ComponentModel.ISupportInitialize) nbGrid_OffsetY).EndInit();
        ((System.ComponentModel.ISupportInitialize) nbGrid_OffsetX).EndInit();
        ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Captions and values are filled here, not in the constructor, so a plain ShowDialog call
    /// would show the designer defaults. Each Translate call passes a key together with the current
    /// caption.
    /// </summary>
    public DialogResult ShowGridDialog(Form owner)
    {
        bOk.Text = AppContext.GetResourceCatalog()
            .Translate(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491424859), bOk.Text);
        gbSetting.Text = AppContext.GetResourceCatalog()
            .Translate(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491556912), gbSetting.Text);
        label14.Text = AppContext.GetResourceCatalog()
            .Translate(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491557129), label14.Text);
        label17.Text = AppContext.GetResourceCatalog()
            .Translate(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491557284), label17.Text);
        label5.Text = AppContext.GetResourceCatalog()
            .Translate(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491557206), label5.Text);
        label12.Text = AppContext.GetResourceCatalog()
            .Translate(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491557279), label12.Text);
        // Each value is converted to UnitsCNC and then clamped with Min and Max, because assigning
        // a NumericUpDown Value outside its range throws. For example, a height that converts to
        // -5 shows as 0, and a retract of 6000 shows as 5000. Pressing OK then saves the clamped
        // number.
        nbGrid_Height.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Grid_Height
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbGrid_Height.Maximum),
            nbGrid_Height.Minimum);
        nbRetract_Distance.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Grid_Retract
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbRetract_Distance.Maximum),
            nbRetract_Distance.Minimum);
        nbGrid_OffsetX.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Grid_X
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbGrid_OffsetX.Maximum),
            nbGrid_OffsetX.Minimum);
        nbGrid_OffsetY.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Grid_Y
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbGrid_OffsetY.Maximum),
            nbGrid_OffsetY.Minimum);
        nbGrid_Length.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Grid_Length
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbGrid_Length.Maximum),
            nbGrid_Length.Minimum);
        nbCoarsePenetrationDistance.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Grid_ReturnDistance
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbCoarsePenetrationDistance.Maximum),
            nbCoarsePenetrationDistance.Minimum);
        // Keeps the dialog above other windows while it is modal to owner.
        TopMost = true;
        return ShowDialog(owner);
    }

    /// <summary>
    /// Runs before the OK DialogResult closes the form. Each box is read as a number in UnitsCNC
    /// and converted to millimeters, so the settings hold millimeters whichever display unit is
    /// active; ShowGridDialog performs the reverse conversion.
    /// </summary>
    private void bOk_Click(object sender, EventArgs e)
    {
        AppSettings.GetCurrent().ToolSensor_Grid_Height =
            VALUE.FromDecimal(nbGrid_Height.Value, AppSettings.GetCurrent().UnitsCNC)
                .ToVALUE(AxisMapper.UNITS.Millimeters);
        var retract = VALUE.FromDecimal(nbRetract_Distance.Value, AppSettings.GetCurrent().UnitsCNC);
        AppSettings.GetCurrent().ToolSensor_Grid_Retract = retract.ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetCurrent().ToolSensor_Grid_X =
            VALUE.FromDecimal(nbGrid_OffsetX.Value, AppSettings.GetCurrent().UnitsCNC)
                .ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetCurrent().ToolSensor_Grid_Y =
            VALUE.FromDecimal(nbGrid_OffsetY.Value, AppSettings.GetCurrent().UnitsCNC)
                .ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetCurrent().ToolSensor_Grid_Length =
            VALUE.FromDecimal(nbGrid_Length.Value, AppSettings.GetCurrent().UnitsCNC)
                .ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetCurrent().ToolSensor_Grid_ReturnDistance =
            VALUE.FromDecimal(nbCoarsePenetrationDistance.Value, AppSettings.GetCurrent().UnitsCNC)
                .ToVALUE(AxisMapper.UNITS.Millimeters);
    }
}
