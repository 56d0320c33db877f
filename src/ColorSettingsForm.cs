/*
 * Lets the user edit the program's color settings in a two-tab dialog, where the BackColor of each
 * flat button is the color being edited. The display tab holds 26 color buttons and the G-code tab
 * holds 13, plus two check boxes. ApplyColors (or Init) fills the controls from
 * AppSettings.GetSettings(). ColorButton_Click lets the user pick a new color for any button, and
 * the reset methods repaint buttons from default values. StoreColors is the only step here that
 * writes settings: it copies the buttons back as ARGB integers into the object it is given.
 * Because the constructor loads no colors, ApplyColors or Init has to run before the dialog is
 * shown, and StoreColors after it closes, or the edits are lost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A fixed tool window, without icon or taskbar entry, centered on its parent. AcceptButton and
/// CancelButton map Enter and Escape to the OK and Cancel buttons.
/// </summary>
public sealed class ColorSettingsForm : Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// The actual buttons.
    /// </summary>
    public Button backgroundButton;
    /// <summary>
    /// Each color button keeps its value only in BackColor. ForeColor is recomputed from BackColor
    /// whenever BackColor is set, and the button text plays no part in the stored value.
    /// </summary>
    public Button positionSimulationButton;
    public Button positionToolButton;
    public Button toolpathSelectedButton;
    public Button toolpathFeedButton;
    public Button toolpathTraverseButton;
    public Button limitsButton;
    public Button gridButton;
    public Button axesButton;
    public Button positionG28Button;
    public Button positionG30Button;
    public Button positionWireSkinButton;
    public Button positionWireButton;
    public Button toolpathDirectionButton;

    /// <summary>
    /// A plain button, not a color button. It is wired to ResetDisplayButton_Click instead of
    /// ColorButton_Click, so clicking it never opens the color dialog.
    /// </summary>
    private Button resetDisplayButton;
    public Button materialButton;
    public Button extentsFeedButton;
    public Button extentsButton;

    /// <summary>
    /// Its DialogResult.Cancel closes a modal showing. The form itself never calls StoreColors, so
    /// cancelling changes no setting here.
    /// </summary>
    private Button cancelButton;
    /// <summary>
    /// Its DialogResult.OK closes a modal showing and is the result a caller can test before
    /// calling StoreColors.
    /// </summary>
    private Button okButton;
    /// <summary>
    /// A single instance serves every color button; ColorButton_Click sets its starting color on
    /// each click and reads its result after each click.
    /// </summary>
    private ColorDialog colorDialog;
    /// <summary>
    /// Holds the display page first, at SelectedIndex 0, and the G-code page second.
    /// </summary>
    private TabControl tabControl;

    private TabPage displayTabPage;
    private TabPage gCodeTabPage;

    /// <summary>
    /// These G-code color buttons map one-to-one onto the ColorGCode* settings in StoreColors and
    /// RefreshGCodeColors.
    /// </summary>
    public Button gWordButton;
    public Button otherButton;
    public Button sWordButton;
    public Button numbersButton;
    public Button nWordButton;
    public Button ijkrWordButton;
    public Button axisWordsButton;
    public Button mWordButton;

    /// <summary>
    /// Loads the first set of G-code defaults, the Def1 properties, through
    /// ResetGCode1Button_Click.
    /// </summary>
    private Button resetGCode1Button;
    public Button fWordButton;
    public Button tWordButton;
    /// <summary>
    /// Stored as ColorGCodeNumbersEnabled. It has no event handler, is read only in StoreColors,
    /// and is left alone by both G-code resets.
    /// </summary>
    public CheckBox numbersEnabledCheckBox;
    /// <summary>
    /// Stored as ColorGCodeEnabled. Like the other check box, it is set only by RefreshGCodeColors
    /// and read only by StoreColors.
    /// </summary>
    public CheckBox gCodeEnabledCheckBox;
    public Button lineNoButton;
    /// <summary>
    /// Loads the second set of G-code defaults, the Def2 properties, through
    /// ResetGCode2Button_Click.
    /// </summary>
    private Button resetGCode2Button;
    public Button oWordButton;
    public Button commentButton;
    /// <summary>
    /// This field and those down to toolpathHooverButton are declared after the G-code fields, but
    /// all of them are placed on the display tab. mainColorButton is the one button whose reset
    /// value is SystemColors.Control and not a stored default.
    /// </summary>
    public Button mainColorButton;
    public Button toolChangeButton;
    public Button park2Button;
    public Button park1Button;
    public Button toolLengthButton;
    public Button gaugesButton;
    public Button storedPosButton;
    public Button toolpathCompletedButton;
    public Button toolpathHooverButton;

    /// <summary>
    /// Creates a new instance of <see cref="ColorSettingsForm"/>
    /// </summary>
    public ColorSettingsForm()
	{
        // Must run first, because the localization step below works on the controls this call
        // creates.
        InitializeComponent();

		// When localization is off, the texts set in InitializeComponent stay as they are.
		if (AppContext.IsLocalizationEnabled())
		{
			// The binder gets its source before Apply walks this form; Apply without a source
			// would have nothing to apply.
			FormBinder ins = new FormBinder();
			ins.SetSource(AppContext.GetFormBinderSource());
			ins.Apply(this);
		}
	}

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">Whether we are disposing.</param>
    protected override void Dispose(bool disposing ) 
	{
		// Managed parts are released only on an explicit Dispose (disposing true), not from a
		// finalizer.
		if( disposing )
		{
			// The null check covers the case where no component container was created.
			if( components != null )
			{
				components.Dispose();
			}
		}

		// Always reached, so the base form releases its own controls and window handle in both
		// cases.
		base.Dispose( disposing );
	}

	/// <summary>
	/// Creates every control, then suspends layout on both tab pages and the form while positions
	/// are set, and resumes it at the end. Color buttons are 136 by 23 and sit in three columns at
	/// x 25, 185 and 345, with rows 29 pixels apart from y 32; materialButton at y 235 = 32 + 7 ×
	/// 29 is in the eighth row. Color buttons have TabStop false, so keyboard tabbing skips them.
	/// AutoScaleMode.None keeps these pixel sizes unscaled.
	/// </summary>
	private void InitializeComponent() 
	{
        this.materialButton = new System.Windows.Forms.Button();
        this.extentsFeedButton = new System.Windows.Forms.Button();
        this.extentsButton = new System.Windows.Forms.Button();
        this.toolpathDirectionButton = new System.Windows.Forms.Button();
        this.positionWireSkinButton = new System.Windows.Forms.Button();
        this.positionWireButton = new System.Windows.Forms.Button();
        this.positionG30Button = new System.Windows.Forms.Button();
        this.positionG28Button = new System.Windows.Forms.Button();
        this.positionSimulationButton = new System.Windows.Forms.Button();
        this.positionToolButton = new System.Windows.Forms.Button();
        this.toolpathSelectedButton = new System.Windows.Forms.Button();
        this.toolpathFeedButton = new System.Windows.Forms.Button();
        this.toolpathTraverseButton = new System.Windows.Forms.Button();
        this.limitsButton = new System.Windows.Forms.Button();
        this.gridButton = new System.Windows.Forms.Button();
        this.axesButton = new System.Windows.Forms.Button();
        this.backgroundButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.colorDialog = new System.Windows.Forms.ColorDialog();
        this.resetDisplayButton = new System.Windows.Forms.Button();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.displayTabPage = new System.Windows.Forms.TabPage();
        this.storedPosButton = new System.Windows.Forms.Button();
        this.gaugesButton = new System.Windows.Forms.Button();
        this.toolLengthButton = new System.Windows.Forms.Button();
        this.toolChangeButton = new System.Windows.Forms.Button();
        this.park2Button = new System.Windows.Forms.Button();
        this.park1Button = new System.Windows.Forms.Button();
        this.mainColorButton = new System.Windows.Forms.Button();
        this.toolpathCompletedButton = new System.Windows.Forms.Button();
        this.gCodeTabPage = new System.Windows.Forms.TabPage();
        this.commentButton = new System.Windows.Forms.Button();
        this.oWordButton = new System.Windows.Forms.Button();
        this.resetGCode2Button = new System.Windows.Forms.Button();
        this.lineNoButton = new System.Windows.Forms.Button();
        this.fWordButton = new System.Windows.Forms.Button();
        this.tWordButton = new System.Windows.Forms.Button();
        this.resetGCode1Button = new System.Windows.Forms.Button();
        this.ijkrWordButton = new System.Windows.Forms.Button();
        this.axisWordsButton = new System.Windows.Forms.Button();
        this.mWordButton = new System.Windows.Forms.Button();
        this.numbersEnabledCheckBox = new System.Windows.Forms.CheckBox();
        this.gCodeEnabledCheckBox = new System.Windows.Forms.CheckBox();
        this.numbersButton = new System.Windows.Forms.Button();
        this.nWordButton = new System.Windows.Forms.Button();
        this.otherButton = new System.Windows.Forms.Button();
        this.sWordButton = new System.Windows.Forms.Button();
        this.gWordButton = new System.Windows.Forms.Button();
        this.toolpathHooverButton = new System.Windows.Forms.Button();
        this.tabControl.SuspendLayout();
        this.displayTabPage.SuspendLayout();
        this.gCodeTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // materialButton
        // 
        this.materialButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.materialButton.Location = new System.Drawing.Point(25, 235);
        this.materialButton.Name = "imk";
        this.materialButton.Size = new System.Drawing.Size(136, 23);
        this.materialButton.TabIndex = 12;
        this.materialButton.TabStop = false;
        this.materialButton.Text = "iotebkbT lokbxo";
        this.materialButton.UseVisualStyleBackColor = true;
        this.materialButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // extentsFeedButton
        // 
        this.extentsFeedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.extentsFeedButton.Location = new System.Drawing.Point(25, 206);
        this.extentsFeedButton.Name = "iml";
        this.extentsFeedButton.Size = new System.Drawing.Size(136, 23);
        this.extentsFeedButton.TabIndex = 6;
        this.extentsFeedButton.TabStop = false;
        this.extentsFeedButton.Text = "iotebkbT fawdedr";
        this.extentsFeedButton.UseVisualStyleBackColor = true;
        this.extentsFeedButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // extentsButton
        // 
        this.extentsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.extentsButton.Location = new System.Drawing.Point(25, 177);
        this.extentsButton.Name = "imm";
        this.extentsButton.Size = new System.Drawing.Size(136, 23);
        this.extentsButton.TabIndex = 5;
        this.extentsButton.TabStop = false;
        this.extentsButton.Text = "wailep posailep";
        this.extentsButton.UseVisualStyleBackColor = true;
        this.extentsButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // toolpathDirectionButton
        // 
        this.toolpathDirectionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.toolpathDirectionButton.Location = new System.Drawing.Point(185, 177);
        this.toolpathDirectionButton.Name = "imi";
        this.toolpathDirectionButton.Size = new System.Drawing.Size(136, 23);
        this.toolpathDirectionButton.TabIndex = 11;
        this.toolpathDirectionButton.TabStop = false;
        this.toolpathDirectionButton.Text = "wailep blqko";
        this.toolpathDirectionButton.UseVisualStyleBackColor = true;
        this.toolpathDirectionButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // positionWireSkinButton
        // 
        this.positionWireSkinButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.positionWireSkinButton.Location = new System.Drawing.Point(345, 177);
        this.positionWireSkinButton.Name = "imf";
        this.positionWireSkinButton.Size = new System.Drawing.Size(136, 23);
        this.positionWireSkinButton.TabIndex = 19;
        this.positionWireSkinButton.TabStop = false;
        this.positionWireSkinButton.Text = "ZIH anbaader";
        this.positionWireSkinButton.UseVisualStyleBackColor = true;
        this.positionWireSkinButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // positionWireButton
        // 
        this.positionWireButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.positionWireButton.Location = new System.Drawing.Point(345, 148);
        this.positionWireButton.Name = "imh";
        this.positionWireButton.Size = new System.Drawing.Size(136, 23);
        this.positionWireButton.TabIndex = 18;
        this.positionWireButton.TabStop = false;
        this.positionWireButton.Text = "ZIH blqko";
        this.positionWireButton.UseVisualStyleBackColor = true;
        this.positionWireButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // positionG30Button
        // 
        this.positionG30Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.positionG30Button.Location = new System.Drawing.Point(345, 119);
        this.positionG30Button.Name = "ime";
        this.positionG30Button.Size = new System.Drawing.Size(136, 23);
        this.positionG30Button.TabIndex = 17;
        this.positionG30Button.TabStop = false;
        this.positionG30Button.Text = "G30 posailep";
        this.positionG30Button.UseVisualStyleBackColor = true;
        this.positionG30Button.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // positionG28Button
        // 
        this.positionG28Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.positionG28Button.Location = new System.Drawing.Point(345, 90);
        this.positionG28Button.Name = "imd";
        this.positionG28Button.Size = new System.Drawing.Size(136, 23);
        this.positionG28Button.TabIndex = 16;
        this.positionG28Button.TabStop = false;
        this.positionG28Button.Text = "G28 posailep";
        this.positionG28Button.UseVisualStyleBackColor = true;
        this.positionG28Button.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // positionSimulationButton
        // 
        this.positionSimulationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.positionSimulationButton.Location = new System.Drawing.Point(345, 61);
        this.positionSimulationButton.Name = "ilv";
        this.positionSimulationButton.Size = new System.Drawing.Size(136, 23);
        this.positionSimulationButton.TabIndex = 15;
        this.positionSimulationButton.TabStop = false;
        this.positionSimulationButton.Text = "iotebkbT posailep";
        this.positionSimulationButton.UseVisualStyleBackColor = true;
        this.positionSimulationButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // positionToolButton
        // 
        this.positionToolButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.positionToolButton.Location = new System.Drawing.Point(345, 32);
        this.positionToolButton.Name = "ilw";
        this.positionToolButton.Size = new System.Drawing.Size(136, 23);
        this.positionToolButton.TabIndex = 14;
        this.positionToolButton.TabStop = false;
        this.positionToolButton.Text = "fawdedr posailep";
        this.positionToolButton.UseVisualStyleBackColor = true;
        this.positionToolButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // toolpathSelectedButton
        // 
        this.toolpathSelectedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.toolpathSelectedButton.Location = new System.Drawing.Point(185, 148);
        this.toolpathSelectedButton.Name = "ilx";
        this.toolpathSelectedButton.Size = new System.Drawing.Size(136, 23);
        this.toolpathSelectedButton.TabIndex = 10;
        this.toolpathSelectedButton.TabStop = false;
        this.toolpathSelectedButton.Text = "iotebe/iouboorx";
        this.toolpathSelectedButton.UseVisualStyleBackColor = true;
        this.toolpathSelectedButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // toolpathFeedButton
        // 
        this.toolpathFeedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.toolpathFeedButton.Location = new System.Drawing.Point(185, 61);
        this.toolpathFeedButton.Name = "ily";
        this.toolpathFeedButton.Size = new System.Drawing.Size(136, 23);
        this.toolpathFeedButton.TabIndex = 8;
        this.toolpathFeedButton.TabStop = false;
        this.toolpathFeedButton.Text = "aaoenmti/ixoawliltji";
        this.toolpathFeedButton.UseVisualStyleBackColor = true;
        this.toolpathFeedButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // toolpathTraverseButton
        // 
        this.toolpathTraverseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.toolpathTraverseButton.Location = new System.Drawing.Point(185, 32);
        this.toolpathTraverseButton.Name = "ilz";
        this.toolpathTraverseButton.Size = new System.Drawing.Size(136, 23);
        this.toolpathTraverseButton.TabIndex = 7;
        this.toolpathTraverseButton.TabStop = false;
        this.toolpathTraverseButton.Text = "aaoenmti/oqogalikilX";
        this.toolpathTraverseButton.UseVisualStyleBackColor = true;
        this.toolpathTraverseButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // limitsButton
        // 
        this.limitsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.limitsButton.Location = new System.Drawing.Point(25, 148);
        this.limitsButton.Name = "ima";
        this.limitsButton.Size = new System.Drawing.Size(136, 23);
        this.limitsButton.TabIndex = 4;
        this.limitsButton.TabStop = false;
        this.limitsButton.Text = "iuailiegi";
        this.limitsButton.UseVisualStyleBackColor = true;
        this.limitsButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // gridButton
        // 
        this.gridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.gridButton.Location = new System.Drawing.Point(25, 119);
        this.gridButton.Name = "imb";
        this.gridButton.Size = new System.Drawing.Size(136, 23);
        this.gridButton.TabIndex = 3;
        this.gridButton.TabStop = false;
        this.gridButton.Text = "oqogalikilX";
        this.gridButton.UseVisualStyleBackColor = true;
        this.gridButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // axesButton
        // 
        this.axesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.axesButton.Location = new System.Drawing.Point(25, 90);
        this.axesButton.Name = "imc";
        this.axesButton.Size = new System.Drawing.Size(136, 23);
        this.axesButton.TabIndex = 2;
        this.axesButton.TabStop = false;
        this.axesButton.Text = "ausa";
        this.axesButton.UseVisualStyleBackColor = true;
        this.axesButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // backgroundButton
        // 
        this.backgroundButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.backgroundButton.Location = new System.Drawing.Point(25, 61);
        this.backgroundButton.Name = "ilu";
        this.backgroundButton.Size = new System.Drawing.Size(136, 23);
        this.backgroundButton.TabIndex = 1;
        this.backgroundButton.TabStop = false;
        this.backgroundButton.Text = "ly/lo/li";
        this.backgroundButton.UseVisualStyleBackColor = true;
        this.backgroundButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(368, 420);
        this.okButton.Name = "ilr";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(459, 420);
        this.cancelButton.Name = "ils";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "Cgama";
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // resetDisplayButton
        // 
        this.resetDisplayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.resetDisplayButton.Location = new System.Drawing.Point(25, 331);
        this.resetDisplayButton.Name = "imj";
        this.resetDisplayButton.Size = new System.Drawing.Size(75, 23);
        this.resetDisplayButton.TabIndex = 24;
        this.resetDisplayButton.Text = "mezaxT";
        this.resetDisplayButton.UseVisualStyleBackColor = true;
        this.resetDisplayButton.Click += new System.EventHandler(this.ResetDisplayButton_Click);
        // 
        // tabControl
        // 
        this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tabControl.Controls.Add(this.displayTabPage);
        this.tabControl.Controls.Add(this.gCodeTabPage);
        this.tabControl.Location = new System.Drawing.Point(12, 12);
        this.tabControl.Name = "imn";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(523, 396);
        this.tabControl.TabIndex = 0;
        // 
        // displayTabPage
        // 
        this.displayTabPage.Controls.Add(this.storedPosButton);
        this.displayTabPage.Controls.Add(this.gaugesButton);
        this.displayTabPage.Controls.Add(this.toolLengthButton);
        this.displayTabPage.Controls.Add(this.toolChangeButton);
        this.displayTabPage.Controls.Add(this.park2Button);
        this.displayTabPage.Controls.Add(this.park1Button);
        this.displayTabPage.Controls.Add(this.mainColorButton);
        this.displayTabPage.Controls.Add(this.backgroundButton);
        this.displayTabPage.Controls.Add(this.resetDisplayButton);
        this.displayTabPage.Controls.Add(this.materialButton);
        this.displayTabPage.Controls.Add(this.axesButton);
        this.displayTabPage.Controls.Add(this.extentsFeedButton);
        this.displayTabPage.Controls.Add(this.gridButton);
        this.displayTabPage.Controls.Add(this.extentsButton);
        this.displayTabPage.Controls.Add(this.limitsButton);
        this.displayTabPage.Controls.Add(this.toolpathTraverseButton);
        this.displayTabPage.Controls.Add(this.toolpathCompletedButton);
        this.displayTabPage.Controls.Add(this.toolpathDirectionButton);
        this.displayTabPage.Controls.Add(this.toolpathFeedButton);
        this.displayTabPage.Controls.Add(this.positionWireSkinButton);
        this.displayTabPage.Controls.Add(this.toolpathHooverButton);
        this.displayTabPage.Controls.Add(this.toolpathSelectedButton);
        this.displayTabPage.Controls.Add(this.positionWireButton);
        this.displayTabPage.Controls.Add(this.positionToolButton);
        this.displayTabPage.Controls.Add(this.positionG30Button);
        this.displayTabPage.Controls.Add(this.positionSimulationButton);
        this.displayTabPage.Controls.Add(this.positionG28Button);
        this.displayTabPage.Location = new System.Drawing.Point(4, 22);
        this.displayTabPage.Name = "imo";
        this.displayTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.displayTabPage.Size = new System.Drawing.Size(515, 370);
        this.displayTabPage.TabIndex = 0;
        this.displayTabPage.Text = "Dtqeboeg";
        this.displayTabPage.UseVisualStyleBackColor = true;
        // 
        // storedPosButton
        // 
        this.storedPosButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.storedPosButton.Location = new System.Drawing.Point(345, 322);
        this.storedPosButton.Name = "inn";
        this.storedPosButton.Size = new System.Drawing.Size(136, 23);
        this.storedPosButton.TabIndex = 26;
        this.storedPosButton.TabStop = false;
        this.storedPosButton.Text = "apbck posailep";
        this.storedPosButton.UseVisualStyleBackColor = true;
        this.storedPosButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // gaugesButton
        // 
        this.gaugesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.gaugesButton.Location = new System.Drawing.Point(25, 264);
        this.gaugesButton.Name = "inm";
        this.gaugesButton.Size = new System.Drawing.Size(136, 23);
        this.gaugesButton.TabIndex = 25;
        this.gaugesButton.TabStop = false;
        this.gaugesButton.Text = "aawdkes";
        this.gaugesButton.UseVisualStyleBackColor = true;
        this.gaugesButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // toolLengthButton
        // 
        this.toolLengthButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.toolLengthButton.Location = new System.Drawing.Point(345, 264);
        this.toolLengthButton.Name = "inl";
        this.toolLengthButton.Size = new System.Drawing.Size(136, 23);
        this.toolLengthButton.TabIndex = 22;
        this.toolLengthButton.TabStop = false;
        this.toolLengthButton.Text = "anaplup axod";
        this.toolLengthButton.UseVisualStyleBackColor = true;
        this.toolLengthButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // toolChangeButton
        // 
        this.toolChangeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.toolChangeButton.Location = new System.Drawing.Point(345, 293);
        this.toolChangeButton.Name = "ini";
        this.toolChangeButton.Size = new System.Drawing.Size(136, 23);
        this.toolChangeButton.TabIndex = 23;
        this.toolChangeButton.TabStop = false;
        this.toolChangeButton.Text = "obawld wplxofgali";
        this.toolChangeButton.UseVisualStyleBackColor = true;
        this.toolChangeButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // park2Button
        // 
        this.park2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.park2Button.Location = new System.Drawing.Point(345, 235);
        this.park2Button.Name = "inj";
        this.park2Button.Size = new System.Drawing.Size(136, 23);
        this.park2Button.TabIndex = 21;
        this.park2Button.TabStop = false;
        this.park2Button.Text = "anaplup ilt";
        this.park2Button.UseVisualStyleBackColor = true;
        this.park2Button.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // park1Button
        // 
        this.park1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.park1Button.Location = new System.Drawing.Point(345, 206);
        this.park1Button.Name = "ink";
        this.park1Button.Size = new System.Drawing.Size(136, 23);
        this.park1Button.TabIndex = 20;
        this.park1Button.TabStop = false;
        this.park1Button.Text = "anaplup pode";
        this.park1Button.UseVisualStyleBackColor = true;
        this.park1Button.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // mainColorButton
        // 
        this.mainColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.mainColorButton.Location = new System.Drawing.Point(25, 32);
        this.mainColorButton.Name = "inh";
        this.mainColorButton.Size = new System.Drawing.Size(136, 23);
        this.mainColorButton.TabIndex = 0;
        this.mainColorButton.TabStop = false;
        this.mainColorButton.Text = "ayiborlqdo";
        this.mainColorButton.UseVisualStyleBackColor = true;
        this.mainColorButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // toolpathCompletedButton
        // 
        this.toolpathCompletedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.toolpathCompletedButton.Location = new System.Drawing.Point(185, 90);
        this.toolpathCompletedButton.Name = "ino";
        this.toolpathCompletedButton.Size = new System.Drawing.Size(136, 23);
        this.toolpathCompletedButton.TabIndex = 11;
        this.toolpathCompletedButton.TabStop = false;
        this.toolpathCompletedButton.Text = "iotebe/hgxaqe";
        this.toolpathCompletedButton.UseVisualStyleBackColor = true;
        this.toolpathCompletedButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // gCodeTabPage
        // 
        this.gCodeTabPage.Controls.Add(this.commentButton);
        this.gCodeTabPage.Controls.Add(this.oWordButton);
        this.gCodeTabPage.Controls.Add(this.resetGCode2Button);
        this.gCodeTabPage.Controls.Add(this.lineNoButton);
        this.gCodeTabPage.Controls.Add(this.fWordButton);
        this.gCodeTabPage.Controls.Add(this.tWordButton);
        this.gCodeTabPage.Controls.Add(this.resetGCode1Button);
        this.gCodeTabPage.Controls.Add(this.ijkrWordButton);
        this.gCodeTabPage.Controls.Add(this.axisWordsButton);
        this.gCodeTabPage.Controls.Add(this.mWordButton);
        this.gCodeTabPage.Controls.Add(this.numbersEnabledCheckBox);
        this.gCodeTabPage.Controls.Add(this.gCodeEnabledCheckBox);
        this.gCodeTabPage.Controls.Add(this.numbersButton);
        this.gCodeTabPage.Controls.Add(this.nWordButton);
        this.gCodeTabPage.Controls.Add(this.otherButton);
        this.gCodeTabPage.Controls.Add(this.sWordButton);
        this.gCodeTabPage.Controls.Add(this.gWordButton);
        this.gCodeTabPage.Location = new System.Drawing.Point(4, 22);
        this.gCodeTabPage.Name = "imp";
        this.gCodeTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.gCodeTabPage.Size = new System.Drawing.Size(515, 328);
        this.gCodeTabPage.TabIndex = 1;
        this.gCodeTabPage.Text = "Egwoi";
        this.gCodeTabPage.UseVisualStyleBackColor = true;
        // 
        // commentButton
        // 
        this.commentButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.commentButton.Location = new System.Drawing.Point(345, 61);
        this.commentButton.Name = "ing";
        this.commentButton.Size = new System.Drawing.Size(136, 23);
        this.commentButton.TabIndex = 11;
        this.commentButton.TabStop = false;
        this.commentButton.Text = "cafakbe";
        this.commentButton.UseVisualStyleBackColor = true;
        this.commentButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // oWordButton
        // 
        this.oWordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.oWordButton.Location = new System.Drawing.Point(185, 177);
        this.oWordButton.Name = "inf";
        this.oWordButton.Size = new System.Drawing.Size(136, 23);
        this.oWordButton.TabIndex = 10;
        this.oWordButton.TabStop = false;
        this.oWordButton.Text = "F pegryo";
        this.oWordButton.UseVisualStyleBackColor = true;
        this.oWordButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // resetGCode2Button
        // 
        this.resetGCode2Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.resetGCode2Button.Location = new System.Drawing.Point(106, 289);
        this.resetGCode2Button.Name = "ine";
        this.resetGCode2Button.Size = new System.Drawing.Size(75, 23);
        this.resetGCode2Button.TabIndex = 16;
        this.resetGCode2Button.Text = "poqipiyalqT";
        this.resetGCode2Button.UseVisualStyleBackColor = true;
        this.resetGCode2Button.Click += new System.EventHandler(this.ResetGCode2Button_Click);
        // 
        // lineNoButton
        // 
        this.lineNoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lineNoButton.Location = new System.Drawing.Point(25, 61);
        this.lineNoButton.Name = "ind";
        this.lineNoButton.Size = new System.Drawing.Size(136, 23);
        this.lineNoButton.TabIndex = 1;
        this.lineNoButton.TabStop = false;
        this.lineNoButton.Text = "naxtepotiw";
        this.lineNoButton.UseVisualStyleBackColor = true;
        this.lineNoButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // fWordButton
        // 
        this.fWordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.fWordButton.Location = new System.Drawing.Point(185, 148);
        this.fWordButton.Name = "imz";
        this.fWordButton.Size = new System.Drawing.Size(136, 23);
        this.fWordButton.TabIndex = 9;
        this.fWordButton.TabStop = false;
        this.fWordButton.Text = "M pegryo";
        this.fWordButton.UseVisualStyleBackColor = true;
        this.fWordButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // tWordButton
        // 
        this.tWordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.tWordButton.Location = new System.Drawing.Point(185, 119);
        this.tWordButton.Name = "ina";
        this.tWordButton.Size = new System.Drawing.Size(136, 23);
        this.tWordButton.TabIndex = 8;
        this.tWordButton.TabStop = false;
        this.tWordButton.Text = "P pegryo";
        this.tWordButton.UseVisualStyleBackColor = true;
        this.tWordButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // resetGCode1Button
        // 
        this.resetGCode1Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.resetGCode1Button.Location = new System.Drawing.Point(25, 289);
        this.resetGCode1Button.Name = "imy";
        this.resetGCode1Button.Size = new System.Drawing.Size(75, 23);
        this.resetGCode1Button.TabIndex = 15;
        this.resetGCode1Button.Text = "mezaxT";
        this.resetGCode1Button.UseVisualStyleBackColor = true;
        this.resetGCode1Button.Click += new System.EventHandler(this.ResetGCode1Button_Click);
        // 
        // ijkrWordButton
        // 
        this.ijkrWordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.ijkrWordButton.Location = new System.Drawing.Point(25, 177);
        this.ijkrWordButton.Name = "imv";
        this.ijkrWordButton.Size = new System.Drawing.Size(136, 23);
        this.ijkrWordButton.TabIndex = 5;
        this.ijkrWordButton.TabStop = false;
        this.ijkrWordButton.Text = "laxuw? posailec";
        this.ijkrWordButton.UseVisualStyleBackColor = true;
        this.ijkrWordButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // axisWordsButton
        // 
        this.axisWordsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.axisWordsButton.Location = new System.Drawing.Point(25, 148);
        this.axisWordsButton.Name = "imw";
        this.axisWordsButton.Size = new System.Drawing.Size(136, 23);
        this.axisWordsButton.TabIndex = 4;
        this.axisWordsButton.TabStop = false;
        this.axisWordsButton.Text = "oalrsas issid";
        this.axisWordsButton.UseVisualStyleBackColor = true;
        this.axisWordsButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // mWordButton
        // 
        this.mWordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.mWordButton.Location = new System.Drawing.Point(25, 119);
        this.mWordButton.Name = "imx";
        this.mWordButton.Size = new System.Drawing.Size(136, 23);
        this.mWordButton.TabIndex = 3;
        this.mWordButton.TabStop = false;
        this.mWordButton.Text = "jq/YR/YX posailep";
        this.mWordButton.UseVisualStyleBackColor = true;
        this.mWordButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // numbersEnabledCheckBox
        // 
        this.numbersEnabledCheckBox.AutoSize = true;
        this.numbersEnabledCheckBox.Location = new System.Drawing.Point(345, 152);
        this.numbersEnabledCheckBox.Name = "inb";
        this.numbersEnabledCheckBox.Size = new System.Drawing.Size(104, 17);
        this.numbersEnabledCheckBox.TabIndex = 13;
        this.numbersEnabledCheckBox.Text = "naxtepotiw issid lguo";
        this.numbersEnabledCheckBox.UseVisualStyleBackColor = true;
        // 
        // gCodeEnabledCheckBox
        // 
        this.gCodeEnabledCheckBox.AutoSize = true;
        this.gCodeEnabledCheckBox.Location = new System.Drawing.Point(25, 36);
        this.gCodeEnabledCheckBox.Name = "inc";
        this.gCodeEnabledCheckBox.Size = new System.Drawing.Size(59, 17);
        this.gCodeEnabledCheckBox.TabIndex = 0;
        this.gCodeEnabledCheckBox.Text = "tamdmlq";
        this.gCodeEnabledCheckBox.UseVisualStyleBackColor = true;
        // 
        // numbersButton
        // 
        this.numbersButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.numbersButton.Location = new System.Drawing.Point(345, 177);
        this.numbersButton.Name = "imt";
        this.numbersButton.Size = new System.Drawing.Size(136, 23);
        this.numbersButton.TabIndex = 14;
        this.numbersButton.TabStop = false;
        this.numbersButton.Text = "jotmtkiql";
        this.numbersButton.UseVisualStyleBackColor = true;
        this.numbersButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // nWordButton
        // 
        this.nWordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.nWordButton.Location = new System.Drawing.Point(185, 61);
        this.nWordButton.Name = "imu";
        this.nWordButton.Size = new System.Drawing.Size(136, 23);
        this.nWordButton.TabIndex = 6;
        this.nWordButton.TabStop = false;
        this.nWordButton.Text = "iotmedalqT";
        this.nWordButton.UseVisualStyleBackColor = true;
        this.nWordButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // otherButton
        // 
        this.otherButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.otherButton.Location = new System.Drawing.Point(345, 90);
        this.otherButton.Name = "imr";
        this.otherButton.Size = new System.Drawing.Size(136, 23);
        this.otherButton.TabIndex = 12;
        this.otherButton.TabStop = false;
        this.otherButton.Text = "etyineos almitkoller";
        this.otherButton.UseVisualStyleBackColor = true;
        this.otherButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // sWordButton
        // 
        this.sWordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.sWordButton.Location = new System.Drawing.Point(185, 90);
        this.sWordButton.Name = "ims";
        this.sWordButton.Size = new System.Drawing.Size(136, 23);
        this.sWordButton.TabIndex = 7;
        this.sWordButton.TabStop = false;
        this.sWordButton.Text = "S issid";
        this.sWordButton.UseVisualStyleBackColor = true;
        this.sWordButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // gWordButton
        // 
        this.gWordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.gWordButton.Location = new System.Drawing.Point(25, 90);
        this.gWordButton.Name = "imq";
        this.gWordButton.Size = new System.Drawing.Size(136, 23);
        this.gWordButton.TabIndex = 2;
        this.gWordButton.TabStop = false;
        this.gWordButton.Text = "D issid";
        this.gWordButton.UseVisualStyleBackColor = true;
        this.gWordButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // toolpathHooverButton
        // 
        this.toolpathHooverButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.toolpathHooverButton.Location = new System.Drawing.Point(185, 119);
        this.toolpathHooverButton.Name = "inp";
        this.toolpathHooverButton.Size = new System.Drawing.Size(136, 23);
        this.toolpathHooverButton.TabIndex = 10;
        this.toolpathHooverButton.TabStop = false;
        this.toolpathHooverButton.Text = "M issid";
        this.toolpathHooverButton.UseVisualStyleBackColor = true;
        this.toolpathHooverButton.Click += new System.EventHandler(this.ColorButton_Click);
        // 
        // ColorSettingsForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(546, 455);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "oe";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Ashxmpb daziygoeg";
        this.tabControl.ResumeLayout(false);
        this.displayTabPage.ResumeLayout(false);
        this.gCodeTabPage.ResumeLayout(false);
        this.gCodeTabPage.PerformLayout();
        this.ResumeLayout(false);

    }

	#endregion

	/// <summary>
	/// Shared Click handler for every color button; the button to edit is taken from sender, so one
	/// method serves all 39.
	/// </summary>
	private void ColorButton_Click(object sender, EventArgs e)
	{
		// The as-cast yields null for a sender that is not a Button, and the handler then returns
		// without opening the dialog.
		Button intoTemp = sender as Button;
		if (intoTemp == null)
			return;

		// AllowFullOpen has to be true for FullOpen to take effect; together they show the
		// custom-color area at once.
		colorDialog.AllowFullOpen = true;
		colorDialog.FullOpen = true;
		// Seeds the dialog with the button's current color, so the picker opens on the value being
		// edited.
		colorDialog.Color = intoTemp.BackColor;
		// Passing this makes the form the dialog's owner, so the picker stays modal to this
		// window.
		if (colorDialog.ShowDialog(this) == DialogResult.OK)
		{
			// The color changes only on OK; closing the picker any other way leaves the button as
			// it was.
			intoTemp.BackColor = colorDialog.Color;
			// Text color is derived again from the new back color, the same pairing every refresh
			// and reset method keeps.
			intoTemp.ForeColor = ColorUtil.ContrastColor(colorDialog.Color);
		}
	}

	/// <summary>
	/// Overwrites both tabs from the current settings, which discards any unsaved edits in the
	/// buttons.
	/// </summary>
	public void ApplyColors()
	{
		RefreshDisplayColors();
		RefreshGCodeColors();
	}

	/// <summary>
	/// Same effect as ApplyColors.
	/// </summary>
	public void Init() { ApplyColors(); }

	/// <summary>
	/// Reads the buttons and check boxes back into the settings, the way Refresh*Colors shows them.
	/// </summary>
	public void StoreColors(CncMachine.Setting setting)
	{
		// ToArgb packs the color as 0xAARRGGBB into a signed int, so opaque red, 0xFFFF0000, is
		// stored as -65536. Values go only into the object passed in, and a null argument throws
		// NullReferenceException at this first line.
		setting.ColorMain = mainColorButton.BackColor.ToArgb();
		setting.ColorDisplayBackground = backgroundButton.BackColor.ToArgb();
		setting.ColorDisplayAxes = axesButton.BackColor.ToArgb();
		setting.ColorDisplayGrid = gridButton.BackColor.ToArgb();
		setting.ColorDisplayLimits = limitsButton.BackColor.ToArgb();
		setting.ColorDisplayToolpathTraverse = toolpathTraverseButton.BackColor.ToArgb();
		setting.ColorDisplayToolpathFeed = toolpathFeedButton.BackColor.ToArgb();
		setting.ColorDisplayToolpathSelected = toolpathSelectedButton.BackColor.ToArgb();
		setting.ColorDisplayToolpathCompleted = toolpathCompletedButton.BackColor.ToArgb();
		setting.ColorDisplayToolpathHoover = toolpathHooverButton.BackColor.ToArgb();
		setting.ColorDisplayToolpathDirection = toolpathDirectionButton.BackColor.ToArgb();
		setting.ColorDisplayPositionTool = positionToolButton.BackColor.ToArgb();
		setting.ColorDisplayPositionSimulation = positionSimulationButton.BackColor.ToArgb();
		setting.ColorDisplayPositionG28 = positionG28Button.BackColor.ToArgb();
		setting.ColorDisplayPositionG30 = positionG30Button.BackColor.ToArgb();
		setting.ColorDisplayPositionPark1 = park1Button.BackColor.ToArgb();
		setting.ColorDisplayPositionPark2 = park2Button.BackColor.ToArgb();
		setting.ColorDisplayPositionToolLength = toolLengthButton.BackColor.ToArgb();
		setting.ColorDisplayPositionToolChange = toolChangeButton.BackColor.ToArgb();
		setting.ColorDisplayPositionStoredPos = storedPosButton.BackColor.ToArgb();
		setting.ColorDisplayPositionWire = positionWireButton.BackColor.ToArgb();
		setting.ColorDisplayPositionWireSkin = positionWireSkinButton.BackColor.ToArgb();
		setting.ColorDisplayMaterial = materialButton.BackColor.ToArgb();
		setting.ColorDisplayExtents = extentsButton.BackColor.ToArgb();
		setting.ColorDisplayExtentsFeed = extentsFeedButton.BackColor.ToArgb();
		setting.ColorDisplayGauges = gaugesButton.BackColor.ToArgb();
		// The 13 G-code buttons follow, in the same pairing RefreshGCodeColors reads them back.
		setting.ColorGCodeLineNo = lineNoButton.BackColor.ToArgb();
		setting.ColorGCodeOther = otherButton.BackColor.ToArgb();
		setting.ColorGCodeGWord = gWordButton.BackColor.ToArgb();
		setting.ColorGCodeMWord = mWordButton.BackColor.ToArgb();
		setting.ColorGCodeAxisWords = axisWordsButton.BackColor.ToArgb();
		setting.ColorGCodeIJKRWord = ijkrWordButton.BackColor.ToArgb();
		setting.ColorGCodeNWord = nWordButton.BackColor.ToArgb();
		setting.ColorGCodeOWord = oWordButton.BackColor.ToArgb();
		setting.ColorGCodeSWord = sWordButton.BackColor.ToArgb();
		setting.ColorGCodeTWord = tWordButton.BackColor.ToArgb();
		setting.ColorGCodeFWord = fWordButton.BackColor.ToArgb();
		setting.ColorGCodeComment = commentButton.BackColor.ToArgb();
		setting.ColorGCodeNumbers = numbersButton.BackColor.ToArgb();
		// Check box states are stored as plain booleans next to the colors.
		setting.ColorGCodeEnabled = gCodeEnabledCheckBox.Checked;
		setting.ColorGCodeNumbersEnabled = numbersEnabledCheckBox.Checked;
	}

	/// <summary>
	/// Resets only the display tab; the G-code tab keeps its current buttons.
	/// </summary>
	private void ResetDisplayButton_Click(object sender, EventArgs e)
	{
		ResetDisplayDefaults();
	}

	/// <summary>
	/// Color.FromArgb reverses StoreColors' ToArgb: a stored -65536 comes back as A 255, R 255, G
	/// 0, B 0. GetSettings() is called again for each value, so every value comes from whatever
	/// object it returns at that moment.
	/// </summary>
	public void RefreshDisplayColors()
	{
		// Alpha is taken from the stored int as well, so whatever alpha was saved is restored
		// unchanged.
		mainColorButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorMain);
		mainColorButton.ForeColor = ColorUtil.ContrastColor(mainColorButton.BackColor);

		backgroundButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayBackground);
		backgroundButton.ForeColor = ColorUtil.ContrastColor(backgroundButton.BackColor);

		axesButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayAxes);
		axesButton.ForeColor = ColorUtil.ContrastColor(axesButton.BackColor);

		gridButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayGrid);
		gridButton.ForeColor = ColorUtil.ContrastColor(gridButton.BackColor);

		limitsButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayLimits);
		limitsButton.ForeColor = ColorUtil.ContrastColor(limitsButton.BackColor);

		toolpathTraverseButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathTraverse);
		toolpathTraverseButton.ForeColor = ColorUtil.ContrastColor(toolpathTraverseButton.BackColor);

		toolpathFeedButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathFeed);
		toolpathFeedButton.ForeColor = ColorUtil.ContrastColor(toolpathFeedButton.BackColor);

		toolpathSelectedButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathSelected);
		toolpathSelectedButton.ForeColor = ColorUtil.ContrastColor(toolpathSelectedButton.BackColor);

		toolpathCompletedButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathCompleted);
		toolpathCompletedButton.ForeColor = ColorUtil.ContrastColor(toolpathCompletedButton.BackColor);

		toolpathHooverButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathHoover);
		toolpathHooverButton.ForeColor = ColorUtil.ContrastColor(toolpathHooverButton.BackColor);

		toolpathDirectionButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathDirection);
		toolpathDirectionButton.ForeColor = ColorUtil.ContrastColor(toolpathDirectionButton.BackColor);

		positionToolButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionTool);
		positionToolButton.ForeColor = ColorUtil.ContrastColor(positionToolButton.BackColor);

		positionSimulationButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionSimulation);
		positionSimulationButton.ForeColor = ColorUtil.ContrastColor(positionSimulationButton.BackColor);

		positionG28Button.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionG28);
		positionG28Button.ForeColor = ColorUtil.ContrastColor(positionG28Button.BackColor);

		positionG30Button.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionG30);
		positionG30Button.ForeColor = ColorUtil.ContrastColor(positionG30Button.BackColor);

		park1Button.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionPark1);
		park1Button.ForeColor = ColorUtil.ContrastColor(park1Button.BackColor);

		park2Button.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionPark2);
		park2Button.ForeColor = ColorUtil.ContrastColor(park2Button.BackColor);

		toolLengthButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionToolLength);
		toolLengthButton.ForeColor = ColorUtil.ContrastColor(toolLengthButton.BackColor);

		toolChangeButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionToolChange);
		toolChangeButton.ForeColor = ColorUtil.ContrastColor(toolChangeButton.BackColor);

		storedPosButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionStoredPos);
		storedPosButton.ForeColor = ColorUtil.ContrastColor(storedPosButton.BackColor);

		positionWireButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionWire);
		positionWireButton.ForeColor = ColorUtil.ContrastColor(positionWireButton.BackColor);

		positionWireSkinButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionWireSkin);
		positionWireSkinButton.ForeColor = ColorUtil.ContrastColor(positionWireSkinButton.BackColor);

		materialButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayMaterial);
		materialButton.ForeColor = ColorUtil.ContrastColor(materialButton.BackColor);

		extentsButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayExtents);
		extentsButton.ForeColor = ColorUtil.ContrastColor(extentsButton.BackColor);

		extentsFeedButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayExtentsFeed);
		extentsFeedButton.ForeColor = ColorUtil.ContrastColor(extentsFeedButton.BackColor);

		gaugesButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayGauges);
		gaugesButton.ForeColor = ColorUtil.ContrastColor(gaugesButton.BackColor);
	}

	/// <summary>
	/// Repaints all 26 display buttons with defaults read from the *Def properties of the settings.
	/// Nothing is written to the settings until StoreColors runs, so closing with Cancel drops the
	/// reset.
	/// </summary>
	public void ResetDisplayDefaults()
	{
		// Has no stored default. StoreColors later stores the ToArgb of this system color, which
		// is the value the color resolves to at that time.
		mainColorButton.BackColor = SystemColors.Control;
		mainColorButton.ForeColor = ColorUtil.ContrastColor(mainColorButton.BackColor);

		backgroundButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayBackgroundDef);
		backgroundButton.ForeColor = ColorUtil.ContrastColor(backgroundButton.BackColor);

		axesButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayAxesDef);
		axesButton.ForeColor = ColorUtil.ContrastColor(axesButton.BackColor);

		gridButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayGridDef);
		gridButton.ForeColor = ColorUtil.ContrastColor(gridButton.BackColor);

		limitsButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayLimitsDef);
		limitsButton.ForeColor = ColorUtil.ContrastColor(limitsButton.BackColor);

		toolpathTraverseButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathTraverseDef);
		toolpathTraverseButton.ForeColor = ColorUtil.ContrastColor(toolpathTraverseButton.BackColor);

		toolpathFeedButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathFeedDef);
		toolpathFeedButton.ForeColor = ColorUtil.ContrastColor(toolpathFeedButton.BackColor);

		toolpathSelectedButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathSelectedDef);
		toolpathSelectedButton.ForeColor = ColorUtil.ContrastColor(toolpathSelectedButton.BackColor);

		toolpathCompletedButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathCompletedDef);
		toolpathCompletedButton.ForeColor = ColorUtil.ContrastColor(toolpathCompletedButton.BackColor);

		toolpathHooverButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathHooverDef);
		toolpathHooverButton.ForeColor = ColorUtil.ContrastColor(toolpathHooverButton.BackColor);

		toolpathDirectionButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayToolpathDirectionDef);
		toolpathDirectionButton.ForeColor = ColorUtil.ContrastColor(toolpathDirectionButton.BackColor);

		materialButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayMaterialDef);
		materialButton.ForeColor = ColorUtil.ContrastColor(materialButton.BackColor);

		extentsButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayExtentsDef);
		extentsButton.ForeColor = ColorUtil.ContrastColor(extentsButton.BackColor);

		extentsFeedButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayExtentsFeedDef);
		extentsFeedButton.ForeColor = ColorUtil.ContrastColor(extentsFeedButton.BackColor);

		gaugesButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayGaugesDef);
		gaugesButton.ForeColor = ColorUtil.ContrastColor(gaugesButton.BackColor);

        // The position buttons come after the others here; the order does not matter, since each
        // assignment is independent.
        positionToolButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionToolDef);
        positionToolButton.ForeColor = ColorUtil.ContrastColor(positionToolButton.BackColor);

        positionSimulationButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionSimulationDef);
        positionSimulationButton.ForeColor = ColorUtil.ContrastColor(positionSimulationButton.BackColor);

        positionG28Button.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionG28Def);
        positionG28Button.ForeColor = ColorUtil.ContrastColor(positionG28Button.BackColor);

        positionG30Button.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionG30Def);
        positionG30Button.ForeColor = ColorUtil.ContrastColor(positionG30Button.BackColor);

        park1Button.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionPark1Def);
        park1Button.ForeColor = ColorUtil.ContrastColor(park1Button.BackColor);

        park2Button.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionPark2Def);
        park2Button.ForeColor = ColorUtil.ContrastColor(park2Button.BackColor);

        toolLengthButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionToolLengthDef);
        toolLengthButton.ForeColor = ColorUtil.ContrastColor(toolLengthButton.BackColor);

        toolChangeButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionToolChangeDef);
        toolChangeButton.ForeColor = ColorUtil.ContrastColor(toolChangeButton.BackColor);

        storedPosButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionStoredPosDef);
        storedPosButton.ForeColor = ColorUtil.ContrastColor(storedPosButton.BackColor);

        positionWireButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionWireDef);
        positionWireButton.ForeColor = ColorUtil.ContrastColor(positionWireButton.BackColor);

        positionWireSkinButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorDisplayPositionWireSkinDef);
        positionWireSkinButton.ForeColor = ColorUtil.ContrastColor(positionWireSkinButton.BackColor);
	}

	/// <summary>
	/// Applies the Def2 set to the G-code buttons only.
	/// </summary>
	private void ResetGCode2Button_Click(object sender, EventArgs e)
	{
		ResetGCodeDefaults2();
	}

	/// <summary>
	/// The check boxes are set first, then the 13 G-code buttons, each followed by its derived text
	/// color.
	/// </summary>
	public void RefreshGCodeColors()
	{
		// Checked is set from the setting, which also raises the check box's CheckedChanged event,
		// though this code attaches no handler to it.
		gCodeEnabledCheckBox.Checked = AppSettings.GetSettings().ColorGCodeEnabled;

		numbersEnabledCheckBox.Checked = AppSettings.GetSettings().ColorGCodeNumbersEnabled;

		lineNoButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeLineNo);
		lineNoButton.ForeColor = ColorUtil.ContrastColor(lineNoButton.BackColor);

		otherButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOther);
		otherButton.ForeColor = ColorUtil.ContrastColor(otherButton.BackColor);

		gWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeGWord);
		gWordButton.ForeColor = ColorUtil.ContrastColor(gWordButton.BackColor);

		mWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeMWord);
		mWordButton.ForeColor = ColorUtil.ContrastColor(mWordButton.BackColor);

		axisWordsButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeAxisWords);
		axisWordsButton.ForeColor = ColorUtil.ContrastColor(axisWordsButton.BackColor);

		ijkrWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeIJKRWord);
		ijkrWordButton.ForeColor = ColorUtil.ContrastColor(ijkrWordButton.BackColor);

		nWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNWord);
		nWordButton.ForeColor = ColorUtil.ContrastColor(nWordButton.BackColor);

		oWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOWord);
		oWordButton.ForeColor = ColorUtil.ContrastColor(oWordButton.BackColor);

		sWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeSWord);
		sWordButton.ForeColor = ColorUtil.ContrastColor(sWordButton.BackColor);

		tWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeTWord);
		tWordButton.ForeColor = ColorUtil.ContrastColor(tWordButton.BackColor);

		fWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeFWord);
		fWordButton.ForeColor = ColorUtil.ContrastColor(fWordButton.BackColor);

		commentButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeComment);
		commentButton.ForeColor = ColorUtil.ContrastColor(commentButton.BackColor);

		numbersButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNumbers);
		numbersButton.ForeColor = ColorUtil.ContrastColor(numbersButton.BackColor);
	}

	/// <summary>
	/// Applies the Def1 defaults to the same 13 buttons that RefreshGCodeColors fills; both check
	/// boxes keep their current state.
	/// </summary>
	public void ResetGCodeDefaults1()
	{
		lineNoButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeLineNoDef1);
		lineNoButton.ForeColor = ColorUtil.ContrastColor(lineNoButton.BackColor);

		otherButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOtherDef1);
		otherButton.ForeColor = ColorUtil.ContrastColor(otherButton.BackColor);

		gWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeGWordDef1);
		gWordButton.ForeColor = ColorUtil.ContrastColor(gWordButton.BackColor);

		mWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeMWordDef1);
		mWordButton.ForeColor = ColorUtil.ContrastColor(mWordButton.BackColor);

		axisWordsButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeAxisWordsDef1);
		axisWordsButton.ForeColor = ColorUtil.ContrastColor(axisWordsButton.BackColor);

		ijkrWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeIJKRWordDef1);
		ijkrWordButton.ForeColor = ColorUtil.ContrastColor(ijkrWordButton.BackColor);

		nWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNWordDef1);
		nWordButton.ForeColor = ColorUtil.ContrastColor(nWordButton.BackColor);

		oWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOWordDef1);
		oWordButton.ForeColor = ColorUtil.ContrastColor(oWordButton.BackColor);

		sWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeSWordDef1);
		sWordButton.ForeColor = ColorUtil.ContrastColor(sWordButton.BackColor);

		tWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeTWordDef1);
		tWordButton.ForeColor = ColorUtil.ContrastColor(tWordButton.BackColor);

		fWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeFWordDef1);
		fWordButton.ForeColor = ColorUtil.ContrastColor(fWordButton.BackColor);

		commentButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeCommentDef1);
		commentButton.ForeColor = ColorUtil.ContrastColor(commentButton.BackColor);

		numbersButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNumbersDef1);
		numbersButton.ForeColor = ColorUtil.ContrastColor(numbersButton.BackColor);
	}

	/// <summary>
	/// Applies the Def1 set to the G-code buttons only.
	/// </summary>
	private void ResetGCode1Button_Click(object sender, EventArgs e)
	{
		ResetGCodeDefaults1();
	}

	/// <summary>
	/// Covers the same buttons in the same order as ResetGCodeDefaults1 and differs only in reading
	/// the Def2 properties, so the two reset buttons switch between two default schemes.
	/// </summary>
	public void ResetGCodeDefaults2()
	{
		lineNoButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeLineNoDef2);
		lineNoButton.ForeColor = ColorUtil.ContrastColor(lineNoButton.BackColor);

		otherButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOtherDef2);
		otherButton.ForeColor = ColorUtil.ContrastColor(otherButton.BackColor);

		gWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeGWordDef2);
		gWordButton.ForeColor = ColorUtil.ContrastColor(gWordButton.BackColor);

		mWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeMWordDef2);
		mWordButton.ForeColor = ColorUtil.ContrastColor(mWordButton.BackColor);

		axisWordsButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeAxisWordsDef2);
		axisWordsButton.ForeColor = ColorUtil.ContrastColor(axisWordsButton.BackColor);

		ijkrWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeIJKRWordDef2);
		ijkrWordButton.ForeColor = ColorUtil.ContrastColor(ijkrWordButton.BackColor);

		nWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNWordDef2);
		nWordButton.ForeColor = ColorUtil.ContrastColor(nWordButton.BackColor);

		oWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeOWordDef2);
		oWordButton.ForeColor = ColorUtil.ContrastColor(oWordButton.BackColor);

		sWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeSWordDef2);
		sWordButton.ForeColor = ColorUtil.ContrastColor(sWordButton.BackColor);

		tWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeTWordDef2);
		tWordButton.ForeColor = ColorUtil.ContrastColor(tWordButton.BackColor);

		fWordButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeFWordDef2);
		fWordButton.ForeColor = ColorUtil.ContrastColor(fWordButton.BackColor);

		commentButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeCommentDef2);
		commentButton.ForeColor = ColorUtil.ContrastColor(commentButton.BackColor);

		numbersButton.BackColor = Color.FromArgb(AppSettings.GetSettings().ColorGCodeNumbersDef2);
		numbersButton.ForeColor = ColorUtil.ContrastColor(numbersButton.BackColor);
	}
}
