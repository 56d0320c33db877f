/*
 * Edits five tool-sensor corner settings held in the AppSettings singleton, which stores them in
 * millimeters while the form shows them in the current CNC units. ShowLocalizedDialog translates
 * the captions, converts each stored value to UnitsCNC, clamps it into its spinner's range and
 * shows the form modally. The OK click converts each spinner value back from UnitsCNC to
 * millimeters and writes it to the same setting. Only ShowLocalizedDialog loads the stored values,
 * so a plain ShowDialog call shows the designer defaults, and OK would then save those.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CncMachine;

public sealed class SensorSettingsForm : Form
{
	private IContainer components;
	private Button okBtn;
	private GroupBox groupBox;
	private Label label27;
	private NumericUpDown numericUpDown1;
	private NumericUpDown numericUpDown2;
	private NumericUpDown numericUpDown3;
	private Label label3;
	private Label label4;
	private Label label;
	private NumericUpDown numericUpDown5;
	private Label label5;
	private NumericUpDown numericUpDown6;

	public SensorSettingsForm()
	{
		this.InitializeComponent();
		// The FormBinder is attached only when AppContext.IsSamePlan() returns true.
		if (AppContext.IsSamePlan())
		{
			FormBinder formBinder = new FormBinder();
			formBinder.SetSpacePlan(AppContext.GetSpacePlan());
			formBinder.SetProject(this);
		}
	}

	public DialogResult ShowLocalizedDialog(Form owner)
	{
		// Each lookup key matches the control's designer name, so renaming a control changes the
		// key it is translated by.
		this.okBtn.Text = AppContext.GetLanguage().Translate(AppSettings.getInstance().LanguageIdx, "okBtn", this.okBtn.Text);
		this.groupBox.Text = AppContext.GetLanguage().Translate(AppSettings.getInstance().LanguageIdx, "groupBox", this.groupBox.Text);
		this.label27.Text = AppContext.GetLanguage().Translate(AppSettings.getInstance().LanguageIdx, "label27", this.label27.Text);
		this.label.Text = AppContext.GetLanguage().Translate(AppSettings.getInstance().LanguageIdx, "label", this.label.Text);
		this.label4.Text = AppContext.GetLanguage().Translate(AppSettings.getInstance().LanguageIdx, "label4", this.label4.Text);
		this.label5.Text = AppContext.GetLanguage().Translate(AppSettings.getInstance().LanguageIdx, "label5", this.label5.Text);
		this.label3.Text = AppContext.GetLanguage().Translate(AppSettings.getInstance().LanguageIdx, "label3", this.label3.Text);
		// Conversion happens before clamping, so the limits apply in display units; the clamp is
		// needed because NumericUpDown.Value throws outside Minimum..Maximum. For numericUpDown5
		// (0 to 5000), a stored 6000 shows as 5000, and pressing OK then saves 5000.
		this.numericUpDown1.Value = Math.Max(Math.Min((decimal)AppSettings.getInstance().ToolSensor_Corner_Size.ToVALUE(AppSettings.getInstance().UnitsCNC).Number, this.numericUpDown1.Maximum), this.numericUpDown1.Minimum);
		this.numericUpDown5.Value = Math.Max(Math.Min((decimal)AppSettings.getInstance().ToolSensor_Corner_Length.ToVALUE(AppSettings.getInstance().UnitsCNC).Number, this.numericUpDown5.Maximum), this.numericUpDown5.Minimum);
		this.numericUpDown3.Value = Math.Max(Math.Min((decimal)AppSettings.getInstance().ToolSensor_Corner_Thickness.ToVALUE(AppSettings.getInstance().UnitsCNC).Number, this.numericUpDown3.Maximum), this.numericUpDown3.Minimum);
		this.numericUpDown6.Value = Math.Max(Math.Min((decimal)AppSettings.getInstance().ToolSensor_Corner_Outside.ToVALUE(AppSettings.getInstance().UnitsCNC).Number, this.numericUpDown6.Maximum), this.numericUpDown6.Minimum);
		this.numericUpDown2.Value = Math.Max(Math.Min((decimal)AppSettings.getInstance().ToolSensor_Corner_ReturnDistance.ToVALUE(AppSettings.getInstance().UnitsCNC).Number, this.numericUpDown2.Maximum), this.numericUpDown2.Minimum);
		this.TopMost = true;
		return base.ShowDialog(owner);
	}

	/// <summary>
	/// Runs before the dialog closes, because okBtn's DialogResult is OK; closing the dialog any
	/// other way writes nothing.
	/// </summary>
	private void okBtn_Click(object sender, EventArgs e)
	{
		VALUE value = VALUE.FromDecimal(this.numericUpDown1.Value, AppSettings.getInstance().UnitsCNC);
		AppSettings.getInstance().ToolSensor_Corner_Size = value.ToVALUE(AxisMapper.UNITS.Millimeters);
		VALUE value2 = VALUE.FromDecimal(this.numericUpDown5.Value, AppSettings.getInstance().UnitsCNC);
		AppSettings.getInstance().ToolSensor_Corner_Length = value2.ToVALUE(AxisMapper.UNITS.Millimeters);
		AppSettings.getInstance().ToolSensor_Corner_Thickness = VALUE.FromDecimal(this.numericUpDown3.Value, AppSettings.getInstance().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
		AppSettings.getInstance().ToolSensor_Corner_Outside = VALUE.FromDecimal(this.numericUpDown6.Value, AppSettings.getInstance().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
		AppSettings.getInstance().ToolSensor_Corner_ReturnDistance = VALUE.FromDecimal(this.numericUpDown2.Value, AppSettings.getInstance().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
	}

	/// <summary>
	/// components is never assigned in this class, so the null check skips disposing it.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// numericUpDown1 is the only spinner that allows negatives: its Minimum decimal has the sign
	/// bit set, which gives -100000.
	/// </summary>
	private void InitializeComponent()
	{
		this.okBtn = new Button();
		this.groupBox = new GroupBox();
		this.label27 = new Label();
		this.numericUpDown1 = new NumericUpDown();
		this.numericUpDown2 = new NumericUpDown();
		this.numericUpDown3 = new NumericUpDown();
		this.label3 = new Label();
		this.label4 = new Label();
		this.label = new Label();
		this.numericUpDown5 = new NumericUpDown();
		this.label5 = new Label();
		this.numericUpDown6 = new NumericUpDown();
		this.groupBox.SuspendLayout();
		((ISupportInitialize)this.numericUpDown1).BeginInit();
		((ISupportInitialize)this.numericUpDown2).BeginInit();
		((ISupportInitialize)this.numericUpDown3).BeginInit();
		((ISupportInitialize)this.numericUpDown5).BeginInit();
		((ISupportInitialize)this.numericUpDown6).BeginInit();
		base.SuspendLayout();
		this.okBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.okBtn.DialogResult = DialogResult.OK;
		this.okBtn.Location = new Point(147, 171);
		this.okBtn.Name = "okBtn";
		this.okBtn.Size = new Size(75, 23);
		this.okBtn.TabIndex = 1;
		this.okBtn.Text = "OK";
		this.okBtn.UseVisualStyleBackColor = true;
		this.okBtn.Click += new EventHandler(this.okBtn_Click);
		this.groupBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
		this.groupBox.Controls.Add(this.label27);
		this.groupBox.Controls.Add(this.numericUpDown1);
		this.groupBox.Controls.Add(this.numericUpDown2);
		this.groupBox.Controls.Add(this.numericUpDown3);
		this.groupBox.Controls.Add(this.label3);
		this.groupBox.Controls.Add(this.label4);
		this.groupBox.Controls.Add(this.label);
		this.groupBox.Controls.Add(this.numericUpDown5);
		this.groupBox.Controls.Add(this.label5);
		this.groupBox.Controls.Add(this.numericUpDown6);
		this.groupBox.Location = new Point(13, 19);
		this.groupBox.Name = "groupBox";
		this.groupBox.Size = new Size(210, 141);
		this.groupBox.TabIndex = 3;
		this.groupBox.TabStop = false;
		this.groupBox.Text = "标定块";
		this.label27.AutoSize = true;
		this.label27.Location = new Point(7, 19);
		this.label27.Name = "label27";
		this.label27.Size = new Size(27, 13);
		this.label27.TabIndex = 55;
		this.label27.Text = "大小";
		this.numericUpDown1.DecimalPlaces = 4;
		this.numericUpDown1.Location = new Point(10, 35);
		this.numericUpDown1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.numericUpDown1.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.numericUpDown1.Name = "numericUpDown1";
		this.numericUpDown1.Size = new Size(80, 20);
		this.numericUpDown1.TabIndex = 56;
		this.numericUpDown2.DecimalPlaces = 4;
		this.numericUpDown2.Location = new Point(10, 113);
		this.numericUpDown2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
		this.numericUpDown2.Name = "numericUpDown2";
		this.numericUpDown2.Size = new Size(80, 20);
		this.numericUpDown2.TabIndex = 54;
		this.numericUpDown2.Tag = "mm";
		this.numericUpDown3.DecimalPlaces = 4;
		this.numericUpDown3.Location = new Point(10, 74);
		this.numericUpDown3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.numericUpDown3.Name = "numericUpDown3";
		this.numericUpDown3.Size = new Size(80, 20);
		this.numericUpDown3.TabIndex = 10;
		this.numericUpDown3.Tag = "mm";
		this.label.AutoSize = true;
		this.label.Location = new Point(113, 19);
		this.label.Name = "label";
		this.label.Size = new Size(40, 13);
		this.label.TabIndex = 13;
		this.label.Text = "长度";
		this.label4.AutoSize = true;
		this.label4.Location = new Point(7, 58);
		this.label4.Name = "label4";
		this.label4.Size = new Size(56, 13);
		this.label4.TabIndex = 8;
		this.label4.Text = "厚度";
		this.label3.AutoSize = true;
		this.label3.Location = new Point(7, 97);
		this.label3.Name = "label3";
		this.label3.Size = new Size(84, 13);
		this.label3.TabIndex = 53;
		this.label3.Text = "退刀距离";
		this.numericUpDown5.DecimalPlaces = 4;
		this.numericUpDown5.Location = new Point(116, 35);
		this.numericUpDown5.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
		this.numericUpDown5.Name = "numericUpDown5";
		this.numericUpDown5.Size = new Size(80, 20);
		this.numericUpDown5.TabIndex = 14;
		this.numericUpDown5.Tag = "mm";
		this.label5.AutoSize = true;
		this.label5.Location = new Point(113, 58);
		this.label5.Name = "label5";
		this.label5.Size = new Size(43, 13);
		this.label5.TabIndex = 13;
		this.label5.Text = "宽度";
		this.numericUpDown6.DecimalPlaces = 4;
		this.numericUpDown6.Location = new Point(116, 74);
		this.numericUpDown6.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
		this.numericUpDown6.Name = "numericUpDown6";
		this.numericUpDown6.Size = new Size(80, 20);
		this.numericUpDown6.TabIndex = 14;
		this.numericUpDown6.Tag = "mm";
		this.numericUpDown6.Value = new decimal(new int[] { 15, 0, 0, 0 });
		this.AcceptButton = this.okBtn;
		this.AutoScaleMode = AutoScaleMode.None;
		this.ClientSize = new Size(236, 206);
		this.Controls.Add(this.groupBox);
		this.Controls.Add(this.okBtn);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ToolCalibrationCornerForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "四角标定块";
		this.groupBox.ResumeLayout(false);
		this.groupBox.PerformLayout();
		((ISupportInitialize)this.numericUpDown1).EndInit();
		((ISupportInitialize)this.numericUpDown2).EndInit();
		((ISupportInitialize)this.numericUpDown3).EndInit();
		((ISupportInitialize)this.numericUpDown5).EndInit();
		((ISupportInitialize)this.numericUpDown6).EndInit();
		base.ResumeLayout(false);
	}
}
