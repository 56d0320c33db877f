using System;
using System.Windows.Forms;
public sealed class PointTransformDialog : System.Windows.Forms.Form
{
	private PointTransformDialog.ResultCallback resultCallback;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox pointsGroupBox;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Label fileLabel;
	private System.Windows.Forms.Button browseButton;
	private System.Windows.Forms.Button cancelButton;
	internal System.Windows.Forms.TextBox filePathBox;
	private System.Windows.Forms.Label fromY3Label;
	private System.Windows.Forms.Label fromY2Label;
	private System.Windows.Forms.Label fromY1Label;
	private System.Windows.Forms.Label fromX3Label;
	private System.Windows.Forms.Label fromX2Label;
	private System.Windows.Forms.Label fromX1Label;
	private System.Windows.Forms.Label fromPoint3Label;
	private System.Windows.Forms.Label fromPoint2Label;
	private System.Windows.Forms.Label fromPoint1Label;
	private System.Windows.Forms.Label toY3Label;
	private System.Windows.Forms.Label toY2Label;
	private System.Windows.Forms.Label toY1Label;
	private System.Windows.Forms.Label toX3Label;
	private System.Windows.Forms.Label toX2Label;
	private System.Windows.Forms.Label toX1Label;
	private System.Windows.Forms.Label toPoint3Label;
	private System.Windows.Forms.Label toPoint2Label;
	private System.Windows.Forms.Label toPoint1Label;
	internal System.Windows.Forms.NumericUpDown fromPointX1Input;
	internal System.Windows.Forms.NumericUpDown fromPointY3Input;
	internal System.Windows.Forms.NumericUpDown fromPointY2Input;
	internal System.Windows.Forms.NumericUpDown fromPointY1Input;
	internal System.Windows.Forms.NumericUpDown fromPointX3Input;
	internal System.Windows.Forms.NumericUpDown fromPointX2Input;
	internal System.Windows.Forms.NumericUpDown toPointY3Input;
	internal System.Windows.Forms.NumericUpDown toPointY2Input;
	internal System.Windows.Forms.NumericUpDown toPointY1Input;
	internal System.Windows.Forms.NumericUpDown toPointX3Input;
	internal System.Windows.Forms.NumericUpDown toPointX2Input;
	internal System.Windows.Forms.NumericUpDown toPointX1Input;
	private System.Windows.Forms.Button fromPoint3CurrentButton;
	private System.Windows.Forms.Button fromPoint2CurrentButton;
	private System.Windows.Forms.Button fromPoint1CurrentButton;
	private System.Windows.Forms.Button toPoint3CurrentButton;
	private System.Windows.Forms.Button toPoint2CurrentButton;
	private System.Windows.Forms.Button toPoint1CurrentButton;
	public PointTransformDialog()
	{
		this.InitializeComponent();
		if (AppContext.IsLocalizationEnabled())
		{
			FormBinder binder = new FormBinder();
			binder.SetSource(AppContext.GetFormBinderSource());
			binder.Apply(this);
		}
	}
	public void ShowPointDialog(Form owner, string title, PointTransformDialog.ResultCallback callback)
	{
		this.Text = title.Trim(new char[]
		{
			' ',
			'.'
		});
		this.okButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491424859), this.okButton.Text);
		this.cancelButton.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491424824), this.cancelButton.Text);
		this.fromPointX1Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransFromPointX1.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.fromPointX1Input.Maximum), this.fromPointX1Input.Minimum);
		this.fromPointY1Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransFromPointY1.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.fromPointY1Input.Maximum), this.fromPointY1Input.Minimum);
		this.fromPointX2Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransFromPointX2.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.fromPointX2Input.Maximum), this.fromPointX2Input.Minimum);
		this.fromPointY2Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransFromPointY2.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.fromPointY2Input.Maximum), this.fromPointY2Input.Minimum);
		this.fromPointX3Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransFromPointX3.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.fromPointX3Input.Maximum), this.fromPointX3Input.Minimum);
		this.fromPointY3Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransFromPointY3.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.fromPointY3Input.Maximum), this.fromPointY3Input.Minimum);
		this.toPointX1Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransToPointX1.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.toPointX1Input.Maximum), this.toPointX1Input.Minimum);
		this.toPointY1Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransToPointY1.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.toPointY1Input.Maximum), this.toPointY1Input.Minimum);
		this.toPointX2Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransToPointX2.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.toPointX2Input.Maximum), this.toPointX2Input.Minimum);
		this.toPointY2Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransToPointY2.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.toPointY2Input.Maximum), this.toPointY2Input.Minimum);
		this.toPointX3Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransToPointX3.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.toPointX3Input.Maximum), this.toPointX3Input.Minimum);
		this.toPointY3Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().TransToPointY3.ToVALUE(AppSettings.GetDisplayUnits()).Number, this.toPointY3Input.Maximum), this.toPointY3Input.Minimum);
		this.resultCallback = callback;
		base.TopMost = true;
		this.Show(owner);
	}
	private void browseButton_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		try
		{
			if (!string.IsNullOrEmpty(AppSettings.GetSettings().LastFileOtherOpen) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(AppSettings.GetSettings().LastFileOtherOpen)))
			{
				openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(AppSettings.GetSettings().LastFileOtherOpen);
			}
			openFileDialog.Filter = StringTable.Get(1491352757);
			if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this.filePathBox.Text = openFileDialog.FileName;
			}
		}
		finally
		{
			if (openFileDialog != null)
			{
				((IDisposable)openFileDialog).Dispose();
			}
		}
	}
	private void fromPoint1CurrentButton_Click(object sender, EventArgs e)
	{
		this.fromPointX1Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetX(AppSettings.GetDisplayUnits()), this.fromPointX1Input.Maximum), this.fromPointX1Input.Minimum);
		this.fromPointY1Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetY(AppSettings.GetDisplayUnits()), this.fromPointY1Input.Maximum), this.fromPointY1Input.Minimum);
	}
	private void fromPoint2CurrentButton_Click(object sender, EventArgs e)
	{
		this.fromPointX2Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetX(AppSettings.GetDisplayUnits()), this.fromPointX2Input.Maximum), this.fromPointX2Input.Minimum);
		this.fromPointY2Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetY(AppSettings.GetDisplayUnits()), this.fromPointY2Input.Maximum), this.fromPointY2Input.Minimum);
	}
	private void fromPoint3CurrentButton_Click(object sender, EventArgs e)
	{
		this.fromPointX3Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetX(AppSettings.GetDisplayUnits()), this.fromPointX3Input.Maximum), this.fromPointX3Input.Minimum);
		this.fromPointY3Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetY(AppSettings.GetDisplayUnits()), this.fromPointY3Input.Maximum), this.fromPointY3Input.Minimum);
	}
	private void toPoint1CurrentButton_Click(object sender, EventArgs e)
	{
		this.toPointX1Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetX(AppSettings.GetDisplayUnits()), this.toPointX1Input.Maximum), this.toPointX1Input.Minimum);
		this.toPointY1Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetY(AppSettings.GetDisplayUnits()), this.toPointY1Input.Maximum), this.toPointY1Input.Minimum);
	}
	private void toPoint2CurrentButton_Click(object sender, EventArgs e)
	{
		this.toPointX2Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetX(AppSettings.GetDisplayUnits()), this.toPointX2Input.Maximum), this.toPointX2Input.Minimum);
		this.toPointY2Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetY(AppSettings.GetDisplayUnits()), this.toPointY2Input.Maximum), this.toPointY2Input.Minimum);
	}
	private void toPoint3CurrentButton_Click(object sender, EventArgs e)
	{
		this.toPointX3Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetX(AppSettings.GetDisplayUnits()), this.toPointX3Input.Maximum), this.toPointX3Input.Minimum);
		this.toPointY3Input.Value = Math.Max(Math.Min((decimal)AppSettings.GetMachinePosition().GetY(AppSettings.GetDisplayUnits()), this.toPointY3Input.Maximum), this.toPointY3Input.Minimum);
	}
	private void okButton_Click(object sender, EventArgs e)
	{
		if (this.resultCallback != null)
		{
			this.resultCallback(this, System.Windows.Forms.DialogResult.OK);
		}
	}
	private void cancelButton_Click(object sender, EventArgs e)
	{
		if (this.resultCallback != null)
		{
			this.resultCallback(this, System.Windows.Forms.DialogResult.Cancel);
		}
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.fromPointX1Input = new System.Windows.Forms.NumericUpDown();
		this.pointsGroupBox = new System.Windows.Forms.GroupBox();
		this.fromPoint3CurrentButton = new System.Windows.Forms.Button();
		this.toPoint3CurrentButton = new System.Windows.Forms.Button();
		this.toPoint2CurrentButton = new System.Windows.Forms.Button();
		this.toPoint1CurrentButton = new System.Windows.Forms.Button();
		this.fromPoint2CurrentButton = new System.Windows.Forms.Button();
		this.fromPoint1CurrentButton = new System.Windows.Forms.Button();
		this.browseButton = new System.Windows.Forms.Button();
		this.toPointY3Input = new System.Windows.Forms.NumericUpDown();
		this.fromPointY3Input = new System.Windows.Forms.NumericUpDown();
		this.toPointY2Input = new System.Windows.Forms.NumericUpDown();
		this.fromPointY2Input = new System.Windows.Forms.NumericUpDown();
		this.toPointY1Input = new System.Windows.Forms.NumericUpDown();
		this.fromPointY1Input = new System.Windows.Forms.NumericUpDown();
		this.toY3Label = new System.Windows.Forms.Label();
		this.fromY3Label = new System.Windows.Forms.Label();
		this.toY2Label = new System.Windows.Forms.Label();
		this.fromY2Label = new System.Windows.Forms.Label();
		this.toY1Label = new System.Windows.Forms.Label();
		this.fromY1Label = new System.Windows.Forms.Label();
		this.toPointX3Input = new System.Windows.Forms.NumericUpDown();
		this.fromPointX3Input = new System.Windows.Forms.NumericUpDown();
		this.toPointX2Input = new System.Windows.Forms.NumericUpDown();
		this.fromPointX2Input = new System.Windows.Forms.NumericUpDown();
		this.toPointX1Input = new System.Windows.Forms.NumericUpDown();
		this.toX3Label = new System.Windows.Forms.Label();
		this.fromX3Label = new System.Windows.Forms.Label();
		this.toX2Label = new System.Windows.Forms.Label();
		this.fromX2Label = new System.Windows.Forms.Label();
		this.toX1Label = new System.Windows.Forms.Label();
		this.fromX1Label = new System.Windows.Forms.Label();
		this.toPoint3Label = new System.Windows.Forms.Label();
		this.fromPoint3Label = new System.Windows.Forms.Label();
		this.toPoint2Label = new System.Windows.Forms.Label();
		this.fromPoint2Label = new System.Windows.Forms.Label();
		this.toPoint1Label = new System.Windows.Forms.Label();
		this.fromPoint1Label = new System.Windows.Forms.Label();
		this.fileLabel = new System.Windows.Forms.Label();
		this.filePathBox = new System.Windows.Forms.TextBox();
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.fromPointX1Input.BeginInit();
		this.pointsGroupBox.SuspendLayout();
		this.toPointY3Input.BeginInit();
		this.fromPointY3Input.BeginInit();
		this.toPointY2Input.BeginInit();
		this.fromPointY2Input.BeginInit();
		this.toPointY1Input.BeginInit();
		this.fromPointY1Input.BeginInit();
		this.toPointX3Input.BeginInit();
		this.fromPointX3Input.BeginInit();
		this.toPointX2Input.BeginInit();
		this.fromPointX2Input.BeginInit();
		this.toPointX1Input.BeginInit();
		base.SuspendLayout();
		this.fromPointX1Input.DecimalPlaces = 3;
		this.fromPointX1Input.Location = new System.Drawing.Point(37, 32);
		this.fromPointX1Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.fromPointX1Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.fromPointX1Input.Name = StringTable.Get(1491535421);
		this.fromPointX1Input.Size = new System.Drawing.Size(74, 20);
		this.fromPointX1Input.TabIndex = 2;
		this.pointsGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.pointsGroupBox.Controls.Add(this.fromPoint3CurrentButton);
		this.pointsGroupBox.Controls.Add(this.toPoint3CurrentButton);
		this.pointsGroupBox.Controls.Add(this.toPoint2CurrentButton);
		this.pointsGroupBox.Controls.Add(this.toPoint1CurrentButton);
		this.pointsGroupBox.Controls.Add(this.fromPoint2CurrentButton);
		this.pointsGroupBox.Controls.Add(this.fromPoint1CurrentButton);
		this.pointsGroupBox.Controls.Add(this.browseButton);
		this.pointsGroupBox.Controls.Add(this.toPointY3Input);
		this.pointsGroupBox.Controls.Add(this.fromPointY3Input);
		this.pointsGroupBox.Controls.Add(this.toPointY2Input);
		this.pointsGroupBox.Controls.Add(this.fromPointY2Input);
		this.pointsGroupBox.Controls.Add(this.toPointY1Input);
		this.pointsGroupBox.Controls.Add(this.fromPointY1Input);
		this.pointsGroupBox.Controls.Add(this.toY3Label);
		this.pointsGroupBox.Controls.Add(this.fromY3Label);
		this.pointsGroupBox.Controls.Add(this.toY2Label);
		this.pointsGroupBox.Controls.Add(this.fromY2Label);
		this.pointsGroupBox.Controls.Add(this.toY1Label);
		this.pointsGroupBox.Controls.Add(this.fromY1Label);
		this.pointsGroupBox.Controls.Add(this.toPointX3Input);
		this.pointsGroupBox.Controls.Add(this.fromPointX3Input);
		this.pointsGroupBox.Controls.Add(this.toPointX2Input);
		this.pointsGroupBox.Controls.Add(this.fromPointX2Input);
		this.pointsGroupBox.Controls.Add(this.toPointX1Input);
		this.pointsGroupBox.Controls.Add(this.fromPointX1Input);
		this.pointsGroupBox.Controls.Add(this.toX3Label);
		this.pointsGroupBox.Controls.Add(this.fromX3Label);
		this.pointsGroupBox.Controls.Add(this.toX2Label);
		this.pointsGroupBox.Controls.Add(this.fromX2Label);
		this.pointsGroupBox.Controls.Add(this.toX1Label);
		this.pointsGroupBox.Controls.Add(this.fromX1Label);
		this.pointsGroupBox.Controls.Add(this.toPoint3Label);
		this.pointsGroupBox.Controls.Add(this.fromPoint3Label);
		this.pointsGroupBox.Controls.Add(this.toPoint2Label);
		this.pointsGroupBox.Controls.Add(this.fromPoint2Label);
		this.pointsGroupBox.Controls.Add(this.toPoint1Label);
		this.pointsGroupBox.Controls.Add(this.fromPoint1Label);
		this.pointsGroupBox.Controls.Add(this.fileLabel);
		this.pointsGroupBox.Controls.Add(this.filePathBox);
		this.pointsGroupBox.Location = new System.Drawing.Point(12, 12);
		this.pointsGroupBox.Name = StringTable.Get(1491535400);
		this.pointsGroupBox.Size = new System.Drawing.Size(287, 316);
		this.pointsGroupBox.TabIndex = 0;
		this.pointsGroupBox.TabStop = false;
		this.fromPoint3CurrentButton.Location = new System.Drawing.Point(117, 182);
		this.fromPoint3CurrentButton.Name = StringTable.Get(1491535455);
		this.fromPoint3CurrentButton.Size = new System.Drawing.Size(20, 20);
		this.fromPoint3CurrentButton.TabIndex = 35;
		this.fromPoint3CurrentButton.Text = StringTable.Get(1491535435);
		this.fromPoint3CurrentButton.UseVisualStyleBackColor = true;
		this.fromPoint3CurrentButton.Click += new System.EventHandler(this.fromPoint3CurrentButton_Click);
		this.toPoint3CurrentButton.Location = new System.Drawing.Point(257, 182);
		this.toPoint3CurrentButton.Name = StringTable.Get(1491535475);
		this.toPoint3CurrentButton.Size = new System.Drawing.Size(20, 20);
		this.toPoint3CurrentButton.TabIndex = 34;
		this.toPoint3CurrentButton.Text = StringTable.Get(1491535435);
		this.toPoint3CurrentButton.UseVisualStyleBackColor = true;
		this.toPoint3CurrentButton.Click += new System.EventHandler(this.toPoint3CurrentButton_Click);
		this.toPoint2CurrentButton.Location = new System.Drawing.Point(257, 107);
		this.toPoint2CurrentButton.Name = StringTable.Get(1491535457);
		this.toPoint2CurrentButton.Size = new System.Drawing.Size(20, 20);
		this.toPoint2CurrentButton.TabIndex = 34;
		this.toPoint2CurrentButton.Text = StringTable.Get(1491535435);
		this.toPoint2CurrentButton.UseVisualStyleBackColor = true;
		this.toPoint2CurrentButton.Click += new System.EventHandler(this.toPoint2CurrentButton_Click);
		this.toPoint1CurrentButton.Location = new System.Drawing.Point(257, 32);
		this.toPoint1CurrentButton.Name = StringTable.Get(1491535775);
		this.toPoint1CurrentButton.Size = new System.Drawing.Size(20, 20);
		this.toPoint1CurrentButton.TabIndex = 34;
		this.toPoint1CurrentButton.Text = StringTable.Get(1491535435);
		this.toPoint1CurrentButton.UseVisualStyleBackColor = true;
		this.toPoint1CurrentButton.Click += new System.EventHandler(this.toPoint1CurrentButton_Click);
		this.fromPoint2CurrentButton.Location = new System.Drawing.Point(117, 107);
		this.fromPoint2CurrentButton.Name = StringTable.Get(1491535757);
		this.fromPoint2CurrentButton.Size = new System.Drawing.Size(20, 20);
		this.fromPoint2CurrentButton.TabIndex = 34;
		this.fromPoint2CurrentButton.Text = StringTable.Get(1491535435);
		this.fromPoint2CurrentButton.UseVisualStyleBackColor = true;
		this.fromPoint2CurrentButton.Click += new System.EventHandler(this.fromPoint2CurrentButton_Click);
		this.fromPoint1CurrentButton.Location = new System.Drawing.Point(117, 32);
		this.fromPoint1CurrentButton.Name = StringTable.Get(1491535801);
		this.fromPoint1CurrentButton.Size = new System.Drawing.Size(20, 20);
		this.fromPoint1CurrentButton.TabIndex = 33;
		this.fromPoint1CurrentButton.Text = StringTable.Get(1491535435);
		this.fromPoint1CurrentButton.UseVisualStyleBackColor = true;
		this.fromPoint1CurrentButton.Click += new System.EventHandler(this.fromPoint1CurrentButton_Click);
		this.browseButton.Location = new System.Drawing.Point(252, 271);
		this.browseButton.Name = StringTable.Get(1491535829);
		this.browseButton.Size = new System.Drawing.Size(25, 23);
		this.browseButton.TabIndex = 32;
		this.browseButton.Text = StringTable.Get(1491463827);
		this.browseButton.UseVisualStyleBackColor = true;
		this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
		this.toPointY3Input.DecimalPlaces = 3;
		this.toPointY3Input.Location = new System.Drawing.Point(177, 208);
		this.toPointY3Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.toPointY3Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.toPointY3Input.Name = StringTable.Get(1491535819);
		this.toPointY3Input.Size = new System.Drawing.Size(74, 20);
		this.toPointY3Input.TabIndex = 29;
		this.fromPointY3Input.DecimalPlaces = 3;
		this.fromPointY3Input.Location = new System.Drawing.Point(37, 208);
		this.fromPointY3Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.fromPointY3Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.fromPointY3Input.Name = StringTable.Get(1491535864);
		this.fromPointY3Input.Size = new System.Drawing.Size(74, 20);
		this.fromPointY3Input.TabIndex = 14;
		this.toPointY2Input.DecimalPlaces = 3;
		this.toPointY2Input.Location = new System.Drawing.Point(177, 133);
		this.toPointY2Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.toPointY2Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.toPointY2Input.Name = StringTable.Get(1491535635);
		this.toPointY2Input.Size = new System.Drawing.Size(74, 20);
		this.toPointY2Input.TabIndex = 24;
		this.fromPointY2Input.DecimalPlaces = 3;
		this.fromPointY2Input.Location = new System.Drawing.Point(37, 133);
		this.fromPointY2Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.fromPointY2Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.fromPointY2Input.Name = StringTable.Get(1491535616);
		this.fromPointY2Input.Size = new System.Drawing.Size(74, 20);
		this.fromPointY2Input.TabIndex = 9;
		this.toPointY1Input.DecimalPlaces = 3;
		this.toPointY1Input.Location = new System.Drawing.Point(177, 58);
		this.toPointY1Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.toPointY1Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.toPointY1Input.Name = StringTable.Get(1491535675);
		this.toPointY1Input.Size = new System.Drawing.Size(74, 20);
		this.toPointY1Input.TabIndex = 19;
		this.fromPointY1Input.DecimalPlaces = 3;
		this.fromPointY1Input.Location = new System.Drawing.Point(37, 58);
		this.fromPointY1Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.fromPointY1Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.fromPointY1Input.Name = StringTable.Get(1491535656);
		this.fromPointY1Input.Size = new System.Drawing.Size(74, 20);
		this.fromPointY1Input.TabIndex = 4;
		this.toY3Label.AutoSize = true;
		this.toY3Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.toY3Label.Location = new System.Drawing.Point(157, 210);
		this.toY3Label.Name = StringTable.Get(1491535683);
		this.toY3Label.Size = new System.Drawing.Size(15, 13);
		this.toY3Label.TabIndex = 28;
		this.toY3Label.Text = StringTable.Get(1491406848);
		this.fromY3Label.AutoSize = true;
		this.fromY3Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.fromY3Label.Location = new System.Drawing.Point(17, 210);
		this.fromY3Label.Name = StringTable.Get(1491535728);
		this.fromY3Label.Size = new System.Drawing.Size(15, 13);
		this.fromY3Label.TabIndex = 13;
		this.fromY3Label.Text = StringTable.Get(1491406848);
		this.toY2Label.AutoSize = true;
		this.toY2Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.toY2Label.Location = new System.Drawing.Point(157, 135);
		this.toY2Label.Name = StringTable.Get(1491535723);
		this.toY2Label.Size = new System.Drawing.Size(15, 13);
		this.toY2Label.TabIndex = 23;
		this.toY2Label.Text = StringTable.Get(1491406848);
		this.fromY2Label.AutoSize = true;
		this.fromY2Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.fromY2Label.Location = new System.Drawing.Point(17, 135);
		this.fromY2Label.Name = StringTable.Get(1491535000);
		this.fromY2Label.Size = new System.Drawing.Size(15, 13);
		this.fromY2Label.TabIndex = 8;
		this.fromY2Label.Text = StringTable.Get(1491406848);
		this.toY1Label.AutoSize = true;
		this.toY1Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.toY1Label.Location = new System.Drawing.Point(157, 60);
		this.toY1Label.Name = StringTable.Get(1491535027);
		this.toY1Label.Size = new System.Drawing.Size(15, 13);
		this.toY1Label.TabIndex = 18;
		this.toY1Label.Text = StringTable.Get(1491406848);
		this.fromY1Label.AutoSize = true;
		this.fromY1Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.fromY1Label.Location = new System.Drawing.Point(17, 60);
		this.fromY1Label.Name = StringTable.Get(1491535008);
		this.fromY1Label.Size = new System.Drawing.Size(15, 13);
		this.fromY1Label.TabIndex = 3;
		this.fromY1Label.Text = StringTable.Get(1491406848);
		this.toPointX3Input.DecimalPlaces = 3;
		this.toPointX3Input.Location = new System.Drawing.Point(177, 182);
		this.toPointX3Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.toPointX3Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.toPointX3Input.Name = StringTable.Get(1491535067);
		this.toPointX3Input.Size = new System.Drawing.Size(74, 20);
		this.toPointX3Input.TabIndex = 27;
		this.fromPointX3Input.DecimalPlaces = 3;
		this.fromPointX3Input.Location = new System.Drawing.Point(37, 182);
		this.fromPointX3Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.fromPointX3Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.fromPointX3Input.Name = StringTable.Get(1491535048);
		this.fromPointX3Input.Size = new System.Drawing.Size(74, 20);
		this.fromPointX3Input.TabIndex = 12;
		this.toPointX2Input.DecimalPlaces = 3;
		this.toPointX2Input.Location = new System.Drawing.Point(177, 107);
		this.toPointX2Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.toPointX2Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.toPointX2Input.Name = StringTable.Get(1491535075);
		this.toPointX2Input.Size = new System.Drawing.Size(74, 20);
		this.toPointX2Input.TabIndex = 22;
		this.fromPointX2Input.DecimalPlaces = 3;
		this.fromPointX2Input.Location = new System.Drawing.Point(37, 107);
		this.fromPointX2Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.fromPointX2Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.fromPointX2Input.Name = StringTable.Get(1491534864);
		this.fromPointX2Input.Size = new System.Drawing.Size(74, 20);
		this.fromPointX2Input.TabIndex = 7;
		this.toPointX1Input.DecimalPlaces = 3;
		this.toPointX1Input.Location = new System.Drawing.Point(177, 32);
		this.toPointX1Input.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
		this.toPointX1Input.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
		this.toPointX1Input.Name = StringTable.Get(1491534859);
		this.toPointX1Input.Size = new System.Drawing.Size(74, 20);
		this.toPointX1Input.TabIndex = 17;
		this.toX3Label.AutoSize = true;
		this.toX3Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.toX3Label.Location = new System.Drawing.Point(157, 184);
		this.toX3Label.Name = StringTable.Get(1491534904);
		this.toX3Label.Size = new System.Drawing.Size(15, 13);
		this.toX3Label.TabIndex = 26;
		this.toX3Label.Text = StringTable.Get(1491406872);
		this.fromX3Label.AutoSize = true;
		this.fromX3Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.fromX3Label.Location = new System.Drawing.Point(17, 184);
		this.fromX3Label.Name = StringTable.Get(1491534933);
		this.fromX3Label.Size = new System.Drawing.Size(15, 13);
		this.fromX3Label.TabIndex = 11;
		this.fromX3Label.Text = StringTable.Get(1491406872);
		this.toX2Label.AutoSize = true;
		this.toX2Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.toX2Label.Location = new System.Drawing.Point(157, 109);
		this.toX2Label.Name = StringTable.Get(1491534912);
		this.toX2Label.Size = new System.Drawing.Size(15, 13);
		this.toX2Label.TabIndex = 21;
		this.toX2Label.Text = StringTable.Get(1491406872);
		this.fromX2Label.AutoSize = true;
		this.fromX2Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.fromX2Label.Location = new System.Drawing.Point(17, 109);
		this.fromX2Label.Name = StringTable.Get(1491534973);
		this.fromX2Label.Size = new System.Drawing.Size(15, 13);
		this.fromX2Label.TabIndex = 6;
		this.fromX2Label.Text = StringTable.Get(1491406872);
		this.toX1Label.AutoSize = true;
		this.toX1Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.toX1Label.Location = new System.Drawing.Point(157, 34);
		this.toX1Label.Name = StringTable.Get(1491534952);
		this.toX1Label.Size = new System.Drawing.Size(15, 13);
		this.toX1Label.TabIndex = 16;
		this.toX1Label.Text = StringTable.Get(1491406872);
		this.fromX1Label.AutoSize = true;
		this.fromX1Label.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.fromX1Label.Location = new System.Drawing.Point(17, 34);
		this.fromX1Label.Name = StringTable.Get(1491535237);
		this.fromX1Label.Size = new System.Drawing.Size(15, 13);
		this.fromX1Label.TabIndex = 1;
		this.fromX1Label.Text = StringTable.Get(1491406872);
		this.toPoint3Label.AutoSize = true;
		this.toPoint3Label.Location = new System.Drawing.Point(146, 166);
		this.toPoint3Label.Name = StringTable.Get(1491535280);
		this.toPoint3Label.Size = new System.Drawing.Size(56, 13);
		this.toPoint3Label.TabIndex = 25;
		this.toPoint3Label.Text = StringTable.Get(1491535278);
		this.fromPoint3Label.AutoSize = true;
		this.fromPoint3Label.Location = new System.Drawing.Point(6, 166);
		this.fromPoint3Label.Name = StringTable.Get(1491535325);
		this.fromPoint3Label.Size = new System.Drawing.Size(66, 13);
		this.fromPoint3Label.TabIndex = 10;
		this.fromPoint3Label.Text = StringTable.Get(1491535305);
		this.toPoint2Label.AutoSize = true;
		this.toPoint2Label.Location = new System.Drawing.Point(146, 91);
		this.toPoint2Label.Name = StringTable.Get(1491535334);
		this.toPoint2Label.Size = new System.Drawing.Size(56, 13);
		this.toPoint2Label.TabIndex = 20;
		this.toPoint2Label.Text = StringTable.Get(1491535124);
		this.fromPoint2Label.AutoSize = true;
		this.fromPoint2Label.Location = new System.Drawing.Point(6, 91);
		this.fromPoint2Label.Name = StringTable.Get(1491535107);
		this.fromPoint2Label.Size = new System.Drawing.Size(66, 13);
		this.fromPoint2Label.TabIndex = 5;
		this.fromPoint2Label.Text = StringTable.Get(1491535167);
		this.toPoint1Label.AutoSize = true;
		this.toPoint1Label.Location = new System.Drawing.Point(146, 16);
		this.toPoint1Label.Name = StringTable.Get(1491535148);
		this.toPoint1Label.Size = new System.Drawing.Size(56, 13);
		this.toPoint1Label.TabIndex = 15;
		this.toPoint1Label.Text = StringTable.Get(1491535194);
		this.fromPoint1Label.AutoSize = true;
		this.fromPoint1Label.Location = new System.Drawing.Point(6, 16);
		this.fromPoint1Label.Name = StringTable.Get(1491535177);
		this.fromPoint1Label.Size = new System.Drawing.Size(66, 13);
		this.fromPoint1Label.TabIndex = 0;
		this.fromPoint1Label.Text = StringTable.Get(1491535205);
		this.fileLabel.AutoSize = true;
		this.fileLabel.Location = new System.Drawing.Point(6, 257);
		this.fileLabel.Name = StringTable.Get(1491534482);
		this.fileLabel.Size = new System.Drawing.Size(65, 13);
		this.fileLabel.TabIndex = 30;
		this.fileLabel.Text = StringTable.Get(1491534478);
		this.filePathBox.Location = new System.Drawing.Point(9, 273);
		this.filePathBox.Name = StringTable.Get(1491534524);
		this.filePathBox.Size = new System.Drawing.Size(237, 20);
		this.filePathBox.TabIndex = 31;
		this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(143, 334);
		this.okButton.Name = StringTable.Get(1491424859);
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 2;
		this.okButton.Text = StringTable.Get(1491424847);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.okButton_Click);
		this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(224, 334);
		this.cancelButton.Name = StringTable.Get(1491424824);
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 1;
		this.cancelButton.Text = StringTable.Get(1491424808);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
		base.AcceptButton = this.okButton;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new System.Drawing.Size(311, 369);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.pointsGroupBox);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Get(1491534504);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(1491348418);
		this.fromPointX1Input.EndInit();
		this.pointsGroupBox.ResumeLayout(false);
		this.pointsGroupBox.PerformLayout();
		this.toPointY3Input.EndInit();
		this.fromPointY3Input.EndInit();
		this.toPointY2Input.EndInit();
		this.fromPointY2Input.EndInit();
		this.toPointY1Input.EndInit();
		this.fromPointY1Input.EndInit();
		this.toPointX3Input.EndInit();
		this.fromPointX3Input.EndInit();
		this.toPointX2Input.EndInit();
		this.fromPointX2Input.EndInit();
		this.toPointX1Input.EndInit();
		base.ResumeLayout(false);
	}
	public delegate void ResultCallback(PointTransformDialog dialog, DialogResult result);
}
