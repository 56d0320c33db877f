/*
 * A four-step wizard dialog that measures one axis and proposes a new steps-per-unit factor for
 * it: pick an axis, enter a test distance, run a test move and enter the distance actually
 * travelled, then confirm the computed factor. Only one group box is visible at a time, and
 * NextButtonClick decides which step to advance by checking which group is visible. A 300 ms timer
 * enables Next, and the measured-distance input, only when the machine looks idle and the current
 * step's input is valid. Call LoadSettings before the form is shown. The test move writes the
 * form's working settings into the global settings, and closing the form restores the snapshot
 * taken in LoadSettings. After DialogResult.OK, the caller reads MeasuredValue, SelectedAxis and
 * IsReversed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class AxisCalibrationForm : Form
{
    private IContainer components;
    private NumericUpDown factorInput;
    private NumericUpDown testDistanceInput;
    private NumericUpDown moveDistanceInput;
    private RadioButton axis9Radio;
    private RadioButton axis8Radio;
    private RadioButton axis7Radio;
    private RadioButton axis6Radio;
    private RadioButton axis5Radio;
    private RadioButton axis4Radio;
    private RadioButton axis3Radio;
    private RadioButton axis2Radio;
    private RadioButton axis1Radio;
    private GroupBox axisGroup;
    private GroupBox testDistanceGroup;
    private GroupBox moveGroup;
    private GroupBox resultGroup;
    private Button cancelButton;
    private Button nextButton;
    private Label newFactorLabel;
    private Label testDistanceLabel;
    private Label moveDistanceLabel;
    private Label realDistanceLabel;
    private Timer refreshTimer;
    private Label infoLabel;
    /// <summary>
    /// Holds the computed steps per measured unit after the move step. After Done it holds the
    /// factor the user confirmed.
    /// </summary>
    public CncMachine.VALUE MeasuredValue;
    public CncMachine.HWAxis SelectedAxis;
    /// <summary>
    /// Set when the computed ratio came out negative; the ratio is then stored as a positive value.
    /// </summary>
    public bool IsReversed;
    /// <summary>
    /// Working copy taken from the caller. It supplies the axis names, axis count and units, and it
    /// is pushed to the global settings for the test move.
    /// </summary>
    private CncMachine.Setting settings;
    /// <summary>
    /// Snapshot of the global settings taken in LoadSettings, written back when the form closes
    /// after a test move.
    /// </summary>
    private CncMachine.Setting savedSettings;
    /// <summary>
    /// Set by StartTestMove so that HandleFormClosing knows the global settings must be restored.
    /// It is cleared once they are.
    /// </summary>
    private bool settingsApplied;

    /// <summary>
    /// The designer places the groups side by side. Here they are all stacked at one spot and
    /// hidden, and the form is sized around the buttons: 176+75+25 = 276 wide and 118+23+40 = 181
    /// high, so only one page shows.
    /// </summary>
    public AxisCalibrationForm()
    {
        InitializeComponent();
        if (AppContext.IsLocalizationEnabled())
        {
            FormBinder binder = new FormBinder();
            binder.SetSource(AppContext.GetFormBinderSource());
            binder.Apply(this);
        }
        settings = new CncMachine.Setting();
        settings.Valid = true;
        savedSettings = new CncMachine.Setting();
        savedSettings.Valid = true;
        axisGroup.Visible = false;
        testDistanceGroup.Visible = false;
        moveGroup.Visible = false;
        resultGroup.Visible = false;
        axisGroup.Location = new Point(12, 10);
        testDistanceGroup.Location = new Point(12, 10);
        moveGroup.Location = new Point(12, 10);
        resultGroup.Location = new Point(12, 10);
        this.Width = nextButton.Left + nextButton.Width + 25;
        this.Height = nextButton.Top + nextButton.Height + 40;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// All nine radios share one CheckedChanged handler, and their "X" texts are replaced in
    /// HandleShown. The move and test inputs range from -100000 to 100000. factorInput cannot go
    /// below 1.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        moveDistanceInput = new NumericUpDown();
        testDistanceInput = new NumericUpDown();
        factorInput = new NumericUpDown();
        axisGroup = new GroupBox();
        axis1Radio = new RadioButton();
        axis9Radio = new RadioButton();
        axis2Radio = new RadioButton();
        axis8Radio = new RadioButton();
        axis3Radio = new RadioButton();
        axis7Radio = new RadioButton();
        axis4Radio = new RadioButton();
        axis6Radio = new RadioButton();
        axis5Radio = new RadioButton();
        testDistanceGroup = new GroupBox();
        testDistanceLabel = new Label();
        moveGroup = new GroupBox();
        moveDistanceLabel = new Label();
        resultGroup = new GroupBox();
        infoLabel = new Label();
        realDistanceLabel = new Label();
        newFactorLabel = new Label();
        cancelButton = new Button();
        nextButton = new Button();
        refreshTimer = new Timer(components);
        ((ISupportInitialize)moveDistanceInput).BeginInit();
        ((ISupportInitialize)testDistanceInput).BeginInit();
        ((ISupportInitialize)factorInput).BeginInit();
        axisGroup.SuspendLayout();
        testDistanceGroup.SuspendLayout();
        moveGroup.SuspendLayout();
        resultGroup.SuspendLayout();
        SuspendLayout();
        moveDistanceInput.DecimalPlaces = 3;
        moveDistanceInput.Enabled = false;
        moveDistanceInput.Location = new Point(20, 48);
        moveDistanceInput.Maximum = new Decimal(new int[] { 100000, 0, 0, 0 });
        moveDistanceInput.Minimum = new Decimal(new int[] { 100000, 0, 0, -2147483648 });
        moveDistanceInput.Name = "dimD";
        moveDistanceInput.Size = new Size(80, 20);
        moveDistanceInput.TabIndex = 53;
        moveDistanceInput.Tag = "";
        moveDistanceInput.Value = new Decimal(new int[] { 10, 0, 0, 0 });
        testDistanceInput.DecimalPlaces = 3;
        testDistanceInput.Location = new Point(20, 48);
        testDistanceInput.Maximum = new Decimal(new int[] { 100000, 0, 0, 0 });
        testDistanceInput.Minimum = new Decimal(new int[] { 100000, 0, 0, -2147483648 });
        testDistanceInput.Name = "dimC";
        testDistanceInput.Size = new Size(80, 20);
        testDistanceInput.TabIndex = 34;
        testDistanceInput.Tag = "";
        testDistanceInput.Value = new Decimal(new int[] { 10, 0, 0, 0 });
        factorInput.DecimalPlaces = 3;
        factorInput.Location = new Point(20, 48);
        factorInput.Maximum = new Decimal(new int[] { 100000, 0, 0, 0 });
        factorInput.Minimum = new Decimal(new int[] { 1, 0, 0, 0 });
        factorInput.Name = "dimA";
        factorInput.Size = new Size(80, 20);
        factorInput.TabIndex = 23;
        factorInput.Tag = "";
        factorInput.Value = new Decimal(new int[] { 200, 0, 0, 0 });
        axisGroup.Controls.Add(axis1Radio);
        axisGroup.Controls.Add(axis9Radio);
        axisGroup.Controls.Add(axis2Radio);
        axisGroup.Controls.Add(axis8Radio);
        axisGroup.Controls.Add(axis3Radio);
        axisGroup.Controls.Add(axis7Radio);
        axisGroup.Controls.Add(axis4Radio);
        axisGroup.Controls.Add(axis6Radio);
        axisGroup.Controls.Add(axis5Radio);
        axisGroup.Location = new Point(12, 12);
        axisGroup.Name = "groupBox1";
        axisGroup.Size = new Size(237, 100);
        axisGroup.TabIndex = 1;
        axisGroup.TabStop = false;
        axisGroup.Text = "Choose axis";
        axis1Radio.AutoSize = true;
        axis1Radio.Location = new Point(25, 19);
        axis1Radio.Name = "rx1";
        axis1Radio.Size = new Size(28, 17);
        axis1Radio.TabIndex = 0;
        axis1Radio.TabStop = true;
        axis1Radio.Text = "X";
        axis1Radio.UseVisualStyleBackColor = true;
        axis1Radio.CheckedChanged += AxisRadioCheckedChanged;
        axis9Radio.AutoSize = true;
        axis9Radio.Location = new Point(164, 67);
        axis9Radio.Name = "rx1a";
        axis9Radio.Size = new Size(28, 17);
        axis9Radio.TabIndex = 0;
        axis9Radio.TabStop = true;
        axis9Radio.Text = "X";
        axis9Radio.UseVisualStyleBackColor = true;
        axis9Radio.CheckedChanged += AxisRadioCheckedChanged;
        axis2Radio.AutoSize = true;
        axis2Radio.Location = new Point(25, 42);
        axis2Radio.Name = "rx3";
        axis2Radio.Size = new Size(28, 17);
        axis2Radio.TabIndex = 0;
        axis2Radio.TabStop = true;
        axis2Radio.Text = "X";
        axis2Radio.UseVisualStyleBackColor = true;
        axis2Radio.CheckedChanged += AxisRadioCheckedChanged;
        axis8Radio.AutoSize = true;
        axis8Radio.Location = new Point(164, 44);
        axis8Radio.Name = "rx2a";
        axis8Radio.Size = new Size(28, 17);
        axis8Radio.TabIndex = 0;
        axis8Radio.TabStop = true;
        axis8Radio.Text = "X";
        axis8Radio.UseVisualStyleBackColor = true;
        axis8Radio.CheckedChanged += AxisRadioCheckedChanged;
        axis3Radio.AutoSize = true;
        axis3Radio.Location = new Point(25, 65);
        axis3Radio.Name = "rx3a";
        axis3Radio.Size = new Size(28, 17);
        axis3Radio.TabIndex = 0;
        axis3Radio.TabStop = true;
        axis3Radio.Text = "X";
        axis3Radio.UseVisualStyleBackColor = true;
        axis3Radio.CheckedChanged += AxisRadioCheckedChanged;
        axis7Radio.AutoSize = true;
        axis7Radio.Location = new Point(164, 19);
        axis7Radio.Name = "rx2";
        axis7Radio.Size = new Size(28, 17);
        axis7Radio.TabIndex = 0;
        axis7Radio.TabStop = true;
        axis7Radio.Text = "X";
        axis7Radio.UseVisualStyleBackColor = true;
        axis7Radio.CheckedChanged += AxisRadioCheckedChanged;
        axis4Radio.AutoSize = true;
        axis4Radio.Location = new Point(96, 19);
        axis4Radio.Name = "rx1b";
        axis4Radio.Size = new Size(28, 17);
        axis4Radio.TabIndex = 0;
        axis4Radio.TabStop = true;
        axis4Radio.Text = "X";
        axis4Radio.UseVisualStyleBackColor = true;
        axis4Radio.CheckedChanged += AxisRadioCheckedChanged;
        axis6Radio.AutoSize = true;
        axis6Radio.Location = new Point(96, 65);
        axis6Radio.Name = "rx3c";
        axis6Radio.Size = new Size(28, 17);
        axis6Radio.TabIndex = 0;
        axis6Radio.TabStop = true;
        axis6Radio.Text = "X";
        axis6Radio.UseVisualStyleBackColor = true;
        axis6Radio.CheckedChanged += AxisRadioCheckedChanged;
        axis5Radio.AutoSize = true;
        axis5Radio.Location = new Point(96, 42);
        axis5Radio.Name = "rx2c";
        axis5Radio.Size = new Size(28, 17);
        axis5Radio.TabIndex = 0;
        axis5Radio.TabStop = true;
        axis5Radio.Text = "X";
        axis5Radio.UseVisualStyleBackColor = true;
        axis5Radio.CheckedChanged += AxisRadioCheckedChanged;
        testDistanceGroup.Controls.Add(testDistanceLabel);
        testDistanceGroup.Controls.Add(testDistanceInput);
        testDistanceGroup.Location = new Point(357, 12);
        testDistanceGroup.Name = "groupBox2";
        testDistanceGroup.Size = new Size(237, 100);
        testDistanceGroup.TabIndex = 0;
        testDistanceGroup.TabStop = false;
        testDistanceGroup.Text = "Dimensions of test window";
        testDistanceLabel.AutoSize = true;
        testDistanceLabel.Location = new Point(17, 32);
        testDistanceLabel.Name = "label2";
        testDistanceLabel.Size = new Size(214, 13);
        testDistanceLabel.TabIndex = 35;
        testDistanceLabel.Text = "Distance to measure on choosen axis [mm]";
        moveGroup.Controls.Add(moveDistanceLabel);
        moveGroup.Controls.Add(moveDistanceInput);
        moveGroup.Location = new Point(357, 118);
        moveGroup.Name = "groupBox1";
        moveGroup.Size = new Size(237, 100);
        moveGroup.TabIndex = 0;
        moveGroup.TabStop = false;
        moveGroup.Text = "Distance of movement";
        moveDistanceLabel.AutoSize = true;
        moveDistanceLabel.Location = new Point(17, 32);
        moveDistanceLabel.Name = "label5";
        moveDistanceLabel.Size = new Size(149, 13);
        moveDistanceLabel.TabIndex = 35;
        moveDistanceLabel.Text = "Measured distance in millimeters";
        resultGroup.Controls.Add(infoLabel);
        resultGroup.Controls.Add(realDistanceLabel);
        resultGroup.Controls.Add(newFactorLabel);
        resultGroup.Controls.Add(factorInput);
        resultGroup.Location = new Point(357, 224);
        resultGroup.Name = "groupBox3";
        resultGroup.Size = new Size(237, 100);
        resultGroup.TabIndex = 0;
        resultGroup.TabStop = false;
        resultGroup.Text = "Enter the real measured distance";
        infoLabel.AutoSize = true;
        infoLabel.Location = new Point(17, 71);
        infoLabel.Name = "label3";
        infoLabel.Size = new Size(47, 13);
        infoLabel.TabIndex = 37;
        infoLabel.Text = "<info>";
        realDistanceLabel.AutoSize = true;
        realDistanceLabel.Location = new Point(17, 32);
        realDistanceLabel.Name = "label4";
        realDistanceLabel.Size = new Size(178, 13);
        realDistanceLabel.TabIndex = 36;
        realDistanceLabel.Text = "Real measured distance in millimeters";
        newFactorLabel.AutoSize = true;
        newFactorLabel.Location = new Point(119, 50);
        newFactorLabel.Name = "label1";
        newFactorLabel.Size = new Size(76, 13);
        newFactorLabel.TabIndex = 24;
        newFactorLabel.Text = "New factor = ";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(95, 118);
        cancelButton.Name = "buttonExit";
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 2;
        cancelButton.Text = "Cancel";
        cancelButton.UseVisualStyleBackColor = true;
        nextButton.Enabled = false;
        nextButton.Location = new Point(176, 118);
        nextButton.Name = "buttonRun";
        nextButton.Size = new Size(75, 23);
        nextButton.TabIndex = 3;
        nextButton.Text = "Next";
        nextButton.UseVisualStyleBackColor = true;
        nextButton.Click += NextButtonClick;
        refreshTimer.Interval = 300;
        refreshTimer.Tick += RefreshTimerTick;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.None;
        CancelButton = cancelButton;
        ClientSize = new Size(606, 337);
        Controls.Add(nextButton);
        Controls.Add(cancelButton);
        Controls.Add(resultGroup);
        Controls.Add(moveGroup);
        Controls.Add(testDistanceGroup);
        Controls.Add(axisGroup);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "jogKal";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Wizard to compute new factor for one vector";
        Shown += HandleShown;
        FormClosing += HandleFormClosing;
        ((ISupportInitialize)moveDistanceInput).EndInit();
        ((ISupportInitialize)testDistanceInput).EndInit();
        ((ISupportInitialize)factorInput).EndInit();
        axisGroup.ResumeLayout(false);
        axisGroup.PerformLayout();
        testDistanceGroup.ResumeLayout(false);
        testDistanceGroup.PerformLayout();
        moveGroup.ResumeLayout(false);
        moveGroup.PerformLayout();
        resultGroup.ResumeLayout(false);
        resultGroup.PerformLayout();
        ResumeLayout(false);
    }

    /// <summary>
    /// Must run before the form is shown. Otherwise the working copy stays a blank Setting, and
    /// closing after a test move would restore a blank snapshot.
    /// </summary>
    public void LoadSettings(CncMachine.Setting setting)
    {
        settings.CopyFrom(setting);
        savedSettings.CopyFrom(AppSettings.GetSettings());
    }

    /// <summary>
    /// Shows the first N radios. Any count outside 4 to 9 falls to the default case, so 0 or 2 axes
    /// still show three buttons.
    /// </summary>
    private void ShowAxisButtons(int numberOfAxes)
    {
        switch (numberOfAxes)
        {
        case 3:
        default:
            axis1Radio.Visible = true;
            axis2Radio.Visible = true;
            axis3Radio.Visible = true;
            axis4Radio.Visible = false;
            axis5Radio.Visible = false;
            axis6Radio.Visible = false;
            axis7Radio.Visible = false;
            axis8Radio.Visible = false;
            axis9Radio.Visible = false;
            break;
        case 4:
            axis1Radio.Visible = true;
            axis2Radio.Visible = true;
            axis3Radio.Visible = true;
            axis4Radio.Visible = true;
            axis5Radio.Visible = false;
            axis6Radio.Visible = false;
            axis7Radio.Visible = false;
            axis8Radio.Visible = false;
            axis9Radio.Visible = false;
            break;
        case 5:
            axis1Radio.Visible = true;
            axis2Radio.Visible = true;
            axis3Radio.Visible = true;
            axis4Radio.Visible = true;
            axis5Radio.Visible = true;
            axis6Radio.Visible = false;
            axis7Radio.Visible = false;
            axis8Radio.Visible = false;
            axis9Radio.Visible = false;
            break;
        case 6:
            axis1Radio.Visible = true;
            axis2Radio.Visible = true;
            axis3Radio.Visible = true;
            axis4Radio.Visible = true;
            axis5Radio.Visible = true;
            axis6Radio.Visible = true;
            axis7Radio.Visible = false;
            axis8Radio.Visible = false;
            axis9Radio.Visible = false;
            break;
        case 7:
            axis1Radio.Visible = true;
            axis2Radio.Visible = true;
            axis3Radio.Visible = true;
            axis4Radio.Visible = true;
            axis5Radio.Visible = true;
            axis6Radio.Visible = true;
            axis7Radio.Visible = true;
            axis8Radio.Visible = false;
            axis9Radio.Visible = false;
            break;
        case 8:
            axis1Radio.Visible = true;
            axis2Radio.Visible = true;
            axis3Radio.Visible = true;
            axis4Radio.Visible = true;
            axis5Radio.Visible = true;
            axis6Radio.Visible = true;
            axis7Radio.Visible = true;
            axis8Radio.Visible = true;
            axis9Radio.Visible = false;
            break;
        case 9:
            axis1Radio.Visible = true;
            axis2Radio.Visible = true;
            axis3Radio.Visible = true;
            axis4Radio.Visible = true;
            axis5Radio.Visible = true;
            axis6Radio.Visible = true;
            axis7Radio.Visible = true;
            axis8Radio.Visible = true;
            axis9Radio.Visible = true;
            break;
        }
    }

    /// <summary>
    /// Resets the wizard to the axis step every time the form is shown. Unchecking the radios
    /// clears SelectedAxis through CheckedChanged only if one was checked. The timer is started
    /// here and stopped on close.
    /// </summary>
    private void HandleShown(object sender, EventArgs e)
    {
        ShowAxisButtons(settings.NumberOfAxes);
        axis1Radio.Text = "" + settings.Axis1;
        axis1Radio.Checked = false;
        axis2Radio.Text = "" + settings.Axis2;
        axis2Radio.Checked = false;
        axis3Radio.Text = "" + settings.Axis3;
        axis3Radio.Checked = false;
        axis4Radio.Text = "" + settings.Axis4;
        axis4Radio.Checked = false;
        axis5Radio.Text = "" + settings.Axis5;
        axis5Radio.Checked = false;
        axis6Radio.Text = "" + settings.Axis6;
        axis6Radio.Checked = false;
        axis7Radio.Text = "" + settings.Axis7;
        axis7Radio.Checked = false;
        axis8Radio.Text = "" + settings.Axis8;
        axis8Radio.Checked = false;
        axis9Radio.Text = "" + settings.Axis9;
        axis9Radio.Checked = false;
        MeasuredValue = default(CncMachine.VALUE);
        axisGroup.Visible = true;
        testDistanceGroup.Visible = false;
        moveGroup.Visible = false;
        resultGroup.Visible = false;
        nextButton.Enabled = false;
        nextButton.Text = "Next";
        refreshTimer.Enabled = true;
    }

    /// <summary>
    /// The timer is stopped first so that no tick touches controls during the close. The controller
    /// is reinitialized so that it runs on the restored settings rather than the test settings.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        refreshTimer.Enabled = false;
        if (settingsApplied)
        {
            AppSettings.GetSettings().CopyFrom(savedSettings);
            AppContext.GetController().Initialize(false);
            settingsApplied = false;
        }
    }

    /// <summary>
    /// Each branch handles one step and returns, so one click advances exactly one page. Every
    /// branch disables Next, and RefreshTimerTick later re-enables it.
    /// </summary>
    private void NextButtonClick(object sender, EventArgs e)
    {
        if (axisGroup.Visible)
        {
            // Default test distance: 100 for millimetres, 4 for inches. Any other unit keeps the
            // previous value.
            if (settings.UnitsCNC == AxisMapper.UNITS.Millimeters)
            {
                testDistanceInput.Value = 100;
            }
            else if (settings.UnitsCNC == AxisMapper.UNITS.Inches)
            {
                testDistanceInput.Value = 4;
            }
            nextButton.Enabled = false;
            nextButton.Text = "Run";
            axisGroup.Visible = false;
            testDistanceGroup.Visible = true;
            moveGroup.Visible = false;
            resultGroup.Visible = false;
            return;
        }
        if (testDistanceGroup.Visible)
        {
            // The measured field starts at the commanded distance and stays disabled until the
            // timer sees the machine idle, so the user edits it only after the move has finished.
            moveDistanceInput.Value = testDistanceInput.Value;
            moveDistanceInput.Enabled = false;
            StartTestMove();
            nextButton.Enabled = false;
            nextButton.Text = "Next";
            axisGroup.Visible = false;
            testDistanceGroup.Visible = false;
            moveGroup.Visible = true;
            resultGroup.Visible = false;
            return;
        }
        if (moveGroup.Visible)
        {
            // The factor is converted to millimetres and then scaled by 25.4 for inch machines.
            double scale = 1;
            if (settings.UnitsCNC == AxisMapper.UNITS.Inches)
            {
                scale = 25.4;
            }
            // Example: a commanded 100 at 200 steps per unit gives 20000 steps. A measured 99.5
            // then gives 20000 / 99.5 ≈ 201.005 steps per unit.
            CncMachine.VALUE distance = new CncMachine.VALUE(Convert.ToDouble(testDistanceInput.Value), settings.UnitsCNC);
            CncMachine.VALUE steps = distance * settings.AxisStepsPerUnit.HwAxisToValue(SelectedAxis);
            CncMachine.VALUE totalSteps = steps;
            CncMachine.VALUE measured = new CncMachine.VALUE(Convert.ToDouble(moveDistanceInput.Value), settings.UnitsCNC);
            MeasuredValue = totalSteps / measured;
            IsReversed = false;
            infoLabel.Text = "";
            // A negative ratio, such as one from a negative measured distance, sets IsReversed and
            // makes the factor positive.
            if ((double)MeasuredValue < 0)
            {
                IsReversed = true;
                infoLabel.Text = "<info>";
                MeasuredValue = -MeasuredValue;
            }
            // The value is clamped to factorInput's range, 1 to 100000, because NumericUpDown
            // throws ArgumentOutOfRangeException when given a value outside Minimum and Maximum.
            factorInput.Value = Math.Max(Math.Min(Convert.ToDecimal(Math.Round(scale * MeasuredValue.ToVALUE(AxisMapper.UNITS.Millimeters).Number, 3)), factorInput.Maximum), factorInput.Minimum);
            // Shows the current factor, converted and rounded the same way, so the user can
            // compare it with the new one.
            newFactorLabel.Text = "Old = " + Convert.ToDecimal(Math.Round(scale * settings.AxisStepsPerUnit.HwAxisToValue(SelectedAxis).ToVALUE(AxisMapper.UNITS.Millimeters).Number, 3)).ToString("0.000");
            nextButton.Enabled = false;
            nextButton.Text = "Done";
            axisGroup.Visible = false;
            testDistanceGroup.Visible = false;
            moveGroup.Visible = false;
            resultGroup.Visible = true;
            return;
        }
        if (resultGroup.Visible)
        {
            // The final value is read back from factorInput, so any edit the user made overrides
            // the computed factor.
            MeasuredValue = new CncMachine.VALUE(Convert.ToDouble(factorInput.Value), settings.UnitsCNC);
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// Recomputes the axis from every radio, so the event from both the unchecked and the newly
    /// checked button lands on the same result. With none checked, the axis is None.
    /// </summary>
    private void AxisRadioCheckedChanged(object sender, EventArgs e)
    {
        SelectedAxis = CncMachine.HWAxis.None;
        if (axis1Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.A;
        }
        if (axis2Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.B;
        }
        if (axis3Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.C;
        }
        if (axis4Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.D;
        }
        if (axis5Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.E;
        }
        if (axis6Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.F;
        }
        if (axis7Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.G;
        }
        if (axis8Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.H;
        }
        if (axis9Radio.Checked)
        {
            SelectedAxis = CncMachine.HWAxis.I;
        }
    }

    /// <summary>
    /// settingsApplied is set before anything else, so a close restores the global settings even if
    /// a later call throws. The working settings are applied, and the controller is reinitialized
    /// and halted, with short waits between calls. A linear move from the current machine position
    /// to that position plus the test distance on the selected hardware axis is then sent.
    /// </summary>
    private void StartTestMove()
    {
        settingsApplied = true;
        AppSettings.GetSettings().CopyFrom(settings);
        AppContext.GetController().Initialize(false);
        AppContext.GetController().Wait(50);
        AppContext.GetController().Halt(false, false);
        AppContext.GetController().Wait(50);
        AxisMapper.AxisMotion target = AppSettings.GetMachinePosition();
        CncMachine.VALUE distance = new CncMachine.VALUE(Convert.ToDouble(testDistanceInput.Value), settings.UnitsCNC);
        target.AddHardwareAxis(distance, SelectedAxis);
        CommandBase command = CommandBase.Create(AxisMapper.AxisDirection.Linear, AppSettings.GetMachinePosition(), target, default(CncMachine.VALUE));
        command.SetStart();
        command.SetEnd();
        AppContext.GetController().Send(command);
        AppContext.GetController().Wait(50);
    }

    /// <summary>
    /// Ticks every 300 ms. The machine counts as busy if the busy flag is set, xvc differs from
    /// xvq, commands are queued, or the buffer is not fully free. The handler only ever enables
    /// controls; disabling is left to NextButtonClick.
    /// </summary>
    private void RefreshTimerTick(object sender, EventArgs e)
    {
        bool busy = false;
        busy |= AppSettings.GetBusyFlag();
        busy |= AppSettings.xvc() != AppSettings.xvq();
        busy |= AppContext.GetController().GetQueuedCount() > 0;
        busy |= AppSettings.GetBufferFree() < AppSettings.GetBufferSize();
        if (axisGroup.Visible)
        {
            if (!nextButton.Enabled)
            {
                // Next becomes available once an axis is chosen and the machine is idle.
                nextButton.Enabled = !busy && (SelectedAxis != CncMachine.HWAxis.None);
                return;
            }
        }
        else if (testDistanceGroup.Visible)
        {
            if (!nextButton.Enabled)
            {
                // A zero test distance would command no motion, so it keeps Next disabled.
                nextButton.Enabled = !busy && SelectedAxis != CncMachine.HWAxis.None && testDistanceInput.Value != new Decimal(0);
                return;
            }
        }
        else if (moveGroup.Visible)
        {
            if (!moveDistanceInput.Enabled)
            {
                // Re-enables the measured-distance input once the test move has drained.
                moveDistanceInput.Enabled = !busy;
            }
            if (!nextButton.Enabled)
            {
                // A zero measured distance is refused because the move step divides by it.
                nextButton.Enabled = !busy && SelectedAxis != CncMachine.HWAxis.None && moveDistanceInput.Value != new Decimal(0);
                return;
            }
        }
        else if (resultGroup.Visible && !nextButton.Enabled)
        {
            nextButton.Enabled = !busy && SelectedAxis != CncMachine.HWAxis.None && factorInput.Value > new Decimal(0);
        }
    }
}
