/*
 * Shows a modal dialog that asks for two decimal numbers and returns them as doubles. After Prompt
 * returns, GetFirstValue reads the upper spin box and GetSecondValue the lower one. Both boxes
 * accept four decimal places between -100000 and 100000.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class TwoNumberDialog : Form
{
	private IContainer components;

	private NumericUpDown nudValue;

	private Label lblDescription;

	private GroupBox gbDesiredValue;

	private Button btnOK;

	private NumericUpDown nudUpperValue;

	private Label lblDescription2;

	private Button btnCancel;

	public TwoNumberDialog()
	{
		InitializeComponent();
		if (AppContext.HasFormBinder())
		{
			FormBinder formBinder = new FormBinder();
			formBinder.SetSource(AppContext.GetFormBinderSource());
			formBinder.Apply(this);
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

	private void InitializeComponent()
	{
		nudValue = new System.Windows.Forms.NumericUpDown();
		lblDescription = new System.Windows.Forms.Label();
		gbDesiredValue = new System.Windows.Forms.GroupBox();
		nudUpperValue = new System.Windows.Forms.NumericUpDown();
		lblDescription2 = new System.Windows.Forms.Label();
		btnOK = new System.Windows.Forms.Button();
		btnCancel = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)nudValue).BeginInit();
		gbDesiredValue.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)nudUpperValue).BeginInit();
		SuspendLayout();
		nudValue.DecimalPlaces = 4;
		System.Windows.Forms.NumericUpDown numericUpDown = nudValue;
		int[] array = new int[4];
		array[0] = 100000;
		numericUpDown.Maximum = new decimal(array);
		System.Windows.Forms.NumericUpDown numericUpDown2 = nudValue;
		int[] array2 = new int[4];
		array2[0] = 100000;
		array2[3] = int.MinValue;
		numericUpDown2.Minimum = new decimal(array2);
		nudValue.Location = new System.Drawing.Point(16, 35);
		nudValue.Name = StringTable.Get(1491535923);
		nudValue.Size = new System.Drawing.Size(118, 20);
		nudValue.TabIndex = 1;
		lblDescription.AutoSize = true;
		lblDescription.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		lblDescription.Location = new System.Drawing.Point(13, 19);
		lblDescription.Name = StringTable.Get(1491535909);
		lblDescription.Size = new System.Drawing.Size(32, 13);
		lblDescription.TabIndex = 0;
		lblDescription.Text = StringTable.Get(1491535955);
		gbDesiredValue.Controls.Add(nudUpperValue);
		gbDesiredValue.Controls.Add(lblDescription2);
		gbDesiredValue.Controls.Add(nudValue);
		gbDesiredValue.Controls.Add(lblDescription);
		gbDesiredValue.Location = new System.Drawing.Point(12, 12);
		gbDesiredValue.Name = StringTable.Get(1491414360);
		gbDesiredValue.Size = new System.Drawing.Size(156, 127);
		gbDesiredValue.TabIndex = 0;
		gbDesiredValue.TabStop = false;
		nudUpperValue.DecimalPlaces = 4;
		System.Windows.Forms.NumericUpDown numericUpDown3 = nudUpperValue;
		int[] array3 = new int[4];
		array3[0] = 100000;
		numericUpDown3.Maximum = new decimal(array3);
		System.Windows.Forms.NumericUpDown numericUpDown4 = nudUpperValue;
		int[] array4 = new int[4];
		array4[0] = 100000;
		array4[3] = int.MinValue;
		numericUpDown4.Minimum = new decimal(array4);
		nudUpperValue.Location = new System.Drawing.Point(16, 83);
		nudUpperValue.Name = StringTable.Get(1491535960);
		nudUpperValue.Size = new System.Drawing.Size(118, 20);
		nudUpperValue.TabIndex = 3;
		lblDescription2.AutoSize = true;
		lblDescription2.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		lblDescription2.Location = new System.Drawing.Point(13, 67);
		lblDescription2.Name = StringTable.Get(1491535946);
		lblDescription2.Size = new System.Drawing.Size(32, 13);
		lblDescription2.TabIndex = 2;
		lblDescription2.Text = StringTable.Get(1491535992);
		btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		btnOK.Location = new System.Drawing.Point(12, 145);
		btnOK.Name = StringTable.Get(1491424859);
		btnOK.Size = new System.Drawing.Size(75, 23);
		btnOK.TabIndex = 1;
		btnOK.Text = StringTable.Get(1491424847);
		btnOK.UseVisualStyleBackColor = true;
		btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		btnCancel.Location = new System.Drawing.Point(93, 145);
		btnCancel.Name = StringTable.Get(1491424824);
		btnCancel.Size = new System.Drawing.Size(75, 23);
		btnCancel.TabIndex = 2;
		btnCancel.Tag = StringTable.Get(1491420720);
		btnCancel.Text = StringTable.Get(1491424808);
		btnCancel.UseVisualStyleBackColor = true;
		this.AcceptButton = btnOK;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = btnCancel;
		base.ClientSize = new System.Drawing.Size(181, 180);
		base.Controls.Add(btnCancel);
		base.Controls.Add(btnOK);
		base.Controls.Add(gbDesiredValue);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Get(1491535981);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = StringTable.Get(1491348418);
		((System.ComponentModel.ISupportInitialize)nudValue).EndInit();
		gbDesiredValue.ResumeLayout(false);
		gbDesiredValue.PerformLayout();
		((System.ComponentModel.ISupportInitialize)nudUpperValue).EndInit();
		ResumeLayout(false);
	}

	public DialogResult Prompt(Form owner, string title, string sDescription, double dValue, string sDescription2, double dValue2)
	{
		// Leading and trailing spaces and dots are removed from the title before it is shown.
		Text = title.Trim(' ', '.');
		btnOK.Text = AppContext.GetTranslator().Translate(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491424859), btnOK.Text);
		btnCancel.Text = AppContext.GetTranslator().Translate(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491424824), btnCancel.Text);
		lblDescription.Text = sDescription;
		lblDescription2.Text = sDescription2;
		// Both starting values must lie within -100000..100000, because the Value setter throws
		// ArgumentOutOfRangeException instead of clamping.
		nudValue.Value = Convert.ToDecimal(dValue);
		nudUpperValue.Value = Convert.ToDecimal(dValue2);
		TopMost = true;
		return ShowDialog(owner);
	}

	public double GetFirstValue()
	{
		return Convert.ToDouble(nudValue.Value);
	}

	public double GetSecondValue()
	{
		return Convert.ToDouble(nudUpperValue.Value);
	}
}
