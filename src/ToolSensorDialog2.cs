/*
 * A modal dialog that edits eight 3D-digitizing settings for the tool sensor. The constructor
 * builds the controls and, when localization is enabled, applies a form binder. RunDialog
 * translates the captions, loads each setting converted into the CNC display units and clamped
 * into its spinner's range, and shows the form. Pressing OK converts the spinner values back to
 * millimetres and writes them to the settings. The angle is copied as a plain number without unit
 * conversion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class ToolSensorDialog2 : Form
{
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.GroupBox grpDigit;
	private System.Windows.Forms.NumericUpDown nudDistance;
	private System.Windows.Forms.Label lblDistance;
	private System.Windows.Forms.NumericUpDown nudAngle;
	private System.Windows.Forms.Label lblTool;
	private System.Windows.Forms.NumericUpDown nudDepth;
	private System.Windows.Forms.Label lblStep;
	private System.Windows.Forms.NumericUpDown nudTip;
	private System.Windows.Forms.Label lblStart;
	private System.Windows.Forms.Label lblRaster;
	private System.Windows.Forms.NumericUpDown nudRaster;
	private System.Windows.Forms.NumericUpDown nudStartY;
	private System.Windows.Forms.Label lblX;
	private System.Windows.Forms.Label lblY;
	private System.Windows.Forms.NumericUpDown nudStartX;
	private System.Windows.Forms.Label lblLimitDepth;
	private System.Windows.Forms.NumericUpDown nudLimitDepth;

	public ToolSensorDialog2()
	{
		// The controls must exist before the binder runs, because Apply works on this form's
		// controls.
		this.InitializeComponent();
		
		if (AppContext.IsLocalizationEnabled())
		{
			FormBinder binder = new FormBinder();
			binder.SetSource(AppContext.GetFormBinderSource());
			binder.Apply(this);
		}
	}

        public DialogResult RunDialog(Form parent)
        {
            // The key passed to Translate is the same StringTable entry assigned as the control's
            // Name in InitializeComponent. The current caption is passed as the last argument.
            this.btnOk.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491424859), this.btnOk.Text);
            this.grpDigit.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557523), this.grpDigit.Text);
            this.lblStart.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557467), this.lblStart.Text);
            this.lblTool.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557847), this.lblTool.Text);
            this.lblRaster.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557679), this.lblRaster.Text);
            this.lblStep.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557639), this.lblStep.Text);
			this.lblDistance.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557430), this.lblDistance.Text);
			this.lblLimitDepth.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, StringTable.Get(1491557553), this.lblLimitDepth.Text);


            // NumericUpDown.Value throws when set outside Minimum..Maximum, so each value is
            // clamped first. For example, nudTip has a minimum of 0 and a maximum of 100000, so a
            // stored −2.5 becomes Max(Min(−2.5, 100000), 0) = 0.
            this.nudTip.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Digitize3D_Tip.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.nudTip.Maximum), this.nudTip.Minimum);
            // The angle is not a length, so it skips unit conversion. A stored 120 is clamped to
            // the spinner's maximum of 90.
            this.nudAngle.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Digitize3D_Angle, this.nudAngle.Maximum), this.nudAngle.Minimum);
            this.nudStartX.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Digitize3D_X.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.nudStartX.Maximum), this.nudStartX.Minimum);
            this.nudStartY.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Digitize3D_Y.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.nudStartY.Maximum), this.nudStartY.Minimum);
            this.nudRaster.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Digitize3D_Raster.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.nudRaster.Maximum), this.nudRaster.Minimum);
            this.nudDepth.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Digitize3D_Depth.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.nudDepth.Maximum), this.nudDepth.Minimum);
            this.nudDistance.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Digitize3D_Distance.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.nudDistance.Maximum), this.nudDistance.Minimum);
            this.nudLimitDepth.Value = Math.Max(Math.Min((decimal)AppSettings.GetSettings().ToolSensor_Digitize3D_Limit.ToVALUE(AppSettings.GetSettings().UnitsCNC).Number, this.nudLimitDepth.Maximum), this.nudLimitDepth.Minimum);
            // ShowDialog blocks until the form closes. It returns OK when btnOk, whose
            // DialogResult is OK, is pressed.
            this.TopMost = true;
            return this.ShowDialog(parent);
        }

        /// <summary>
        /// Settings change only through this handler. Closing the dialog any other way leaves them
        /// untouched. Each spinner is read in the current CNC units and stored in millimetres.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            AppSettings.GetSettings().ToolSensor_Digitize3D_Tip = CncMachine.VALUE.FromDecimal(this.nudTip.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
            // The angle is stored directly as a double, matching how RunDialog reads it back.
            AppSettings.GetSettings().ToolSensor_Digitize3D_Angle = (double)this.nudAngle.Value;
            AppSettings.GetSettings().ToolSensor_Digitize3D_X = CncMachine.VALUE.FromDecimal(this.nudStartX.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSettings().ToolSensor_Digitize3D_Y = CncMachine.VALUE.FromDecimal(this.nudStartY.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSettings().ToolSensor_Digitize3D_Raster = CncMachine.VALUE.FromDecimal(this.nudRaster.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSettings().ToolSensor_Digitize3D_Depth = CncMachine.VALUE.FromDecimal(this.nudDepth.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSettings().ToolSensor_Digitize3D_Distance = CncMachine.VALUE.FromDecimal(this.nudDistance.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
            AppSettings.GetSettings().ToolSensor_Digitize3D_Limit = CncMachine.VALUE.FromDecimal(this.nudLimitDepth.Value, AppSettings.GetSettings().UnitsCNC).ToVALUE(AxisMapper.UNITS.Millimeters);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The controls are disposed through the
            // base Form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and spinner initialization are suspended until every property is set, so Minimum
        /// and Maximum are applied together. A decimal built as {100000, 0, 0, −2147483648} has its
        /// sign bit set and equals −100000, so raster, start X and start Y span ±100000, while the
        /// other spinners keep the default minimum of 0. AcceptButton lets Enter trigger btnOk.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.grpDigit = new System.Windows.Forms.GroupBox();
            this.nudDistance = new System.Windows.Forms.NumericUpDown();
            this.lblDistance = new System.Windows.Forms.Label();
            this.nudAngle = new System.Windows.Forms.NumericUpDown();
            this.lblTool = new System.Windows.Forms.Label();
            this.nudDepth = new System.Windows.Forms.NumericUpDown();
            this.lblStep = new System.Windows.Forms.Label();
            this.nudTip = new System.Windows.Forms.NumericUpDown();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblRaster = new System.Windows.Forms.Label();
            this.nudRaster = new System.Windows.Forms.NumericUpDown();
            this.nudStartY = new System.Windows.Forms.NumericUpDown();
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.nudStartX = new System.Windows.Forms.NumericUpDown();
            this.nudLimitDepth = new System.Windows.Forms.NumericUpDown();
            this.lblLimitDepth = new System.Windows.Forms.Label();
            this.grpDigit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLimitDepth)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(145, 226);
            this.btnOk.Name = StringTable.Get(1491424859);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = StringTable.Get(1491424847);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grpDigit
            // 
            this.grpDigit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDigit.Controls.Add(this.nudDistance);
            this.grpDigit.Controls.Add(this.lblLimitDepth);
            this.grpDigit.Controls.Add(this.nudLimitDepth);
            this.grpDigit.Controls.Add(this.lblStart);
            this.grpDigit.Controls.Add(this.nudTip);
            this.grpDigit.Controls.Add(this.lblDistance);
            this.grpDigit.Controls.Add(this.nudAngle);
            this.grpDigit.Controls.Add(this.lblTool);
            this.grpDigit.Controls.Add(this.nudDepth);
            this.grpDigit.Controls.Add(this.lblStep);
            this.grpDigit.Controls.Add(this.lblRaster);
            this.grpDigit.Controls.Add(this.nudRaster);
            this.grpDigit.Controls.Add(this.nudStartY);
            this.grpDigit.Controls.Add(this.lblX);
            this.grpDigit.Controls.Add(this.lblY);
            this.grpDigit.Controls.Add(this.nudStartX);
            this.grpDigit.Location = new System.Drawing.Point(12, 12);
            this.grpDigit.Name = StringTable.Get(1491557523);
            this.grpDigit.Size = new System.Drawing.Size(210, 203);
            this.grpDigit.TabIndex = 5;
            this.grpDigit.TabStop = false;
            this.grpDigit.Text = StringTable.Get(1491339994);
            // 
            // nudDistance
            // 
            this.nudDistance.DecimalPlaces = 4;
            this.nudDistance.Location = new System.Drawing.Point(9, 123);
            this.nudDistance.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudDistance.Name = StringTable.Get(1491557601);
            this.nudDistance.Size = new System.Drawing.Size(80, 20);
            this.nudDistance.TabIndex = 73;
            this.nudDistance.Tag = StringTable.Get(1491420720);
            // 
            // lblDistance
            // 
            this.lblDistance.AutoSize = true;
            this.lblDistance.Location = new System.Drawing.Point(6, 107);
            this.lblDistance.Name = StringTable.Get(1491557430);
            this.lblDistance.Size = new System.Drawing.Size(49, 13);
            this.lblDistance.TabIndex = 71;
            this.lblDistance.Text = StringTable.Get(1491453302);
            // 
            // nudAngle
            // 
            this.nudAngle.Location = new System.Drawing.Point(116, 32);
            this.nudAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudAngle.Name = StringTable.Get(1491557775);
            this.nudAngle.Size = new System.Drawing.Size(80, 20);
            this.nudAngle.TabIndex = 70;
            this.nudAngle.Tag = StringTable.Get(1491420720);
            // 
            // lblTool
            // 
            this.lblTool.AutoSize = true;
            this.lblTool.Location = new System.Drawing.Point(113, 16);
            this.lblTool.Name = StringTable.Get(1491557847);
            this.lblTool.Size = new System.Drawing.Size(34, 13);
            this.lblTool.TabIndex = 69;
            this.lblTool.Text = StringTable.Get(1491353181);
            // 
            // nudDepth
            // 
            this.nudDepth.DecimalPlaces = 4;
            this.nudDepth.Location = new System.Drawing.Point(116, 84);
            this.nudDepth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepth.Name = StringTable.Get(1491557887);
            this.nudDepth.Size = new System.Drawing.Size(80, 20);
            this.nudDepth.TabIndex = 67;
            this.nudDepth.Tag = StringTable.Get(1491420720);
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(113, 68);
            this.lblStep.Name = StringTable.Get(1491557639);
            this.lblStep.Size = new System.Drawing.Size(36, 13);
            this.lblStep.TabIndex = 66;
            this.lblStep.Text = StringTable.Get(1491453317);
            // 
            // nudTip
            // 
            this.nudTip.DecimalPlaces = 4;
            this.nudTip.Location = new System.Drawing.Point(116, 162);
            this.nudTip.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudTip.Name = StringTable.Get(1491557477);
            this.nudTip.Size = new System.Drawing.Size(80, 20);
            this.nudTip.TabIndex = 68;
            this.nudTip.Tag = StringTable.Get(1491420720);
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(113, 146);
            this.lblStart.Name = StringTable.Get(1491557467);
            this.lblStart.Size = new System.Drawing.Size(22, 13);
            this.lblStart.TabIndex = 65;
            this.lblStart.Text = StringTable.Get(1491424319);
            // 
            // lblRaster
            // 
            this.lblRaster.AutoSize = true;
            this.lblRaster.Location = new System.Drawing.Point(6, 16);
            this.lblRaster.Name = StringTable.Get(1491557679);
            this.lblRaster.Size = new System.Drawing.Size(38, 13);
            this.lblRaster.TabIndex = 63;
            this.lblRaster.Text = StringTable.Get(1491557750);
            // 
            // nudRaster
            // 
            this.nudRaster.DecimalPlaces = 4;
            this.nudRaster.Location = new System.Drawing.Point(9, 32);
            this.nudRaster.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudRaster.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudRaster.Name = StringTable.Get(1491557753);
            this.nudRaster.Size = new System.Drawing.Size(80, 20);
            this.nudRaster.TabIndex = 64;
            // 
            // nudStartY
            // 
            this.nudStartY.DecimalPlaces = 4;
            this.nudStartY.Location = new System.Drawing.Point(27, 84);
            this.nudStartY.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudStartY.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudStartY.Name = StringTable.Get(1491556992);
            this.nudStartY.Size = new System.Drawing.Size(80, 20);
            this.nudStartY.TabIndex = 62;
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblX.Location = new System.Drawing.Point(6, 60);
            this.lblX.Name = StringTable.Get(1491557036);
            this.lblX.Size = new System.Drawing.Size(15, 13);
            this.lblX.TabIndex = 59;
            this.lblX.Text = StringTable.Get(1491406872);
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblY.Location = new System.Drawing.Point(6, 86);
            this.lblY.Name = StringTable.Get(1491557064);
            this.lblY.Size = new System.Drawing.Size(15, 13);
            this.lblY.TabIndex = 61;
            this.lblY.Text = StringTable.Get(1491406848);
            // 
            // nudStartX
            // 
            this.nudStartX.DecimalPlaces = 4;
            this.nudStartX.Location = new System.Drawing.Point(27, 58);
            this.nudStartX.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudStartX.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudStartX.Name = StringTable.Get(1491556884);
            this.nudStartX.Size = new System.Drawing.Size(80, 20);
            this.nudStartX.TabIndex = 60;
            // 
            // nudLimitDepth
            // 
            this.nudLimitDepth.DecimalPlaces = 4;
            this.nudLimitDepth.Location = new System.Drawing.Point(9, 162);
            this.nudLimitDepth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudLimitDepth.Name = StringTable.Get(1491557593);
            this.nudLimitDepth.Size = new System.Drawing.Size(80, 20);
            this.nudLimitDepth.TabIndex = 68;
            this.nudLimitDepth.Tag = StringTable.Get(1491420720);
            // 
            // lblLimitDepth
            // 
            this.lblLimitDepth.AutoSize = true;
            this.lblLimitDepth.Location = new System.Drawing.Point(6, 146);
            this.lblLimitDepth.Name = StringTable.Get(1491557553);
            this.lblLimitDepth.Size = new System.Drawing.Size(28, 13);
            this.lblLimitDepth.TabIndex = 65;
            this.lblLimitDepth.Text = StringTable.Get(1491445463);
            // 
            // ToolSensorDialog2
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(234, 261);
            this.Controls.Add(this.grpDigit);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.Get(1491563002);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.Get(1491552632);
            this.grpDigit.ResumeLayout(false);
            this.grpDigit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLimitDepth)).EndInit();
            this.ResumeLayout(false);
        }
}
