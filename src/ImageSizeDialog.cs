/*
 * Shows a modal dialog for a bitmap chosen by path. It reads the bitmap's pixel size and
 * resolution, displays the pixel and physical dimensions, presets the five numeric inputs,
 * translates the captions and runs ShowDialog. ShowImageDialog must be called first, since it
 * stores the path and fills the inputs. The Get methods then read the controls back, wrapping each
 * number as a VALUE in the display units current at the time of the call. GetFitMode maps the six
 * radio buttons to a FitMode.
 */
using CncMachine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

public sealed class ImageSizeDialog : Form {
    private IContainer components;

    private NumericUpDown widthInput;

    private NumericUpDown heightInput;

    private NumericUpDown offsetInput;

    private Label label3;

    private Label label5;

    private Label label1;

    private Label physicalWidthLabel;

    private GroupBox groupBox1;

    private Button okButton;

    private NumericUpDown gapInput;

    private Label label7;

    private RadioButton radioButton1;

    private RadioButton radioButton2;

    private RadioButton radioButton3;

    private RadioButton radioButton4;

    private RadioButton radioButton6;

    private RadioButton radioButton5;

    private Label label8;

    private Label label6;

    private Label pixelHeightLabel;

    private Label physicalHeightLabel;

    private Label pixelWidthLabel;

    private Label label4;

    private Label label2;

    private GroupBox groupBox3;

    private CheckBox keepRatioCheckBox;

    private Label label9;

    private NumericUpDown borderInput;

    private Button cancelButton;

    private Label label10;

    private Label label11;

    private string loadedPath;

    /// <summary>
    /// When localization is enabled, a FormBinder is applied right after the controls are built, so
    /// it works on the designer values.
    /// </summary>
    public ImageSizeDialog() {
        this.InitializeComponent();
        if (AppContext.IsLocalizationEnabled()) {
            FormBinder bv = new FormBinder();
            bv.SetSource(AppContext.GetFormBinderSource());
            bv.Apply(this);
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Decimal values here use the int[] form {low, mid, high, flags}, where bits 16 to 23 of flags
    /// hold the scale: 65536 means scale 1 and 131072 means scale 2. So {1,0,0,65536} is 0.1,
    /// {1,0,0,131072} is 0.01 and {25,0,0,65536} is 2.5.
    /// </summary>
    private void InitializeComponent() {
        this.widthInput = new NumericUpDown();
        this.heightInput = new NumericUpDown();
        this.offsetInput = new NumericUpDown();
        this.label3 = new Label();
        this.label5 = new Label();
        this.label1 = new Label();
        this.physicalWidthLabel = new Label();
        this.groupBox1 = new GroupBox();
        this.groupBox3 = new GroupBox();
        this.radioButton6 = new RadioButton();
        this.radioButton5 = new RadioButton();
        this.radioButton4 = new RadioButton();
        this.radioButton1 = new RadioButton();
        this.radioButton3 = new RadioButton();
        this.radioButton2 = new RadioButton();
        this.keepRatioCheckBox = new CheckBox();
        this.label6 = new Label();
        this.label9 = new Label();
        this.label8 = new Label();
        this.gapInput = new NumericUpDown();
        this.label2 = new Label();
        this.label7 = new Label();
        this.pixelHeightLabel = new Label();
        this.physicalHeightLabel = new Label();
        this.pixelWidthLabel = new Label();
        this.borderInput = new NumericUpDown();
        this.label4 = new Label();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.label10 = new Label();
        this.label11 = new Label();
        this.widthInput.BeginInit();
        this.heightInput.BeginInit();
        this.offsetInput.BeginInit();
        this.groupBox1.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.gapInput.BeginInit();
        this.borderInput.BeginInit();
        base.SuspendLayout();
        this.widthInput.DecimalPlaces = 2;
        this.widthInput.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0
        });
        this.widthInput.Location = new Point(108, 59);
        this.widthInput.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0
        });
        this.widthInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536
        });
        this.widthInput.Name = "nuXPitch";
        this.widthInput.Size = new Size(80, 20);
        this.widthInput.TabIndex = 9;
        this.widthInput.Tag = "";
        this.widthInput.Value = new decimal(new int[] {
            100,
            0,
            0,
            0
        });
        this.heightInput.DecimalPlaces = 2;
        this.heightInput.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0
        });
        this.heightInput.Location = new Point(218, 59);
        this.heightInput.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0
        });
        this.heightInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536
        });
        this.heightInput.Name = "nuYPitch";
        this.heightInput.Size = new Size(80, 20);
        this.heightInput.TabIndex = 11;
        this.heightInput.Tag = "";
        this.heightInput.Value = new decimal(new int[] {
            100,
            0,
            0,
            0
        });
        this.offsetInput.DecimalPlaces = 2;
        this.offsetInput.Location = new Point(108, 111);
        this.offsetInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072
        });
        this.offsetInput.Name = "nuLowSpeed";
        this.offsetInput.Size = new Size(80, 20);
        this.offsetInput.TabIndex = 17;
        this.offsetInput.Tag = "";
        this.offsetInput.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536
        });
        this.label3.AutoSize = true;
        this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.label3.Location = new Point(197, 61);
        this.label3.Name = "label3";
        this.label3.Size = new Size(15, 13);
        this.label3.TabIndex = 10;
        this.label3.Text = "X";
        this.label5.AutoSize = true;
        this.label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.label5.Location = new Point(87, 61);
        this.label5.Name = "label5";
        this.label5.Size = new Size(15, 13);
        this.label5.TabIndex = 8;
        this.label5.Text = "X";
        this.label1.AutoSize = true;
        this.label1.Location = new Point(8, 24);
        this.label1.Name = "label1";
        this.label1.Size = new Size(36, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = "Pitch:";
        this.physicalWidthLabel.AutoSize = true;
        this.physicalWidthLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.physicalWidthLabel.Location = new Point(105, 13);
        this.physicalWidthLabel.Name = "mmLabel";
        this.physicalWidthLabel.Size = new Size(14, 13);
        this.physicalWidthLabel.TabIndex = 2;
        this.physicalWidthLabel.Text = "X";
        this.groupBox1.Controls.Add(this.label10);
        this.groupBox1.Controls.Add(this.label11);
        this.groupBox1.Controls.Add(this.groupBox3);
        this.groupBox1.Controls.Add(this.keepRatioCheckBox);
        this.groupBox1.Controls.Add(this.label6);
        this.groupBox1.Controls.Add(this.label9);
        this.groupBox1.Controls.Add(this.label8);
        this.groupBox1.Controls.Add(this.gapInput);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.label7);
        this.groupBox1.Controls.Add(this.widthInput);
        this.groupBox1.Controls.Add(this.pixelHeightLabel);
        this.groupBox1.Controls.Add(this.physicalHeightLabel);
        this.groupBox1.Controls.Add(this.pixelWidthLabel);
        this.groupBox1.Controls.Add(this.physicalWidthLabel);
        this.groupBox1.Controls.Add(this.heightInput);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.borderInput);
        this.groupBox1.Controls.Add(this.offsetInput);
        this.groupBox1.Controls.Add(this.label4);
        this.groupBox1.Controls.Add(this.label5);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Location = new Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(313, 231);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox3.Controls.Add(this.radioButton6);
        this.groupBox3.Controls.Add(this.radioButton5);
        this.groupBox3.Controls.Add(this.radioButton4);
        this.groupBox3.Controls.Add(this.radioButton1);
        this.groupBox3.Controls.Add(this.radioButton3);
        this.groupBox3.Controls.Add(this.radioButton2);
        this.groupBox3.Location = new Point(108, 163);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new Size(115, 57);
        this.groupBox3.TabIndex = 21;
        this.groupBox3.TabStop = false;
        this.radioButton6.AutoSize = true;
        this.radioButton6.Location = new Point(43, 11);
        this.radioButton6.Name = "radioButton6";
        this.radioButton6.Size = new Size(33, 17);
        this.radioButton6.TabIndex = 1;
        this.radioButton6.Tag = "";
        this.radioButton6.Text = "W";
        this.radioButton6.UseVisualStyleBackColor = true;
        this.radioButton5.AutoSize = true;
        this.radioButton5.Location = new Point(4, 11);
        this.radioButton5.Name = "radioButton5";
        this.radioButton5.Size = new Size(33, 17);
        this.radioButton5.TabIndex = 0;
        this.radioButton5.Tag = "";
        this.radioButton5.Text = "NW";
        this.radioButton5.UseVisualStyleBackColor = true;
        this.radioButton4.AutoSize = true;
        this.radioButton4.Location = new Point(4, 34);
        this.radioButton4.Name = "radioButton4";
        this.radioButton4.Size = new Size(33, 17);
        this.radioButton4.TabIndex = 3;
        this.radioButton4.Tag = "";
        this.radioButton4.Text = "SW";
        this.radioButton4.UseVisualStyleBackColor = true;
        this.radioButton1.AutoSize = true;
        this.radioButton1.Checked = true;
        this.radioButton1.Location = new Point(82, 34);
        this.radioButton1.Name = "radioButton1";
        this.radioButton1.Size = new Size(31, 17);
        this.radioButton1.TabIndex = 5;
        this.radioButton1.TabStop = true;
        this.radioButton1.Tag = "";
        this.radioButton1.Text = "S";
        this.radioButton1.UseVisualStyleBackColor = true;
        this.radioButton3.AutoSize = true;
        this.radioButton3.Location = new Point(82, 11);
        this.radioButton3.Name = "radioButton3";
        this.radioButton3.Size = new Size(32, 17);
        this.radioButton3.TabIndex = 2;
        this.radioButton3.Tag = "";
        this.radioButton3.Text = "N";
        this.radioButton3.UseVisualStyleBackColor = true;
        this.radioButton2.AutoSize = true;
        this.radioButton2.Location = new Point(43, 34);
        this.radioButton2.Name = "radioButton2";
        this.radioButton2.Size = new Size(32, 17);
        this.radioButton2.TabIndex = 4;
        this.radioButton2.Tag = "";
        this.radioButton2.Text = "E";
        this.radioButton2.UseVisualStyleBackColor = true;
        this.keepRatioCheckBox.AutoSize = true;
        this.keepRatioCheckBox.FlatStyle = FlatStyle.System;
        this.keepRatioCheckBox.Location = new Point(218, 86);
        this.keepRatioCheckBox.Name = "checkBox1";
        this.keepRatioCheckBox.Size = new Size(59, 18);
        this.keepRatioCheckBox.TabIndex = 15;
        this.keepRatioCheckBox.Text = "Reverse";
        this.keepRatioCheckBox.UseVisualStyleBackColor = true;
        this.label6.AutoSize = true;
        this.label6.Location = new Point(8, 59);
        this.label6.Name = "label6";
        this.label6.Size = new Size(27, 13);
        this.label6.TabIndex = 7;
        this.label6.Text = "X Dir";
        this.label9.AutoSize = true;
        this.label9.Location = new Point(8, 139);
        this.label9.Name = "label9";
        this.label9.Size = new Size(34, 13);
        this.label9.TabIndex = 18;
        this.label9.Text = "Delay:";
        this.label8.AutoSize = true;
        this.label8.Location = new Point(8, 176);
        this.label8.Name = "label8";
        this.label8.Size = new Size(43, 13);
        this.label8.TabIndex = 20;
        this.label8.Text = "Spindle:";
        this.gapInput.DecimalPlaces = 2;
        this.gapInput.Location = new Point(108, 85);
        this.gapInput.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0
        });
        this.gapInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072
        });
        this.gapInput.Name = "nuHighSpeed";
        this.gapInput.Size = new Size(80, 20);
        this.gapInput.TabIndex = 14;
        this.gapInput.Tag = "";
        this.gapInput.Value = new decimal(new int[] {
            5,
            0,
            0,
            0
        });
        this.label2.AutoSize = true;
        this.label2.Location = new Point(8, 113);
        this.label2.Name = "label2";
        this.label2.Size = new Size(49, 13);
        this.label2.TabIndex = 16;
        this.label2.Text = "Speed (slow):";
        this.label7.AutoSize = true;
        this.label7.Location = new Point(8, 87);
        this.label7.Name = "label7";
        this.label7.Size = new Size(38, 13);
        this.label7.TabIndex = 12;
        this.label7.Text = "Speed (before):";
        this.pixelHeightLabel.AutoSize = true;
        this.pixelHeightLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.pixelHeightLabel.Location = new Point(221, 33);
        this.pixelHeightLabel.Name = "mmLabel2";
        this.pixelHeightLabel.Size = new Size(14, 13);
        this.pixelHeightLabel.TabIndex = 6;
        this.pixelHeightLabel.Text = "X";
        this.physicalHeightLabel.AutoSize = true;
        this.physicalHeightLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.physicalHeightLabel.Location = new Point(105, 33);
        this.physicalHeightLabel.Name = "mmLabel1";
        this.physicalHeightLabel.Size = new Size(14, 13);
        this.physicalHeightLabel.TabIndex = 5;
        this.physicalHeightLabel.Text = "X";
        this.pixelWidthLabel.AutoSize = true;
        this.pixelWidthLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.pixelWidthLabel.Location = new Point(221, 13);
        this.pixelWidthLabel.Name = "inchLabel";
        this.pixelWidthLabel.Size = new Size(14, 13);
        this.pixelWidthLabel.TabIndex = 3;
        this.pixelWidthLabel.Text = "X";
        this.borderInput.DecimalPlaces = 2;
        this.borderInput.Location = new Point(108, 137);
        this.borderInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072
        });
        this.borderInput.Name = "nuDelay";
        this.borderInput.Size = new Size(80, 20);
        this.borderInput.TabIndex = 19;
        this.borderInput.Tag = "";
        this.borderInput.Value = new decimal(new int[] {
            1,
            0,
            0,
            0
        });
        this.label4.AutoSize = true;
        this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.label4.Location = new Point(87, 87);
        this.label4.Name = "label4";
        this.label4.Size = new Size(15, 13);
        this.label4.TabIndex = 13;
        this.label4.Text = "Y";
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(169, 249);
        this.okButton.Name = "OKButton";
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Tag = "";
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(250, 249);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Tag = "";
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.label10.AutoSize = true;
        this.label10.Location = new Point(83, 33);
        this.label10.Name = "label10";
        this.label10.Size = new Size(14, 13);
        this.label10.TabIndex = 4;
        this.label10.Text = "X";
        this.label11.AutoSize = true;
        this.label11.Location = new Point(83, 13);
        this.label11.Name = "label11";
        this.label11.Size = new Size(14, 13);
        this.label11.TabIndex = 1;
        this.label11.Text = "X";
        base.AcceptButton = this.okButton;
        base.AutoScaleMode = AutoScaleMode.None;
        base.CancelButton = this.cancelButton;
        base.ClientSize = new Size(339, 282);
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.groupBox1);
        base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "GridDlg";
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Grid of Holes";
        this.widthInput.EndInit();
        this.heightInput.EndInit();
        this.offsetInput.EndInit();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.gapInput.EndInit();
        this.borderInput.EndInit();
        base.ResumeLayout(false);
    }

    public DialogResult ShowImageDialog(Form owner, string path) {
        this.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "GridDlg", this.Text);
        // A missing file returns Abort without the form ever being shown.
        if (File.Exists(path)) {
            try {
                // The path is stored before the bitmap is opened, so it stays set even when
                // loading fails and Abort is returned.
                this.loadedPath = path;
                Bitmap bitmap = new Bitmap(this.loadedPath);
                try {
                    this.pixelWidthLabel.Text = bitmap.Width.ToString() + " px";
                    this.pixelHeightLabel.Text = bitmap.Height.ToString() + " px";
                    // Physical size is pixels divided by dots per inch, computed in float: 600 px
                    // at 300 dpi gives 2 inches, which ToVALUE then turns into the display units.
                    VALUE v = new VALUE((double)(bitmap.Width / bitmap.HorizontalResolution), AxisMapper.UNITS.Inches);
                    VALUE v2 = new VALUE((double)(bitmap.Height / bitmap.VerticalResolution), AxisMapper.UNITS.Inches);
                    this.physicalWidthLabel.Text = v.ToVALUE(AppSettings.GetDisplayUnits()).Number.ToString("0.00", CultureInfo.InvariantCulture) + ((AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) ? " in" : " mm");
                    this.physicalHeightLabel.Text = v2.ToVALUE(AppSettings.GetDisplayUnits()).Number.ToString("0.00", CultureInfo.InvariantCulture) + ((AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) ? " in" : " mm");
                    // Setting Value outside the range 0.1 to 10000 throws. With inches as display
                    // units, a 5 px wide image at 96 dpi is about 0.05 in, so the exception
                    // reaches the catch below and Abort is returned. A zero resolution gives an
                    // infinite float, and the cast to decimal throws as well.
                    this.widthInput.Value = (decimal)v.ToVALUE(AppSettings.GetDisplayUnits()).Number;
                    this.heightInput.Value = (decimal)v2.ToVALUE(AppSettings.GetDisplayUnits()).Number;
                    if (AppSettings.GetDisplayUnits() == AxisMapper.UNITS.Inches) {
                        // These are unit-dependent defaults built with decimal(lo, mid, hi,
                        // negative, scale): inches get 0.2, 0.1 and 0.05, while the millimetre
                        // branch sets 5, 2.5 and 1.
                        this.gapInput.Value = new decimal(2, 0, 0, false, 1);
                        this.offsetInput.Value = new decimal(1, 0, 0, false, 1);
                        this.borderInput.Value = new decimal(5, 0, 0, false, 2);
                    } else {
                        this.gapInput.Value = new decimal(5);
                        this.offsetInput.Value = new decimal(25, 0, 0, false, 1);
                        this.borderInput.Value = new decimal(1);
                    }
                } finally {
                    // Disposing in finally releases the image file even when a Value assignment
                    // throws.
                    bitmap.Dispose();
                }
            } catch {
                return DialogResult.Abort;
            }
        } else {
            return DialogResult.Abort;
        }
        // Captions are translated using their designer Name strings as keys, with the current text
        // passed as the third argument.
        this.label1.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "label1", this.label1.Text);
        this.label6.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "label6", this.label6.Text);
        this.label7.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "label7", this.label7.Text);
        this.label2.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "label2", this.label2.Text);
        this.label9.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "label9", this.label9.Text);
        this.keepRatioCheckBox.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "checkBox1", this.keepRatioCheckBox.Text);
        this.label8.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "label8", this.label8.Text);
        this.okButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "OKButton", this.okButton.Text);
        this.cancelButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "cancelButton", this.cancelButton.Text);
        this.TopMost = true;
        // The OK and Cancel buttons carry DialogResult values, so ShowDialog returns OK or Cancel
        // when they are pressed.
        return base.ShowDialog(owner);
    }

    public string GetLoadedPath() {
        return this.loadedPath;
    }

    /// <summary>
    /// Each getter pairs the control's current number with the display units read now, not when the
    /// dialog was filled.
    /// </summary>
    public VALUE GetWidth() {
        return VALUE.FromDecimal(this.widthInput.Value, AppSettings.GetDisplayUnits());
    }

    public VALUE GetHeight() {
        return VALUE.FromDecimal(this.heightInput.Value, AppSettings.GetDisplayUnits());
    }

    public VALUE GetGap() {
        return VALUE.FromDecimal(this.gapInput.Value, AppSettings.GetDisplayUnits());
    }

    public VALUE GetOffset() {
        return VALUE.FromDecimal(this.offsetInput.Value, AppSettings.GetDisplayUnits());
    }

    public VALUE GetBorder() {
        return VALUE.FromDecimal(this.borderInput.Value, AppSettings.GetDisplayUnits());
    }

    public bool GetKeepRatio() {
        return this.keepRatioCheckBox.Checked;
    }

    /// <summary>
    /// Buttons are tested in a fixed order. radioButton1 is never tested; South is the fallback,
    /// which also matches radioButton1 being checked by default.
    /// </summary>
    public FitMode GetFitMode() {
        if (this.radioButton5.Checked) {
            return FitMode.NorthWest;
        }
        if (this.radioButton6.Checked) {
            return FitMode.West;
        }
        if (this.radioButton3.Checked) {
            return FitMode.North;
        }
        if (this.radioButton4.Checked) {
            return FitMode.SouthWest;
        }
        if (this.radioButton2.Checked) {
            return FitMode.East;
        }
        return FitMode.South;
    }
}
