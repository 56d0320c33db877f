/*
 * Modal dialog for editing five tool-sensor centre settings. ShowLocalizedDialog translates the
 * captions, loads each stored value converted into the current CNC units and clamped to its
 * control's range, then shows the form. Clicking OK converts each control value from CNC units to
 * millimetres and writes it back to the current AppSettings.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CncMachine;

public sealed class ToolSensorDialog : Form
{
	/// <summary>
	/// For right-to-left languages, FormBinder adjusts the designer layout after the controls
	/// exist.
	/// </summary>
	public ToolSensorDialog()
	{
		this.InitializeComponent();
		if (AppContext.IsRightToLeft())
		{
			FormBinder resource = new FormBinder();
			resource.SetLayoutSource(AppContext.GetLayoutSource());
			resource.AdjustRTLControl(this);
		}
	}

	/// <summary>
	/// Captions and starting values are set here rather than in the constructor, so they reflect
	/// the current language and units each time the dialog is shown.
	/// </summary>
	public DialogResult ShowLocalizedDialog(Form owner)
	{
		this.buttonOK.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetCurrent().LanguageIdx, "buttonOK", this.buttonOK.Text);
		this.groupBoxSetting.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetCurrent().LanguageIdx, "groupBoxSetting", this.groupBoxSetting.Text);
		this.labelSize.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetCurrent().LanguageIdx, "labelSize", this.labelSize.Text);
            this.labelRadius.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetCurrent().LanguageIdx, "labelRadius", this.labelRadius.Text);
		this.labelOutside.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetCurrent().LanguageIdx, "labelOutside", this.labelOutside.Text);
		this.labelThickness.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetCurrent().LanguageIdx, "labelThickness", this.labelThickness.Text);
		this.labelDistance.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetCurrent().LanguageIdx, "labelDistance", this.labelDistance.Text);
		// Clamping matters because assigning a NumericUpDown Value outside Minimum..Maximum
		// throws. For example, a radius of 6000 shows as 5000, and a negative thickness shows as
		// 0, since only Size has a negative minimum.
		this.numericUpDownSize.Value = Math.Max(Math.Min((decimal)AppSettings.GetCurrent().ToolSensor_Center_Size.ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, this.numericUpDownSize.Maximum), this.numericUpDownSize.Minimum);
		this.numericUpDownRadius.Value = Math.Max(Math.Min((decimal)AppSettings.GetCurrent().ToolSensor_Center_Radius.ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, this.numericUpDownRadius.Maximum), this.numericUpDownRadius.Minimum);
		this.numericUpDownThickness.Value = Math.Max(Math.Min((decimal)AppSettings.GetCurrent().ToolSensor_Center_Thickness.ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, this.numericUpDownThickness.Maximum), this.numericUpDownThickness.Minimum);
		this.numericUpDownOutside.Value = Math.Max(Math.Min((decimal)AppSettings.GetCurrent().ToolSensor_Center_Outside.ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, this.numericUpDownOutside.Maximum), this.numericUpDownOutside.Minimum);
		this.numericUpDownDistance.Value = Math.Max(Math.Min((decimal)AppSettings.GetCurrent().ToolSensor_Center_ReturnDistance.ToVALUE(AppSettings.GetCurrent().UnitsCNC).Number, this.numericUpDownDistance.Maximum), this.numericUpDownDistance.Minimum);
		this.TopMost = true;
		return base.ShowDialog(owner);
	}

	/// <summary>
	/// The button's DialogResult is OK, so the form closes after this handler has stored the
	/// values. Settings are always written in millimetres, whatever UnitsCNC is.
	/// </summary>
	private void buttonOk_Click(object sender, EventArgs e)
	{
		VALUE v, v2;
		AppSettings.GetCurrent().ToolSensor_Center_Size = (v = VALUE.FromDecimal(this.numericUpDownSize.Value, AppSettings.GetCurrent().UnitsCNC)).ToVALUE(AxisMapper.UNITS.Millimeters);
		AppSettings.GetCurrent().ToolSensor_Center_Radius = (v2 = VALUE.FromDecimal(this.numericUpDownRadius.Value, AppSettings.GetCurrent().UnitsCNC)).ToVALUE(AxisMapper.UNITS.Millimeters);
		AppSettings.GetCurrent().ToolSensor_Center_Thickness = VALUE.FromDecimal(this.numericUpDownThickness.Value, AppSettings.GetCurrent().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
		AppSettings.GetCurrent().ToolSensor_Center_Outside = VALUE.FromDecimal(this.numericUpDownOutside.Value, AppSettings.GetCurrent().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
		AppSettings.GetCurrent().ToolSensor_Center_ReturnDistance = VALUE.FromDecimal(this.numericUpDownDistance.Value, AppSettings.GetCurrent().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
	}

	/// <summary>
	/// The components container is disposed only when disposing is true.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		while (disposing)
		{
			while (this.components != null)
			{
				this.components.Dispose();
				break;
			}
			break;
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Size allows -100000 to 100000, since the last decimal element sets the sign bit. The other
	/// fields have the default minimum of 0. The Outside default of 15 is replaced in
	/// ShowLocalizedDialog.
	/// </summary>
	private void InitializeComponent()
	{
		this.buttonOK = new Button();
		this.groupBoxSetting = new GroupBox();
		this.labelSize = new Label();
		this.numericUpDownSize = new NumericUpDown();
		this.numericUpDownDistance = new NumericUpDown();
		this.numericUpDownThickness = new NumericUpDown();
		this.labelDistance = new Label();
		this.labelOutside = new Label();
		this.labelThickness = new Label();
		this.numericUpDownRadius = new NumericUpDown();
		this.labelRadius = new Label();
		this.numericUpDownOutside = new NumericUpDown();
		this.groupBoxSetting.SuspendLayout();
		((ISupportInitialize)this.numericUpDownSize).BeginInit();
		((ISupportInitialize)this.numericUpDownDistance).BeginInit();
		((ISupportInitialize)this.numericUpDownThickness).BeginInit();
		((ISupportInitialize)this.numericUpDownRadius).BeginInit();
		((ISupportInitialize)this.numericUpDownOutside).BeginInit();
		base.SuspendLayout();
		this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.buttonOK.DialogResult = DialogResult.OK;
		this.buttonOK.Location = new Point(147, 171);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new Size(75, 23);
		this.buttonOK.TabIndex = 1;
		this.buttonOK.Text = "OK";
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += this.buttonOk_Click;
		this.groupBoxSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.groupBoxSetting.Controls.Add(this.labelSize);
		this.groupBoxSetting.Controls.Add(this.numericUpDownSize);
		this.groupBoxSetting.Controls.Add(this.numericUpDownDistance);
		this.groupBoxSetting.Controls.Add(this.numericUpDownThickness);
		this.groupBoxSetting.Controls.Add(this.labelDistance);
		this.groupBoxSetting.Controls.Add(this.labelOutside);
		this.groupBoxSetting.Controls.Add(this.labelThickness);
		this.groupBoxSetting.Controls.Add(this.numericUpDownRadius);
		this.groupBoxSetting.Controls.Add(this.labelRadius);
		this.groupBoxSetting.Controls.Add(this.numericUpDownOutside);
		this.groupBoxSetting.Location = new Point(13, 19);
		this.groupBoxSetting.Name = "groupBoxSetting";
		this.groupBoxSetting.Size = new Size(210, 141);
		this.groupBoxSetting.TabIndex = 3;
		this.groupBoxSetting.TabStop = false;
		this.groupBoxSetting.Text = "Setting";
		this.labelSize.AutoSize = true;
		this.labelSize.Location = new Point(7, 19);
		this.labelSize.Name = "labelSize";
		this.labelSize.Size = new Size(27, 13);
		this.labelSize.TabIndex = 55;
		this.labelSize.Text = "Size";
		this.numericUpDownSize.DecimalPlaces = 4;
		this.numericUpDownSize.Location = new Point(10, 35);
		this.numericUpDownSize.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.numericUpDownSize.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
		this.numericUpDownSize.Name = "numericUpDownSize";
		this.numericUpDownSize.Size = new Size(80, 20);
		this.numericUpDownSize.TabIndex = 56;
		this.numericUpDownDistance.DecimalPlaces = 4;
		this.numericUpDownDistance.Location = new Point(10, 113);
		this.numericUpDownDistance.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
		this.numericUpDownDistance.Name = "numericUpDownDistance";
		this.numericUpDownDistance.Size = new Size(80, 20);
		this.numericUpDownDistance.TabIndex = 54;
		this.numericUpDownDistance.Tag = "CNC.UnitNumber";
		this.numericUpDownThickness.DecimalPlaces = 4;
		this.numericUpDownThickness.Location = new Point(10, 74);
		this.numericUpDownThickness.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.numericUpDownThickness.Name = "numericUpDownThickness";
		this.numericUpDownThickness.Size = new Size(80, 20);
		this.numericUpDownThickness.TabIndex = 10;
		this.numericUpDownThickness.Tag = "CNC.UnitNumber";
		this.labelDistance.AutoSize = true;
		this.labelDistance.Location = new Point(7, 97);
		this.labelDistance.Name = "labelDistance";
		this.labelDistance.Size = new Size(84, 13);
		this.labelDistance.TabIndex = 53;
		this.labelDistance.Text = "Return Distance";
		this.labelOutside.AutoSize = true;
		this.labelOutside.Location = new Point(113, 58);
		this.labelOutside.Name = "labelOutside";
		this.labelOutside.Size = new Size(56, 13);
		this.labelOutside.TabIndex = 8;
		this.labelOutside.Text = "Outside";
		this.labelThickness.AutoSize = true;
		this.labelThickness.Location = new Point(7, 58);
		this.labelThickness.Name = "labelThickness";
		this.labelThickness.Size = new Size(40, 13);
		this.labelThickness.TabIndex = 13;
		this.labelThickness.Text = "Thickness";
		this.numericUpDownRadius.DecimalPlaces = 4;
		this.numericUpDownRadius.Location = new Point(116, 35);
		this.numericUpDownRadius.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
		this.numericUpDownRadius.Name = "numericUpDownRadius";
		this.numericUpDownRadius.Size = new Size(80, 20);
		this.numericUpDownRadius.TabIndex = 14;
		this.numericUpDownRadius.Tag = "CNC.UnitNumber";
		this.labelRadius.AutoSize = true;
		this.labelRadius.Location = new Point(113, 19);
		this.labelRadius.Name = "labelRadius";
		this.labelRadius.Size = new Size(43, 13);
		this.labelRadius.TabIndex = 13;
		this.labelRadius.Text = "Radius";
		this.numericUpDownOutside.DecimalPlaces = 4;
		this.numericUpDownOutside.Location = new Point(116, 74);
		this.numericUpDownOutside.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
		this.numericUpDownOutside.Name = "numericUpDownOutside";
		this.numericUpDownOutside.Size = new Size(80, 20);
		this.numericUpDownOutside.TabIndex = 14;
		this.numericUpDownOutside.Tag = "CNC.UnitNumber";
		this.numericUpDownOutside.Value = new decimal(new int[] { 15, 0, 0, 0 });
		base.AcceptButton = this.buttonOK;
		base.AutoScaleMode = AutoScaleMode.None;
		base.ClientSize = new Size(236, 206);
		base.Controls.Add(this.groupBoxSetting);
		base.Controls.Add(this.buttonOK);
		base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "ToolSensorCenterSetting";
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Setting";
		this.groupBoxSetting.ResumeLayout(false);
		this.groupBoxSetting.PerformLayout();
		((ISupportInitialize)this.numericUpDownSize).EndInit();
		((ISupportInitialize)this.numericUpDownDistance).EndInit();
		((ISupportInitialize)this.numericUpDownThickness).EndInit();
		((ISupportInitialize)this.numericUpDownRadius).EndInit();
		((ISupportInitialize)this.numericUpDownOutside).EndInit();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// InitializeComponent never assigns this field, so Dispose finds it null and skips it.
	/// </summary>
	private IContainer components;

	private Button buttonOK;

	private GroupBox groupBoxSetting;

	private Label labelSize;

	private NumericUpDown numericUpDownSize;

	private NumericUpDown numericUpDownDistance;

	private NumericUpDown numericUpDownThickness;

	private Label labelDistance;

	private Label labelOutside;

	private Label labelThickness;

	private NumericUpDown numericUpDownRadius;

	private Label labelRadius;

	private NumericUpDown numericUpDownOutside;
}
