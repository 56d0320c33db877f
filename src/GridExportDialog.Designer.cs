using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

public sealed class GridExportDialog : Form {
	private Stream outputStream;

	private IContainer components;

	private NumericUpDown numOffsetX;

	private NumericUpDown numOffsetY;

	private Label lblOffsetY;

	private Label lblOffsetX;

	private GroupBox grpParameters;

	private Button btnOK;

	private Label lblOffset;

	private Label lblPlungeRate;

	private NumericUpDown numPlungeRate;

	private Label lblFeedRate;

	private Label lblSafeZ;

	private NumericUpDown numFeedRate;

	private NumericUpDown numSafeZ;

	private Button btnCurrentPosition;

	private Label lblCenter;

	private NumericUpDown numCenterX;

	private NumericUpDown numCenterY;

	private Label lblCenterX;

	private Label lblCenterY;

	private Label lblStartZ;

	private NumericUpDown numStartZ;

	private Label lblCount;

	private Label lblPitch;

	private NumericUpDown numCountX;

	private NumericUpDown numPitchX;

	private NumericUpDown numCountY;

	private NumericUpDown numPitchY;

	private Label lblCountX;

	private Label lblPitchX;

	private Label lblCountY;

	private Label lblPitchY;

	private Label lblDepthZ;

	private NumericUpDown numDepthZ;

	public GridExportDialog() {
		this.InitializeComponent();
		if (AppContext.IsLocalizationEnabled()) {
			FormBinder binder = new FormBinder();
			binder.SetSource(AppContext.GetFormBinderSource());
			binder.Apply(this);
		}
	}

	public DialogResult ShowExport(Form form, Stream file) {
		outputStream = file;
		Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491453744), Text);
		btnOK.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491424859), btnOK.Text);
		return ShowDialog(form);
	}

	private void OnOkClick(object sender, EventArgs e) {
		decimal feedRate = numFeedRate.Value;
		decimal plungeRate = numPlungeRate.Value;
		decimal safeZ = numSafeZ.Value;
		decimal startZ = numStartZ.Value;
		decimal depthZ = numDepthZ.Value;
		decimal centerX = numCenterX.Value;
		decimal centerY = numCenterY.Value;
		decimal offsetX = numOffsetX.Value;
		decimal offsetY = numOffsetY.Value;
		decimal pitchX = numPitchX.Value;
		decimal pitchY = numPitchY.Value;
		int countX = (int)numCountX.Value;
		int countY = (int)numCountY.Value;
		StreamWriter streamWriter = new StreamWriter(outputStream);
		try {
			streamWriter.WriteLine(StringTable.Get(1491422083));
			streamWriter.WriteLine(StringTable.Get(1491453740));
			streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453778), new object[]{ feedRate }));
			streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453767), new object[]{ safeZ }));
			streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453768), new object[]{ centerX, centerY }));
			for (int i = 0; i < countX; i++) {
				for (int j = 0; j < countY; j++) {
					streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453796), new object[]{
					centerX + offsetX + i * pitchX,
					centerY + offsetY + j * pitchY
				}));
					streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453072), new object[]{ startZ }));
					streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453057), new object[]{
					plungeRate,
					depthZ
				}));
					streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453057), new object[]{
					feedRate,
					startZ
				}));
					streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453072), new object[]{ safeZ }));
				}
			}
			streamWriter.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491453768), new object[]{ centerX, centerY }));
			streamWriter.WriteLine(StringTable.Get(1491453117));
			streamWriter.WriteLine(StringTable.Get(1491422083));
			streamWriter.Close();
		} finally {
			streamWriter.Dispose();
		}
	}

	private void OnCurrentPositionClick(object sender, EventArgs e) {
		numCenterX.Value = Convert.ToDecimal(AppSettings.GetMachinePosition().GetX(AppSettings.GetDisplayUnits()));
		numCenterY.Value = Convert.ToDecimal(AppSettings.GetMachinePosition().GetY(AppSettings.GetDisplayUnits()));
	}

	protected override void Dispose(bool disposing) {
		if ((disposing) && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.numOffsetX = new NumericUpDown();
		this.numOffsetY = new NumericUpDown();
		this.lblOffsetY = new Label();
		this.lblOffsetX = new Label();
		this.grpParameters = new GroupBox();
		this.btnCurrentPosition = new Button();
		this.lblPlungeRate = new Label();
		this.numPlungeRate = new NumericUpDown();
		this.lblFeedRate = new Label();
		this.lblDepthZ = new Label();
		this.lblStartZ = new Label();
		this.lblSafeZ = new Label();
		this.numFeedRate = new NumericUpDown();
		this.numDepthZ = new NumericUpDown();
		this.numStartZ = new NumericUpDown();
		this.numSafeZ = new NumericUpDown();
		this.lblCenter = new Label();
		this.lblCount = new Label();
		this.lblPitch = new Label();
		this.lblOffset = new Label();
		this.numCenterX = new NumericUpDown();
		this.numCenterY = new NumericUpDown();
		this.numCountX = new NumericUpDown();
		this.numPitchX = new NumericUpDown();
		this.numCountY = new NumericUpDown();
		this.numPitchY = new NumericUpDown();
		this.lblCenterX = new Label();
		this.lblCountX = new Label();
		this.lblPitchX = new Label();
		this.lblCountY = new Label();
		this.lblCenterY = new Label();
		this.lblPitchY = new Label();
		this.btnOK = new Button();
		this.numOffsetX.BeginInit();
		this.numOffsetY.BeginInit();
		this.grpParameters.SuspendLayout();
		this.numPlungeRate.BeginInit();
		this.numFeedRate.BeginInit();
		this.numDepthZ.BeginInit();
		this.numStartZ.BeginInit();
		this.numSafeZ.BeginInit();
		this.numCenterX.BeginInit();
		this.numCenterY.BeginInit();
		this.numCountX.BeginInit();
		this.numPitchX.BeginInit();
		this.numCountY.BeginInit();
		this.numPitchY.BeginInit();
		this.SuspendLayout();
		// 
		// numOffsetX
		// 
		this.numOffsetX.DecimalPlaces = 4;
		this.numOffsetX.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numOffsetX.Location = new Point(108, 175);
		this.numOffsetX.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numOffsetX.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numOffsetX.Name = StringTable.Get(1491453091);
		this.numOffsetX.Size = new Size(80, 20);
		this.numOffsetX.TabIndex = 15;
		this.numOffsetX.Tag = StringTable.Get(1491420720);
		this.numOffsetX.Value = new decimal(new int[]{ 50, 0, 0, 0 });
		// 
		// numOffsetY
		// 
		this.numOffsetY.DecimalPlaces = 4;
		this.numOffsetY.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numOffsetY.Location = new Point(218, 175);
		this.numOffsetY.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numOffsetY.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numOffsetY.Name = StringTable.Get(1491453138);
		this.numOffsetY.Size = new Size(80, 20);
		this.numOffsetY.TabIndex = 18;
		this.numOffsetY.Tag = StringTable.Get(1491420720);
		this.numOffsetY.Value = new decimal(new int[]{ 30, 0, 0, 0 });
		// 
		// lblOffsetY
		// 
		this.lblOffsetY.AutoSize = true;
		this.lblOffsetY.Location = new Point(197, 177);
		this.lblOffsetY.Name = StringTable.Get(1491453121);
		this.lblOffsetY.Size = new Size(14, 13);
		this.lblOffsetY.TabIndex = 21;
		this.lblOffsetY.Text = StringTable.Get(1491406848);
		// 
		// lblOffsetX
		// 
		this.lblOffsetX.AutoSize = true;
		this.lblOffsetX.Location = new Point(87, 177);
		this.lblOffsetX.Name = StringTable.Get(1491453168);
		this.lblOffsetX.Size = new Size(14, 13);
		this.lblOffsetX.TabIndex = 20;
		this.lblOffsetX.Text = StringTable.Get(1491406872);
		// 
		// grpParameters
		// 
		this.grpParameters.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
		this.grpParameters.Controls.Add(this.btnCurrentPosition);
		this.grpParameters.Controls.Add(this.lblPlungeRate);
		this.grpParameters.Controls.Add(this.numPlungeRate);
		this.grpParameters.Controls.Add(this.lblFeedRate);
		this.grpParameters.Controls.Add(this.lblDepthZ);
		this.grpParameters.Controls.Add(this.lblStartZ);
		this.grpParameters.Controls.Add(this.lblSafeZ);
		this.grpParameters.Controls.Add(this.numFeedRate);
		this.grpParameters.Controls.Add(this.numDepthZ);
		this.grpParameters.Controls.Add(this.numStartZ);
		this.grpParameters.Controls.Add(this.numSafeZ);
		this.grpParameters.Controls.Add(this.lblCenter);
		this.grpParameters.Controls.Add(this.lblCount);
		this.grpParameters.Controls.Add(this.lblPitch);
		this.grpParameters.Controls.Add(this.lblOffset);
		this.grpParameters.Controls.Add(this.numCenterX);
		this.grpParameters.Controls.Add(this.numCenterY);
		this.grpParameters.Controls.Add(this.numCountX);
		this.grpParameters.Controls.Add(this.numPitchX);
		this.grpParameters.Controls.Add(this.numCountY);
		this.grpParameters.Controls.Add(this.numOffsetX);
		this.grpParameters.Controls.Add(this.numPitchY);
		this.grpParameters.Controls.Add(this.lblCenterX);
		this.grpParameters.Controls.Add(this.lblCountX);
		this.grpParameters.Controls.Add(this.numOffsetY);
		this.grpParameters.Controls.Add(this.lblPitchX);
		this.grpParameters.Controls.Add(this.lblCountY);
		this.grpParameters.Controls.Add(this.lblCenterY);
		this.grpParameters.Controls.Add(this.lblPitchY);
		this.grpParameters.Controls.Add(this.lblOffsetX);
		this.grpParameters.Controls.Add(this.lblOffsetY);
		this.grpParameters.Location = new Point(12, 12);
		this.grpParameters.Name = StringTable.Get(1491453167);
		this.grpParameters.Size = new Size(341, 265);
		this.grpParameters.TabIndex = 23;
		this.grpParameters.TabStop = false;
		// 
		// btnCurrentPosition
		// 
		this.btnCurrentPosition.Location = new Point(304, 146);
		this.btnCurrentPosition.Name = StringTable.Get(1491452944);
		this.btnCurrentPosition.Size = new Size(25, 25);
		this.btnCurrentPosition.TabIndex = 37;
		this.btnCurrentPosition.Text = StringTable.Get(1491452942);
		this.btnCurrentPosition.UseVisualStyleBackColor = true;
		this.btnCurrentPosition.Click += this.OnCurrentPositionClick;
		// 
		// lblPlungeRate
		// 
		this.lblPlungeRate.AutoSize = true;
		this.lblPlungeRate.Location = new Point(8, 45);
		this.lblPlungeRate.Name = StringTable.Get(1491452981);
		this.lblPlungeRate.Size = new Size(74, 13);
		this.lblPlungeRate.TabIndex = 36;
		this.lblPlungeRate.Text = StringTable.Get(1491452960);
		// 
		// numPlungeRate
		// 
		this.numPlungeRate.DecimalPlaces = 2;
		this.numPlungeRate.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numPlungeRate.Location = new Point(108, 45);
		this.numPlungeRate.Maximum = new decimal(new int[]{ 10000, 0, 0, 0 });
		this.numPlungeRate.Name = StringTable.Get(1491453021);
		this.numPlungeRate.Size = new Size(80, 20);
		this.numPlungeRate.TabIndex = 35;
		this.numPlungeRate.Tag = StringTable.Get(1491420720);
		this.numPlungeRate.Value = new decimal(new int[]{ 500, 0, 0, 0 });
		// 
		// lblFeedRate
		// 
		this.lblFeedRate.AutoSize = true;
		this.lblFeedRate.Location = new Point(8, 21);
		this.lblFeedRate.Name = StringTable.Get(1491453000);
		this.lblFeedRate.Size = new Size(65, 13);
		this.lblFeedRate.TabIndex = 34;
		this.lblFeedRate.Text = StringTable.Get(1491453029);
		// 
		// lblDepthZ
		// 
		this.lblDepthZ.AutoSize = true;
		this.lblDepthZ.Location = new Point(8, 125);
		this.lblDepthZ.Name = StringTable.Get(1491453332);
		this.lblDepthZ.Size = new Size(36, 13);
		this.lblDepthZ.TabIndex = 34;
		this.lblDepthZ.Text = StringTable.Get(1491453317);
		// 
		// lblStartZ
		// 
		this.lblStartZ.AutoSize = true;
		this.lblStartZ.Location = new Point(8, 99);
		this.lblStartZ.Name = StringTable.Get(1491453321);
		this.lblStartZ.Size = new Size(65, 13);
		this.lblStartZ.TabIndex = 34;
		this.lblStartZ.Text = StringTable.Get(1491453349);
		// 
		// lblSafeZ
		// 
		this.lblSafeZ.AutoSize = true;
		this.lblSafeZ.Location = new Point(8, 73);
		this.lblSafeZ.Name = StringTable.Get(1491453395);
		this.lblSafeZ.Size = new Size(63, 13);
		this.lblSafeZ.TabIndex = 34;
		this.lblSafeZ.Text = StringTable.Get(1491453391);
		// 
		// numFeedRate
		// 
		this.numFeedRate.DecimalPlaces = 2;
		this.numFeedRate.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numFeedRate.Location = new Point(108, 19);
		this.numFeedRate.Maximum = new decimal(new int[]{ 10000, 0, 0, 0 });
		this.numFeedRate.Name = StringTable.Get(1491453437);
		this.numFeedRate.Size = new Size(80, 20);
		this.numFeedRate.TabIndex = 33;
		this.numFeedRate.Tag = StringTable.Get(1491420720);
		this.numFeedRate.Value = new decimal(new int[]{ 1200, 0, 0, 0 });
		// 
		// numDepthZ
		// 
		this.numDepthZ.DecimalPlaces = 4;
		this.numDepthZ.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numDepthZ.Location = new Point(108, 123);
		this.numDepthZ.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numDepthZ.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numDepthZ.Name = StringTable.Get(1491453418);
		this.numDepthZ.Size = new Size(80, 20);
		this.numDepthZ.TabIndex = 33;
		this.numDepthZ.Tag = StringTable.Get(1491420720);
		this.numDepthZ.Value = new decimal(new int[]{ 14, 0, 0, -2147483648 });
		// 
		// numStartZ
		// 
		this.numStartZ.DecimalPlaces = 4;
		this.numStartZ.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numStartZ.Location = new Point(108, 97);
		this.numStartZ.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numStartZ.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numStartZ.Name = StringTable.Get(1491453211);
		this.numStartZ.Size = new Size(80, 20);
		this.numStartZ.TabIndex = 33;
		this.numStartZ.Tag = StringTable.Get(1491420720);
		// 
		// numSafeZ
		// 
		this.numSafeZ.DecimalPlaces = 4;
		this.numSafeZ.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numSafeZ.Location = new Point(108, 71);
		this.numSafeZ.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numSafeZ.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numSafeZ.Name = StringTable.Get(1491453239);
		this.numSafeZ.Size = new Size(80, 20);
		this.numSafeZ.TabIndex = 33;
		this.numSafeZ.Tag = StringTable.Get(1491420720);
		this.numSafeZ.Value = new decimal(new int[]{ 10, 0, 0, 0 });
		// 
		// lblCenter
		// 
		this.lblCenter.AutoSize = true;
		this.lblCenter.Location = new Point(8, 151);
		this.lblCenter.Name = StringTable.Get(1491414959);
		this.lblCenter.Size = new Size(44, 13);
		this.lblCenter.TabIndex = 32;
		this.lblCenter.Text = StringTable.Get(1491415005);
		// 
		// lblCount
		// 
		this.lblCount.AutoSize = true;
		this.lblCount.Location = new Point(8, 229);
		this.lblCount.Name = StringTable.Get(1491453219);
		this.lblCount.Size = new Size(35, 13);
		this.lblCount.TabIndex = 32;
		this.lblCount.Text = StringTable.Get(1491453268);
		// 
		// lblPitch
		// 
		this.lblPitch.AutoSize = true;
		this.lblPitch.Location = new Point(8, 203);
		this.lblPitch.Name = StringTable.Get(1491453272);
		this.lblPitch.Size = new Size(49, 13);
		this.lblPitch.TabIndex = 32;
		this.lblPitch.Text = StringTable.Get(1491453302);
		// 
		// lblOffset
		// 
		this.lblOffset.AutoSize = true;
		this.lblOffset.Location = new Point(8, 177);
		this.lblOffset.Name = StringTable.Get(1491453287);
		this.lblOffset.Size = new Size(35, 13);
		this.lblOffset.TabIndex = 32;
		this.lblOffset.Text = StringTable.Get(1491452567);
		// 
		// numCenterX
		// 
		this.numCenterX.DecimalPlaces = 4;
		this.numCenterX.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numCenterX.Location = new Point(108, 149);
		this.numCenterX.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numCenterX.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numCenterX.Name = StringTable.Get(1491452570);
		this.numCenterX.Size = new Size(80, 20);
		this.numCenterX.TabIndex = 15;
		this.numCenterX.Tag = StringTable.Get(1491420720);
		// 
		// numCenterY
		// 
		this.numCenterY.DecimalPlaces = 4;
		this.numCenterY.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numCenterY.Location = new Point(218, 149);
		this.numCenterY.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numCenterY.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numCenterY.Name = StringTable.Get(1491452599);
		this.numCenterY.Size = new Size(80, 20);
		this.numCenterY.TabIndex = 18;
		this.numCenterY.Tag = StringTable.Get(1491420720);
		// 
		// numCountX
		// 
		this.numCountX.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numCountX.Location = new Point(108, 227);
		this.numCountX.Maximum = new decimal(new int[]{ 10000, 0, 0, 0 });
		this.numCountX.Minimum = new decimal(new int[]{ 1, 0, 0, 0 });
		this.numCountX.Name = StringTable.Get(1491452580);
		this.numCountX.Size = new Size(80, 20);
		this.numCountX.TabIndex = 15;
		this.numCountX.Tag = StringTable.Get(1491420720);
		this.numCountX.Value = new decimal(new int[]{ 49, 0, 0, 0 });
		// 
		// numPitchX
		// 
		this.numPitchX.DecimalPlaces = 4;
		this.numPitchX.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numPitchX.Location = new Point(108, 201);
		this.numPitchX.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numPitchX.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numPitchX.Name = StringTable.Get(1491452628);
		this.numPitchX.Size = new Size(80, 20);
		this.numPitchX.TabIndex = 15;
		this.numPitchX.Tag = StringTable.Get(1491420720);
		this.numPitchX.Value = new decimal(new int[]{ 10, 0, 0, 0 });
		// 
		// numCountY
		// 
		this.numCountY.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numCountY.Location = new Point(218, 227);
		this.numCountY.Maximum = new decimal(new int[]{ 10000, 0, 0, 0 });
		this.numCountY.Minimum = new decimal(new int[]{ 1, 0, 0, 0 });
		this.numCountY.Name = StringTable.Get(1491452609);
		this.numCountY.Size = new Size(80, 20);
		this.numCountY.TabIndex = 18;
		this.numCountY.Tag = StringTable.Get(1491420720);
		this.numCountY.Value = new decimal(new int[]{ 34, 0, 0, 0 });
		// 
		// numPitchY
		// 
		this.numPitchY.DecimalPlaces = 4;
		this.numPitchY.Increment = new decimal(new int[]{ 5, 0, 0, 0 });
		this.numPitchY.Location = new Point(218, 201);
		this.numPitchY.Maximum = new decimal(new int[]{ 100000, 0, 0, 0 });
		this.numPitchY.Minimum = new decimal(new int[]{ 100000, 0, 0, -2147483648 });
		this.numPitchY.Name = StringTable.Get(1491452657);
		this.numPitchY.Size = new Size(80, 20);
		this.numPitchY.TabIndex = 18;
		this.numPitchY.Tag = StringTable.Get(1491420720);
		this.numPitchY.Value = new decimal(new int[]{ 10, 0, 0, 0 });
		// 
		// lblCenterX
		// 
		this.lblCenterX.AutoSize = true;
		this.lblCenterX.Location = new Point(87, 151);
		this.lblCenterX.Name = StringTable.Get(1491452654);
		this.lblCenterX.Size = new Size(14, 13);
		this.lblCenterX.TabIndex = 20;
		this.lblCenterX.Text = StringTable.Get(1491406872);
		// 
		// lblCountX
		// 
		this.lblCountX.AutoSize = true;
		this.lblCountX.Location = new Point(87, 229);
		this.lblCountX.Name = StringTable.Get(1491452443);
		this.lblCountX.Size = new Size(14, 13);
		this.lblCountX.TabIndex = 20;
		this.lblCountX.Text = StringTable.Get(1491406872);
		// 
		// lblPitchX
		// 
		this.lblPitchX.AutoSize = true;
		this.lblPitchX.Location = new Point(87, 203);
		this.lblPitchX.Name = StringTable.Get(1491452427);
		this.lblPitchX.Size = new Size(14, 13);
		this.lblPitchX.TabIndex = 20;
		this.lblPitchX.Text = StringTable.Get(1491406872);
		// 
		// lblCountY
		// 
		this.lblCountY.AutoSize = true;
		this.lblCountY.Location = new Point(197, 229);
		this.lblCountY.Name = StringTable.Get(1491452472);
		this.lblCountY.Size = new Size(14, 13);
		this.lblCountY.TabIndex = 21;
		this.lblCountY.Text = StringTable.Get(1491406848);
		// 
		// lblCenterY
		// 
		this.lblCenterY.AutoSize = true;
		this.lblCenterY.Location = new Point(197, 151);
		this.lblCenterY.Name = StringTable.Get(1491452456);
		this.lblCenterY.Size = new Size(14, 13);
		this.lblCenterY.TabIndex = 21;
		this.lblCenterY.Text = StringTable.Get(1491406848);
		// 
		// lblPitchY
		// 
		this.lblPitchY.AutoSize = true;
		this.lblPitchY.Location = new Point(197, 203);
		this.lblPitchY.Name = StringTable.Get(1491452485);
		this.lblPitchY.Size = new Size(14, 13);
		this.lblPitchY.TabIndex = 21;
		this.lblPitchY.Text = StringTable.Get(1491406848);
		// 
		// btnOK
		// 
		this.btnOK.Anchor = AnchorStyles.Bottom|AnchorStyles.Right;
		this.btnOK.DialogResult = DialogResult.OK;
		this.btnOK.Location = new Point(280, 283);
		this.btnOK.Name = StringTable.Get(1491424859);
		this.btnOK.Size = new Size(75, 23);
		this.btnOK.TabIndex = 24;
		this.btnOK.Tag = StringTable.Get(1491420720);
		this.btnOK.Text = StringTable.Get(1491424847);
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += this.OnOkClick;
		// 
		// GridExportDialog
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleMode = AutoScaleMode.None;
		this.ClientSize = new Size(367, 316);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.grpParameters);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(1491452530);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.Get(1491452525);
		this.numOffsetX.EndInit();
		this.numOffsetY.EndInit();
		this.grpParameters.ResumeLayout(false);
		this.grpParameters.PerformLayout();
		this.numPlungeRate.EndInit();
		this.numFeedRate.EndInit();
		this.numDepthZ.EndInit();
		this.numStartZ.EndInit();
		this.numSafeZ.EndInit();
		this.numCenterX.EndInit();
		this.numCenterY.EndInit();
		this.numCountX.EndInit();
		this.numPitchX.EndInit();
		this.numCountY.EndInit();
		this.numPitchY.EndInit();
		this.ResumeLayout(false);
	}
}
