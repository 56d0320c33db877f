/*
 * A modal options dialog: it holds five numeric fields, three check boxes and three radio groups,
 * and exposes them through paired getters and setters. The constructor builds the controls and,
 * when the application context has a form binding, applies that binding to the form. ShowOptions
 * localizes the caption and both buttons, then shows the dialog modally over its owner. Callers
 * fill the controls before ShowOptions and read them back after it returns. Numeric setters
 * convert to the current unit and clamp to the control's range, and numeric getters pair the raw
 * number with the current unit.
 */
using System;
using System.Windows.Forms;
using CncMachine;
using System.Drawing;

public sealed class OptionsDialog : Form
{
	/// <summary>
	/// Axis codes returned by GetMode and accepted by SelectMode; SelectMode treats any code not
	/// listed here as AxisAll.
	/// </summary>
	private const int AxisAll = 0;
	private const int AxisSpindle = 23;
	private const int AxisX = 24;
	private const int AxisY = 25;
	private const int AxisZ = 42;
	private const int AxisA = 43;
	private const int AxisB = 44;

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.GroupBox groupBoxZ;
	private System.Windows.Forms.Button btnApply;
	private System.Windows.Forms.Label lblMaxPulse;
	private System.Windows.Forms.NumericUpDown edtMaxPulse;
	private System.Windows.Forms.Label lblPulse;
	private System.Windows.Forms.Label lblCount2;
	private System.Windows.Forms.Label lblCount;
	private System.Windows.Forms.Label lblRpm;
	private System.Windows.Forms.NumericUpDown edtPulse;
	private System.Windows.Forms.NumericUpDown edtAccel;
	private System.Windows.Forms.NumericUpDown edtAccel2;
	private System.Windows.Forms.NumericUpDown edtRpm;
	private System.Windows.Forms.CheckBox cbRlPulses;
	private System.Windows.Forms.CheckBox cbReversDir;
	private System.Windows.Forms.GroupBox groupBoxType;
	private System.Windows.Forms.RadioButton rbCont;
	private System.Windows.Forms.RadioButton rbStep;
	private System.Windows.Forms.GroupBox groupBoxAxis;
	private System.Windows.Forms.RadioButton rbX;
	private System.Windows.Forms.RadioButton rbSp;
	private System.Windows.Forms.RadioButton rbB;
	private System.Windows.Forms.RadioButton rbA;
	private System.Windows.Forms.RadioButton rbZ;
	private System.Windows.Forms.RadioButton rbY;
	private System.Windows.Forms.GroupBox groupBoxMode;
	private System.Windows.Forms.RadioButton rbBackw;
	private System.Windows.Forms.RadioButton rbReturn;
	private System.Windows.Forms.RadioButton rbRun;
	private System.Windows.Forms.CheckBox cbBlkMde;
	private System.Windows.Forms.RadioButton rbAll;
	private System.Windows.Forms.Button btnCancel;

	public OptionsDialog()
	{
		InitializeComponent();

		// The binding is applied only after InitializeComponent, so the binder sees fully built
		// controls; without a binding the designer defaults stay.
		if (AppContext.HasFormBinding())
		{
			FormBinder binder = new FormBinder();

			binder.Load(AppContext.GetFormBinding());
			binder.Apply(this);
		}
	}

	public DialogResult ShowOptions(Form owner)
	{
		string text = ResourceText.LocalizeOrDefault(AppSettings.Current().LanguageIdx, "OptionsDialog", null);

		Text = text.Trim(' ', '.');
		btnApply.Text = AppContext.GetLanguage().Translate(AppSettings.Current().LanguageIdx, "btnApply", btnApply.Text);
		btnCancel.Text = AppContext.GetLanguage().Translate(AppSettings.Current().LanguageIdx, "btnCancel", btnCancel.Text);

		// TopMost is set before ShowDialog so the modal dialog stays above other windows while it
		// blocks its owner.
		TopMost = true;

		return ShowDialog(owner);
	}

	public VALUE GetAmount()
	{
		return new VALUE(Convert.ToDouble(edtPulse.Value), AppSettings.GetUnit());
	}

	public void SetAmount(VALUE value)
	{
		// Assigning a NumericUpDown value outside Minimum..Maximum throws, so the converted number
		// is clamped first; edtPulse keeps the default Minimum of 0 and has a Maximum of 10000, so
		// 12000 becomes 10000 and -3 becomes 0.
		edtPulse.Value = Math.Max(Math.Min(Convert.ToDecimal(value.ToVALUE(AppSettings.GetUnit()).Number), edtPulse.Maximum), edtPulse.Minimum); }

	public VALUE GetThreshold()
	{
		return new VALUE(Convert.ToDouble(edtMaxPulse.Value), AppSettings.GetUnit());
	}
	public void SetThreshold(VALUE value)
	{ edtMaxPulse.Value = Math.Max(Math.Min(Convert.ToDecimal(value.ToVALUE(AppSettings.GetUnit()).Number), edtMaxPulse.Maximum), edtMaxPulse.Minimum); }

	public VALUE GetScale()
	{
		return new VALUE(Convert.ToDouble(edtRpm.Value), AppSettings.GetUnit());
	}

	public void SetScale(VALUE value)
	{
		// edtRpm, edtAccel and edtAccel2 accept -100000 to 100000, so a converted -250000 becomes
		// -100000 here.
		edtRpm.Value = Math.Max(Math.Min(Convert.ToDecimal(value.ToVALUE(AppSettings.GetUnit()).Number), edtRpm.Maximum), edtRpm.Minimum); }

	public VALUE GetRatio()
	{
		return new VALUE(Convert.ToDouble(edtAccel2.Value), AppSettings.GetUnit());
	}
	public void SetRatio(VALUE value)
	{
		edtAccel2.Value = Math.Max(Math.Min(Convert.ToDecimal(value.ToVALUE(AppSettings.GetUnit()).Number), edtAccel2.Maximum), edtAccel2.Minimum); }

	public VALUE GetOffset()
	{
		return new VALUE(Convert.ToDouble(edtAccel.Value), AppSettings.GetUnit());
	}
	public void SetOffset(VALUE value)
	{ edtAccel.Value = Math.Max(Math.Min(Convert.ToDecimal(value.ToVALUE(AppSettings.GetUnit()).Number), edtAccel.Maximum), edtAccel.Minimum); }

	public bool GetShadow()
	{ return cbRlPulses.Checked; }
	public void SetShadow(bool check)
	{ cbRlPulses.Checked = check; }

	public bool GetOutline()
	{ return cbReversDir.Checked; }
	public void SetOutline(bool check)
	{ cbReversDir.Checked = check; }

	public bool GetWrap()
	{ return cbBlkMde.Checked; }
	public void SetWrap(bool check)
	{ cbBlkMde.Checked = check; }

	public bool GetAscending()
	{ return rbCont.Checked; }
	/// <summary>
	/// Checking one radio button clears its sibling automatically, but unchecking does not check
	/// the other; rbStep is set explicitly so that one of the pair stays checked when check is
	/// false.
	/// </summary>
	public void SetAscending(bool check)
	{
		rbCont.Checked = check;
		rbStep.Checked = !rbCont.Checked;
	}

	/// <summary>
	/// The buttons are tested in a fixed order, and AxisAll is also the fallback when no axis
	/// button is checked.
	/// </summary>
	public int GetMode()
	{
		if (rbSp.Checked)
			return AxisSpindle;
		if (rbX.Checked)
			return AxisX;
		if (rbY.Checked)
			return AxisY;
		if (rbZ.Checked)
			return AxisZ;
		if (rbA.Checked)
			return AxisA;
		if (rbB.Checked)
			return AxisB;
		if (rbAll.Checked)
			return AxisAll;
		return AxisAll;
	}

	public void SelectMode(int mode)
	{
		// All axis buttons are cleared first, so exactly one is checked afterwards; for example,
		// SelectMode(7) matches no case and checks rbAll.
		rbSp.Checked = rbX.Checked = rbY.Checked = rbZ.Checked = rbA.Checked = rbB.Checked = rbAll.Checked = false;
		switch (mode)
		{
			case AxisZ: rbZ.Checked = true; break;
			case AxisA: rbA.Checked = true; break;
			case AxisB: rbB.Checked = true; break;
			case AxisSpindle: rbSp.Checked = true; break;
			case AxisX: rbX.Checked = true; break;
			case AxisY: rbY.Checked = true; break;
			default: rbAll.Checked = true; break;
		}
	}

	public bool GetSecondaryStyle()
	{ return rbReturn.Checked == false; }
	/// <summary>
	/// GetSecondaryStyle is true unless rbReturn is checked. rbRun is recomputed so it is checked
	/// only when neither rbReturn nor rbBackw is; SetSecondaryStyle(true) with rbBackw clear checks
	/// rbRun.
	/// </summary>
	public void SetSecondaryStyle(bool check)
	{
		rbReturn.Checked = !check;
		rbRun.Checked = (rbReturn.Checked == false && rbBackw.Checked == false);
	}

	public bool GetPrimaryStyle()
	{ return rbBackw.Checked == false; }
	/// <summary>
	/// This mirrors SetSecondaryStyle for rbBackw; GetPrimaryStyle is true unless rbBackw is
	/// checked.
	/// </summary>
	public void SetPrimaryStyle(bool check)
	{
		rbBackw.Checked = !check;
		rbRun.Checked = (rbReturn.Checked == false && rbBackw.Checked == false);
	}

	protected override void Dispose(bool disposing)
	{
		// The container is disposed only on an explicit Dispose call, not from a finalizer; the
		// base form still disposes its own controls.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Vom Windows Form-Designer generierter Code

	// Methode für die Designerunterstützung
	// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	private void InitializeComponent()
	{
		this.groupBoxZ	= new System.Windows.Forms.GroupBox();
		this.cbBlkMde	= new System.Windows.Forms.CheckBox();
		this.cbReversDir	= new System.Windows.Forms.CheckBox();
		this.cbRlPulses	= new System.Windows.Forms.CheckBox();
		this.lblMaxPulse	= new System.Windows.Forms.Label();
		this.edtMaxPulse	= new System.Windows.Forms.NumericUpDown();
		this.lblPulse	= new System.Windows.Forms.Label();
		this.lblCount2	= new System.Windows.Forms.Label();
		this.lblCount	= new System.Windows.Forms.Label();
		this.lblRpm	= new System.Windows.Forms.Label();
		this.edtPulse	= new System.Windows.Forms.NumericUpDown();
		this.edtAccel	= new System.Windows.Forms.NumericUpDown();
		this.edtAccel2	= new System.Windows.Forms.NumericUpDown();
		this.edtRpm	= new System.Windows.Forms.NumericUpDown();
		this.btnApply	= new System.Windows.Forms.Button();
		this.groupBoxType	= new System.Windows.Forms.GroupBox();
		this.rbCont	= new System.Windows.Forms.RadioButton();
		this.rbStep	= new System.Windows.Forms.RadioButton();
		this.groupBoxAxis	= new System.Windows.Forms.GroupBox();
		this.rbB	= new System.Windows.Forms.RadioButton();
		this.rbA	= new System.Windows.Forms.RadioButton();
		this.rbZ	= new System.Windows.Forms.RadioButton();
		this.rbY	= new System.Windows.Forms.RadioButton();
		this.rbX	= new System.Windows.Forms.RadioButton();
		this.rbAll	= new System.Windows.Forms.RadioButton();
		this.rbSp	= new System.Windows.Forms.RadioButton();
		this.groupBoxMode	= new System.Windows.Forms.GroupBox();
		this.rbBackw	= new System.Windows.Forms.RadioButton();
		this.rbReturn	= new System.Windows.Forms.RadioButton();
		this.rbRun	= new System.Windows.Forms.RadioButton();
		this.btnCancel	= new System.Windows.Forms.Button();
		this.groupBoxZ.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edtMaxPulse)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.edtPulse)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.edtAccel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.edtAccel2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.edtRpm)).BeginInit();
		this.groupBoxType.SuspendLayout();
		this.groupBoxAxis.SuspendLayout();
		this.groupBoxMode.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBoxZ
		// 
		this.groupBoxZ.Controls.Add(this.cbBlkMde);
		this.groupBoxZ.Controls.Add(this.cbReversDir);
		this.groupBoxZ.Controls.Add(this.cbRlPulses);
		this.groupBoxZ.Controls.Add(this.lblMaxPulse);
		this.groupBoxZ.Controls.Add(this.edtMaxPulse);
		this.groupBoxZ.Controls.Add(this.lblPulse);
		this.groupBoxZ.Controls.Add(this.lblCount2);
		this.groupBoxZ.Controls.Add(this.lblCount);
		this.groupBoxZ.Controls.Add(this.lblRpm);
		this.groupBoxZ.Controls.Add(this.edtPulse);
		this.groupBoxZ.Controls.Add(this.edtAccel);
		this.groupBoxZ.Controls.Add(this.edtAccel2);
		this.groupBoxZ.Controls.Add(this.edtRpm);
		this.groupBoxZ.Location = new System.Drawing.Point(12, 12);
		this.groupBoxZ.Name = "groupBoxZ";
		this.groupBoxZ.Size = new System.Drawing.Size( 217, 264);
		this.groupBoxZ.TabIndex = 0;
		this.groupBoxZ.TabStop = false;
		// 
		// cbBlkMde
		// 
		this.cbBlkMde.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.cbBlkMde.Location = new System.Drawing.Point(16, 189);
		this.cbBlkMde.Name = "cbBlkMde";
		this.cbBlkMde.Size = new System.Drawing.Size(177, 24);
		this.cbBlkMde.TabIndex = 12;
		this.cbBlkMde.Text = "cbBlkMde";
		this.cbBlkMde.UseVisualStyleBackColor = true;
		// 
		// cbReversDir
		// 
		this.cbReversDir.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.cbReversDir.Location = new System.Drawing.Point(16, 169);
		this.cbReversDir.Name = "cbReversDir";
		this.cbReversDir.Size = new System.Drawing.Size(177, 24);
		this.cbReversDir.TabIndex = 11;
		this.cbReversDir.Text = "cbReversDir";
		this.cbReversDir.UseVisualStyleBackColor = true;
		// 
		// cbRlPulses
		// 
		this.cbRlPulses.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.cbRlPulses.Location = new System.Drawing.Point(16, 149);
		this.cbRlPulses.Name = "cbRlPulses";
		this.cbRlPulses.Size = new System.Drawing.Size(177, 24);
		this.cbRlPulses.TabIndex = 10;
		this.cbRlPulses.Text = "cbRlPulses";
		this.cbRlPulses.UseVisualStyleBackColor = true;
		// 
		// lblMaxPulse
		// 
		this.lblMaxPulse.AutoSize = true;
		this.lblMaxPulse.Location = new System.Drawing.Point(17, 45);
		this.lblMaxPulse.Name = "lblMaxPulse";
		this.lblMaxPulse.Size = new System.Drawing.Size(74, 13);
		this.lblMaxPulse.TabIndex = 2;
		this.lblMaxPulse.Text = "lblMaxPulse";
		// 
		// edtMaxPulse
		// 
		this.edtMaxPulse.DecimalPlaces = 2;
		this.edtMaxPulse.Increment = new decimal(new int[] {
													   5,
													   0,
													   0,
													   0});
		this.edtMaxPulse.Location = new System.Drawing.Point(117, 45);
		this.edtMaxPulse.Maximum = new decimal(new int[] {
													 10000,
													 0,
													 0,
													 0});
		this.edtMaxPulse.Name = "edtMaxPulse";
		this.edtMaxPulse.Size = new System.Drawing.Size(80, 20);
		this.edtMaxPulse.TabIndex = 3;
		this.edtMaxPulse.Tag = "20480";
		this.edtMaxPulse.Value = new decimal(new int[] {
												   500,
												   0,
												   0,
												   0});
		// 
		// lblPulse
		// 
		this.lblPulse.AutoSize = true;
		this.lblPulse.Location = new System.Drawing.Point(17, 19);
		this.lblPulse.Name = "lblPulse";
		this.lblPulse.Size = new System.Drawing.Size(65, 13);
		this.lblPulse.TabIndex = 0;
		this.lblPulse.Text = "lblPulse";
		// 
		// lblCount2
		// 
		this.lblCount2.AutoSize = true;
		this.lblCount2.Location = new System.Drawing.Point(17, 123);
		this.lblCount2.Name = "lblCount2";
		this.lblCount2.Size = new System.Drawing.Size(36, 13);
		this.lblCount2.TabIndex = 8;
		this.lblCount2.Text = "Pulse";
		// 
		// lblCount
		// 
		this.lblCount.AutoSize = true;
		this.lblCount.Location = new System.Drawing.Point(17, 97);
		this.lblCount.Name = "lblCount";
		this.lblCount.Size = new System.Drawing.Size(63, 13);
		this.lblCount.TabIndex = 6;
		this.lblCount.Text = "lblCount";
		// 
		// lblRpm
		// 
		this.lblRpm.AutoSize = true;
		this.lblRpm.Location = new System.Drawing.Point(17, 71);
		this.lblRpm.Name = "lblRpm";
		this.lblRpm.Size = new System.Drawing.Size(63, 13);
		this.lblRpm.TabIndex = 4;
		this.lblRpm.Text = "lblRpm";
		// 
		// edtPulse
		// 
		this.edtPulse.DecimalPlaces = 2;
		this.edtPulse.Increment = new decimal(new int[] {
													   5,
													   0,
													   0,
													   0});
		this.edtPulse.Location = new System.Drawing.Point(117, 19);
		this.edtPulse.Maximum = new decimal(new int[] {
													 10000,
													 0,
													 0,
													 0});
		this.edtPulse.Name = "edtPulse";
		this.edtPulse.Size = new System.Drawing.Size(80, 20);
		this.edtPulse.TabIndex = 1;
		this.edtPulse.Tag = "20480";
		this.edtPulse.Value = new decimal(new int[] {
												   1200,
												   0,
												   0,
												   0});
		// 
		// edtAccel
		// 
		this.edtAccel.DecimalPlaces = 4;
		this.edtAccel.Increment = new decimal(new int[] {
													   5,
													   0,
													   0,
													   0});
		this.edtAccel.Location = new System.Drawing.Point(117, 123);
		this.edtAccel.Maximum = new decimal(new int[] {
													 100000,
													 0,
													 0,
													 0});
		this.edtAccel.Minimum = new decimal(new int[] {
													 100000,
													 0,
													 0,
													 -2147483648});
		this.edtAccel.Name = "edtAccel";
		this.edtAccel.Size = new System.Drawing.Size(80, 20);
		this.edtAccel.TabIndex = 9;
		this.edtAccel.Tag = "20480";
		this.edtAccel.Value = new decimal(new int[] {
												   14,
												   0,
												   0,
												   -2147483648});
		// 
		// edtAccel2
		// 
		this.edtAccel2.DecimalPlaces = 4;
		this.edtAccel2.Increment = new decimal(new int[] {
													   5,
													   0,
													   0,
													   0});
		this.edtAccel2.Location = new System.Drawing.Point(117, 97);
		this.edtAccel2.Maximum = new decimal(new int[] {
													 100000,
													 0,
													 0,
													 0});
		this.edtAccel2.Minimum = new decimal(new int[] {
													 100000,
													 0,
													 0,
													 -2147483648});
		this.edtAccel2.Name = "edtAccel2";
		this.edtAccel2.Size = new System.Drawing.Size(80, 20);
		this.edtAccel2.TabIndex = 7;
		this.edtAccel2.Tag = "20480";
		// 
		// edtRpm
		// 
		this.edtRpm.DecimalPlaces = 4;
		this.edtRpm.Increment = new decimal(new int[] {
													   5,
													   0,
													   0,
													   0});
		this.edtRpm.Location = new System.Drawing.Point(117, 71);
		this.edtRpm.Maximum = new decimal(new int[] {
													 100000,
													 0,
													 0,
													 0});
		this.edtRpm.Minimum = new decimal(new int[] {
													 100000,
													 0,
													 0,
													 -2147483648});
		this.edtRpm.Name = "edtRpm";
		this.edtRpm.Size = new System.Drawing.Size(80, 20);
		this.edtRpm.TabIndex = 5;
		this.edtRpm.Tag = "20480";
		this.edtRpm.Value = new decimal(new int[] {
												   10,
												   0,
												   0,
												   0});
		// 
		// btnApply
		// 
		this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnApply.Location = new System.Drawing.Point(296, 282);
		this.btnApply.Name = "btnApply";
		this.btnApply.Size = new System.Drawing.Size(75, 23);
		this.btnApply.TabIndex = 1;
		this.btnApply.Text = "btnApply";
		this.btnApply.UseVisualStyleBackColor = true;
		// 
		// groupBoxType
		// 
		this.groupBoxType.Controls.Add(this.rbCont);
		this.groupBoxType.Controls.Add(this.rbStep);
		this.groupBoxType.Location = new System.Drawing.Point(235, 12);
		this.groupBoxType.Name = "groupBoxType";
		this.groupBoxType.Size = new System.Drawing.Size(217, 66);
		this.groupBoxType.TabIndex = 2;
		this.groupBoxType.TabStop = false;
		this.groupBoxType.Text = "groupBoxType";
		// 
		// rbCont
		// 
		this.rbCont.AutoSize = true;
		this.rbCont.Location = new System.Drawing.Point(17, 42);
		this.rbCont.Name = "rbCont";
		this.rbCont.Size = new System.Drawing.Size(73, 17);
		this.rbCont.TabIndex = 1;
		this.rbCont.TabStop = true;
		this.rbCont.Text = "rbCont";
		this.rbCont.UseVisualStyleBackColor = true;
		// 
		// rbStep
		// 
		this.rbStep.AutoSize = true;
		this.rbStep.Location = new System.Drawing.Point(17, 19);
		this.rbStep.Name = "rbStep";
		this.rbStep.Size = new System.Drawing.Size(57, 17);
		this.rbStep.TabIndex = 0;
		this.rbStep.TabStop = true;
		this.rbStep.Text = "rbStep";
		this.rbStep.UseVisualStyleBackColor = true;
		// 
		// groupBoxAxis
		// 
		this.groupBoxAxis.Controls.Add(this.rbB);
		this.groupBoxAxis.Controls.Add(this.rbA);
		this.groupBoxAxis.Controls.Add(this.rbZ);
		this.groupBoxAxis.Controls.Add(this.rbY);
		this.groupBoxAxis.Controls.Add(this.rbX);
		this.groupBoxAxis.Controls.Add(this.rbAll);
		this.groupBoxAxis.Controls.Add(this.rbSp);
		this.groupBoxAxis.Location = new System.Drawing.Point(235, 84);
		this.groupBoxAxis.Name = "groupBoxAxis";
		this.groupBoxAxis.Size = new System.Drawing.Size(217, 91);
		this.groupBoxAxis.TabIndex = 3;
		this.groupBoxAxis.TabStop = false;
		this.groupBoxAxis.Text = "groupBoxAxis";
		// 
		// rbB
		// 
		this.rbB.AutoSize = true;
		this.rbB.Location = new System.Drawing.Point(146, 65);
		this.rbB.Name = "rbB";
		this.rbB.Size = new System.Drawing.Size(46, 17);
		this.rbB.TabIndex = 5;
		this.rbB.TabStop = true;
		this.rbB.Text = "rbB";
		this.rbB.UseVisualStyleBackColor = true;
		// 
		// rbA
		// 
		this.rbA.AutoSize = true;
		this.rbA.Location = new System.Drawing.Point(84, 65);
		this.rbA.Name = "rbA";
		this.rbA.Size = new System.Drawing.Size(46, 17);
		this.rbA.TabIndex = 4;
		this.rbA.TabStop = true;
		this.rbA.Text = "rbA";
		this.rbA.UseVisualStyleBackColor = true;
		// 
		// rbZ
		// 
		this.rbZ.AutoSize = true;
		this.rbZ.Location = new System.Drawing.Point(17, 65);
		this.rbZ.Name = "rbZ";
		this.rbZ.Size = new System.Drawing.Size(46, 17);
		this.rbZ.TabIndex = 3;
		this.rbZ.TabStop = true;
		this.rbZ.Text = "rbZ";
		this.rbZ.UseVisualStyleBackColor = true;
		// 
		// rbY
		// 
		this.rbY.AutoSize = true;
		this.rbY.Location = new System.Drawing.Point(146, 42);
		this.rbY.Name = "rbY";
		this.rbY.Size = new System.Drawing.Size(46, 17);
		this.rbY.TabIndex = 2;
		this.rbY.TabStop = true;
		this.rbY.Text = "rbY";
		this.rbY.UseVisualStyleBackColor = true;
		// 
		// rbX
		// 
		this.rbX.AutoSize = true;
		this.rbX.Location = new System.Drawing.Point(84, 42);
		this.rbX.Name = "rbX";
		this.rbX.Size = new System.Drawing.Size(46, 17);
		this.rbX.TabIndex = 1;
		this.rbX.TabStop = true;
		this.rbX.Text = "rbX";
		this.rbX.UseVisualStyleBackColor = true;
		// 
		// rbAll
		// 
		this.rbAll.AutoSize = true;
		this.rbAll.Location = new System.Drawing.Point(17, 19);
		this.rbAll.Name = "rbAll";
		this.rbAll.Size = new System.Drawing.Size(57, 17);
		this.rbAll.TabIndex = 0;
		this.rbAll.TabStop = true;
		this.rbAll.Text = "rbAll";
		this.rbAll.UseVisualStyleBackColor = true;
		// 
		// rbSp
		// 
		this.rbSp.AutoSize = true;
		this.rbSp.Location = new System.Drawing.Point(17, 42);
		this.rbSp.Name = "rbSp";
		this.rbSp.Size = new System.Drawing.Size(46, 17);
		this.rbSp.TabIndex = 0;
		this.rbSp.TabStop = true;
		this.rbSp.Text = "rbSp";
		this.rbSp.UseVisualStyleBackColor = true;
		// 
		// groupBoxMode
		// 
		this.groupBoxMode.Controls.Add(this.rbBackw);
		this.groupBoxMode.Controls.Add(this.rbReturn);
		this.groupBoxMode.Controls.Add(this.rbRun);
		this.groupBoxMode.Location = new System.Drawing.Point(235, 181);
		this.groupBoxMode.Name = "groupBoxMode";
		this.groupBoxMode.Size = new System.Drawing.Size(217, 95);
		this.groupBoxMode.TabIndex = 4;
		this.groupBoxMode.TabStop = false;
		this.groupBoxMode.Text = "groupBoxMode";
		// 
		// rbBackw
		// 
		this.rbBackw.AutoSize = true;
		this.rbBackw.Location = new System.Drawing.Point(17, 65);
		this.rbBackw.Name = "rbBackw";
		this.rbBackw.Size = new System.Drawing.Size(136, 17);
		this.rbBackw.TabIndex = 2;
		this.rbBackw.TabStop = true;
		this.rbBackw.Text = "rbBackw";
		this.rbBackw.UseVisualStyleBackColor = true;
		// 
		// rbReturn
		// 
		this.rbReturn.AutoSize = true;
		this.rbReturn.Location = new System.Drawing.Point(17, 42);
		this.rbReturn.Name = "rbReturn";
		this.rbReturn.Size = new System.Drawing.Size(140, 17);
		this.rbReturn.TabIndex = 1;
		this.rbReturn.TabStop = true;
		this.rbReturn.Text = "rbForw";
		this.rbReturn.UseVisualStyleBackColor = true;
		// 
		// rbRun
		// 
		this.rbRun.AutoSize = true;
		this.rbRun.Location = new System.Drawing.Point(17, 19);
		this.rbRun.Name = "rbRun";
		this.rbRun.Size = new System.Drawing.Size(175, 17);
		this.rbRun.TabIndex = 0;
		this.rbRun.TabStop = true;
		this.rbRun.Text = "rbRun";
		this.rbRun.UseVisualStyleBackColor = true;
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(377, 282);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 5;
		this.btnCancel.Tag = "20480";
		this.btnCancel.Text = "btnCancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		// 
		// OptionsDialog
		// 
		this.AcceptButton = this.btnApply;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size( 463, 316);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.groupBoxMode);
		this.Controls.Add(this.groupBoxAxis);
		this.Controls.Add(this.groupBoxType);
		this.Controls.Add(this.btnApply);
		this.Controls.Add(this.groupBoxZ);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "OptionsDialog";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "OptionsDialog";
		this.groupBoxZ.ResumeLayout(false);
		this.groupBoxZ.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.edtMaxPulse)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.edtPulse)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.edtAccel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.edtAccel2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.edtRpm)).EndInit();
		this.groupBoxType.ResumeLayout(false);
		this.groupBoxType.PerformLayout();
		this.groupBoxAxis.ResumeLayout(false);
		this.groupBoxAxis.PerformLayout();
		this.groupBoxMode.ResumeLayout(false);
		this.groupBoxMode.PerformLayout();
		this.ResumeLayout(false);
	} 
	#endregion
}
