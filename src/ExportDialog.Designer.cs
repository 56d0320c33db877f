using System;

public sealed class ExportSettingsForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.NumericUpDown numFinishPass;
    private System.Windows.Forms.GroupBox gbToolpathParameters;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Label lblFinishTolerance;
    private System.Windows.Forms.Label lblCutDistance;
    private System.Windows.Forms.NumericUpDown numNominalCutDist;
    private System.Windows.Forms.Label lblToolDiameter;
    private System.Windows.Forms.Label lblMaterialThickness;
    private System.Windows.Forms.NumericUpDown numToolDiameter;
    private System.Windows.Forms.NumericUpDown numMaterialThickness;
    private System.Windows.Forms.Button btnTrimToolpath;
    private System.Windows.Forms.Label lblOverlap;
    private System.Windows.Forms.NumericUpDown numInside;
    private System.Windows.Forms.NumericUpDown numOutside;
    private System.Windows.Forms.Label lblInside;
    private System.Windows.Forms.Label lblOutside;
    private System.Windows.Forms.Label lblStartAt;
    private System.Windows.Forms.NumericUpDown numStartZ;
    private System.Windows.Forms.Label lblStepDownPasses;
    private System.Windows.Forms.NumericUpDown numStepDown;
    private System.Windows.Forms.Label lblStopAt;
    private System.Windows.Forms.NumericUpDown numEndZ;
    private System.Windows.Forms.Label lblFeedRate;
    private System.Windows.Forms.NumericUpDown numFeedRate;
    private System.Windows.Forms.Label lblToolDiam;
    private System.Windows.Forms.NumericUpDown numToolDiam;

    private System.IO.Stream outputStream;

    public ExportSettingsForm()
    {
        InitializeComponent();
        if (AppContext.IsLocalizationEnabled())
        {
            FormBinder binder = new FormBinder();
            binder.SetSource(AppContext.GetFormBinderSource());
            binder.Apply(this);
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.numFinishPass = new System.Windows.Forms.NumericUpDown();
        this.gbToolpathParameters = new System.Windows.Forms.GroupBox();
        this.lblFeedRate = new System.Windows.Forms.Label();
        this.numFeedRate = new System.Windows.Forms.NumericUpDown();
        this.btnTrimToolpath = new System.Windows.Forms.Button();
        this.lblCutDistance = new System.Windows.Forms.Label();
        this.numNominalCutDist = new System.Windows.Forms.NumericUpDown();
        this.lblToolDiameter = new System.Windows.Forms.Label();
        this.lblToolDiam = new System.Windows.Forms.Label();
        this.lblStopAt = new System.Windows.Forms.Label();
        this.lblStartAt = new System.Windows.Forms.Label();
        this.lblMaterialThickness = new System.Windows.Forms.Label();
        this.numToolDiameter = new System.Windows.Forms.NumericUpDown();
        this.numToolDiam = new System.Windows.Forms.NumericUpDown();
        this.numEndZ = new System.Windows.Forms.NumericUpDown();
        this.numStartZ = new System.Windows.Forms.NumericUpDown();
        this.numMaterialThickness = new System.Windows.Forms.NumericUpDown();
        this.lblOverlap = new System.Windows.Forms.Label();
        this.lblStepDownPasses = new System.Windows.Forms.Label();
        this.lblFinishTolerance = new System.Windows.Forms.Label();
        this.numInside = new System.Windows.Forms.NumericUpDown();
        this.numOutside = new System.Windows.Forms.NumericUpDown();
        this.numStepDown = new System.Windows.Forms.NumericUpDown();
        this.lblInside = new System.Windows.Forms.Label();
        this.lblOutside = new System.Windows.Forms.Label();
        this.btnClose = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.numFinishPass)).BeginInit();
        this.gbToolpathParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numFeedRate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numNominalCutDist)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numToolDiameter)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numToolDiam)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numEndZ)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numStartZ)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numMaterialThickness)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numInside)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numOutside)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numStepDown)).BeginInit();
        this.SuspendLayout();
        // 
        // numFinishPass
        // 
        this.numFinishPass.DecimalPlaces = 4;
        this.numFinishPass.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
        this.numFinishPass.Location = new System.Drawing.Point(107, 175);
        this.numFinishPass.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
        this.numFinishPass.Name = "numFinishPass";
        this.numFinishPass.Size = new System.Drawing.Size(80, 20);
        this.numFinishPass.TabIndex = 15;
        this.numFinishPass.Tag = "Resources";
        this.numFinishPass.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        // 
        // gbToolpathParameters
        // 
        this.gbToolpathParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.gbToolpathParameters.Controls.Add(this.lblFeedRate);
        this.gbToolpathParameters.Controls.Add(this.numFeedRate);
        this.gbToolpathParameters.Controls.Add(this.btnTrimToolpath);
        this.gbToolpathParameters.Controls.Add(this.lblCutDistance);
        this.gbToolpathParameters.Controls.Add(this.numNominalCutDist);
        this.gbToolpathParameters.Controls.Add(this.lblToolDiameter);
        this.gbToolpathParameters.Controls.Add(this.lblToolDiam);
        this.gbToolpathParameters.Controls.Add(this.lblStopAt);
        this.gbToolpathParameters.Controls.Add(this.lblStartAt);
        this.gbToolpathParameters.Controls.Add(this.lblMaterialThickness);
        this.gbToolpathParameters.Controls.Add(this.numToolDiameter);
        this.gbToolpathParameters.Controls.Add(this.numToolDiam);
        this.gbToolpathParameters.Controls.Add(this.numEndZ);
        this.gbToolpathParameters.Controls.Add(this.numStartZ);
        this.gbToolpathParameters.Controls.Add(this.numMaterialThickness);
        this.gbToolpathParameters.Controls.Add(this.lblOverlap);
        this.gbToolpathParameters.Controls.Add(this.lblStepDownPasses);
        this.gbToolpathParameters.Controls.Add(this.lblFinishTolerance);
        this.gbToolpathParameters.Controls.Add(this.numInside);
        this.gbToolpathParameters.Controls.Add(this.numOutside);
        this.gbToolpathParameters.Controls.Add(this.numStepDown);
        this.gbToolpathParameters.Controls.Add(this.numFinishPass);
        this.gbToolpathParameters.Controls.Add(this.lblInside);
        this.gbToolpathParameters.Controls.Add(this.lblOutside);
        this.gbToolpathParameters.Location = new System.Drawing.Point(12, 12);
        this.gbToolpathParameters.Name = "gbToolpathParameters";
        this.gbToolpathParameters.Size = new System.Drawing.Size(341, 313);
        this.gbToolpathParameters.TabIndex = 23;
        this.gbToolpathParameters.TabStop = false;
        //
        // lblFeedRate
        // 
        this.lblFeedRate.AutoSize = true;
        this.lblFeedRate.Location = new System.Drawing.Point(8, 203);
        this.lblFeedRate.Name = "lblFeedRate";
        this.lblFeedRate.Size = new System.Drawing.Size(55, 13);
        this.lblFeedRate.TabIndex = 39;
        this.lblFeedRate.Text = "Max Feed";
        // 
        // numFeedRate
        // 
        this.numFeedRate.DecimalPlaces = 1;
        this.numFeedRate.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.numFeedRate.Location = new System.Drawing.Point(107, 201);
        this.numFeedRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.numFeedRate.Name = "numFeedRate";
        this.numFeedRate.Size = new System.Drawing.Size(80, 20);
        this.numFeedRate.TabIndex = 38;
        this.numFeedRate.Tag = "Resources";
        this.numFeedRate.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
        // 
        // btnTrimToolpath
        // 
        this.btnTrimToolpath.Location = new System.Drawing.Point(304, 224);
        this.btnTrimToolpath.Name = "btnTrimToolpath";
        this.btnTrimToolpath.Size = new System.Drawing.Size(25, 25);
        this.btnTrimToolpath.TabIndex = 37;
        this.btnTrimToolpath.Text = "R";
        this.btnTrimToolpath.UseVisualStyleBackColor = true;
        this.btnTrimToolpath.Click += new System.EventHandler(this.OnResetOffsetsClick);
        // 
        // lblCutDistance
        // 
        this.lblCutDistance.AutoSize = true;
        this.lblCutDistance.Location = new System.Drawing.Point(8, 47);
        this.lblCutDistance.Name = "lblCutDistance";
        this.lblCutDistance.Size = new System.Drawing.Size(74, 13);
        this.lblCutDistance.TabIndex = 36;
        this.lblCutDistance.Text = "Cut Distance";
        // 
        // numNominalCutDist
        // 
        this.numNominalCutDist.DecimalPlaces = 2;
        this.numNominalCutDist.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numNominalCutDist.Location = new System.Drawing.Point(108, 45);
        this.numNominalCutDist.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
        this.numNominalCutDist.Name = "numNominalCutDist";
        this.numNominalCutDist.Size = new System.Drawing.Size(80, 20);
        this.numNominalCutDist.TabIndex = 35;
        this.numNominalCutDist.Tag = "Resources";
        this.numNominalCutDist.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
        // 
        // lblToolDiameter
        // 
        this.lblToolDiameter.AutoSize = true;
        this.lblToolDiameter.Location = new System.Drawing.Point(8, 21);
        this.lblToolDiameter.Name = "lblToolDiameter";
        this.lblToolDiameter.Size = new System.Drawing.Size(65, 13);
        this.lblToolDiameter.TabIndex = 34;
        this.lblToolDiameter.Text = "Tool Diameter";
        // 
        // lblToolDiam
        // 
        this.lblToolDiam.AutoSize = true;
        this.lblToolDiam.Location = new System.Drawing.Point(8, 255);
        this.lblToolDiam.Name = "lblToolDiam";
        this.lblToolDiam.Size = new System.Drawing.Size(49, 13);
        this.lblToolDiam.TabIndex = 34;
        this.lblToolDiam.Text = "Tool Diam";
        // 
        // lblStopAt
        // 
        this.lblStopAt.AutoSize = true;
        this.lblStopAt.Location = new System.Drawing.Point(8, 125);
        this.lblStopAt.Name = "lblStopAt";
        this.lblStopAt.Size = new System.Drawing.Size(36, 13);
        this.lblStopAt.TabIndex = 34;
        this.lblStopAt.Text = "Stop At";
        // 
        // lblStartAt
        // 
        this.lblStartAt.AutoSize = true;
        this.lblStartAt.Location = new System.Drawing.Point(8, 99);
        this.lblStartAt.Name = "lblStartAt";
        this.lblStartAt.Size = new System.Drawing.Size(65, 13);
        this.lblStartAt.TabIndex = 34;
        this.lblStartAt.Text = "Start From";
        // 
        // lblMaterialThickness
        // 
        this.lblMaterialThickness.AutoSize = true;
        this.lblMaterialThickness.Location = new System.Drawing.Point(8, 73);
        this.lblMaterialThickness.Name = "lblMaterialThickness";
        this.lblMaterialThickness.Size = new System.Drawing.Size(63, 13);
        this.lblMaterialThickness.TabIndex = 34;
        this.lblMaterialThickness.Text = "Thickness";
        // 
        // numToolDiameter
        // 
        this.numToolDiameter.DecimalPlaces = 2;
        this.numToolDiameter.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numToolDiameter.Location = new System.Drawing.Point(108, 19);
        this.numToolDiameter.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
        this.numToolDiameter.Name = "numToolDiameter";
        this.numToolDiameter.Size = new System.Drawing.Size(80, 20);
        this.numToolDiameter.TabIndex = 33;
        this.numToolDiameter.Tag = "Resources";
        this.numToolDiameter.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
        // 
        // numToolDiam
        // 
        this.numToolDiam.DecimalPlaces = 4;
        this.numToolDiam.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numToolDiam.Location = new System.Drawing.Point(108, 253);
        this.numToolDiam.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
        this.numToolDiam.Name = "numToolDiam";
        this.numToolDiam.Size = new System.Drawing.Size(80, 20);
        this.numToolDiam.TabIndex = 33;
        this.numToolDiam.Tag = "Resources";
        this.numToolDiam.Value = new decimal(new int[] {
            28,
            0,
            0,
            0});
        // 
        // numEndZ
        // 
        this.numEndZ.DecimalPlaces = 4;
        this.numEndZ.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numEndZ.Location = new System.Drawing.Point(108, 123);
        this.numEndZ.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
        this.numEndZ.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
        this.numEndZ.Name = "numEndZ";
        this.numEndZ.Size = new System.Drawing.Size(80, 20);
        this.numEndZ.TabIndex = 33;
        this.numEndZ.Tag = "Resources";
        this.numEndZ.Value = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
        // 
        // numStartZ
        // 
        this.numStartZ.DecimalPlaces = 4;
        this.numStartZ.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numStartZ.Location = new System.Drawing.Point(108, 97);
        this.numStartZ.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
        this.numStartZ.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
        this.numStartZ.Name = "numStartZ";
        this.numStartZ.Size = new System.Drawing.Size(80, 20);
        this.numStartZ.TabIndex = 33;
        this.numStartZ.Tag = "Resources";
        // 
        // numMaterialThickness
        // 
        this.numMaterialThickness.DecimalPlaces = 4;
        this.numMaterialThickness.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numMaterialThickness.Location = new System.Drawing.Point(108, 71);
        this.numMaterialThickness.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
        this.numMaterialThickness.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
        this.numMaterialThickness.Name = "numMaterialThickness";
        this.numMaterialThickness.Size = new System.Drawing.Size(80, 20);
        this.numMaterialThickness.TabIndex = 33;
        this.numMaterialThickness.Tag = "Resources";
        this.numMaterialThickness.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
        // 
        // lblOverlap
        // 
        this.lblOverlap.AutoSize = true;
        this.lblOverlap.Location = new System.Drawing.Point(8, 231);
        this.lblOverlap.Name = "lblOverlap";
        this.lblOverlap.Size = new System.Drawing.Size(44, 13);
        this.lblOverlap.TabIndex = 32;
        this.lblOverlap.Text = "Overlap";
        // 
        // lblStepDownPasses
        // 
        this.lblStepDownPasses.AutoSize = true;
        this.lblStepDownPasses.Location = new System.Drawing.Point(8, 151);
        this.lblStepDownPasses.Name = "lblStepDownPasses";
        this.lblStepDownPasses.Size = new System.Drawing.Size(73, 13);
        this.lblStepDownPasses.TabIndex = 32;
        this.lblStepDownPasses.Text = "Step Down Ps";
        // 
        // lblFinishTolerance
        // 
        this.lblFinishTolerance.AutoSize = true;
        this.lblFinishTolerance.Location = new System.Drawing.Point(8, 177);
        this.lblFinishTolerance.Name = "lblFinishTolerance";
        this.lblFinishTolerance.Size = new System.Drawing.Size(60, 13);
        this.lblFinishTolerance.TabIndex = 32;
        this.lblFinishTolerance.Text = "Finish Tol.";
        // 
        // numInside
        // 
        this.numInside.DecimalPlaces = 4;
        this.numInside.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numInside.Location = new System.Drawing.Point(108, 227);
        this.numInside.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
        this.numInside.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
        this.numInside.Name = "numInside";
        this.numInside.Size = new System.Drawing.Size(80, 20);
        this.numInside.TabIndex = 15;
        this.numInside.Tag = "Resources";
        // 
        // numOutside
        // 
        this.numOutside.DecimalPlaces = 4;
        this.numOutside.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.numOutside.Location = new System.Drawing.Point(218, 227);
        this.numOutside.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
        this.numOutside.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
        this.numOutside.Name = "numOutside";
        this.numOutside.Size = new System.Drawing.Size(80, 20);
        this.numOutside.TabIndex = 18;
        this.numOutside.Tag = "Resources";
        // 
        // numStepDown
        // 
        this.numStepDown.DecimalPlaces = 4;
        this.numStepDown.Location = new System.Drawing.Point(107, 149);
        this.numStepDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
        this.numStepDown.Name = "numStepDown";
        this.numStepDown.Size = new System.Drawing.Size(80, 20);
        this.numStepDown.TabIndex = 15;
        this.numStepDown.Tag = "Resources";
        this.numStepDown.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
        // 
        // lblInside
        // 
        this.lblInside.AutoSize = true;
        this.lblInside.Location = new System.Drawing.Point(87, 232);
        this.lblInside.Name = "lblInside";
        this.lblInside.Size = new System.Drawing.Size(14, 13);
        this.lblInside.TabIndex = 20;
        this.lblInside.Text = "In";
        // 
        // lblOutside
        // 
        this.lblOutside.AutoSize = true;
        this.lblOutside.Location = new System.Drawing.Point(197, 231);
        this.lblOutside.Name = "lblOutside";
        this.lblOutside.Size = new System.Drawing.Size(14, 13);
        this.lblOutside.TabIndex = 21;
        this.lblOutside.Text = "Out";
        //
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnClose.Location = new System.Drawing.Point(280, 331);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 24;
        this.btnClose.Tag = "Resources";
        this.btnClose.Text = "Save";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.OnSaveClick);
        //
        // ExportDialog
        //
        this.AcceptButton = this.btnClose;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(367, 364);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.gbToolpathParameters);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ToolpathEditor";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Toolpath Editor";
        ((System.ComponentModel.ISupportInitialize)(this.numFinishPass)).EndInit();
        this.gbToolpathParameters.ResumeLayout(false);
        this.gbToolpathParameters.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numFeedRate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numNominalCutDist)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numToolDiameter)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numToolDiam)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numEndZ)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numStartZ)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numMaterialThickness)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numInside)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numOutside)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numStepDown)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    public System.Windows.Forms.DialogResult ShowFor(System.Windows.Forms.Form owner, System.IO.Stream stream)
    {
        outputStream = stream;
        this.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "ToolpathEditor", this.Text);
        this.btnClose.Text = AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx, "btnClose", this.btnClose.Text);
        return this.ShowDialog(owner);
    }

    public System.Windows.Forms.DialogResult ShowForOutput(System.Windows.Forms.Form owner, System.IO.Stream stream) { return ShowFor(owner, stream); }

    private void OnSaveClick(object sender, System.EventArgs e)
    {
        decimal toolDiameter;

        decimal cutDistance;
        decimal thickness;
        decimal startZ;
        decimal endZ;
        decimal inside;
        decimal outside;
        decimal toolRadius;
        decimal stepDown;
        decimal finishPass;
        decimal feedRate;

        toolDiameter = this.numToolDiameter.Value;
        cutDistance = this.numNominalCutDist.Value;
        thickness = this.numMaterialThickness.Value;
        startZ = this.numStartZ.Value;
        endZ = this.numEndZ.Value;
        inside = this.numInside.Value;
        outside = this.numOutside.Value;
        toolRadius = this.numToolDiam.Value / 2.0M;
        stepDown = this.numStepDown.Value / 2.0M;
        finishPass = this.numFinishPass.Value;
        feedRate = this.numFeedRate.Value;

        var file = new System.IO.StreamWriter(this.outputStream);
        try
        {
            file.WriteLine("( GEOSTAR v1.67 )");
            file.WriteLine("( RUN TOOLPATH.NC FILE TO EXECUTE )");
            file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G00 Z{0:0.#####} ; Rapid to clearance height", thickness));
            file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G00 X{0:0.#####} Y{1:0.#####} ; Rapid to start of hole", inside, outside));

            // true until the first depth pass has been written
            var firstPass = true;
            // set once the end height is reached
            var lastPass = false;
            // start position (x) and current position (y)
            var startX = inside;
            var currentY = outside;
            // current height
            var currentZ = startZ;
            // current offset of the square pass
            var offset = 0.0M;

            file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 Z{0:0.#####} F{1}", startZ, toolDiameter));

            while (currentZ > endZ && !lastPass)
            {
                currentY = outside;
                offset = 0.0M;

                // return to the start only after the first pass
                if (!firstPass)
                {
                    file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 Z{0:0.#####}", thickness));
                    file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G00 X{0:0.#####} Y{1:0.#####} ; Reset to origin", startX, currentY));
                    file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 Z{0:0.#####}", startZ));
                }

                firstPass = false;

                // step down, limited to the end height
                currentZ -= finishPass;
                if (currentZ <= endZ || finishPass <= 0.0M)
                {
                    currentZ = endZ;
                    lastPass = true;
                }

                // pass height
                file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 Z{0:0.#####} F{1}", currentZ, cutDistance));
                var firstStep = true;
                var lastStep = false;
                while (!lastStep)
                {
                    if (!firstStep)
                    {
                        // 2x stepover move
                        offset += 2.0M * stepDown * (feedRate / 100.0M);
                    }

                    // limit the offset to the tool radius
                    if (offset >= (toolRadius - stepDown) || stepDown <= 0.0M)
                    {
                        offset = toolRadius - stepDown;
                        lastStep = true;
                    }

                    currentY = outside + offset;

                    if (!firstStep)
                    {
                        file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                     "; +x{0:0.#####} -y{1:0.#####} -z{2:0.#####}",
                                                     startX,
                                                     currentY,
                                                     toolDiameter));
                    }

                    if (offset > 0.0M)
                    {
                        // mill the square
                        this.WriteSquarePass(file,
                                 startX,
                                 currentY,
                                 currentZ,
                                 offset
                            );
                    }

                    firstStep = false;
                }
            }

            // start height
            file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 Z{0:0.#####} F{1}", startZ, toolDiameter));
            // clearance height
            file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G00 Z{0:0.#####} ; Rapid to clearance height", thickness));
            // back to the start of the hole
            file.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G00 X{0:0.#####} Y{1:0.#####} ; Rapid to start of hole", inside, outside));

            file.WriteLine("( GEOSTAR v1.67 END OF)");
            file.WriteLine("( GEOSTAR v1.67 )");

            file.Close();
        }
        finally
        {
            ((IDisposable)(file)).Dispose();
        }
    }

    // one square pass with the given offset around (x,y)
    private void WriteSquarePass(System.IO.StreamWriter writer, decimal x, decimal y, decimal z, decimal offset)
    {
        var arcI = 0.0M;

        var arcJ = -offset;

        // start of operation
        x += -offset;
        y += -offset;
        writer.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 X{0:0.#####} Y{1:0.#####} Z{2:0.#####} I{3:0.#####} J{4:0.#####}", x, y, z, arcI, arcJ));

        arcI = offset;
        arcJ = 0.0M;
        x += offset;
        y += -offset;
        writer.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 X{0:0.#####} Y{1:0.#####} Z{2:0.#####} I{3:0.#####} J{4:0.#####}", x, y, z, arcI, arcJ));

        arcI = 0.0M;
        arcJ = offset;
        x += offset;
        y += offset;
        writer.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 X{0:0.#####} Y{1:0.#####} Z{2:0.#####} I{3:0.#####} J{4:0.#####}", x, y, z, arcI, arcJ));

        arcI = -offset;
        arcJ = 0.0M;
        x += -offset;
        y += offset;
        writer.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "G01 X{0:0.#####} Y{1:0.#####} Z{2:0.#####} I{3:0.#####} J{4:0.#####}", x, y, z, arcI, arcJ));
    }

    private void OnResetOffsetsClick(object sender, System.EventArgs e)
    {
        this.numInside.Value = System.Convert.ToDecimal(AppSettings.GetMachinePosition().GetX(AppSettings.GetDisplayUnits()));
        this.numOutside.Value = System.Convert.ToDecimal(AppSettings.GetMachinePosition().GetY(AppSettings.GetDisplayUnits()));
    }
}
