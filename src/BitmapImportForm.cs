/*
 * A dialog that reads a raster image's pixel size and resolution, lets the user set tracing
 * options, and then turns the traced shapes into a Document of vertex layers. ShowImportDialog
 * must run first. It stores the path and the progress callback, reads width, height and DPI into
 * fields, enables controls according to the pixel format, and shows the form modally.
 * CreateTraceDocument then copies control values into FitSettings and runs ProcessImage on the
 * stored path. It scales every returned segment by scale divided by DPI into display units and
 * appends one Layer per segment. UpdateSizeLabels uses the same DPI fields and also replaces a
 * zero DPI with 72.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CncMachine;
using static AxisMapper;

public sealed class BitmapImportForm : Form
{
    private System.ComponentModel.IContainer components;
    private GroupBox settingsGroup;
    private Button okButton;
    private Button cancelButton;
    private Label heightPixelsLabel;
    private Label heightSizeLabel;
    private Label widthPixelsLabel;
    private Label widthSizeLabel;
    private Label sizeLabel;
    private Label pathResolutionLabel;
    private NumericUpDown pathResolutionNumeric;
    private Label pathResolutionUnitLabel;
    private NumericUpDown pathResolutionSizeNumeric;
    private Label blueLabel;
    private Label greenLabel;
    private Label redLabel;
    private NumericUpDown blueNumeric;
    private NumericUpDown greenNumeric;
    private NumericUpDown redNumeric;
    private RadioButton penRadio;
    private Label paperToleranceLabel;
    private NumericUpDown paperToleranceNumeric;
    private RadioButton laserRadio;
    private Label degreesLabel;
    private Label angleToleranceLabel;
    private NumericUpDown angleStepNumeric;
    private NumericUpDown angleToleranceNumeric;
    private Label micronsLabel;
    private NumericUpDown micronsNumeric;
    private Label scaleLabel;
    private NumericUpDown scaleNumeric;
    private Label heightUnitLabel;
    private Label widthUnitLabel;
    private Label pathStepLabel;
    private NumericUpDown pathStepNumeric;
    private Label cornerSpeedLabel;
    private NumericUpDown cornerSpeedNumeric;
    private CheckBox mergeDuplicatesCheckBox;
    private CheckBox onlyEngraveCheckBox;
    private Label minimumLineLabel;
    private NumericUpDown minimumLineNumeric;
    private Label minimumLineUnitLabel;
    private NumericUpDown minimumLineToleranceNumeric;
    private Label expandImageLabel;
    private NumericUpDown expandImageNumeric;
    private Label mergeToleranceLabel;
    private NumericUpDown mergeToleranceNumeric;
    private CheckBox ignorePaperColorCheckBox;
    private Label stepsLabel;
    private NumericUpDown stepsNumeric;
    /// <summary>
    /// Pixel dimensions of the loaded bitmap, set by ShowImportDialog and used by UpdateSizeLabels.
    /// </summary>
    private int imageWidth;
    private int imageHeight;
    /// <summary>
    /// Bitmap resolution in dots per inch; zero means unknown, and both readers substitute 72
    /// before dividing by it.
    /// </summary>
    private float horizontalDpi;
    private float verticalDpi;
    /// <summary>
    /// Stored by ShowImportDialog before the bitmap is opened, so it is set even when loading
    /// fails, and read later by CreateTraceDocument and the getters.
    /// </summary>
    private string imagePath;
    private ProgressCallback progressCallback;

    public BitmapImportForm()
    {
        InitializeComponent();
        // The binder is applied only when localization is enabled; otherwise the form keeps the
        // texts set in InitializeComponent.
        if (AppContext.IsLocalizationEnabled())
        {
            var binder = new FormBinder();
            binder.SetSource(AppContext.GetFormBinderSource());
            binder.Apply(this);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and positions every control and sets ranges and defaults. In each decimal array the
    /// fourth int carries the decimal scale in bits 16 to 23: 65536 gives 0.1, 131072 gives 0.01
    /// and 196608 gives 0.001, so the scale box steps by 0.1 with a minimum of 0.001. ValueChanged
    /// and CheckedChanged handlers are attached after the initial Value and Checked are set.
    /// </summary>
    private void InitializeComponent()
    {
        settingsGroup = new System.Windows.Forms.GroupBox();
        expandImageLabel = new System.Windows.Forms.Label();
        expandImageNumeric = new System.Windows.Forms.NumericUpDown();
        mergeDuplicatesCheckBox = new System.Windows.Forms.CheckBox();
        ignorePaperColorCheckBox = new System.Windows.Forms.CheckBox();
        onlyEngraveCheckBox = new System.Windows.Forms.CheckBox();
        laserRadio = new System.Windows.Forms.RadioButton();
        penRadio = new System.Windows.Forms.RadioButton();
        minimumLineLabel = new System.Windows.Forms.Label();
        mergeToleranceLabel = new System.Windows.Forms.Label();
        pathStepLabel = new System.Windows.Forms.Label();
        mergeToleranceNumeric = new System.Windows.Forms.NumericUpDown();
        minimumLineNumeric = new System.Windows.Forms.NumericUpDown();
        pathStepNumeric = new System.Windows.Forms.NumericUpDown();
        minimumLineUnitLabel = new System.Windows.Forms.Label();
        pathResolutionUnitLabel = new System.Windows.Forms.Label();
        minimumLineToleranceNumeric = new System.Windows.Forms.NumericUpDown();
        pathResolutionSizeNumeric = new System.Windows.Forms.NumericUpDown();
        blueLabel = new System.Windows.Forms.Label();
        greenLabel = new System.Windows.Forms.Label();
        heightUnitLabel = new System.Windows.Forms.Label();
        widthUnitLabel = new System.Windows.Forms.Label();
        redLabel = new System.Windows.Forms.Label();
        micronsLabel = new System.Windows.Forms.Label();
        degreesLabel = new System.Windows.Forms.Label();
        angleToleranceLabel = new System.Windows.Forms.Label();
        stepsLabel = new System.Windows.Forms.Label();
        scaleLabel = new System.Windows.Forms.Label();
        paperToleranceLabel = new System.Windows.Forms.Label();
        cornerSpeedLabel = new System.Windows.Forms.Label();
        pathResolutionLabel = new System.Windows.Forms.Label();
        blueNumeric = new System.Windows.Forms.NumericUpDown();
        greenNumeric = new System.Windows.Forms.NumericUpDown();
        redNumeric = new System.Windows.Forms.NumericUpDown();
        micronsNumeric = new System.Windows.Forms.NumericUpDown();
        angleStepNumeric = new System.Windows.Forms.NumericUpDown();
        stepsNumeric = new System.Windows.Forms.NumericUpDown();
        angleToleranceNumeric = new System.Windows.Forms.NumericUpDown();
        scaleNumeric = new System.Windows.Forms.NumericUpDown();
        paperToleranceNumeric = new System.Windows.Forms.NumericUpDown();
        cornerSpeedNumeric = new System.Windows.Forms.NumericUpDown();
        pathResolutionNumeric = new System.Windows.Forms.NumericUpDown();
        heightPixelsLabel = new System.Windows.Forms.Label();
        heightSizeLabel = new System.Windows.Forms.Label();
        widthPixelsLabel = new System.Windows.Forms.Label();
        widthSizeLabel = new System.Windows.Forms.Label();
        sizeLabel = new System.Windows.Forms.Label();
        okButton = new System.Windows.Forms.Button();
        cancelButton = new System.Windows.Forms.Button();
        settingsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.expandImageNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.mergeToleranceNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.minimumLineNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.pathStepNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.minimumLineToleranceNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.pathResolutionSizeNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.blueNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.greenNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.redNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.micronsNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.angleStepNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.stepsNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.angleToleranceNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.scaleNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.paperToleranceNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.cornerSpeedNumeric).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.pathResolutionNumeric).BeginInit();
        this.SuspendLayout();
        // 
        // settingsGroup
        // 
        this.settingsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.settingsGroup.Controls.Add(this.expandImageLabel);
        this.settingsGroup.Controls.Add(this.expandImageNumeric);
        this.settingsGroup.Controls.Add(this.mergeDuplicatesCheckBox);
        this.settingsGroup.Controls.Add(this.paperToleranceNumeric);
        this.settingsGroup.Controls.Add(this.paperToleranceLabel);
        this.settingsGroup.Controls.Add(this.ignorePaperColorCheckBox);
        this.settingsGroup.Controls.Add(this.onlyEngraveCheckBox);
        this.settingsGroup.Controls.Add(this.laserRadio);
        this.settingsGroup.Controls.Add(this.penRadio);
        this.settingsGroup.Controls.Add(this.minimumLineLabel);
        this.settingsGroup.Controls.Add(this.mergeToleranceLabel);
        this.settingsGroup.Controls.Add(this.pathStepLabel);
        this.settingsGroup.Controls.Add(this.mergeToleranceNumeric);
        this.settingsGroup.Controls.Add(this.minimumLineNumeric);
        this.settingsGroup.Controls.Add(this.pathStepNumeric);
        this.settingsGroup.Controls.Add(this.minimumLineUnitLabel);
        this.settingsGroup.Controls.Add(this.pathResolutionUnitLabel);
        this.settingsGroup.Controls.Add(this.minimumLineToleranceNumeric);
        this.settingsGroup.Controls.Add(this.pathResolutionSizeNumeric);
        this.settingsGroup.Controls.Add(this.blueLabel);
        this.settingsGroup.Controls.Add(this.greenLabel);
        this.settingsGroup.Controls.Add(this.heightUnitLabel);
        this.settingsGroup.Controls.Add(this.widthUnitLabel);
        this.settingsGroup.Controls.Add(this.redLabel);
        this.settingsGroup.Controls.Add(this.micronsLabel);
        this.settingsGroup.Controls.Add(this.degreesLabel);
        this.settingsGroup.Controls.Add(this.angleToleranceLabel);
        this.settingsGroup.Controls.Add(this.stepsLabel);
        this.settingsGroup.Controls.Add(this.scaleLabel);
        this.settingsGroup.Controls.Add(this.cornerSpeedLabel);
        this.settingsGroup.Controls.Add(this.pathResolutionLabel);
        this.settingsGroup.Controls.Add(this.blueNumeric);
        this.settingsGroup.Controls.Add(this.greenNumeric);
        this.settingsGroup.Controls.Add(this.redNumeric);
        this.settingsGroup.Controls.Add(this.micronsNumeric);
        this.settingsGroup.Controls.Add(this.angleStepNumeric);
        this.settingsGroup.Controls.Add(this.stepsNumeric);
        this.settingsGroup.Controls.Add(this.angleToleranceNumeric);
        this.settingsGroup.Controls.Add(this.scaleNumeric);
        this.settingsGroup.Controls.Add(this.cornerSpeedNumeric);
        this.settingsGroup.Controls.Add(this.pathResolutionNumeric);
        this.settingsGroup.Controls.Add(this.heightPixelsLabel);
        this.settingsGroup.Controls.Add(this.heightSizeLabel);
        this.settingsGroup.Controls.Add(this.widthPixelsLabel);
        this.settingsGroup.Controls.Add(this.widthSizeLabel);
        this.settingsGroup.Controls.Add(this.sizeLabel);
        this.settingsGroup.Location = new System.Drawing.Point(12, 12);
        this.settingsGroup.Name = "rxf";
        this.settingsGroup.Size = new System.Drawing.Size(375, 399);
        this.settingsGroup.TabIndex = 0;
        this.settingsGroup.TabStop = false;
        // 
        // expandImageLabel
        // 
        this.expandImageLabel.AutoSize = true;
        this.expandImageLabel.Location = new System.Drawing.Point(6, 332);
        this.expandImageLabel.Name = "ryv";
        this.expandImageLabel.Size = new System.Drawing.Size(93, 13);
        this.expandImageLabel.TabIndex = 40;
        this.expandImageLabel.Text = "Expand Image";
        // 
        // expandImageNumeric
        // 
        this.expandImageNumeric.Location = new System.Drawing.Point(106, 330);
        this.expandImageNumeric.Maximum = new decimal(new int[] {
        8,
        0,
        0,
        0});
        this.expandImageNumeric.Name = "ryw";
        this.expandImageNumeric.Size = new System.Drawing.Size(49, 20);
        this.expandImageNumeric.TabIndex = 41;
        this.expandImageNumeric.Tag = "allownegatives";
        this.expandImageNumeric.Value = new decimal(new int[] {
        3,
        0,
        0,
        0});
        // 
        // mergeDuplicatesCheckBox
        // 
        this.mergeDuplicatesCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.mergeDuplicatesCheckBox.Location = new System.Drawing.Point(6, 304);
        this.mergeDuplicatesCheckBox.Name = "ryp";
        this.mergeDuplicatesCheckBox.Size = new System.Drawing.Size(149, 24);
        this.mergeDuplicatesCheckBox.TabIndex = 39;
        this.mergeDuplicatesCheckBox.Text = "Merge Duplicates";
        this.mergeDuplicatesCheckBox.UseVisualStyleBackColor = true;
        // 
        // ignorePaperColorCheckBox
        // 
        this.ignorePaperColorCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.ignorePaperColorCheckBox.Checked = true;
        this.ignorePaperColorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ignorePaperColorCheckBox.Location = new System.Drawing.Point(6, 147);
        this.ignorePaperColorCheckBox.Name = "ryz";
        this.ignorePaperColorCheckBox.Size = new System.Drawing.Size(149, 24);
        this.ignorePaperColorCheckBox.TabIndex = 12;
        this.ignorePaperColorCheckBox.Text = "Ignore Paper Color";
        this.ignorePaperColorCheckBox.UseVisualStyleBackColor = true;
        this.ignorePaperColorCheckBox.CheckedChanged += this.IgnorePaperColorChanged;
        // 
        // onlyEngraveCheckBox
        // 
        this.onlyEngraveCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.onlyEngraveCheckBox.Location = new System.Drawing.Point(201, 93);
        this.onlyEngraveCheckBox.Name = "ryq";
        this.onlyEngraveCheckBox.Size = new System.Drawing.Size(99, 24);
        this.onlyEngraveCheckBox.TabIndex = 11;
        this.onlyEngraveCheckBox.Text = "Only Engrave";
        this.onlyEngraveCheckBox.UseVisualStyleBackColor = true;
        // 
        // laserRadio
        // 
        this.laserRadio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.laserRadio.Location = new System.Drawing.Point(106, 92);
        this.laserRadio.Name = "rya";
        this.laserRadio.Size = new System.Drawing.Size(78, 24);
        this.laserRadio.TabIndex = 10;
        this.laserRadio.Text = "Use Laser";
        this.laserRadio.UseVisualStyleBackColor = true;
        this.laserRadio.CheckedChanged += this.LaserChanged;
        // 
        // penRadio
        // 
        this.penRadio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.penRadio.Checked = true;
        this.penRadio.Location = new System.Drawing.Point(6, 92);
        this.penRadio.Name = "rxx";
        this.penRadio.Size = new System.Drawing.Size(82, 24);
        this.penRadio.TabIndex = 9;
        this.penRadio.TabStop = true;
        this.penRadio.Text = "Use Pen";
        this.penRadio.UseVisualStyleBackColor = true;
        // 
        // minimumLineLabel
        // 
        this.minimumLineLabel.AutoSize = true;
        this.minimumLineLabel.Location = new System.Drawing.Point(6, 282);
        this.minimumLineLabel.Name = "ryr";
        this.minimumLineLabel.Size = new System.Drawing.Size(77, 13);
        this.minimumLineLabel.TabIndex = 35;
        this.minimumLineLabel.Text = "Minimum Line";
        // 
        // mergeToleranceLabel
        // 
        this.mergeToleranceLabel.AutoSize = true;
        this.mergeToleranceLabel.Location = new System.Drawing.Point(6, 358);
        this.mergeToleranceLabel.Name = "ryx";
        this.mergeToleranceLabel.Size = new System.Drawing.Size(99, 13);
        this.mergeToleranceLabel.TabIndex = 42;
        this.mergeToleranceLabel.Text = "Merge Tolerance";
        // 
        // pathStepLabel
        // 
        this.pathStepLabel.AutoSize = true;
        this.pathStepLabel.Location = new System.Drawing.Point(6, 230);
        this.pathStepLabel.Name = "ryl";
        this.pathStepLabel.Size = new System.Drawing.Size(79, 13);
        this.pathStepLabel.TabIndex = 31;
        this.pathStepLabel.Text = "Path Step";
        // 
        // mergeToleranceNumeric
        // 
        this.mergeToleranceNumeric.DecimalPlaces = 2;
        this.mergeToleranceNumeric.Location = new System.Drawing.Point(106, 356);
        this.mergeToleranceNumeric.Maximum = new decimal(new int[] {
        8,
        0,
        0,
        0});
        this.mergeToleranceNumeric.Name = "ryy";
        this.mergeToleranceNumeric.Size = new System.Drawing.Size(49, 20);
        this.mergeToleranceNumeric.TabIndex = 43;
        this.mergeToleranceNumeric.Tag = "allownegatives";
        this.mergeToleranceNumeric.Value = new decimal(new int[] {
        6,
        0,
        0,
        0});
        // 
        // minimumLineNumeric
        // 
        this.minimumLineNumeric.DecimalPlaces = 2;
        this.minimumLineNumeric.Location = new System.Drawing.Point(106, 280);
        this.minimumLineNumeric.Maximum = new decimal(new int[] {
        8,
        0,
        0,
        0});
        this.minimumLineNumeric.Name = "rys";
        this.minimumLineNumeric.Size = new System.Drawing.Size(49, 20);
        this.minimumLineNumeric.TabIndex = 36;
        this.minimumLineNumeric.Tag = "allownegatives";
        this.minimumLineNumeric.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // pathStepNumeric
        // 
        this.pathStepNumeric.DecimalPlaces = 2;
        this.pathStepNumeric.Location = new System.Drawing.Point(106, 228);
        this.pathStepNumeric.Maximum = new decimal(new int[] {
        8,
        0,
        0,
        0});
        this.pathStepNumeric.Name = "rym";
        this.pathStepNumeric.Size = new System.Drawing.Size(49, 20);
        this.pathStepNumeric.TabIndex = 32;
        this.pathStepNumeric.Tag = "allownegatives";
        this.pathStepNumeric.Value = new decimal(new int[] {
        2,
        0,
        0,
        0});
        // 
        // minimumLineUnitLabel
        // 
        this.minimumLineUnitLabel.AutoSize = true;
        this.minimumLineUnitLabel.Location = new System.Drawing.Point(161, 282);
        this.minimumLineUnitLabel.Name = "ryt";
        this.minimumLineUnitLabel.Size = new System.Drawing.Size(55, 13);
        this.minimumLineUnitLabel.TabIndex = 37;
        this.minimumLineUnitLabel.Text = "mm";
        // 
        // pathResolutionUnitLabel
        // 
        this.pathResolutionUnitLabel.AutoSize = true;
        this.pathResolutionUnitLabel.Location = new System.Drawing.Point(161, 178);
        this.pathResolutionUnitLabel.Name = "rxp";
        this.pathResolutionUnitLabel.Size = new System.Drawing.Size(53, 13);
        this.pathResolutionUnitLabel.TabIndex = 21;
        this.pathResolutionUnitLabel.Text = "mm";
        // 
        // minimumLineToleranceNumeric
        // 
        this.minimumLineToleranceNumeric.DecimalPlaces = 3;
        this.minimumLineToleranceNumeric.Location = new System.Drawing.Point(222, 280);
        this.minimumLineToleranceNumeric.Maximum = new decimal(new int[] {
        8,
        0,
        0,
        0});
        this.minimumLineToleranceNumeric.Name = "ryu";
        this.minimumLineToleranceNumeric.Size = new System.Drawing.Size(49, 20);
        this.minimumLineToleranceNumeric.TabIndex = 38;
        this.minimumLineToleranceNumeric.Tag = "allownegatives";
        this.minimumLineToleranceNumeric.Value = new decimal(new int[] {
        1,
        0,
        0,
        131072});
        // 
        // pathResolutionSizeNumeric
        // 
        this.pathResolutionSizeNumeric.DecimalPlaces = 2;
        this.pathResolutionSizeNumeric.Location = new System.Drawing.Point(222, 176);
        this.pathResolutionSizeNumeric.Maximum = new decimal(new int[] {
        8,
        0,
        0,
        0});
        this.pathResolutionSizeNumeric.Name = "rxq";
        this.pathResolutionSizeNumeric.Size = new System.Drawing.Size(49, 20);
        this.pathResolutionSizeNumeric.TabIndex = 22;
        this.pathResolutionSizeNumeric.Tag = "allownegatives";
        this.pathResolutionSizeNumeric.Value = new decimal(new int[] {
        2,
        0,
        0,
        0});
        // 
        // blueLabel
        // 
        this.blueLabel.AutoSize = true;
        this.blueLabel.Location = new System.Drawing.Point(304, 152);
        this.blueLabel.Name = "rxr";
        this.blueLabel.Size = new System.Drawing.Size(14, 13);
        this.blueLabel.TabIndex = 17;
        this.blueLabel.Text = "B";
        // 
        // greenLabel
        // 
        this.greenLabel.AutoSize = true;
        this.greenLabel.Location = new System.Drawing.Point(234, 152);
        this.greenLabel.Name = "rxs";
        this.greenLabel.Size = new System.Drawing.Size(15, 13);
        this.greenLabel.TabIndex = 15;
        this.greenLabel.Text = "G";
        // 
        // heightUnitLabel
        // 
        this.heightUnitLabel.AutoSize = true;
        this.heightUnitLabel.Location = new System.Drawing.Point(83, 36);
        this.heightUnitLabel.Name = "ryj";
        this.heightUnitLabel.Size = new System.Drawing.Size(14, 13);
        this.heightUnitLabel.TabIndex = 4;
        this.heightUnitLabel.Text = "px";
        // 
        // widthUnitLabel
        // 
        this.widthUnitLabel.AutoSize = true;
        this.widthUnitLabel.Location = new System.Drawing.Point(83, 16);
        this.widthUnitLabel.Name = "ryk";
        this.widthUnitLabel.Size = new System.Drawing.Size(14, 13);
        this.widthUnitLabel.TabIndex = 1;
        this.widthUnitLabel.Text = "px";
        // 
        // redLabel
        // 
        this.redLabel.AutoSize = true;
        this.redLabel.Location = new System.Drawing.Point(164, 152);
        this.redLabel.Name = "rxt";
        this.redLabel.Size = new System.Drawing.Size(15, 13);
        this.redLabel.TabIndex = 13;
        this.redLabel.Text = "R";
        // 
        // micronsLabel
        // 
        this.micronsLabel.AutoSize = true;
        this.micronsLabel.Location = new System.Drawing.Point(277, 204);
        this.micronsLabel.Name = "ryf";
        this.micronsLabel.Size = new System.Drawing.Size(50, 13);
        this.micronsLabel.TabIndex = 29;
        this.micronsLabel.Text = "microns";
        // 
        // degreesLabel
        // 
        this.degreesLabel.AutoSize = true;
        this.degreesLabel.Location = new System.Drawing.Point(161, 204);
        this.degreesLabel.Name = "ryb";
        this.degreesLabel.Size = new System.Drawing.Size(40, 13);
        this.degreesLabel.TabIndex = 27;
        this.degreesLabel.Text = "degrees";
        // 
        // angleToleranceLabel
        // 
        this.angleToleranceLabel.AutoSize = true;
        this.angleToleranceLabel.Location = new System.Drawing.Point(6, 204);
        this.angleToleranceLabel.Name = "ryc";
        this.angleToleranceLabel.Size = new System.Drawing.Size(88, 13);
        this.angleToleranceLabel.TabIndex = 25;
        this.angleToleranceLabel.Text = "Angle Tolerance/Step";
        // 
        // stepsLabel
        // 
        this.stepsLabel.AutoSize = true;
        this.stepsLabel.Location = new System.Drawing.Point(164, 65);
        this.stepsLabel.Name = "rza";
        this.stepsLabel.Size = new System.Drawing.Size(57, 13);
        this.stepsLabel.TabIndex = 7;
        this.stepsLabel.Text = "steps";
        // 
        // scaleLabel
        // 
        this.scaleLabel.AutoSize = true;
        this.scaleLabel.Location = new System.Drawing.Point(6, 65);
        this.scaleLabel.Name = "ryh";
        this.scaleLabel.Size = new System.Drawing.Size(34, 13);
        this.scaleLabel.TabIndex = 7;
        this.scaleLabel.Text = "Scale";
        // 
        // paperToleranceLabel
        // 
        this.paperToleranceLabel.AutoSize = true;
        this.paperToleranceLabel.Location = new System.Drawing.Point(6, 124);
        this.paperToleranceLabel.Name = "rxy";
        this.paperToleranceLabel.Size = new System.Drawing.Size(72, 13);
        this.paperToleranceLabel.TabIndex = 23;
        this.paperToleranceLabel.Text = "Paper Tolerance";
        // 
        // cornerSpeedLabel
        // 
        this.cornerSpeedLabel.AutoSize = true;
        this.cornerSpeedLabel.Location = new System.Drawing.Point(6, 256);
        this.cornerSpeedLabel.Name = "ryn";
        this.cornerSpeedLabel.Size = new System.Drawing.Size(75, 13);
        this.cornerSpeedLabel.TabIndex = 33;
        this.cornerSpeedLabel.Text = "Corner Speed";
        // 
        // pathResolutionLabel
        // 
        this.pathResolutionLabel.AutoSize = true;
        this.pathResolutionLabel.Location = new System.Drawing.Point(6, 178);
        this.pathResolutionLabel.Name = "rxn";
        this.pathResolutionLabel.Size = new System.Drawing.Size(81, 13);
        this.pathResolutionLabel.TabIndex = 19;
        this.pathResolutionLabel.Text = "Path Resolution";
        // 
        // blueNumeric
        // 
        this.blueNumeric.Location = new System.Drawing.Point(320, 150);
        this.blueNumeric.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.blueNumeric.Name = "rxu";
        this.blueNumeric.Size = new System.Drawing.Size(49, 20);
        this.blueNumeric.TabIndex = 18;
        this.blueNumeric.Tag = "allownegatives";
        this.blueNumeric.Value = new decimal(new int[] {
        255,
        0,
        0,
        0});
        // 
        // greenNumeric
        // 
        this.greenNumeric.Location = new System.Drawing.Point(251, 150);
        this.greenNumeric.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.greenNumeric.Name = "rxv";
        this.greenNumeric.Size = new System.Drawing.Size(49, 20);
        this.greenNumeric.TabIndex = 16;
        this.greenNumeric.Tag = "allownegatives";
        this.greenNumeric.Value = new decimal(new int[] {
        255,
        0,
        0,
        0});
        // 
        // redNumeric
        // 
        this.redNumeric.Location = new System.Drawing.Point(180, 150);
        this.redNumeric.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.redNumeric.Name = "rxw";
        this.redNumeric.Size = new System.Drawing.Size(49, 20);
        this.redNumeric.TabIndex = 14;
        this.redNumeric.Tag = "allownegatives";
        this.redNumeric.Value = new decimal(new int[] {
        255,
        0,
        0,
        0});
        // 
        // micronsNumeric
        // 
        this.micronsNumeric.Location = new System.Drawing.Point(331, 202);
        this.micronsNumeric.Maximum = new decimal(new int[] {
        8,
        0,
        0,
        0});
        this.micronsNumeric.Name = "ryg";
        this.micronsNumeric.Size = new System.Drawing.Size(38, 20);
        this.micronsNumeric.TabIndex = 30;
        this.micronsNumeric.Tag = "allownegatives";
        this.micronsNumeric.Value = new decimal(new int[] {
        4,
        0,
        0,
        0});
        // 
        // angleStepNumeric
        // 
        this.angleStepNumeric.Location = new System.Drawing.Point(222, 202);
        this.angleStepNumeric.Maximum = new decimal(new int[] {
        360,
        0,
        0,
        0});
        this.angleStepNumeric.Name = "ryd";
        this.angleStepNumeric.Size = new System.Drawing.Size(49, 20);
        this.angleStepNumeric.TabIndex = 28;
        this.angleStepNumeric.Tag = "allownegatives";
        this.angleStepNumeric.Value = new decimal(new int[] {
        60,
        0,
        0,
        0});
        // 
        // stepsNumeric
        // 
        this.stepsNumeric.Increment = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.stepsNumeric.Location = new System.Drawing.Point(244, 63);
        this.stepsNumeric.Maximum = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
        this.stepsNumeric.Name = "rzb";
        this.stepsNumeric.Size = new System.Drawing.Size(69, 20);
        this.stepsNumeric.TabIndex = 8;
        this.stepsNumeric.Tag = "allownegatives";
        this.stepsNumeric.Value = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.stepsNumeric.ValueChanged += this.UpdateSizeLabels;
        // 
        // angleToleranceNumeric
        // 
        this.angleToleranceNumeric.Location = new System.Drawing.Point(106, 202);
        this.angleToleranceNumeric.Maximum = new decimal(new int[] {
        360,
        0,
        0,
        0});
        this.angleToleranceNumeric.Name = "rye";
        this.angleToleranceNumeric.Size = new System.Drawing.Size(49, 20);
        this.angleToleranceNumeric.TabIndex = 26;
        this.angleToleranceNumeric.Tag = "allownegatives";
        this.angleToleranceNumeric.Value = new decimal(new int[] {
        100,
        0,
        0,
        0});
        // 
        // scaleNumeric
        // 
        this.scaleNumeric.DecimalPlaces = 4;
        this.scaleNumeric.Increment = new decimal(new int[] {
        1,
        0,
        0,
        65536});
        this.scaleNumeric.Location = new System.Drawing.Point(86, 63);
        this.scaleNumeric.Maximum = new decimal(new int[] {
        9999,
        0,
        0,
        0});
        this.scaleNumeric.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        196608});
        this.scaleNumeric.Name = "ryi";
        this.scaleNumeric.Size = new System.Drawing.Size(69, 20);
        this.scaleNumeric.TabIndex = 8;
        this.scaleNumeric.Tag = "allownegatives";
        this.scaleNumeric.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.scaleNumeric.ValueChanged += this.UpdateSizeLabels;
        // 
        // paperToleranceNumeric
        // 
        this.paperToleranceNumeric.Location = new System.Drawing.Point(106, 122);
        this.paperToleranceNumeric.Maximum = new decimal(new int[] {
        256,
        0,
        0,
        0});
        this.paperToleranceNumeric.Name = "rxz";
        this.paperToleranceNumeric.Size = new System.Drawing.Size(49, 20);
        this.paperToleranceNumeric.TabIndex = 24;
        this.paperToleranceNumeric.Tag = "allownegatives";
        this.paperToleranceNumeric.Value = new decimal(new int[] {
        4,
        0,
        0,
        0});
        // 
        // cornerSpeedNumeric
        // 
        this.cornerSpeedNumeric.Location = new System.Drawing.Point(106, 254);
        this.cornerSpeedNumeric.Maximum = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.cornerSpeedNumeric.Name = "ryo";
        this.cornerSpeedNumeric.Size = new System.Drawing.Size(49, 20);
        this.cornerSpeedNumeric.TabIndex = 34;
        this.cornerSpeedNumeric.Tag = "allownegatives";
        this.cornerSpeedNumeric.Value = new decimal(new int[] {
        4,
        0,
        0,
        0});
        // 
        // pathResolutionNumeric
        // 
        this.pathResolutionNumeric.Location = new System.Drawing.Point(106, 176);
        this.pathResolutionNumeric.Maximum = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.pathResolutionNumeric.Name = "rxo";
        this.pathResolutionNumeric.Size = new System.Drawing.Size(49, 20);
        this.pathResolutionNumeric.TabIndex = 20;
        this.pathResolutionNumeric.Tag = "allownegatives";
        // 
        // heightPixelsLabel
        // 
        this.heightPixelsLabel.AutoSize = true;
        this.heightPixelsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.heightPixelsLabel.Location = new System.Drawing.Point(219, 36);
        this.heightPixelsLabel.Name = "rxi";
        this.heightPixelsLabel.Size = new System.Drawing.Size(14, 13);
        this.heightPixelsLabel.TabIndex = 6;
        this.heightPixelsLabel.Text = "px";
        // 
        // heightSizeLabel
        // 
        this.heightSizeLabel.AutoSize = true;
        this.heightSizeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.heightSizeLabel.Location = new System.Drawing.Point(103, 36);
        this.heightSizeLabel.Name = "rxj";
        this.heightSizeLabel.Size = new System.Drawing.Size(14, 13);
        this.heightSizeLabel.TabIndex = 5;
        this.heightSizeLabel.Text = "px";
        // 
        // widthPixelsLabel
        // 
        this.widthPixelsLabel.AutoSize = true;
        this.widthPixelsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.widthPixelsLabel.Location = new System.Drawing.Point(219, 16);
        this.widthPixelsLabel.Name = "rxk";
        this.widthPixelsLabel.Size = new System.Drawing.Size(14, 13);
        this.widthPixelsLabel.TabIndex = 3;
        this.widthPixelsLabel.Text = "px";
        // 
        // widthSizeLabel
        // 
        this.widthSizeLabel.AutoSize = true;
        this.widthSizeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.widthSizeLabel.Location = new System.Drawing.Point(103, 16);
        this.widthSizeLabel.Name = "rxl";
        this.widthSizeLabel.Size = new System.Drawing.Size(14, 13);
        this.widthSizeLabel.TabIndex = 2;
        this.widthSizeLabel.Text = "px";
        // 
        // sizeLabel
        // 
        this.sizeLabel.AutoSize = true;
        this.sizeLabel.Location = new System.Drawing.Point(6, 27);
        this.sizeLabel.Name = "rxm";
        this.sizeLabel.Size = new System.Drawing.Size(36, 13);
        this.sizeLabel.TabIndex = 0;
        this.sizeLabel.Text = "Size";
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(231, 417);
        this.okButton.Name = "rxg";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 0;
        this.okButton.Tag = "allownegatives";
        this.okButton.Text = "&OK";
        this.okButton.UseVisualStyleBackColor = true;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(312, 417);
        this.cancelButton.Name = "rxh";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Tag = "allownegatives";
        this.cancelButton.Text = "&Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // BitmapImportForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(401, 450);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.settingsGroup);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "bsn";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "BMP/TIF/JPG/PNG Import";
        this.settingsGroup.ResumeLayout(false);
        this.settingsGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.expandImageNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.mergeToleranceNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.minimumLineNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.pathStepNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.minimumLineToleranceNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.pathResolutionSizeNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.blueNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.greenNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.redNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.micronsNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.angleStepNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.stepsNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.angleToleranceNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.scaleNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.paperToleranceNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.cornerSpeedNumeric).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.pathResolutionNumeric).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Returns Abort without showing anything if the file is missing or GDI+ cannot open it;
    /// otherwise it returns the modal result. DPI is reset to zero first so that a previous image's
    /// resolution is never reused.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowImportDialog(Form owner, string path, ProgressCallback callback)
    {
        horizontalDpi = 0;
        verticalDpi = 0;
        Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "bsn", Text);
        if (File.Exists(path))
        {
            try
            {
                imagePath = path;
                progressCallback = callback;
                using (Bitmap bitmap = new Bitmap(imagePath))
                {
                    imageWidth = bitmap.Width;
                    imageHeight = bitmap.Height;
                    horizontalDpi = bitmap.HorizontalResolution;
                    verticalDpi = bitmap.VerticalResolution;
                    // Called only after width, height and DPI are read, because the labels are
                    // computed from them.
                    UpdateSizeLabels(null, EventArgs.Empty);
                    // Only 24bpp RGB and 8bpp indexed images enable the path resolution and laser
                    // controls; any other format forces pen mode.
                    bool supported = bitmap.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb || bitmap.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
                    pathResolutionLabel.Enabled = supported;
                    pathResolutionNumeric.Enabled = supported;
                    pathResolutionUnitLabel.Enabled = supported;
                    pathResolutionSizeNumeric.Enabled = supported;
                    if (!supported)
                    {
                        penRadio.Checked = true;
                    }
                    laserRadio.Enabled = supported;
                    onlyEngraveCheckBox.Enabled = supported;
                    // This assignment replaces the previous one, so the engrave box's enabled
                    // state ends up following laserRadio.Checked.
                    onlyEngraveCheckBox.Enabled = laserRadio.Checked;
                }
            }
            catch
            {
                horizontalDpi = 0;
                verticalDpi = 0;
                return System.Windows.Forms.DialogResult.Abort;
            }
        }
        else
        {
            return System.Windows.Forms.DialogResult.Abort;
        }
        okButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "rxg", okButton.Text);
        cancelButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "rxh", cancelButton.Text);
        // TopMost is set just before showing, so the dialog stays above other windows while it is
        // open.
        TopMost = true;
        return ShowDialog(owner);
    }

    public string GetImagePath()
    {
        return imagePath;
    }

    public ProgressCallback GetProgressCallback()
    {
        return progressCallback;
    }

    /// <summary>
    /// Expects a successful ShowImportDialog, since imagePath and the DPI fields come from it. To
    /// know which setting a control feeds, go by each assignment below, not by the control's name
    /// or label.
    /// </summary>
    public Document CreateTraceDocument()
    {
        var settings = new FitSettings();
        settings.removeBackground = laserRadio.Checked;
        settings.applyMask = onlyEngraveCheckBox.Checked;
        // The RGB values are used only when the ignore box is checked; otherwise the background
        // stays default(Color).
        settings.backgroundColor = ignorePaperColorCheckBox.Checked ? Color.FromArgb((int)redNumeric.Value, (int)greenNumeric.Value, (int)blueNumeric.Value) : default(Color);
        settings.posterizeLevels = (int)pathResolutionNumeric.Value;
        settings.posterizeGamma = (double)pathResolutionSizeNumeric.Value;
        settings.colorQuantizeCount = (int)paperToleranceNumeric.Value;
        settings.scaleFactor = (float)mergeToleranceNumeric.Value;
        settings.minAreaPixels = (int)micronsNumeric.Value;
        settings.smoothingAmount = (float)angleStepNumeric.Value;
        settings.toleranceValue = (float)angleToleranceNumeric.Value;
        settings.keepHoles = mergeDuplicatesCheckBox.Checked;
        settings.maxContours = (int)cornerSpeedNumeric.Value;
        settings.cornerThreshold = (float)minimumLineToleranceNumeric.Value;
        settings.pathOmitThreshold = (float)pathStepNumeric.Value;
        settings.layerCount = (int)expandImageNumeric.Value;
        settings.lineThreshold = (float)minimumLineNumeric.Value;
        List<CurveResampler.ShapeGroup> groups;
        // ProcessImage fills groups through the out parameter and returns a count that is checked
        // against maxPixelCount at the end.
        int layerCount = settings.ProcessImage(imagePath, out groups, progressCallback);
        if (horizontalDpi == 0 || verticalDpi == 0)
        {
            horizontalDpi = 72;
            verticalDpi = 72;
        }
        // Size of one pixel in display units: for example, scale 1 at 300 DPI gives 1/300 inch,
        // which is about 0.0847 mm when the display unit is millimetres.
        var scaleX = (new VALUE((double)scaleNumeric.Value / horizontalDpi, UNITS.Inches)).ToVALUE(AppSettings.GetDisplayUnits());
        var scaleY = (new VALUE((double)scaleNumeric.Value / verticalDpi, UNITS.Inches)).ToVALUE(AppSettings.GetDisplayUnits());
        var document = new Document();
        for (int groupIndex = 0; groupIndex < groups.Count; groupIndex++)
        {
            if (progressCallback != null)
            {
                progressCallback.Invoke(groupIndex, groups.Count, "bsn", 100);
            }
            foreach (CurveResampler.ShapeSegment segment in groups[groupIndex].Segments)
            {
                Layer layer;
                // A new Layer is appended for every segment, not for every group, so a group with
                // five segments yields five layers.
                document.Entities.Append(layer = new Layer());
                // Line segments keep only Strokes[0] and Strokes[3] as endpoints and become a
                // two-vertex layer.
                if (segment.Kind == CurveResampler.SegmentKind.Line)
                {
                    VertexEntity vertex;
                    layer.VertexList.Add(vertex = new VertexEntity());
                    vertex.Point = new AxisScalar(scaleX.Number * segment.Strokes[0].X, scaleY.Number * segment.Strokes[0].Y, 0, AppSettings.GetDisplayUnits());
                    layer.VertexList.Add(vertex = new VertexEntity());
                    vertex.Point = new AxisScalar(scaleX.Number * segment.Strokes[3].X, scaleY.Number * segment.Strokes[3].Y, 0, AppSettings.GetDisplayUnits());
                }
                else
                {
                    // The four control points are multiplied by steps (by 1 when steps is 0)
                    // before ResampleCurve. Each output point is then divided by the same factor.
                    // With steps 10000, a 0.5 mm coordinate becomes 5000 during resampling and 0.5
                    // again in the vertex.
                    double steps = (double)stepsNumeric.Value;
                    var controlPoints = new List<AxisScalar>();
                    controlPoints.Add(new AxisScalar((scaleX.Number * segment.Strokes[0].X) * (steps == 0.0 ? 1.0 : steps), (scaleY.Number * segment.Strokes[0].Y) * (steps == 0.0 ? 1.0 : steps), 0, AppSettings.GetDisplayUnits()));
                    controlPoints.Add(new AxisScalar((scaleX.Number * segment.Strokes[1].X) * (steps == 0.0 ? 1.0 : steps), (scaleY.Number * segment.Strokes[1].Y) * (steps == 0.0 ? 1.0 : steps), 0, AppSettings.GetDisplayUnits()));
                    controlPoints.Add(new AxisScalar((scaleX.Number * segment.Strokes[2].X) * (steps == 0.0 ? 1.0 : steps), (scaleY.Number * segment.Strokes[2].Y) * (steps == 0.0 ? 1.0 : steps), 0, AppSettings.GetDisplayUnits()));
                    controlPoints.Add(new AxisScalar((scaleX.Number * segment.Strokes[3].X) * (steps == 0.0 ? 1.0 : steps), (scaleY.Number * segment.Strokes[3].Y) * (steps == 0.0 ? 1.0 : steps), 0, AppSettings.GetDisplayUnits()));
                    List<AxisScalar> resampled;
                    CurveResampler.ResampleCurve(controlPoints, 4, steps, out resampled);
                    foreach (AxisScalar point in resampled)
                    {
                        VertexEntity vertex;
                        layer.VertexList.Add(vertex = new VertexEntity());
                        vertex.Point = point / (steps == 0.0 ? 1.0 : steps);
                    }
                }
            }
        }
        // After the loop the callback is invoked with zero counts and empty text.
        if (progressCallback != null)
        {
            progressCallback.Invoke(0, 0, string.Empty, 100);
        }
        // In debug mode an SVG copy of the result is written next to the image, with the same base
        // name.
        if (AppContext.IsDebug())
        {
            document.SaveSvg(Path.Combine(Path.GetDirectoryName(imagePath), Path.GetFileNameWithoutExtension(imagePath) + ".svg"));
        }
        // When the count exceeds the limit the user is shown an error, but the document built
        // above is still returned.
        if (layerCount > settings.maxPixelCount)
        {
            MessageDialog.Show(this, "A maximum of " + settings.maxPixelCount.ToString() + " layers is allowed, at this settings " + layerCount.ToString() + " layers have been returned and only the first layers will be imported.", AppContext.GetTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, true);
        }
        return document;
    }

    /// <summary>
    /// Keeps the RGB inputs enabled exactly when CreateTraceDocument will read them.
    /// </summary>
    private void IgnorePaperColorChanged(object sender, EventArgs e)
    {
        redNumeric.Enabled = ignorePaperColorCheckBox.Checked;
        greenNumeric.Enabled = ignorePaperColorCheckBox.Checked;
        blueNumeric.Enabled = ignorePaperColorCheckBox.Checked;
    }

    /// <summary>
    /// Physical size is scale × pixels ÷ DPI inches, converted to display units and shown with two
    /// decimals in invariant culture. For example, 600 px at 300 DPI with scale 1 shows 2.00" or
    /// 50.80mm. It also handles stepsNumeric changes, though steps does not enter this computation.
    /// </summary>
    private void UpdateSizeLabels(object sender, EventArgs e)
    {
        if (horizontalDpi == 0 || verticalDpi == 0)
        {
            horizontalDpi = 72;
            verticalDpi = 72;
        }
        var width = new VALUE((double)scaleNumeric.Value * imageWidth / horizontalDpi, UNITS.Inches);
        var height = new VALUE((double)scaleNumeric.Value * imageHeight / verticalDpi, UNITS.Inches);
        widthPixelsLabel.Text = imageWidth.ToString() + "px";
        heightPixelsLabel.Text = imageHeight.ToString() + "px";
        widthSizeLabel.Text = width.ToVALUE(AppSettings.GetDisplayUnits()).Number.ToString("f2", CultureInfo.InvariantCulture) + (AppSettings.GetDisplayUnits() == UNITS.Inches ? "\"" : "mm");
        heightSizeLabel.Text = height.ToVALUE(AppSettings.GetDisplayUnits()).Number.ToString("f2", CultureInfo.InvariantCulture) + (AppSettings.GetDisplayUnits() == UNITS.Inches ? "\"" : "mm");
    }

    /// <summary>
    /// The engrave option can be toggled only while laser mode is selected.
    /// </summary>
    private void LaserChanged(object sender, EventArgs e)
    {
        onlyEngraveCheckBox.Enabled = laserRadio.Checked;
    }
}
