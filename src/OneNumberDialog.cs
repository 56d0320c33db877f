/*
 * Shows a modal dialog that asks for one decimal number and returns it as a double. The caller
 * creates the form, calls Prompt with a title, a label text, a starting value, the decimal places
 * and an upper limit, then reads GetValue once Prompt returns. ShowDialog only hides the form, so
 * the spin box still holds the entered value at that point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class OneNumberDialog : Form
{
	private IContainer components;

	private NumericUpDown nudValue;

	private Label lblDescription;

	private GroupBox gbDesiredValue;

	private Button btnOK;

	private Button btnCancel;

	public OneNumberDialog()
	{
		InitializeComponent();
		// The binder is applied after InitializeComponent, so it works on the finished form with
		// all of its controls in place.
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
		btnOK = new System.Windows.Forms.Button();
		btnCancel = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)nudValue).BeginInit();
		gbDesiredValue.SuspendLayout();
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
		nudValue.Location = new System.Drawing.Point(15, 31);
		nudValue.Name = StringTable.Get(1491536336);
		nudValue.Size = new System.Drawing.Size(118, 20);
		nudValue.TabIndex = 1;
		lblDescription.AutoSize = true;
		lblDescription.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		lblDescription.Location = new System.Drawing.Point(12, 15);
		lblDescription.Name = StringTable.Get(1491536323);
		lblDescription.Size = new System.Drawing.Size(25, 13);
		lblDescription.TabIndex = 0;
		lblDescription.Text = StringTable.Get(1491536370);
		gbDesiredValue.Controls.Add(nudValue);
		gbDesiredValue.Controls.Add(lblDescription);
		gbDesiredValue.Location = new System.Drawing.Point(12, 12);
		gbDesiredValue.Name = StringTable.Get(1491414360);
		gbDesiredValue.Size = new System.Drawing.Size(156, 71);
		gbDesiredValue.TabIndex = 0;
		gbDesiredValue.TabStop = false;
		btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		btnOK.Location = new System.Drawing.Point(12, 89);
		btnOK.Name = StringTable.Get(1491424859);
		btnOK.Size = new System.Drawing.Size(75, 23);
		btnOK.TabIndex = 1;
		btnOK.Text = StringTable.Get(1491424847);
		btnOK.UseVisualStyleBackColor = true;
		btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		btnCancel.Location = new System.Drawing.Point(93, 89);
		btnCancel.Name = StringTable.Get(1491424824);
		btnCancel.Size = new System.Drawing.Size(75, 23);
		btnCancel.TabIndex = 2;
		btnCancel.Tag = StringTable.Get(1491420720);
		btnCancel.Text = StringTable.Get(1491424808);
		btnCancel.UseVisualStyleBackColor = true;
		this.AcceptButton = btnOK;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = btnCancel;
		base.ClientSize = new System.Drawing.Size(184, 123);
		base.Controls.Add(btnCancel);
		base.Controls.Add(btnOK);
		base.Controls.Add(gbDesiredValue);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Get(1491536376);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = StringTable.Get(1491348418);
		((System.ComponentModel.ISupportInitialize)nudValue).EndInit();
		gbDesiredValue.ResumeLayout(false);
		gbDesiredValue.PerformLayout();
		ResumeLayout(false);
	}

	public DialogResult Prompt(Form owner, string title, string sDescription, double dValue, int nDecimalPlaces, int nMaxValue)
	{
		// Leading and trailing spaces and dots are removed, so a title of "Enter value..." is
		// shown as "Enter value".
		Text = title.Trim(' ', '.');
		btnOK.Text = AppContext.GetTranslator().Translate(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491424859), btnOK.Text);
		btnCancel.Text = AppContext.GetTranslator().Translate(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491424824), btnCancel.Text);
		lblDescription.Text = sDescription;
		nudValue.DecimalPlaces = nDecimalPlaces;
		// Value is set after the new limits are applied and is kept within them. For example, with
		// nMaxValue 50, a dValue of -3 is raised to 0.
		// A positive nMaxValue limits input to 0..nMaxValue. Zero or a negative value restores the
		// default range of -100000..100000.
		if (nMaxValue > 0)
		{
			nudValue.Maximum = (decimal)nMaxValue;
			nudValue.Minimum = new decimal(0);
		}
		else
		{
			nudValue.Maximum = new decimal(100000);
			nudValue.Minimum = new decimal(-100000);
		}
		nudValue.Value = Math.Max(nudValue.Minimum, Math.Min(nudValue.Maximum, Convert.ToDecimal(dValue)));
		TopMost = true;
		return ShowDialog(owner);
	}

	public double GetValue()
	{
		// The decimal from the spin box is returned as a double.
		return Convert.ToDouble(nudValue.Value);
	}
}
