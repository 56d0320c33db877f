/*
 * Shows a modal prompt with a previously stored value in a read-only box, a multiline box for new
 * text and a label describing the length limit. ShowPrompt translates the captions and sets up the
 * radio buttons from the existing value. It then blocks in ShowDialog, and the caller reads the
 * typed text with GetEnteredText afterward. The radio buttons and the label double-click only
 * change what the read-only box shows or allows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class InputDialog : Form
{
	public InputDialog()
	{
		this.InitializeComponent();
		// Binding runs after InitializeComponent so that the controls it applies to already exist.
		if (AppContext.IsLocalizationEnabled())
		{
			FormBinder binder = new FormBinder();
			binder.SetSource(AppContext.GetFormBinderSource());
			binder.Apply(this);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.existingValueLabel = new Label();
		this.valueGroupBox = new GroupBox();
		this.limitLabel = new Label();
		this.showExistingRadioButton = new RadioButton();
		this.inputTextBox = new TextBox();
		this.inputLabel = new Label();
		this.existingValueTextBox = new TextBox();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.clearExistingRadioButton = new RadioButton();
		this.valueGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.existingValueLabel.AutoSize = true;
		this.existingValueLabel.Font = new Font(StringTable.Get(1491414252), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.existingValueLabel.Location = new Point(6, 18);
		this.existingValueLabel.Name = StringTable.Get(1491444714);
		this.existingValueLabel.Size = new Size(97, 13);
		this.existingValueLabel.TabIndex = 0;
		this.existingValueLabel.Text = StringTable.Get(1491444491);
		this.existingValueLabel.DoubleClick += new EventHandler(this.OnExistingValueLabelDoubleClick);
		this.valueGroupBox.Controls.Add(this.limitLabel);
		this.valueGroupBox.Controls.Add(this.clearExistingRadioButton);
		this.valueGroupBox.Controls.Add(this.showExistingRadioButton);
		this.valueGroupBox.Controls.Add(this.inputTextBox);
		this.valueGroupBox.Controls.Add(this.inputLabel);
		this.valueGroupBox.Controls.Add(this.existingValueTextBox);
		this.valueGroupBox.Controls.Add(this.existingValueLabel);
		this.valueGroupBox.Location = new Point(12, 12);
		this.valueGroupBox.Name = StringTable.Get(1491444517);
		this.valueGroupBox.Size = new Size(520, 219);
		this.valueGroupBox.TabIndex = 0;
		this.valueGroupBox.TabStop = false;
		this.valueGroupBox.Tag = string.Empty;
		this.limitLabel.AutoSize = true;
		this.limitLabel.Location = new Point(287, 66);
		this.limitLabel.Name = StringTable.Get(1491444565);
		this.limitLabel.Size = new Size(86, 13);
		this.limitLabel.TabIndex = 4;
		this.limitLabel.Text = StringTable.Get(1491444549);
		this.showExistingRadioButton.AutoSize = true;
		this.showExistingRadioButton.Location = new Point(9, 38);
		this.showExistingRadioButton.Name = StringTable.Get(1491444606);
		this.showExistingRadioButton.Size = new Size(69, 17);
		this.showExistingRadioButton.TabIndex = 1;
		this.showExistingRadioButton.TabStop = true;
		this.showExistingRadioButton.Text = StringTable.Get(1491443860);
		this.showExistingRadioButton.UseVisualStyleBackColor = true;
		this.showExistingRadioButton.CheckedChanged += new EventHandler(this.OnValueSourceCheckedChanged);
		this.inputTextBox.Location = new Point(9, 120);
		this.inputTextBox.Multiline = true;
		this.inputTextBox.Name = StringTable.Get(1491443843);
		this.inputTextBox.ScrollBars = ScrollBars.Both;
		this.inputTextBox.Size = new Size(505, 81);
		this.inputTextBox.TabIndex = 6;
		this.inputTextBox.Tag = StringTable.Get(1491420720);
		this.inputTextBox.WordWrap = false;
		this.inputLabel.AutoSize = true;
		this.inputLabel.Font = new Font(StringTable.Get(1491414252), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.inputLabel.Location = new Point(6, 104);
		this.inputLabel.Name = StringTable.Get(1491443875);
		this.inputLabel.Size = new Size(100, 13);
		this.inputLabel.TabIndex = 5;
		this.inputLabel.Text = StringTable.Get(1491443907);
		this.existingValueTextBox.BackColor = SystemColors.Window;
		this.existingValueTextBox.Font = new Font(StringTable.Get(1491411542), 12f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.existingValueTextBox.Location = new Point(9, 61);
		this.existingValueTextBox.Name = StringTable.Get(1491443964);
		this.existingValueTextBox.ReadOnly = true;
		this.existingValueTextBox.Size = new Size(262, 26);
		this.existingValueTextBox.TabIndex = 3;
		this.existingValueTextBox.Tag = StringTable.Get(1491420720);
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(361, 237);
		this.okButton.Name = StringTable.Get(1491424859);
		this.okButton.Size = new Size(75, 23);
		this.okButton.TabIndex = 1;
		this.okButton.Tag = StringTable.Get(1491420720);
		this.okButton.Text = StringTable.Get(1491424847);
		this.okButton.UseVisualStyleBackColor = true;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(457, 237);
		this.cancelButton.Name = StringTable.Get(1491424824);
		this.cancelButton.Size = new Size(75, 23);
		this.cancelButton.TabIndex = 2;
		this.cancelButton.Text = StringTable.Get(1491424808);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.clearExistingRadioButton.AutoSize = true;
		this.clearExistingRadioButton.Location = new Point(144, 38);
		this.clearExistingRadioButton.Name = StringTable.Get(1491443741);
		this.clearExistingRadioButton.Size = new Size(70, 17);
		this.clearExistingRadioButton.TabIndex = 2;
		this.clearExistingRadioButton.TabStop = true;
		this.clearExistingRadioButton.Text = StringTable.Get(1491443765);
		this.clearExistingRadioButton.UseVisualStyleBackColor = true;
		this.clearExistingRadioButton.CheckedChanged += new EventHandler(this.OnValueSourceCheckedChanged);
		base.AcceptButton = this.okButton;
		base.AutoScaleMode = AutoScaleMode.None;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new Size(544, 270);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.valueGroupBox);
		base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Get(1491443750);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.Get(1491443796);
		this.valueGroupBox.ResumeLayout(false);
		this.valueGroupBox.PerformLayout();
		base.ResumeLayout(false);
	}

	public DialogResult ShowPrompt(Form owner, string caption, string existingValue, int limit, DeviceMode mode)
	{
		this.caption = caption;
		this.existingValue = existingValue;
		// Each lookup is keyed by the same string table entry used for that control's Name, with
		// the control's current text passed as the third argument.
		this.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491443750), this.Text);
		this.inputLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491443875), this.inputLabel.Text);
		this.existingValueLabel.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491444714), this.existingValueLabel.Text);
		this.showExistingRadioButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491444606), this.showExistingRadioButton.Text);
		this.clearExistingRadioButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491443741), this.clearExistingRadioButton.Text);
		this.okButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491424859), this.okButton.Text);
		this.cancelButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491424824), this.cancelButton.Text);
		// A limit of zero gets its own text. Otherwise the number is formatted after a prefix, and
		// for modes numbered 3 or higher an extra suffix is appended.
		if (limit == 0)
		{
			this.limitLabel.Text = StringTable.Get(1491443787);
		}
		else
		{
			this.limitLabel.Text = StringTable.Get(1491443811) + limit.ToString(StringTable.Get(1491444116));
			if ((int)mode >= 3)
			{
				this.limitLabel.Text += StringTable.Get(1491444123);
			}
		}
		// existingValue has to be assigned before this point, because checking
		// showExistingRadioButton raises OnValueSourceCheckedChanged, which copies that field into
		// the read-only box.
		if (string.IsNullOrEmpty(this.existingValue))
		{
			this.existingValueTextBox.Text = string.Empty;
			this.showExistingRadioButton.Checked = false;
			this.showExistingRadioButton.Enabled = false;
			this.clearExistingRadioButton.Checked = false;
			this.clearExistingRadioButton.Enabled = false;
		}
		else
		{
			this.existingValueTextBox.Text = this.existingValue;
			this.showExistingRadioButton.Checked = true;
			this.showExistingRadioButton.Enabled = true;
			this.clearExistingRadioButton.Checked = false;
			this.clearExistingRadioButton.Enabled = false;
		}
		// The clear option stays hidden even after the label double-click enables it.
		this.clearExistingRadioButton.Visible = false;
		base.TopMost = true;
		return base.ShowDialog(owner);
	}

	/// <summary>
	/// Meant to be read once ShowPrompt has returned; it gives back the box's text as typed.
	/// </summary>
	public string GetEnteredText()
	{
		return this.inputTextBox.Text;
	}

	/// <summary>
	/// Both radio buttons share this handler. Show copies the stored value in, clear leaves the box
	/// as it is, and with neither checked the box is blanked.
	/// </summary>
	private void OnValueSourceCheckedChanged(object sender, EventArgs e)
	{
		if (this.showExistingRadioButton.Checked)
		{
			this.existingValueTextBox.Text = this.existingValue;
			return;
		}
		if (this.clearExistingRadioButton.Checked)
		{
			return;
		}
		this.existingValueTextBox.Text = string.Empty;
	}

	private void OnExistingValueLabelDoubleClick(object sender, EventArgs e)
	{
		this.clearExistingRadioButton.Enabled = true;
	}

	private IContainer components;

	private Label existingValueLabel;

	private GroupBox valueGroupBox;

	private Button okButton;

	private TextBox existingValueTextBox;

	private TextBox inputTextBox;

	private Label inputLabel;

	private Button cancelButton;

	private RadioButton showExistingRadioButton;

	private Label limitLabel;

	private RadioButton clearExistingRadioButton;

	private string caption;

	private string existingValue;
}
