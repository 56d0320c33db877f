/*
 * Lets the user edit the tool sensor settings held by AppSettings, in four sections of numeric
 * fields: movable, edge, grid and offset. ShowSettingsDialog translates the captions and reads
 * each stored setting. It converts each one into the machine units given by UnitsCNC, clamps it
 * into its field's range and then shows the form modally. OkButton_Click runs the reverse path: it
 * reads each field as a value in UnitsCNC and stores it converted to millimeters. Only that click
 * writes back, so closing the window any other way leaves the settings as they were. Edge count is
 * the one field that carries a plain integer with no unit conversion.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// A fixed-size tool window whose state lives only in its controls and in the shared AppSettings
/// object; it keeps no copy of the settings in fields of its own.
/// </summary>
public sealed class ToolSensorSettingsForm : Form {
    private IContainer components;
    private Button okButton;
    /// <summary>
    /// Movable section: height, retract and return distance. Their numerics accept 0 up to 100000,
    /// 5000 and 10000 respectively, since no Minimum is set and NumericUpDown defaults it to 0.
    /// </summary>
    private GroupBox movableGroupBox;
    private NumericUpDown movableReturnDistanceNumeric;
    private NumericUpDown movableHeightNumeric;
    private Label movableReturnDistanceLabel;
    private Label movableHeightLabel;
    private Label movableRetractLabel;
    private NumericUpDown movableRetractNumeric;
    /// <summary>
    /// Edge section: size ranges from -100000 to 100000, while count is a whole-number field from 2
    /// to 50 starting at 5. Retract, length and return distance have no Minimum and so stay
    /// non-negative.
    /// </summary>
    private GroupBox edgeGroupBox;
    private NumericUpDown edgeReturnDistanceNumeric;
    private NumericUpDown edgeCountNumeric;
    private Label edgeReturnDistanceLabel;
    private Label edgeLengthLabel;
    private NumericUpDown edgeLengthNumeric;
    private Label edgeSizeLabel;
    private Label edgeCountLabel;
    private Label edgeRetractLabel;
    private NumericUpDown edgeSizeNumeric;
    private NumericUpDown edgeRetractNumeric;
    /// <summary>
    /// Grid section: X, Y and length accept -100000 to 100000, while height, retract and return
    /// distance have no Minimum and so cannot go below 0.
    /// </summary>
    private GroupBox gridGroupBox;
    private NumericUpDown gridReturnDistanceNumeric;
    private Label gridReturnDistanceLabel;
    private Label gridRetractLabel;
    private NumericUpDown gridRetractNumeric;
    private NumericUpDown gridHeightNumeric;
    private Label gridHeightLabel;
    private Label gridLengthLabel;
    private NumericUpDown gridLengthNumeric;
    private NumericUpDown gridYNumeric;
    private Label gridXLabel;
    private Label gridYLabel;
    private NumericUpDown gridXNumeric;
    /// <summary>
    /// Offset section: X, Y and Z each span -100000 to 100000 with four decimal places.
    /// </summary>
    private GroupBox offsetGroupBox;
    private NumericUpDown offsetZNumeric;
    private Label offsetZLabel;
    private NumericUpDown offsetYNumeric;
    private Label offsetYLabel;
    private NumericUpDown offsetXNumeric;
    private Label offsetXLabel;
    /// <summary>
    /// Builds the controls first, so that binder.Apply(this) runs on a fully built form when
    /// localization is enabled.
    /// </summary>
    public ToolSensorSettingsForm() {
        this.InitializeComponent();
        if (AppContext.IsLocalizationEnabled()) {
            FormBinder binder = new FormBinder();
            binder.SetSource(AppContext.GetFormBinderSource());
            binder.Apply(this);
        }
    }
    /// <summary>
    /// Releases the components container only on the Disposing path, not from a finalizer, then
    /// lets Form release its controls.
    /// </summary>
    protected override void Dispose(bool Disposing) {
        if (Disposing){
            if (components != null) {
                components.Dispose();
            }
        };
        base.Dispose(Disposing);
    }
    /// <summary>
    /// Layout is suspended and every numeric is put into ISupportInitialize mode before any
    /// property is set. This lets Value, Minimum and Maximum be assigned in any order without range
    /// checks firing midway; EndInit and ResumeLayout at the end apply them. The negative Minimum
    /// constants use the decimal bit-array form, whose last element sets the sign bit, giving
    /// -100000. AutoScaleMode None keeps the pixel positions fixed.
    /// </summary>
    private void InitializeComponent() {
        this.okButton = new Button();
        this.movableGroupBox = new GroupBox();
        this.movableReturnDistanceNumeric = new NumericUpDown();
        this.movableHeightNumeric = new NumericUpDown();
        this.movableReturnDistanceLabel = new Label();
        this.movableHeightLabel = new Label();
        this.movableRetractLabel = new Label();
        this.movableRetractNumeric = new NumericUpDown();
        this.edgeGroupBox = new GroupBox();
        this.edgeReturnDistanceNumeric = new NumericUpDown();
        this.edgeCountNumeric = new NumericUpDown();
        this.edgeReturnDistanceLabel = new Label();
        this.edgeLengthLabel = new Label();
        this.edgeLengthNumeric = new NumericUpDown();
        this.edgeSizeLabel = new Label();
        this.edgeCountLabel = new Label();
        this.edgeRetractLabel = new Label();
        this.edgeSizeNumeric = new NumericUpDown();
        this.edgeRetractNumeric = new NumericUpDown();
        this.gridGroupBox = new GroupBox();
        this.gridReturnDistanceNumeric = new NumericUpDown();
        this.gridReturnDistanceLabel = new Label();
        this.gridRetractLabel = new Label();
        this.gridRetractNumeric = new NumericUpDown();
        this.gridHeightNumeric = new NumericUpDown();
        this.gridHeightLabel = new Label();
        this.gridLengthLabel = new Label();
        this.gridLengthNumeric = new NumericUpDown();
        this.gridYNumeric = new NumericUpDown();
        this.gridXLabel = new Label();
        this.gridYLabel = new Label();
        this.gridXNumeric = new NumericUpDown();
        this.offsetGroupBox = new GroupBox();
        this.offsetZNumeric = new NumericUpDown();
        this.offsetZLabel = new Label();
        this.offsetYNumeric = new NumericUpDown();
        this.offsetYLabel = new Label();
        this.offsetXNumeric = new NumericUpDown();
        this.offsetXLabel = new Label();
        this.movableGroupBox.SuspendLayout();
        ((ISupportInitialize)(this.movableReturnDistanceNumeric)).BeginInit();
        ((ISupportInitialize)(this.movableHeightNumeric)).BeginInit();
        ((ISupportInitialize)(this.movableRetractNumeric)).BeginInit();
        this.edgeGroupBox.SuspendLayout();
        ((ISupportInitialize)(this.edgeReturnDistanceNumeric)).BeginInit();
        ((ISupportInitialize)(this.edgeCountNumeric)).BeginInit();
        ((ISupportInitialize)(this.edgeLengthNumeric)).BeginInit();
        ((ISupportInitialize)(this.edgeSizeNumeric)).BeginInit();
        ((ISupportInitialize)(this.edgeRetractNumeric)).BeginInit();
        this.gridGroupBox.SuspendLayout();
        ((ISupportInitialize)(this.gridReturnDistanceNumeric)).BeginInit();
        ((ISupportInitialize)(this.gridRetractNumeric)).BeginInit();
        ((ISupportInitialize)(this.gridHeightNumeric)).BeginInit();
        ((ISupportInitialize)(this.gridLengthNumeric)).BeginInit();
        ((ISupportInitialize)(this.gridYNumeric)).BeginInit();
        ((ISupportInitialize)(this.gridXNumeric)).BeginInit();
        this.offsetGroupBox.SuspendLayout();
        ((ISupportInitialize)(this.offsetZNumeric)).BeginInit();
        ((ISupportInitialize)(this.offsetYNumeric)).BeginInit();
        ((ISupportInitialize)(this.offsetXNumeric)).BeginInit();
        this.SuspendLayout();
        this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(359, 309);
        this.okButton.Name = StringTable.Get(1491424859);
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = StringTable.Get(1491424847);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        this.movableGroupBox.Controls.Add(this.movableReturnDistanceNumeric);
        this.movableGroupBox.Controls.Add(this.movableHeightNumeric);
        this.movableGroupBox.Controls.Add(this.movableReturnDistanceLabel);
        this.movableGroupBox.Controls.Add(this.movableHeightLabel);
        this.movableGroupBox.Controls.Add(this.movableRetractLabel);
        this.movableGroupBox.Controls.Add(this.movableRetractNumeric);
        this.movableGroupBox.Location = new System.Drawing.Point(12, 12);
        this.movableGroupBox.Name = StringTable.Get(1491554866);
        this.movableGroupBox.Size = new System.Drawing.Size(210, 119);
        this.movableGroupBox.TabIndex = 3;
        this.movableGroupBox.TabStop = false;
        this.movableGroupBox.Text = StringTable.Get(1491554899);
        this.movableReturnDistanceNumeric.DecimalPlaces = 4;
        this.movableReturnDistanceNumeric.Location = new System.Drawing.Point(10, 74);
        this.movableReturnDistanceNumeric.Maximum = new decimal(new int[] {
                10000,
                0,
                0,
                0});
        this.movableReturnDistanceNumeric.Name = StringTable.Get(1491555249);
        this.movableReturnDistanceNumeric.Size = new System.Drawing.Size(80, 20);
        this.movableReturnDistanceNumeric.TabIndex = 54;
        this.movableReturnDistanceNumeric.Tag = StringTable.Get(1491420720);
        this.movableHeightNumeric.DecimalPlaces = 4;
        this.movableHeightNumeric.Location = new System.Drawing.Point(10, 35);
        this.movableHeightNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.movableHeightNumeric.Name = StringTable.Get(1491555267);
        this.movableHeightNumeric.Size = new System.Drawing.Size(80, 20);
        this.movableHeightNumeric.TabIndex = 10;
        this.movableHeightNumeric.Tag = StringTable.Get(1491420720);
        this.movableReturnDistanceLabel.AutoSize = true;
        this.movableReturnDistanceLabel.Location = new System.Drawing.Point(7, 58);
        this.movableReturnDistanceLabel.Name = StringTable.Get(1491555309);
        this.movableReturnDistanceLabel.Size = new System.Drawing.Size(84, 13);
        this.movableReturnDistanceLabel.TabIndex = 53;
        this.movableReturnDistanceLabel.Text = StringTable.Get(1491376378);
        this.movableHeightLabel.AutoSize = true;
        this.movableHeightLabel.Location = new System.Drawing.Point(7, 19);
        this.movableHeightLabel.Name = StringTable.Get(1491555135);
        this.movableHeightLabel.Size = new System.Drawing.Size(38, 13);
        this.movableHeightLabel.TabIndex = 8;
        this.movableHeightLabel.Text = StringTable.Get(1491457863);
        this.movableRetractLabel.AutoSize = true;
        this.movableRetractLabel.Location = new System.Drawing.Point(113, 19);
        this.movableRetractLabel.Name = StringTable.Get(1491555161);
        this.movableRetractLabel.Size = new System.Drawing.Size(42, 13);
        this.movableRetractLabel.TabIndex = 13;
        this.movableRetractLabel.Text = StringTable.Get(1491555170);
        this.movableRetractNumeric.DecimalPlaces = 4;
        this.movableRetractNumeric.Location = new System.Drawing.Point(116, 35);
        this.movableRetractNumeric.Maximum = new decimal(new int[] {
                5000,
                0,
                0,
                0});
        this.movableRetractNumeric.Name = StringTable.Get(1491554452);
        this.movableRetractNumeric.Size = new System.Drawing.Size(80, 20);
        this.movableRetractNumeric.TabIndex = 14;
        this.movableRetractNumeric.Tag = StringTable.Get(1491420720);
        this.movableRetractNumeric.Value = new decimal(new int[] {
                15,
                0,
                0,
                0});
        this.edgeGroupBox.Controls.Add(this.edgeReturnDistanceNumeric);
        this.edgeGroupBox.Controls.Add(this.edgeCountNumeric);
        this.edgeGroupBox.Controls.Add(this.edgeReturnDistanceLabel);
        this.edgeGroupBox.Controls.Add(this.edgeLengthLabel);
        this.edgeGroupBox.Controls.Add(this.edgeLengthNumeric);
        this.edgeGroupBox.Controls.Add(this.edgeSizeLabel);
        this.edgeGroupBox.Controls.Add(this.edgeCountLabel);
        this.edgeGroupBox.Controls.Add(this.edgeRetractLabel);
        this.edgeGroupBox.Controls.Add(this.edgeSizeNumeric);
        this.edgeGroupBox.Controls.Add(this.edgeRetractNumeric);
        this.edgeGroupBox.Location = new System.Drawing.Point(12, 137);
        this.edgeGroupBox.Name = StringTable.Get(1491556584);
        this.edgeGroupBox.Size = new System.Drawing.Size(210, 162);
        this.edgeGroupBox.TabIndex = 4;
        this.edgeGroupBox.TabStop = false;
        this.edgeGroupBox.Text = StringTable.Get(1491556405);
        this.edgeReturnDistanceNumeric.DecimalPlaces = 4;
        this.edgeReturnDistanceNumeric.Location = new System.Drawing.Point(10, 113);
        this.edgeReturnDistanceNumeric.Maximum = new decimal(new int[] {
                10000,
                0,
                0,
                0});
        this.edgeReturnDistanceNumeric.Name = StringTable.Get(1491556386);
        this.edgeReturnDistanceNumeric.Size = new System.Drawing.Size(80, 20);
        this.edgeReturnDistanceNumeric.TabIndex = 54;
        this.edgeReturnDistanceNumeric.Tag = StringTable.Get(1491420720);
        this.edgeCountNumeric.Location = new System.Drawing.Point(10, 74);
        this.edgeCountNumeric.Maximum = new decimal(new int[] {
                50,
                0,
                0,
                0});
        this.edgeCountNumeric.Minimum = new decimal(new int[] {
                2,
                0,
                0,
                0});
        this.edgeCountNumeric.Name = StringTable.Get(1491556471);
        this.edgeCountNumeric.Size = new System.Drawing.Size(80, 20);
        this.edgeCountNumeric.TabIndex = 12;
        this.edgeCountNumeric.Tag = StringTable.Get(1491420720);
        this.edgeCountNumeric.Value = new decimal(new int[] {
                5,
                0,
                0,
                0});
        this.edgeReturnDistanceLabel.AutoSize = true;
        this.edgeReturnDistanceLabel.Location = new System.Drawing.Point(7, 97);
        this.edgeReturnDistanceLabel.Name = StringTable.Get(1491556757);
        this.edgeReturnDistanceLabel.Size = new System.Drawing.Size(84, 13);
        this.edgeReturnDistanceLabel.TabIndex = 53;
        this.edgeReturnDistanceLabel.Text = StringTable.Get(1491376378);
        this.edgeLengthLabel.AutoSize = true;
        this.edgeLengthLabel.Location = new System.Drawing.Point(113, 58);
        this.edgeLengthLabel.Name = StringTable.Get(1491556794);
        this.edgeLengthLabel.Size = new System.Drawing.Size(40, 13);
        this.edgeLengthLabel.TabIndex = 9;
        this.edgeLengthLabel.Text = StringTable.Get(1491425825);
        this.edgeLengthNumeric.DecimalPlaces = 4;
        this.edgeLengthNumeric.Location = new System.Drawing.Point(116, 74);
        this.edgeLengthNumeric.Maximum = new decimal(new int[] {
                5000,
                0,
                0,
                0});
        this.edgeLengthNumeric.Name = StringTable.Get(1491556807);
        this.edgeLengthNumeric.Size = new System.Drawing.Size(80, 20);
        this.edgeLengthNumeric.TabIndex = 10;
        this.edgeLengthNumeric.Tag = StringTable.Get(1491420720);
        this.edgeLengthNumeric.Value = new decimal(new int[] {
                10,
                0,
                0,
                0});
        this.edgeSizeLabel.AutoSize = true;
        this.edgeSizeLabel.Location = new System.Drawing.Point(7, 19);
        this.edgeSizeLabel.Name = StringTable.Get(1491556836);
        this.edgeSizeLabel.Size = new System.Drawing.Size(27, 13);
        this.edgeSizeLabel.TabIndex = 1;
        this.edgeSizeLabel.Text = StringTable.Get(1491442615);
        this.edgeCountLabel.AutoSize = true;
        this.edgeCountLabel.Location = new System.Drawing.Point(7, 58);
        this.edgeCountLabel.Name = StringTable.Get(1491556611);
        this.edgeCountLabel.Size = new System.Drawing.Size(35, 13);
        this.edgeCountLabel.TabIndex = 11;
        this.edgeCountLabel.Text = StringTable.Get(1491453268);
        this.edgeRetractLabel.AutoSize = true;
        this.edgeRetractLabel.Location = new System.Drawing.Point(113, 19);
        this.edgeRetractLabel.Name = StringTable.Get(1491556641);
        this.edgeRetractLabel.Size = new System.Drawing.Size(42, 13);
        this.edgeRetractLabel.TabIndex = 13;
        this.edgeRetractLabel.Text = StringTable.Get(1491555170);
        this.edgeSizeNumeric.DecimalPlaces = 4;
        this.edgeSizeNumeric.Location = new System.Drawing.Point(10, 35);
        this.edgeSizeNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.edgeSizeNumeric.Minimum = new decimal(new int[] {
                100000,
                0,
                0,
                -2147483648});
        this.edgeSizeNumeric.Name = StringTable.Get(1491556685);
        this.edgeSizeNumeric.Size = new System.Drawing.Size(80, 20);
        this.edgeSizeNumeric.TabIndex = 3;
        this.edgeRetractNumeric.DecimalPlaces = 4;
        this.edgeRetractNumeric.Location = new System.Drawing.Point(116, 35);
        this.edgeRetractNumeric.Maximum = new decimal(new int[] {
                5000,
                0,
                0,
                0});
        this.edgeRetractNumeric.Name = StringTable.Get(1491556716);
        this.edgeRetractNumeric.Size = new System.Drawing.Size(80, 20);
        this.edgeRetractNumeric.TabIndex = 14;
        this.edgeRetractNumeric.Tag = StringTable.Get(1491420720);
        this.edgeRetractNumeric.Value = new decimal(new int[] {
                15,
                0,
                0,
                0});
        this.gridGroupBox.Controls.Add(this.gridReturnDistanceNumeric);
        this.gridGroupBox.Controls.Add(this.gridReturnDistanceLabel);
        this.gridGroupBox.Controls.Add(this.gridRetractLabel);
        this.gridGroupBox.Controls.Add(this.gridRetractNumeric);
        this.gridGroupBox.Controls.Add(this.gridHeightNumeric);
        this.gridGroupBox.Controls.Add(this.gridHeightLabel);
        this.gridGroupBox.Controls.Add(this.gridLengthLabel);
        this.gridGroupBox.Controls.Add(this.gridLengthNumeric);
        this.gridGroupBox.Controls.Add(this.gridYNumeric);
        this.gridGroupBox.Controls.Add(this.gridXLabel);
        this.gridGroupBox.Controls.Add(this.gridYLabel);
        this.gridGroupBox.Controls.Add(this.gridXNumeric);
        this.gridGroupBox.Location = new System.Drawing.Point(228, 137);
        this.gridGroupBox.Name = StringTable.Get(1491556912);
        this.gridGroupBox.Size = new System.Drawing.Size(210, 162);
        this.gridGroupBox.TabIndex = 5;
        this.gridGroupBox.TabStop = false;
        this.gridGroupBox.Text = StringTable.Get(1491556957);
        this.gridReturnDistanceNumeric.DecimalPlaces = 4;
        this.gridReturnDistanceNumeric.Location = new System.Drawing.Point(10, 131);
        this.gridReturnDistanceNumeric.Maximum = new decimal(new int[] {
                10000,
                0,
                0,
                0});
        this.gridReturnDistanceNumeric.Name = StringTable.Get(1491556938);
        this.gridReturnDistanceNumeric.Size = new System.Drawing.Size(80, 20);
        this.gridReturnDistanceNumeric.TabIndex = 56;
        this.gridReturnDistanceNumeric.Tag = StringTable.Get(1491420720);
        this.gridReturnDistanceLabel.AutoSize = true;
        this.gridReturnDistanceLabel.Location = new System.Drawing.Point(7, 115);
        this.gridReturnDistanceLabel.Name = StringTable.Get(1491557279);
        this.gridReturnDistanceLabel.Size = new System.Drawing.Size(84, 13);
        this.gridReturnDistanceLabel.TabIndex = 55;
        this.gridReturnDistanceLabel.Text = StringTable.Get(1491376378);
        this.gridRetractLabel.AutoSize = true;
        this.gridRetractLabel.Location = new System.Drawing.Point(113, 19);
        this.gridRetractLabel.Name = StringTable.Get(1491557284);
        this.gridRetractLabel.Size = new System.Drawing.Size(42, 13);
        this.gridRetractLabel.TabIndex = 24;
        this.gridRetractLabel.Text = StringTable.Get(1491555170);
        this.gridRetractNumeric.DecimalPlaces = 4;
        this.gridRetractNumeric.Location = new System.Drawing.Point(116, 35);
        this.gridRetractNumeric.Maximum = new decimal(new int[] {
                5000,
                0,
                0,
                0});
        this.gridRetractNumeric.Name = StringTable.Get(1491557312);
        this.gridRetractNumeric.Size = new System.Drawing.Size(80, 20);
        this.gridRetractNumeric.TabIndex = 25;
        this.gridRetractNumeric.Tag = StringTable.Get(1491420720);
        this.gridRetractNumeric.Value = new decimal(new int[] {
                15,
                0,
                0,
                0});
        this.gridHeightNumeric.DecimalPlaces = 4;
        this.gridHeightNumeric.Location = new System.Drawing.Point(10, 35);
        this.gridHeightNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.gridHeightNumeric.Name = StringTable.Get(1491557356);
        this.gridHeightNumeric.Size = new System.Drawing.Size(80, 20);
        this.gridHeightNumeric.TabIndex = 23;
        this.gridHeightNumeric.Tag = StringTable.Get(1491420720);
        this.gridHeightLabel.AutoSize = true;
        this.gridHeightLabel.Location = new System.Drawing.Point(7, 19);
        this.gridHeightLabel.Name = StringTable.Get(1491557129);
        this.gridHeightLabel.Size = new System.Drawing.Size(38, 13);
        this.gridHeightLabel.TabIndex = 22;
        this.gridHeightLabel.Text = StringTable.Get(1491457863);
        this.gridLengthLabel.AutoSize = true;
        this.gridLengthLabel.Location = new System.Drawing.Point(113, 71);
        this.gridLengthLabel.Name = StringTable.Get(1491557206);
        this.gridLengthLabel.Size = new System.Drawing.Size(40, 13);
        this.gridLengthLabel.TabIndex = 20;
        this.gridLengthLabel.Text = StringTable.Get(1491425825);
        this.gridLengthNumeric.DecimalPlaces = 4;
        this.gridLengthNumeric.Location = new System.Drawing.Point(116, 87);
        this.gridLengthNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.gridLengthNumeric.Minimum = new decimal(new int[] {
                100000,
                0,
                0,
                -2147483648});
        this.gridLengthNumeric.Name = StringTable.Get(1491557235);
        this.gridLengthNumeric.Size = new System.Drawing.Size(80, 20);
        this.gridLengthNumeric.TabIndex = 21;
        this.gridYNumeric.DecimalPlaces = 4;
        this.gridYNumeric.Location = new System.Drawing.Point(28, 87);
        this.gridYNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.gridYNumeric.Minimum = new decimal(new int[] {
                100000,
                0,
                0,
                -2147483648});
        this.gridYNumeric.Name = StringTable.Get(1491556496);
        this.gridYNumeric.Size = new System.Drawing.Size(80, 20);
        this.gridYNumeric.TabIndex = 19;
        this.gridXLabel.AutoSize = true;
        this.gridXLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.gridXLabel.Location = new System.Drawing.Point(7, 63);
        this.gridXLabel.Name = StringTable.Get(1491556530);
        this.gridXLabel.Size = new System.Drawing.Size(15, 13);
        this.gridXLabel.TabIndex = 16;
        this.gridXLabel.Text = StringTable.Get(1491406872);
        this.gridYLabel.AutoSize = true;
        this.gridYLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.gridYLabel.Location = new System.Drawing.Point(7, 89);
        this.gridYLabel.Name = StringTable.Get(1491556564);
        this.gridYLabel.Size = new System.Drawing.Size(15, 13);
        this.gridYLabel.TabIndex = 18;
        this.gridYLabel.Text = StringTable.Get(1491406848);
        this.gridXNumeric.DecimalPlaces = 4;
        this.gridXNumeric.Location = new System.Drawing.Point(28, 61);
        this.gridXNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.gridXNumeric.Minimum = new decimal(new int[] {
                100000,
                0,
                0,
                -2147483648});
        this.gridXNumeric.Name = StringTable.Get(1491556598);
        this.gridXNumeric.Size = new System.Drawing.Size(80, 20);
        this.gridXNumeric.TabIndex = 17;
        this.offsetGroupBox.Controls.Add(this.offsetZNumeric);
        this.offsetGroupBox.Controls.Add(this.offsetZLabel);
        this.offsetGroupBox.Controls.Add(this.offsetYNumeric);
        this.offsetGroupBox.Controls.Add(this.offsetYLabel);
        this.offsetGroupBox.Controls.Add(this.offsetXNumeric);
        this.offsetGroupBox.Controls.Add(this.offsetXLabel);
        this.offsetGroupBox.Location = new System.Drawing.Point(228, 12);
        this.offsetGroupBox.Name = StringTable.Get(1491556222);
        this.offsetGroupBox.Size = new System.Drawing.Size(210, 119);
        this.offsetGroupBox.TabIndex = 6;
        this.offsetGroupBox.TabStop = false;
        this.offsetGroupBox.Text = StringTable.Get(1491555482);
        this.offsetZNumeric.DecimalPlaces = 4;
        this.offsetZNumeric.Location = new System.Drawing.Point(28, 71);
        this.offsetZNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.offsetZNumeric.Minimum = new decimal(new int[] {
                100000,
                0,
                0,
                -2147483648});
        this.offsetZNumeric.Name = StringTable.Get(1491555519);
        this.offsetZNumeric.Size = new System.Drawing.Size(80, 20);
        this.offsetZNumeric.TabIndex = 10;
        this.offsetZLabel.AutoSize = true;
        this.offsetZLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.offsetZLabel.Location = new System.Drawing.Point(7, 73);
        this.offsetZLabel.Name = StringTable.Get(1491555551);
        this.offsetZLabel.Size = new System.Drawing.Size(15, 13);
        this.offsetZLabel.TabIndex = 9;
        this.offsetZLabel.Text = StringTable.Get(1491406856);
        this.offsetYNumeric.DecimalPlaces = 4;
        this.offsetYNumeric.Location = new System.Drawing.Point(28, 45);
        this.offsetYNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.offsetYNumeric.Minimum = new decimal(new int[] {
                100000,
                0,
                0,
                -2147483648});
        this.offsetYNumeric.Name = StringTable.Get(1491555583);
        this.offsetYNumeric.Size = new System.Drawing.Size(80, 20);
        this.offsetYNumeric.TabIndex = 8;
        this.offsetYLabel.AutoSize = true;
        this.offsetYLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.offsetYLabel.Location = new System.Drawing.Point(7, 47);
        this.offsetYLabel.Name = StringTable.Get(1491555359);
        this.offsetYLabel.Size = new System.Drawing.Size(15, 13);
        this.offsetYLabel.TabIndex = 7;
        this.offsetYLabel.Text = StringTable.Get(1491406848);
        this.offsetXNumeric.DecimalPlaces = 4;
        this.offsetXNumeric.Location = new System.Drawing.Point(28, 19);
        this.offsetXNumeric.Maximum = new decimal(new int[] {
                100000,
                0,
                0,
                0});
        this.offsetXNumeric.Minimum = new decimal(new int[] {
                100000,
                0,
                0,
                -2147483648});
        this.offsetXNumeric.Name = StringTable.Get(1491555391);
        this.offsetXNumeric.Size = new System.Drawing.Size(80, 20);
        this.offsetXNumeric.TabIndex = 6;
        this.offsetXLabel.AutoSize = true;
        this.offsetXLabel.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.offsetXLabel.Location = new System.Drawing.Point(7, 21);
        this.offsetXLabel.Name = StringTable.Get(1491555423);
        this.offsetXLabel.Size = new System.Drawing.Size(15, 13);
        this.offsetXLabel.TabIndex = 5;
        this.offsetXLabel.Text = StringTable.Get(1491406872);
        this.AcceptButton = this.okButton;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(448, 344);
        this.Controls.Add(this.offsetGroupBox);
        this.Controls.Add(this.gridGroupBox);
        this.Controls.Add(this.edgeGroupBox);
        this.Controls.Add(this.movableGroupBox);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1491562804);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1491552632);
        this.movableGroupBox.ResumeLayout(false);
        this.movableGroupBox.PerformLayout();
        ((ISupportInitialize)(this.movableReturnDistanceNumeric)).EndInit();
        ((ISupportInitialize)(this.movableHeightNumeric)).EndInit();
        ((ISupportInitialize)(this.movableRetractNumeric)).EndInit();
        this.edgeGroupBox.ResumeLayout(false);
        this.edgeGroupBox.PerformLayout();
        ((ISupportInitialize)(this.edgeReturnDistanceNumeric)).EndInit();
        ((ISupportInitialize)(this.edgeCountNumeric)).EndInit();
        ((ISupportInitialize)(this.edgeLengthNumeric)).EndInit();
        ((ISupportInitialize)(this.edgeSizeNumeric)).EndInit();
        ((ISupportInitialize)(this.edgeRetractNumeric)).EndInit();
        this.gridGroupBox.ResumeLayout(false);
        this.gridGroupBox.PerformLayout();
        ((ISupportInitialize)(this.gridReturnDistanceNumeric)).EndInit();
        ((ISupportInitialize)(this.gridRetractNumeric)).EndInit();
        ((ISupportInitialize)(this.gridHeightNumeric)).EndInit();
        ((ISupportInitialize)(this.gridLengthNumeric)).EndInit();
        ((ISupportInitialize)(this.gridYNumeric)).EndInit();
        ((ISupportInitialize)(this.gridXNumeric)).EndInit();
        this.offsetGroupBox.ResumeLayout(false);
        this.offsetGroupBox.PerformLayout();
        ((ISupportInitialize)(this.offsetZNumeric)).EndInit();
        ((ISupportInitialize)(this.offsetYNumeric)).EndInit();
        ((ISupportInitialize)(this.offsetXNumeric)).EndInit();
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Fills the form from the current settings and shows it modally over g, returning the dialog
    /// result. OK comes from okButton, whose DialogResult closes the form after OkButton_Click has
    /// stored the values.
    /// </summary>
    public DialogResult ShowSettingsDialog(Form g)
    {
        // Each caption is looked up by the same string used as that control's Name in
        // InitializeComponent, together with the current language index, and the design-time text
        // is passed as the last argument. The axis-letter labels are left as built.
        this.okButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491424859), this.okButton.Text);
        this.movableGroupBox.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491554866), this.movableGroupBox.Text);
        this.movableHeightLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491555135), this.movableHeightLabel.Text);
        this.movableRetractLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491555161), this.movableRetractLabel.Text);
        this.movableReturnDistanceLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491555309), this.movableReturnDistanceLabel.Text);
        this.edgeGroupBox.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491556584), this.edgeGroupBox.Text);
        this.edgeSizeLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491556836), this.edgeSizeLabel.Text);
        this.edgeRetractLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491556641), this.edgeRetractLabel.Text);
        this.edgeCountLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491556611), this.edgeCountLabel.Text);
        this.edgeLengthLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491556794), this.edgeLengthLabel.Text);
        this.edgeReturnDistanceLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491556757), this.edgeReturnDistanceLabel.Text);
        this.gridGroupBox.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491556912), this.gridGroupBox.Text);
        this.gridHeightLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557129), this.gridHeightLabel.Text);
        this.gridRetractLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557284), this.gridRetractLabel.Text);
        this.gridLengthLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557206), this.gridLengthLabel.Text);
        this.gridReturnDistanceLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557279), this.gridReturnDistanceLabel.Text);
        this.offsetGroupBox.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491556222), this.offsetGroupBox.Text);
        // Each stored value is converted to UnitsCNC and clamped with Math.Min then Math.Max,
        // because assigning a NumericUpDown Value outside its range throws. For example, a height
        // that converts to -3 gives Min(-3, 100000) = -3, then Max(-3, 0) = 0. Pressing OK
        // afterwards saves that clamped 0.
        this.movableHeightNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Movable_Height.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.movableHeightNumeric.Maximum), this.movableHeightNumeric.Minimum);
        this.movableRetractNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Movable_Retract.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.movableRetractNumeric.Maximum), this.movableRetractNumeric.Minimum);
        this.movableReturnDistanceNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Movable_ReturnDistance.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.movableReturnDistanceNumeric.Maximum), this.movableReturnDistanceNumeric.Minimum);
        this.edgeSizeNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Edge_Size.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.edgeSizeNumeric.Maximum), this.edgeSizeNumeric.Minimum);
        this.edgeRetractNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Edge_Retract.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.edgeRetractNumeric.Maximum), this.edgeRetractNumeric.Minimum);
        // Edge count is read as a plain number with no unit conversion. A stored 80, for example,
        // gives Min(80, 50) = 50, then Max(50, 2) = 50.
        this.edgeCountNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Edge_Count, this.edgeCountNumeric.Maximum), this.edgeCountNumeric.Minimum);
        this.edgeLengthNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Edge_Length.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.edgeLengthNumeric.Maximum), this.edgeLengthNumeric.Minimum);
        this.edgeReturnDistanceNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Edge_ReturnDistance.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.edgeReturnDistanceNumeric.Maximum), this.edgeReturnDistanceNumeric.Minimum);
        this.gridHeightNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Grid_Height.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.gridHeightNumeric.Maximum), this.gridHeightNumeric.Minimum);
        this.gridRetractNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Grid_Retract.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.gridRetractNumeric.Maximum), this.gridRetractNumeric.Minimum);
        this.gridXNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Grid_X.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.gridXNumeric.Maximum), this.gridXNumeric.Minimum);
        this.gridYNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Grid_Y.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.gridYNumeric.Maximum), this.gridYNumeric.Minimum);
        this.gridLengthNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Grid_Length.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.gridLengthNumeric.Maximum), this.gridLengthNumeric.Minimum);
        this.gridReturnDistanceNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Grid_ReturnDistance.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.gridReturnDistanceNumeric.Maximum), this.gridReturnDistanceNumeric.Minimum);
        this.offsetXNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Offset_X.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.offsetXNumeric.Maximum), this.offsetXNumeric.Minimum);
        this.offsetYNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Offset_Y.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.offsetYNumeric.Maximum), this.offsetYNumeric.Minimum);
        this.offsetZNumeric.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Offset_Z.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.offsetZNumeric.Maximum), this.offsetZNumeric.Minimum);
        // Keeps the dialog above other windows while it is open.
        this.TopMost = true;
        return this.ShowDialog(g);
    }
    /// <summary>
    /// Writes every field back to the shared settings, with no checks here beyond the ranges the
    /// numerics already enforce.
    /// </summary>
    private void OkButton_Click (object sender,EventArgs e)
    {
        // Field values are in UnitsCNC, so each one is wrapped with that unit and converted to
        // millimeters before storing, mirroring the ToVALUE(UnitsCNC) read in ShowSettingsDialog.
        CncMachine.VALUE movableHeight = CncMachine.VALUE.FromDecimal(this.movableHeightNumeric.Value, AppSettings.GetSettings().UnitsCNC);
        AppSettings.GetSettings().ToolSensor_Movable_Height = movableHeight.ToVALUE(AxisMapper.UNITS.Millimeters);
        CncMachine.VALUE movableRetract = CncMachine.VALUE.FromDecimal(this.movableRetractNumeric.Value, AppSettings.GetSettings().UnitsCNC);
        AppSettings.GetSettings().ToolSensor_Movable_Retract = movableRetract.ToVALUE(AxisMapper.UNITS.Millimeters);
        CncMachine.VALUE movableReturnDistance = CncMachine.VALUE.FromDecimal(this.movableReturnDistanceNumeric.Value, AppSettings.GetSettings().UnitsCNC);
        AppSettings.GetSettings().ToolSensor_Movable_ReturnDistance = movableReturnDistance.ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Edge_Size = CncMachine.VALUE.FromDecimal(this.edgeSizeNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Edge_Retract = CncMachine.VALUE.FromDecimal(this.edgeRetractNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        // The count field has no decimal places and a range of 2 to 50, so the cast to int keeps
        // the whole value.
        AppSettings.GetSettings().ToolSensor_Edge_Count = (int)this.edgeCountNumeric.Value;
        AppSettings.GetSettings().ToolSensor_Edge_Length = CncMachine.VALUE.FromDecimal(this.edgeLengthNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Edge_ReturnDistance = CncMachine.VALUE.FromDecimal(this.edgeReturnDistanceNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Grid_Height = CncMachine.VALUE.FromDecimal(this.gridHeightNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Grid_Retract = CncMachine.VALUE.FromDecimal(this.gridRetractNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Grid_X = CncMachine.VALUE.FromDecimal(this.gridXNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Grid_Y = CncMachine.VALUE.FromDecimal(this.gridYNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Grid_Length = CncMachine.VALUE.FromDecimal(this.gridLengthNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Grid_ReturnDistance = CncMachine.VALUE.FromDecimal(this.gridReturnDistanceNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Offset_X = CncMachine.VALUE.FromDecimal(this.offsetXNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Offset_Y = CncMachine.VALUE.FromDecimal(this.offsetYNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        AppSettings.GetSettings().ToolSensor_Offset_Z = CncMachine.VALUE.FromDecimal(this.offsetZNumeric.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
    }
}
