/*
 * Edits the X, Y and Z tool sensor offsets in a modal dialog. ShowOffsetDialog translates the
 * button and group captions, loads each offset converted into UnitsCNC and clamped to the box
 * range, and shows the form. bOk_Click converts the three entered values back to millimeters and
 * stores them before the OK result closes the dialog.
 */
using System;
using System.Windows.Forms;
using CncMachine;

public sealed class ToolSensorOffsetForm : Form
{
    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button bOk;
    private System.Windows.Forms.GroupBox gbSetting;
    private System.Windows.Forms.NumericUpDown nbOffsetZ;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown nbOffsetY;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown nbOffsetX;
    private System.Windows.Forms.Label label1;

    /// <summary>
    /// InitializeComponent runs before the optional binder so that the controls the binder is
    /// applied to already exist.
    /// </summary>
    public ToolSensorOffsetForm()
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
    /// The Minimum arrays set the decimal sign bit, which makes each box's lower bound -100000.
    /// </summary>
    private void InitializeComponent()
    {
        bOk = new Button();
        gbSetting = new GroupBox();
        nbOffsetZ = new NumericUpDown();
        label3 = new Label();
        nbOffsetY = new NumericUpDown();
        label2 = new Label();
        nbOffsetX = new NumericUpDown();
        label1 = new Label();
        gbSetting.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) nbOffsetZ).BeginInit();
        ((System.ComponentModel.ISupportInitialize) nbOffsetY).BeginInit();
        ((System.ComponentModel.ISupportInitialize) nbOffsetX).BeginInit();
        SuspendLayout();
        bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        bOk.DialogResult = DialogResult.OK;
        bOk.Location = new System.Drawing.Point(146, 130);
        bOk.Name = "bOk";
        bOk.Size = new System.Drawing.Size(75, 23);
        bOk.TabIndex = 1;
        bOk.Text = StringTable.Get(1491424847);
        bOk.UseVisualStyleBackColor = true;
        bOk.Click += bOk_Click;
        gbSetting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gbSetting.Controls.Add(nbOffsetZ);
        gbSetting.Controls.Add(label3);
        gbSetting.Controls.Add(nbOffsetY);
        gbSetting.Controls.Add(label2);
        gbSetting.Controls.Add(nbOffsetX);
        gbSetting.Controls.Add(label1);
        gbSetting.Location = new System.Drawing.Point(12, 12);
        gbSetting.Name = "gbSetting";
        gbSetting.Size = new System.Drawing.Size(210, 106);
        gbSetting.TabIndex = 6;
        gbSetting.TabStop = false;
        gbSetting.Text = StringTable.Get(1491555482);
        nbOffsetZ.DecimalPlaces = 4;
        nbOffsetZ.Location = new System.Drawing.Point(28, 71);
        nbOffsetZ.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        nbOffsetZ.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        nbOffsetZ.Name = "nbOffsetZ";
        nbOffsetZ.Size = new System.Drawing.Size(80, 20);
        nbOffsetZ.TabIndex = 10;
        label3.AutoSize = true;
        label3.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 238);
        label3.Location = new System.Drawing.Point(7, 73);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(15, 13);
        label3.TabIndex = 9;
        label3.Text = StringTable.Get(1491406856);
        nbOffsetY.DecimalPlaces = 4;
        nbOffsetY.Location = new System.Drawing.Point(28, 45);
        nbOffsetY.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        nbOffsetY.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        nbOffsetY.Name = "nbOffsetY";
        nbOffsetY.Size = new System.Drawing.Size(80, 20);
        nbOffsetY.TabIndex = 8;
        label2.AutoSize = true;
        label2.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 238);
        label2.Location = new System.Drawing.Point(7, 47);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(15, 13);
        label2.TabIndex = 7;
        label2.Text = StringTable.Get(1491406848);
        nbOffsetX.DecimalPlaces = 4;
        nbOffsetX.Location = new System.Drawing.Point(28, 19);
        nbOffsetX.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        nbOffsetX.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
        nbOffsetX.Name = "nbOffsetX";
        nbOffsetX.Size = new System.Drawing.Size(80, 20);
        nbOffsetX.TabIndex = 6;
        label1.AutoSize = true;
        label1.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 238);
        label1.Location = new System.Drawing.Point(7, 21);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(15, 13);
        label1.TabIndex = 5;
        label1.Text = StringTable.Get(1491406872);
        AcceptButton = bOk;
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(235, 165);
        Controls.Add(gbSetting);
        Controls.Add(bOk);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ToolSensorOffsetSensing";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(1491552632);
        gbSetting.ResumeLayout(false);
        gbSetting.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) nbOffsetZ).EndInit();
        ((System.ComponentModel.ISupportInitialize) nbOffsetY).EndInit();
        ((System.ComponentModel.ISupportInitialize) nbOffsetX).EndInit();
        ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// All three boxes range from -100000 to 100000. A converted offset of 150000 is shown as
    /// 100000 and is saved that way if OK is pressed.
    /// </summary>
    public DialogResult ShowOffsetDialog(Form owner)
    {
        bOk.Text = AppContext.GetResourceCatalog()
            .Translate(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491424859), bOk.Text);
        gbSetting.Text = AppContext.GetResourceCatalog()
            .Translate(AppSettings.GetCurrent().LanguageIdx, StringTable.Get(1491556222), gbSetting.Text);
        // Clamping with Min and then Max keeps each assignment inside the box range, because an
        // out-of-range Value throws.
        nbOffsetX.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Offset_X
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbOffsetX.Maximum), nbOffsetX.Minimum);
        nbOffsetY.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Offset_Y
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbOffsetY.Maximum), nbOffsetY.Minimum);
        nbOffsetZ.Value = Math.Max(
            Math.Min(
                (decimal) AppSettings.GetCurrent().ToolSensor_Offset_Z
                    .ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, nbOffsetZ.Maximum), nbOffsetZ.Minimum);
        TopMost = true;
        return ShowDialog(owner);
    }

    /// <summary>
    /// Only this handler writes the offsets. Closing the window without pressing OK leaves the
    /// stored settings unchanged.
    /// </summary>
    private void bOk_Click(object sender, EventArgs e)
    {
        AppSettings.GetCurrent().ToolSensor_Offset_X =
            VALUE.FromDecimal(nbOffsetX.Value, AppSettings.GetCurrent().UnitsCNC)
                .ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetCurrent().ToolSensor_Offset_Y =
            VALUE.FromDecimal(nbOffsetY.Value, AppSettings.GetCurrent().UnitsCNC)
                .ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetCurrent().ToolSensor_Offset_Z =
            VALUE.FromDecimal(nbOffsetZ.Value, AppSettings.GetCurrent().UnitsCNC)
                .ToVALUE(AxisMapper.UNITS.Millimeters);
    }
}
