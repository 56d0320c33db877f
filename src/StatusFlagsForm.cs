/*
 * Shows five groups of status indicators in a fixed tool window, each indicator lit from one bit
 * of a flag value read from AppSettings. The constructor builds every control and optionally runs
 * a FormBinder over the form. Shown registers OnRefresh with the event hub, and FormClosing asks
 * the hub to remove it, so updates arrive only while the form is open. Each refresh call re-reads
 * every flag getter and pushes the bit states into the indicators.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class StatusFlagsForm : Form
{
    private IContainer components;
    private Button okButton;
    private StatusLed group1Led0;
    private GroupBox groupBox1;
    private Label group1Label7;
    private Label group1Label6;
    private Label group1Label5;
    private Label group1Label4;
    private Label group1Label3;
    private Label group1Label2;
    private Label group1Label1;
    private Label group1Label0;
    private StatusLed group1Led7;
    private StatusLed group1Led6;
    private StatusLed group1Led5;
    private StatusLed group1Led4;
    private StatusLed group1Led3;
    private StatusLed group1Led2;
    private StatusLed group1Led1;
    private GroupBox groupBox2;
    private Label group2Label7;
    private Label group2Label6;
    private Label group2Label5;
    private Label group2Label4;
    private Label group2Label3;
    private Label group2Label2;
    private Label group2Label1;
    private Label group2Label0;
    private StatusLed group2Led7;
    private StatusLed group2Led6;
    private StatusLed group2Led5;
    private StatusLed group2Led4;
    private StatusLed group2Led3;
    private StatusLed group2Led2;
    private StatusLed group2Led1;
    private StatusLed group2Led0;
    private GroupBox groupBox5;
    private Label group5Label7;
    private Label group5Label6;
    private Label group5Label5;
    private Label group5Label4;
    private Label group5Label3;
    private Label group5Label2;
    private Label group5Label1;
    private Label group5Label0;
    private StatusLed group5Led7;
    private StatusLed group5Led6;
    private StatusLed group5Led5;
    private StatusLed group5Led4;
    private StatusLed group5Led3;
    private StatusLed group5Led2;
    private StatusLed group5Led1;
    private StatusLed group5Led0;
    private GroupBox groupBox3;
    private Label group3Label7;
    private Label group3Label6;
    private Label group3Label5;
    private Label group3Label4;
    private Label group3Label3;
    private Label group3Label2;
    private Label group3Label1;
    private Label group3Label0;
    private StatusLed group3Led7;
    private StatusLed group3Led6;
    private StatusLed group3Led5;
    private StatusLed group3Led4;
    private StatusLed group3Led3;
    private StatusLed group3Led2;
    private StatusLed group3Led1;
    private StatusLed group3Led0;
    private GroupBox groupBox4;
    private Label group4Label7;
    private Label group4Label6;
    private Label group4Label5;
    private Label group4Label4;
    private Label group4Label3;
    private Label group4Label2;
    private Label group4Label1;
    private Label group4Label0;
    private StatusLed group4Led7;
    private StatusLed group4Led6;
    private StatusLed group4Led5;
    private StatusLed group4Led4;
    private StatusLed group4Led3;
    private StatusLed group4Led2;
    private StatusLed group4Led1;
    private StatusLed group4Led0;
    /// <summary>
    /// Unlike the eight per-bit indicators, this one is driven by the boolean GetFlag1Extra and
    /// sits to the right of bit 7 at x 190; group2ExtraLed works the same way with GetFlag2Extra.
    /// </summary>
    private StatusLed group1ExtraLed;
    private Label group1ExtraLabel;
    private Label group2ExtraLabel;
    private StatusLed group2ExtraLed;

    public StatusFlagsForm()
    {
        // Controls must exist before the binder walks the form, so this call has to come first.
        this.InitializeComponent();

        // Without a translation the texts assigned from StringTable in InitializeComponent stay as
        // they are.
        if (AppContext.HasTranslation())
        {
            FormBinder binder = new FormBinder();
            binder.SetSource(AppContext.GetTranslation());
            binder.Bind(this);
        }
    }

    private void StatusFlagsForm_Shown(object sender, EventArgs e)
    {
		// Registering here, not in the constructor, means the hub cannot call OnRefresh before the
		// form is shown.
		AppContext.GetEventHub().AddRefreshHandler(new ProgressHandler(this.OnRefresh));
    }

    private void StatusFlagsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
		// A new delegate for the same instance method is passed. Delegate equality compares target
		// and method, so this matches the one added in Shown if the hub removes by equality.
		AppContext.GetEventHub().RemoveRefreshHandler(new ProgressHandler(this.OnRefresh));
        // Processes window messages already queued before the close continues.
        System.Windows.Forms.Application.DoEvents();
    }

    /// <summary>
    /// Each indicator tests one bit with mask 1 &lt;&lt; n and turns active when that bit is set.
    /// For example, GetFlags1() = 0x05 (binary 101) activates group1Led0 and group1Led2 and
    /// deactivates the other six. The getter is called again for every bit, so the bits come from
    /// separate reads.
    /// </summary>
    private void OnRefresh(object sender, RefreshEventArgs e)
    {
        this.group1Led0.SetActive((AppSettings.GetFlags1() & 1) == 1);
        this.group1Led1.SetActive((AppSettings.GetFlags1() & 2) == 2);
        this.group1Led2.SetActive((AppSettings.GetFlags1() & 4) == 4);
        this.group1Led3.SetActive((AppSettings.GetFlags1() & 8) == 8);
        this.group1Led4.SetActive((AppSettings.GetFlags1() & 16) == 16);
        this.group1Led5.SetActive((AppSettings.GetFlags1() & 32) == 32);
        this.group1Led6.SetActive((AppSettings.GetFlags1() & 64) == 64);
        this.group1Led7.SetActive((AppSettings.GetFlags1() & 128) == 128);
        this.group1ExtraLed.SetActive(AppSettings.GetFlag1Extra());
        this.group2Led0.SetActive((AppSettings.GetFlags2() & 1) == 1);
        this.group2Led1.SetActive((AppSettings.GetFlags2() & 2) == 2);
        this.group2Led2.SetActive((AppSettings.GetFlags2() & 4) == 4);
        this.group2Led3.SetActive((AppSettings.GetFlags2() & 8) == 8);
        this.group2Led4.SetActive((AppSettings.GetFlags2() & 16) == 16);
        this.group2Led5.SetActive((AppSettings.GetFlags2() & 32) == 32);
        this.group2Led6.SetActive((AppSettings.GetFlags2() & 64) == 64);
        this.group2Led7.SetActive((AppSettings.GetFlags2() & 128) == 128);
        this.group2ExtraLed.SetActive(AppSettings.GetFlag2Extra());
        this.group3Led0.SetActive((AppSettings.GetFlags3() & 1) == 1);
        this.group3Led1.SetActive((AppSettings.GetFlags3() & 2) == 2);
        this.group3Led2.SetActive((AppSettings.GetFlags3() & 4) == 4);
        this.group3Led3.SetActive((AppSettings.GetFlags3() & 8) == 8);
        this.group3Led4.SetActive((AppSettings.GetFlags3() & 16) == 16);
        this.group3Led5.SetActive((AppSettings.GetFlags3() & 32) == 32);
        this.group3Led6.SetActive((AppSettings.GetFlags3() & 64) == 64);
        this.group3Led7.SetActive((AppSettings.GetFlags3() & 128) == 128);
        // In MK1 mode only group4Led0 and group4Led1 are set, from two separate boolean inputs.
        // group4Led2 to group4Led7 are not touched and keep whatever state they last had.
        if (AppSettings.GetDeviceMode() == DeviceMode.MK1)
        {
            this.group4Led0.SetActive(AppSettings.GetMk1Input1());
            this.group4Led1.SetActive(AppSettings.GetMk1Input2());
        }
        else
        {
            this.group4Led0.SetActive((AppSettings.GetFlags4() & 1) == 1);
            this.group4Led1.SetActive((AppSettings.GetFlags4() & 2) == 2);
            this.group4Led2.SetActive((AppSettings.GetFlags4() & 4) == 4);
            this.group4Led3.SetActive((AppSettings.GetFlags4() & 8) == 8);
            this.group4Led4.SetActive((AppSettings.GetFlags4() & 16) == 16);
            this.group4Led5.SetActive((AppSettings.GetFlags4() & 32) == 32);
            this.group4Led6.SetActive((AppSettings.GetFlags4() & 64) == 64);
            this.group4Led7.SetActive((AppSettings.GetFlags4() & 128) == 128);
        }
        // Group 5 has no extra indicator, so only the eight bit masks apply.
        this.group5Led0.SetActive((AppSettings.GetFlags5() & 1) == 1);
        this.group5Led1.SetActive((AppSettings.GetFlags5() & 2) == 2);
        this.group5Led2.SetActive((AppSettings.GetFlags5() & 4) == 4);
        this.group5Led3.SetActive((AppSettings.GetFlags5() & 8) == 8);
        this.group5Led4.SetActive((AppSettings.GetFlags5() & 16) == 16);
        this.group5Led5.SetActive((AppSettings.GetFlags5() & 32) == 32);
        this.group5Led6.SetActive((AppSettings.GetFlags5() & 64) == 64);
        this.group5Led7.SetActive((AppSettings.GetFlags5() & 128) == 128);
    }

    protected override void Dispose(bool disposing)
    {
        // Only managed components are released on the disposing path; base.Dispose still runs in
        // both cases.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out five equal 213 by 58 group boxes stacked down the form at y 12, 76, 140, 204 and
    /// 268. groupBox4 sits at 204, above groupBox5 at 268. Inside each box the LEDs run at x 6 +
    /// 23n for bit n (6 to 167) and y 33, with each label 2 pixels to the right at y 17. Indicators
    /// show red when active and green when inactive. The OK button is the AcceptButton with
    /// DialogResult.OK, so Enter closes the dialog. Layout stays suspended until every control is
    /// configured.
    /// </summary>
    private void InitializeComponent()
    {
        this.okButton = new Button();
        this.groupBox1 = new GroupBox();
        this.group1Label7 = new Label();
        this.group1Label6 = new Label();
        this.group1Label5 = new Label();
        this.group1Label4 = new Label();
        this.group1Label3 = new Label();
        this.group1Label2 = new Label();
        this.group1Label1 = new Label();
        this.group1Label0 = new Label();
        this.group1Led7 = new StatusLed();
        this.group1Led6 = new StatusLed();
        this.group1Led5 = new StatusLed();
        this.group1Led4 = new StatusLed();
        this.group1Led3 = new StatusLed();
        this.group1Led2 = new StatusLed();
        this.group1Led1 = new StatusLed();
        this.group1Led0 = new StatusLed();
        this.groupBox2 = new GroupBox();
        this.group2Label7 = new Label();
        this.group2Label6 = new Label();
        this.group2Label5 = new Label();
        this.group2Label4 = new Label();
        this.group2Label3 = new Label();
        this.group2Label2 = new Label();
        this.group2Label1 = new Label();
        this.group2Label0 = new Label();
        this.group2Led7 = new StatusLed();
        this.group2Led6 = new StatusLed();
        this.group2Led5 = new StatusLed();
        this.group2Led4 = new StatusLed();
        this.group2Led3 = new StatusLed();
        this.group2Led2 = new StatusLed();
        this.group2Led1 = new StatusLed();
        this.group2Led0 = new StatusLed();
        this.groupBox5 = new GroupBox();
        this.group5Label7 = new Label();
        this.group5Label6 = new Label();
        this.group5Label5 = new Label();
        this.group5Label4 = new Label();
        this.group5Label3 = new Label();
        this.group5Label2 = new Label();
        this.group5Label1 = new Label();
        this.group5Label0 = new Label();
        this.group5Led7 = new StatusLed();
        this.group5Led6 = new StatusLed();
        this.group5Led5 = new StatusLed();
        this.group5Led4 = new StatusLed();
        this.group5Led3 = new StatusLed();
        this.group5Led2 = new StatusLed();
        this.group5Led1 = new StatusLed();
        this.group5Led0 = new StatusLed();
        this.groupBox3 = new GroupBox();
        this.group3Label7 = new Label();
        this.group3Label6 = new Label();
        this.group3Label5 = new Label();
        this.group3Label4 = new Label();
        this.group3Label3 = new Label();
        this.group3Label2 = new Label();
        this.group3Label1 = new Label();
        this.group3Label0 = new Label();
        this.group3Led7 = new StatusLed();
        this.group3Led6 = new StatusLed();
        this.group3Led5 = new StatusLed();
        this.group3Led4 = new StatusLed();
        this.group3Led3 = new StatusLed();
        this.group3Led2 = new StatusLed();
        this.group3Led1 = new StatusLed();
        this.group3Led0 = new StatusLed();
        this.groupBox4 = new GroupBox();
        this.group4Label7 = new Label();
        this.group4Label6 = new Label();
        this.group4Label5 = new Label();
        this.group4Label4 = new Label();
        this.group4Label3 = new Label();
        this.group4Label2 = new Label();
        this.group4Label1 = new Label();
        this.group4Label0 = new Label();
        this.group4Led7 = new StatusLed();
        this.group4Led6 = new StatusLed();
        this.group4Led5 = new StatusLed();
        this.group4Led4 = new StatusLed();
        this.group4Led3 = new StatusLed();
        this.group4Led2 = new StatusLed();
        this.group4Led1 = new StatusLed();
        this.group4Led0 = new StatusLed();
        this.group1ExtraLed = new StatusLed();
        this.group1ExtraLabel = new Label();
        this.group2ExtraLabel = new Label();
        this.group2ExtraLed = new StatusLed();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBox4.SuspendLayout();
        base.SuspendLayout();
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(145, 334);

        this.okButton.Name = StringTable.Get(1491424859);
        this.okButton.Size = new Size(75, 0x17);
        this.okButton.TabIndex = 5;
        this.okButton.Text = StringTable.Get(1491424847);
        this.okButton.UseVisualStyleBackColor = true;

        this.groupBox1.Controls.Add(this.group1ExtraLabel);
        this.groupBox1.Controls.Add(this.group1ExtraLed);
        this.groupBox1.Controls.Add(this.group1Label7);
        this.groupBox1.Controls.Add(this.group1Label6);
        this.groupBox1.Controls.Add(this.group1Label5);
        this.groupBox1.Controls.Add(this.group1Label4);
        this.groupBox1.Controls.Add(this.group1Label3);
        this.groupBox1.Controls.Add(this.group1Label2);
        this.groupBox1.Controls.Add(this.group1Label1);
        this.groupBox1.Controls.Add(this.group1Label0);
        this.groupBox1.Controls.Add(this.group1Led7);
        this.groupBox1.Controls.Add(this.group1Led6);
        this.groupBox1.Controls.Add(this.group1Led5);
        this.groupBox1.Controls.Add(this.group1Led4);
        this.groupBox1.Controls.Add(this.group1Led3);
        this.groupBox1.Controls.Add(this.group1Led2);
        this.groupBox1.Controls.Add(this.group1Led1);
        this.groupBox1.Controls.Add(this.group1Led0);
        this.groupBox1.Location = new Point(12, 12);

        this.groupBox1.Name = StringTable.Get(1491442067);
        this.groupBox1.Size = new Size(0xd5, 0x3a);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringTable.Get(1491442055);
        this.group1Label7.AutoSize = true;
        this.group1Label7.Location = new Point(0xa9, 0x11);

   
        this.group1Label7.Name = StringTable.Get(1491442061);
        this.group1Label7.Size = new Size(13, 13);
        this.group1Label7.TabIndex = 0x15;
       
        this.group1Label7.Tag = StringTable.Get(1491420720);
        this.group1Label7.Text = StringTable.Get(1491442111);
        this.group1Label6.AutoSize = true;
        this.group1Label6.Location = new Point(0x92, 0x11);
        
        this.group1Label6.Name = StringTable.Get(1491442087);
        this.group1Label6.Size = new Size(13, 13);
        this.group1Label6.TabIndex = 0x12;
        
        this.group1Label6.Tag = StringTable.Get(1491420720);
        this.group1Label6.Text = StringTable.Get(1491442089);
        this.group1Label5.AutoSize = true;
        this.group1Label5.Location = new Point(0x7b, 0x11);
        
        this.group1Label5.Name = StringTable.Get(1491442129);
        this.group1Label5.Size = new Size(13, 13);
        this.group1Label5.TabIndex = 15;
        
        this.group1Label5.Tag = StringTable.Get(1491420720);
        this.group1Label5.Text = StringTable.Get(1491442115);
        this.group1Label4.AutoSize = true;
        this.group1Label4.Location = new Point(100, 0x11);
        
        this.group1Label4.Name = StringTable.Get(1491442123);
        this.group1Label4.Size = new Size(13, 13);
        this.group1Label4.TabIndex = 12;
        
        this.group1Label4.Tag = StringTable.Get(1491420720);
        this.group1Label4.Text = StringTable.Get(1491442173);
        this.group1Label3.AutoSize = true;
        this.group1Label3.Location = new Point(0x4d, 0x11);
        
        this.group1Label3.Name = StringTable.Get(1491442149);
        this.group1Label3.Size = new Size(13, 13);
        this.group1Label3.TabIndex = 9;
        
        this.group1Label3.Tag = StringTable.Get(1491420720);
        this.group1Label3.Text = StringTable.Get(1491441943);
        this.group1Label2.AutoSize = true;
        this.group1Label2.Location = new Point(0x36, 0x11);
        
        this.group1Label2.Name = StringTable.Get(1491441951);
        this.group1Label2.Size = new Size(13, 13);
        this.group1Label2.TabIndex = 6;
        
        this.group1Label2.Tag = StringTable.Get(1491420720);
        this.group1Label2.Text = StringTable.Get(1491441921);
        this.group1Label1.AutoSize = true;
        this.group1Label1.Location = new Point(0x1f, 0x11);
        
        this.group1Label1.Name = StringTable.Get(1491441929);
        this.group1Label1.Size = new Size(13, 13);
        this.group1Label1.TabIndex = 3;
        
        this.group1Label1.Tag = StringTable.Get(1491420720);
        this.group1Label1.Text = StringTable.Get(1491441979);
        this.group1Label0.AutoSize = true;
        this.group1Label0.Location = new Point(8, 0x11);
        
        this.group1Label0.Name = StringTable.Get(1491441955);
        this.group1Label0.Size = new Size(13, 13);
        this.group1Label0.TabIndex = 0;
        
        this.group1Label0.Tag = StringTable.Get(1491420720);
        this.group1Label0.Text = StringTable.Get(1491420720);
        this.group1Led7.BackColor = Color.Transparent;
        this.group1Led7.SetBaseColor(SystemColors.Control);
        this.group1Led7.SetActiveColor(Color.Red);
        this.group1Led7.SetInactiveColor(Color.Green);
        this.group1Led7.Location = new Point(0xa7, 0x21);
        
        this.group1Led7.Name = StringTable.Get(1491442005);
        this.group1Led7.Size = new Size(0x11, 0x11);
        this.group1Led7.SetStyle(StatusLed.LedStyle.Round);
        this.group1Led7.TabIndex = 0x16;
        this.group1Led6.BackColor = Color.Transparent;
        this.group1Led6.SetBaseColor(SystemColors.Control);
        this.group1Led6.SetActiveColor(Color.Red);
        this.group1Led6.SetInactiveColor(Color.Green);
        this.group1Led6.Location = new Point(0x90, 0x21);
        
        this.group1Led6.Name = StringTable.Get(1491441991);
        this.group1Led6.Size = new Size(0x11, 0x11);
        this.group1Led6.SetStyle(StatusLed.LedStyle.Round);
        this.group1Led6.TabIndex = 0x13;
        this.group1Led5.BackColor = Color.Transparent;
        this.group1Led5.SetBaseColor(SystemColors.Control);
        this.group1Led5.SetActiveColor(Color.Red);
        this.group1Led5.SetInactiveColor(Color.Green);
        this.group1Led5.Location = new Point(0x79, 0x21);
        
        this.group1Led5.Name = StringTable.Get(1491441993);
        this.group1Led5.Size = new Size(0x11, 0x11);
        this.group1Led5.SetStyle(StatusLed.LedStyle.Round);
        this.group1Led5.TabIndex = 0x10;
        this.group1Led4.BackColor = Color.Transparent;
        this.group1Led4.SetBaseColor(SystemColors.Control);
        this.group1Led4.SetActiveColor(Color.Red);
        this.group1Led4.SetInactiveColor(Color.Green);
        this.group1Led4.Location = new Point(0x62, 0x21);
        
        this.group1Led4.Name = StringTable.Get(1491442043);
        this.group1Led4.Size = new Size(0x11, 0x11);
        this.group1Led4.SetStyle(StatusLed.LedStyle.Round);
        this.group1Led4.TabIndex = 13;
        this.group1Led3.BackColor = Color.Transparent;
        this.group1Led3.SetBaseColor(SystemColors.Control);
        this.group1Led3.SetActiveColor(Color.Red);
        this.group1Led3.SetInactiveColor(Color.Green);
        this.group1Led3.Location = new Point(0x4b, 0x21);
      
        this.group1Led3.Name = StringTable.Get(1491442029);
        this.group1Led3.Size = new Size(0x11, 0x11);
        this.group1Led3.SetStyle(StatusLed.LedStyle.Round);
        this.group1Led3.TabIndex = 10;
        this.group1Led2.BackColor = Color.Transparent;
        this.group1Led2.SetBaseColor(SystemColors.Control);
        this.group1Led2.SetActiveColor(Color.Red);
        this.group1Led2.SetInactiveColor(Color.Green);
        this.group1Led2.Location = new Point(0x34, 0x21);
     
        this.group1Led2.Name = StringTable.Get(1491445407);
        this.group1Led2.Size = new Size(0x11, 0x11);
        this.group1Led2.SetStyle(StatusLed.LedStyle.Round);
        this.group1Led2.TabIndex = 7;
        this.group1Led1.BackColor = Color.Transparent;
        this.group1Led1.SetBaseColor(SystemColors.Control);
        this.group1Led1.SetActiveColor(Color.Red);
        this.group1Led1.SetInactiveColor(Color.Green);
        this.group1Led1.Location = new Point(0x1d, 0x21);
        
        this.group1Led1.Name = StringTable.Get(1491445377);
        this.group1Led1.Size = new Size(0x11, 0x11);
        this.group1Led1.SetStyle(StatusLed.LedStyle.Round);
        this.group1Led1.TabIndex = 4;
        this.group1Led0.BackColor = Color.Transparent;
        this.group1Led0.SetBaseColor(SystemColors.Control);
        this.group1Led0.SetActiveColor(Color.Red);
        this.group1Led0.SetInactiveColor(Color.Green);
        this.group1Led0.Location = new Point(6, 0x21);
       
        this.group1Led0.Name = StringTable.Get(1491445427);
        this.group1Led0.Size = new Size(0x11, 0x11);
        this.group1Led0.SetStyle(StatusLed.LedStyle.Round);
        this.group1Led0.TabIndex = 1;
        this.groupBox2.Controls.Add(this.group2ExtraLabel);
        this.groupBox2.Controls.Add(this.group2ExtraLed);
        this.groupBox2.Controls.Add(this.group2Label7);
        this.groupBox2.Controls.Add(this.group2Label6);
        this.groupBox2.Controls.Add(this.group2Label5);
        this.groupBox2.Controls.Add(this.group2Label4);
        this.groupBox2.Controls.Add(this.group2Label3);
        this.groupBox2.Controls.Add(this.group2Label2);
        this.groupBox2.Controls.Add(this.group2Label1);
        this.groupBox2.Controls.Add(this.group2Label0);
        this.groupBox2.Controls.Add(this.group2Led7);
        this.groupBox2.Controls.Add(this.group2Led6);
        this.groupBox2.Controls.Add(this.group2Led5);
        this.groupBox2.Controls.Add(this.group2Led4);
        this.groupBox2.Controls.Add(this.group2Led3);
        this.groupBox2.Controls.Add(this.group2Led2);
        this.groupBox2.Controls.Add(this.group2Led1);
        this.groupBox2.Controls.Add(this.group2Led0);
        this.groupBox2.Location = new Point(12, 0x4c);

        this.groupBox2.Name = StringTable.Get(1491445413);
        this.groupBox2.Size = new Size(0xd5, 0x3a);
        this.groupBox2.TabIndex = 1;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = StringTable.Get(1491445463);
        this.group2Label7.AutoSize = true;
        this.group2Label7.Location = new Point(0xa9, 0x11);
        
        this.group2Label7.Name = StringTable.Get(1491445467);
        this.group2Label7.Size = new Size(13, 13);
        this.group2Label7.TabIndex = 0x15;
      
        this.group2Label7.Tag = StringTable.Get(1491420720);
        this.group2Label7.Text = StringTable.Get(1491442111);
        this.group2Label6.AutoSize = true;
        this.group2Label6.Location = new Point(0x92, 0x11);
     
        this.group2Label6.Name = StringTable.Get(1491445453);
        this.group2Label6.Size = new Size(13, 13);
        this.group2Label6.TabIndex = 0x12;
        
        this.group2Label6.Tag = StringTable.Get(1491420720);
        this.group2Label6.Text = StringTable.Get(1491442089);
        this.group2Label5.AutoSize = true;
        this.group2Label5.Location = new Point(0x7b, 0x11);
        
        this.group2Label5.Name = StringTable.Get(1491445503);
        this.group2Label5.Size = new Size(13, 13);
        this.group2Label5.TabIndex = 15;
      
        this.group2Label5.Tag = StringTable.Get(1491420720);
        this.group2Label5.Text = StringTable.Get(1491442115);
        this.group2Label4.AutoSize = true;
        this.group2Label4.Location = new Point(100, 0x11);
        
        this.group2Label4.Name = StringTable.Get(1491445473);
        this.group2Label4.Size = new Size(13, 13);
        this.group2Label4.TabIndex = 12;
        
        this.group2Label4.Tag = StringTable.Get(1491420720);
        this.group2Label4.Text = StringTable.Get(1491442173);
        this.group2Label3.AutoSize = true;
        this.group2Label3.Location = new Point(0x4d, 0x11);
        
        this.group2Label3.Name = StringTable.Get(1491445267);
        this.group2Label3.Size = new Size(13, 13);
        this.group2Label3.TabIndex = 9;
        this.group2Label3.Tag = StringTable.Get(1491420720);
        this.group2Label3.Text = StringTable.Get(1491441943);
        this.group2Label2.AutoSize = true;
        this.group2Label2.Location = new Point(0x36, 0x11);
     
        this.group2Label2.Name = StringTable.Get(1491445253);
        this.group2Label2.Size = new Size(13, 13);
        this.group2Label2.TabIndex = 6;
        this.group2Label2.Tag = StringTable.Get(1491420720);
        this.group2Label2.Text = StringTable.Get(1491441921);
        this.group2Label1.AutoSize = true;
        this.group2Label1.Location = new Point(0x1f, 0x11);
        
        this.group2Label1.Name = StringTable.Get(1491445303);
        this.group2Label1.Size = new Size(13, 13);
        this.group2Label1.TabIndex = 3;
        
        this.group2Label1.Tag = StringTable.Get(1491420720);
        this.group2Label1.Text = StringTable.Get(1491441979);
        this.group2Label0.AutoSize = true;
        this.group2Label0.Location = new Point(8, 0x11);
        
        this.group2Label0.Name = StringTable.Get(1491445305);
        this.group2Label0.Size = new Size(13, 13);
        this.group2Label0.TabIndex = 0;
        
        this.group2Label0.Tag = StringTable.Get(1491420720);
        this.group2Label0.Text = StringTable.Get(1491420720);
        this.group2Led7.BackColor = Color.Transparent;
        this.group2Led7.SetBaseColor(SystemColors.Control);
        this.group2Led7.SetActiveColor(Color.Red);
        this.group2Led7.SetInactiveColor(Color.Green);
        this.group2Led7.Location = new Point(0xa7, 0x21);
        
        this.group2Led7.Name = StringTable.Get(1491445291);
        this.group2Led7.Size = new Size(0x11, 0x11);
        this.group2Led7.SetStyle(StatusLed.LedStyle.Round);
        this.group2Led7.TabIndex = 0x16;
        this.group2Led6.BackColor = Color.Transparent;
        this.group2Led6.SetBaseColor(SystemColors.Control);
        this.group2Led6.SetActiveColor(Color.Red);
        this.group2Led6.SetInactiveColor(Color.Green);
        this.group2Led6.Location = new Point(0x90, 0x21);
        
        this.group2Led6.Name = StringTable.Get(1491445341);
        this.group2Led6.Size = new Size(0x11, 0x11);
        this.group2Led6.SetStyle(StatusLed.LedStyle.Round);
        this.group2Led6.TabIndex = 0x13;
        this.group2Led5.BackColor = Color.Transparent;
        this.group2Led5.SetBaseColor(SystemColors.Control);
        this.group2Led5.SetActiveColor(Color.Red);
        this.group2Led5.SetInactiveColor(Color.Green);
        this.group2Led5.Location = new Point(0x79, 0x21);
        
        this.group2Led5.Name = StringTable.Get(1491445327);
        this.group2Led5.Size = new Size(0x11, 0x11);
        this.group2Led5.SetStyle(StatusLed.LedStyle.Round);
        this.group2Led5.TabIndex = 0x10;
        this.group2Led4.BackColor = Color.Transparent;
        this.group2Led4.SetBaseColor(SystemColors.Control);
        this.group2Led4.SetActiveColor(Color.Red);
        this.group2Led4.SetInactiveColor(Color.Green);
        this.group2Led4.Location = new Point(0x62, 0x21);
        
        this.group2Led4.Name = StringTable.Get(1491445361);
        this.group2Led4.Size = new Size(0x11, 0x11);
        this.group2Led4.SetStyle(StatusLed.LedStyle.Round);
        this.group2Led4.TabIndex = 13;
        this.group2Led3.BackColor = Color.Transparent;
        this.group2Led3.SetBaseColor(SystemColors.Control);
        this.group2Led3.SetActiveColor(Color.Red);
        this.group2Led3.SetInactiveColor(Color.Green);
        this.group2Led3.Location = new Point(0x4b, 0x21);
    
        this.group2Led3.Name = StringTable.Get(1491445347);
        this.group2Led3.Size = new Size(0x11, 0x11);
        this.group2Led3.SetStyle(StatusLed.LedStyle.Round);
        this.group2Led3.TabIndex = 10;
        this.group2Led2.BackColor = Color.Transparent;
        this.group2Led2.SetBaseColor(SystemColors.Control);
        this.group2Led2.SetActiveColor(Color.Red);
        this.group2Led2.SetInactiveColor(Color.Green);
        this.group2Led2.Location = new Point(0x34, 0x21);
      
        this.group2Led2.Name = StringTable.Get(1491445653);
        this.group2Led2.Size = new Size(0x11, 0x11);
        this.group2Led2.SetStyle(StatusLed.LedStyle.Round);
        this.group2Led2.TabIndex = 7;
        this.group2Led1.BackColor = Color.Transparent;
        this.group2Led1.SetBaseColor(SystemColors.Control);
        this.group2Led1.SetActiveColor(Color.Red);
        this.group2Led1.SetInactiveColor(Color.Green);
        this.group2Led1.Location = new Point(0x1d, 0x21);
       
        this.group2Led1.Name = StringTable.Get(1491445639);
        this.group2Led1.Size = new Size(0x11, 0x11);
        this.group2Led1.SetStyle(StatusLed.LedStyle.Round);
        this.group2Led1.TabIndex = 4;
        this.group2Led0.BackColor = Color.Transparent;
        this.group2Led0.SetBaseColor(SystemColors.Control);
        this.group2Led0.SetActiveColor(Color.Red);
        this.group2Led0.SetInactiveColor(Color.Green);
        this.group2Led0.Location = new Point(6, 0x21);
       
        this.group2Led0.Name = StringTable.Get(1491445641);
        this.group2Led0.Size = new Size(0x11, 0x11);
        this.group2Led0.SetStyle(StatusLed.LedStyle.Round);
        this.group2Led0.TabIndex = 1;
        this.groupBox5.Controls.Add(this.group5Label7);
        this.groupBox5.Controls.Add(this.group5Label6);
        this.groupBox5.Controls.Add(this.group5Label5);
        this.groupBox5.Controls.Add(this.group5Label4);
        this.groupBox5.Controls.Add(this.group5Label3);
        this.groupBox5.Controls.Add(this.group5Label2);
        this.groupBox5.Controls.Add(this.group5Label1);
        this.groupBox5.Controls.Add(this.group5Label0);
        this.groupBox5.Controls.Add(this.group5Led7);
        this.groupBox5.Controls.Add(this.group5Led6);
        this.groupBox5.Controls.Add(this.group5Led5);
        this.groupBox5.Controls.Add(this.group5Led4);
        this.groupBox5.Controls.Add(this.group5Led3);
        this.groupBox5.Controls.Add(this.group5Led2);
        this.groupBox5.Controls.Add(this.group5Led1);
        this.groupBox5.Controls.Add(this.group5Led0);
        this.groupBox5.Location = new Point(12, 0x10c);

        this.groupBox5.Name = StringTable.Get(1491445691);
        this.groupBox5.Size = new Size(0xd5, 0x3a);
        this.groupBox5.TabIndex = 4;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = StringTable.Get(1491445676);
        this.group5Label7.AutoSize = true;
        this.group5Label7.Location = new Point(0xa9, 0x11);
        
        this.group5Label7.Name = StringTable.Get(1491445727);
        this.group5Label7.Size = new Size(13, 13);
        this.group5Label7.TabIndex = 14;
       
        this.group5Label7.Tag = StringTable.Get(1491420720);
        this.group5Label7.Text = StringTable.Get(1491442111);
        this.group5Label6.AutoSize = true;
        this.group5Label6.Location = new Point(0x92, 0x11);
        
        this.group5Label6.Name = StringTable.Get(1491445697);
        this.group5Label6.Size = new Size(13, 13);
        this.group5Label6.TabIndex = 12;
        
        this.group5Label6.Tag = StringTable.Get(1491420720);
        this.group5Label6.Text = StringTable.Get(1491442089);
        this.group5Label5.AutoSize = true;
        this.group5Label5.Location = new Point(0x7b, 0x11);
        
        this.group5Label5.Name = StringTable.Get(1491445747);
        this.group5Label5.Size = new Size(13, 13);
        this.group5Label5.TabIndex = 10;
    
        this.group5Label5.Tag = StringTable.Get(1491420720);
        this.group5Label5.Text = StringTable.Get(1491442115);
        this.group5Label4.AutoSize = true;
        this.group5Label4.Location = new Point(100, 0x11);
       
        this.group5Label4.Name = StringTable.Get(1491445733);
        this.group5Label4.Size = new Size(13, 13);
        this.group5Label4.TabIndex = 8;
        
        this.group5Label4.Tag = StringTable.Get(1491420720);
        this.group5Label4.Text = StringTable.Get(1491442173);
        this.group5Label3.AutoSize = true;
        this.group5Label3.Location = new Point(0x4d, 0x11);
       
        this.group5Label3.Name = StringTable.Get(1491445527);
        this.group5Label3.Size = new Size(13, 13);
        this.group5Label3.TabIndex = 6;
        
        this.group5Label3.Tag = StringTable.Get(1491420720);
        this.group5Label3.Text = StringTable.Get(1491441943);
        this.group5Label2.AutoSize = true;
        this.group5Label2.Location = new Point(0x36, 0x11);
        
        this.group5Label2.Name = StringTable.Get(1491445529);
        this.group5Label2.Size = new Size(13, 13);
        this.group5Label2.TabIndex = 4;
       
        this.group5Label2.Tag = StringTable.Get(1491420720);
        this.group5Label2.Text = StringTable.Get(1491441921);
        this.group5Label1.AutoSize = true;
        this.group5Label1.Location = new Point(0x1f, 0x11);
        this.group5Label1.Name = StringTable.Get(1491445515);
        this.group5Label1.Size = new Size(13, 13);
        this.group5Label1.TabIndex = 2;

        this.group5Label1.Tag = StringTable.Get(1491420720);
        this.group5Label1.Text = StringTable.Get(1491441979);
        this.group5Label0.AutoSize = true;
        this.group5Label0.Location = new Point(8, 0x11);

        this.group5Label0.Name = StringTable.Get(1491445565);
        this.group5Label0.Size = new Size(13, 13);
        this.group5Label0.TabIndex = 0;

        this.group5Label0.Tag = StringTable.Get(1491420720);
        this.group5Label0.Text = StringTable.Get(1491420720);
        this.group5Led7.BackColor = Color.Transparent;
        this.group5Led7.SetBaseColor(SystemColors.Control);
        this.group5Led7.SetActiveColor(Color.Red);
        this.group5Led7.SetInactiveColor(Color.Green);
        this.group5Led7.Location = new Point(0xa7, 0x21);

        this.group5Led7.Name = StringTable.Get(1491445551);
        this.group5Led7.Size = new Size(0x11, 0x11);
        this.group5Led7.SetStyle(StatusLed.LedStyle.Round);
        this.group5Led7.TabIndex = 15;
        this.group5Led6.BackColor = Color.Transparent;
        this.group5Led6.SetBaseColor(SystemColors.Control);
        this.group5Led6.SetActiveColor(Color.Red);
        this.group5Led6.SetInactiveColor(Color.Green);
        this.group5Led6.Location = new Point(0x90, 0x21);
       
        this.group5Led6.Name = StringTable.Get(1491445585);
        this.group5Led6.Size = new Size(0x11, 0x11);
        this.group5Led6.SetStyle(StatusLed.LedStyle.Round);
        this.group5Led6.TabIndex = 13;
        this.group5Led5.BackColor = Color.Transparent;
        this.group5Led5.SetBaseColor(SystemColors.Control);
        this.group5Led5.SetActiveColor(Color.Red);
        this.group5Led5.SetInactiveColor(Color.Green);
        this.group5Led5.Location = new Point(0x79, 0x21);
   
        this.group5Led5.Name = StringTable.Get(1491445571);
        this.group5Led5.Size = new Size(0x11, 0x11);
        this.group5Led5.SetStyle(StatusLed.LedStyle.Round);
        this.group5Led5.TabIndex = 11;
        this.group5Led4.BackColor = Color.Transparent;
        this.group5Led4.SetBaseColor(SystemColors.Control);
        this.group5Led4.SetActiveColor(Color.Red);
        this.group5Led4.SetInactiveColor(Color.Green);
        this.group5Led4.Location = new Point(0x62, 0x21);
     
        this.group5Led4.Name = StringTable.Get(1491445621);
        this.group5Led4.Size = new Size(0x11, 0x11);
        this.group5Led4.SetStyle(StatusLed.LedStyle.Round);
        this.group5Led4.TabIndex = 9;
        this.group5Led3.BackColor = Color.Transparent;
        this.group5Led3.SetBaseColor(SystemColors.Control);
        this.group5Led3.SetActiveColor(Color.Red);
        this.group5Led3.SetInactiveColor(Color.Green);
        this.group5Led3.Location = new Point(0x4b, 0x21);
        
        this.group5Led3.Name = StringTable.Get(1491445607);
        this.group5Led3.Size = new Size(0x11, 0x11);
        this.group5Led3.SetStyle(StatusLed.LedStyle.Round);
        this.group5Led3.TabIndex = 7;
        this.group5Led2.BackColor = Color.Transparent;
        this.group5Led2.SetBaseColor(SystemColors.Control);
        this.group5Led2.SetActiveColor(Color.Red);
        this.group5Led2.SetInactiveColor(Color.Green);
        this.group5Led2.Location = new Point(0x34, 0x21);
      
        this.group5Led2.Name = StringTable.Get(1491445609);
        this.group5Led2.Size = new Size(0x11, 0x11);
        this.group5Led2.SetStyle(StatusLed.LedStyle.Round);
        this.group5Led2.TabIndex = 5;
        this.group5Led1.BackColor = Color.Transparent;
        this.group5Led1.SetBaseColor(SystemColors.Control);
        this.group5Led1.SetActiveColor(Color.Red);
        this.group5Led1.SetInactiveColor(Color.Green);
        this.group5Led1.Location = new Point(0x1d, 0x21);

        this.group5Led1.Name = StringTable.Get(1491444891);
        this.group5Led1.Size = new Size(0x11, 0x11);
        this.group5Led1.SetStyle(StatusLed.LedStyle.Round);
        this.group5Led1.TabIndex = 3;
        this.group5Led0.BackColor = Color.Transparent;
        this.group5Led0.SetBaseColor(SystemColors.Control);
        this.group5Led0.SetActiveColor(Color.Red);
        this.group5Led0.SetInactiveColor(Color.Green);
        this.group5Led0.Location = new Point(6, 0x21);
        
        this.group5Led0.Name = StringTable.Get(1491444877);
        this.group5Led0.Size = new Size(0x11, 0x11);
        this.group5Led0.SetStyle(StatusLed.LedStyle.Round);
        this.group5Led0.TabIndex = 1;
        this.groupBox3.Controls.Add(this.group3Label7);
        this.groupBox3.Controls.Add(this.group3Label6);
        this.groupBox3.Controls.Add(this.group3Label5);
        this.groupBox3.Controls.Add(this.group3Label4);
        this.groupBox3.Controls.Add(this.group3Label3);
        this.groupBox3.Controls.Add(this.group3Label2);
        this.groupBox3.Controls.Add(this.group3Label1);
        this.groupBox3.Controls.Add(this.group3Label0);
        this.groupBox3.Controls.Add(this.group3Led7);
        this.groupBox3.Controls.Add(this.group3Led6);
        this.groupBox3.Controls.Add(this.group3Led5);
        this.groupBox3.Controls.Add(this.group3Led4);
        this.groupBox3.Controls.Add(this.group3Led3);
        this.groupBox3.Controls.Add(this.group3Led2);
        this.groupBox3.Controls.Add(this.group3Led1);
        this.groupBox3.Controls.Add(this.group3Led0);
        this.groupBox3.Location = new Point(12, 140);

        this.groupBox3.Name = StringTable.Get(1491444927);
        this.groupBox3.Size = new Size(0xd5, 0x3a);
        this.groupBox3.TabIndex = 2;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = StringTable.Get(1491444897);
        this.group3Label7.AutoSize = true;
        this.group3Label7.Location = new Point(0xa9, 0x11);

        this.group3Label7.Name = StringTable.Get(1491444949);
        this.group3Label7.Size = new Size(13, 13);
        this.group3Label7.TabIndex = 14;
       
        this.group3Label7.Tag = StringTable.Get(1491420720);
        this.group3Label7.Text = StringTable.Get(1491442111);
        this.group3Label6.AutoSize = true;
        this.group3Label6.Location = new Point(0x92, 0x11);
        
        this.group3Label6.Name = StringTable.Get(1491444952);
        this.group3Label6.Size = new Size(13, 13);
        this.group3Label6.TabIndex = 12;
        
        this.group3Label6.Tag = StringTable.Get(1491420720);
        this.group3Label6.Text = StringTable.Get(1491442089);
        this.group3Label5.AutoSize = true;
        this.group3Label5.Location = new Point(0x7b, 0x11);
        
        this.group3Label5.Name = StringTable.Get(1491444939);
        this.group3Label5.Size = new Size(13, 13);
        this.group3Label5.TabIndex = 10;
      
        this.group3Label5.Tag = StringTable.Get(1491420720);
        this.group3Label5.Text = StringTable.Get(1491442115);
        this.group3Label4.AutoSize = true;
        this.group3Label4.Location = new Point(100, 0x11);
     
        this.group3Label4.Name = StringTable.Get(1491444990);
        this.group3Label4.Size = new Size(13, 13);
        this.group3Label4.TabIndex = 8;
     
        this.group3Label4.Tag = StringTable.Get(1491420720);
        this.group3Label4.Text = StringTable.Get(1491442173);
        this.group3Label3.AutoSize = true;
        this.group3Label3.Location = new Point(0x4d, 0x11);
      
        this.group3Label3.Name = StringTable.Get(1491444961);
        this.group3Label3.Size = new Size(13, 13);
        this.group3Label3.TabIndex = 6;
      
        this.group3Label3.Tag = StringTable.Get(1491420720);
        this.group3Label3.Text = StringTable.Get(1491441943);
        this.group3Label2.AutoSize = true;
        this.group3Label2.Location = new Point(0x36, 0x11);
        
        this.group3Label2.Name = StringTable.Get(1491444756);
        this.group3Label2.Size = new Size(13, 13);
        this.group3Label2.TabIndex = 4;
     
        this.group3Label2.Tag = StringTable.Get(1491420720);
        this.group3Label2.Text = StringTable.Get(1491441921);
        this.group3Label1.AutoSize = true;
        this.group3Label1.Location = new Point(0x1f, 0x11);
        
        this.group3Label1.Name = StringTable.Get(1491444743);
        this.group3Label1.Size = new Size(13, 13);
        this.group3Label1.TabIndex = 2;
        this.group3Label1.Tag = StringTable.Get(1491420720);
        this.group3Label1.Text = StringTable.Get(1491441979);
        this.group3Label0.AutoSize = true;
        this.group3Label0.Location = new Point(8, 0x11);

        this.group3Label0.Name = StringTable.Get(1491444746);
        this.group3Label0.Size = new Size(13, 13);
        this.group3Label0.TabIndex = 0;
        this.group3Label0.Tag = StringTable.Get(1491420720);
        this.group3Label0.Text = StringTable.Get(1491420720);
        this.group3Led7.BackColor = Color.Transparent;
        this.group3Led7.SetBaseColor(SystemColors.Control);
        this.group3Led7.SetActiveColor(Color.Red);
        this.group3Led7.SetInactiveColor(Color.Green);
        this.group3Led7.Location = new Point(0xa7, 0x21);
       
        this.group3Led7.Name = StringTable.Get(1491444797);
        this.group3Led7.Size = new Size(0x11, 0x11);
        this.group3Led7.SetStyle(StatusLed.LedStyle.Round);
        this.group3Led7.TabIndex = 15;
        this.group3Led6.BackColor = Color.Transparent;
        this.group3Led6.SetBaseColor(SystemColors.Control);
        this.group3Led6.SetActiveColor(Color.Red);
        this.group3Led6.SetInactiveColor(Color.Green);
        this.group3Led6.Location = new Point(0x90, 0x21);
      
        this.group3Led6.Name = StringTable.Get(1491444768);
        this.group3Led6.Size = new Size(0x11, 0x11);
        this.group3Led6.SetStyle(StatusLed.LedStyle.Round);
        this.group3Led6.TabIndex = 13;
        this.group3Led5.BackColor = Color.Transparent;
        this.group3Led5.SetBaseColor(SystemColors.Control);
        this.group3Led5.SetActiveColor(Color.Red);
        this.group3Led5.SetInactiveColor(Color.Green);
        this.group3Led5.Location = new Point(0x79, 0x21);
       
        this.group3Led5.Name = StringTable.Get(1491444819);
        this.group3Led5.Size = new Size(0x11, 0x11);
        this.group3Led5.SetStyle(StatusLed.LedStyle.Round);
        this.group3Led5.TabIndex = 11;
        this.group3Led4.BackColor = Color.Transparent;
        this.group3Led4.SetBaseColor(SystemColors.Control);
        this.group3Led4.SetActiveColor(Color.Red);
        this.group3Led4.SetInactiveColor(Color.Green);
        this.group3Led4.Location = new Point(0x62, 0x21);
        
        this.group3Led4.Name = StringTable.Get(1491444806);
        this.group3Led4.Size = new Size(0x11, 0x11);
        this.group3Led4.SetStyle(StatusLed.LedStyle.Round);
        this.group3Led4.TabIndex = 9;
        this.group3Led3.BackColor = Color.Transparent;
        this.group3Led3.SetBaseColor(SystemColors.Control);
        this.group3Led3.SetActiveColor(Color.Red);
        this.group3Led3.SetInactiveColor(Color.Green);
        this.group3Led3.Location = new Point(0x4b, 0x21);
        
        this.group3Led3.Name = StringTable.Get(1491444809);
        this.group3Led3.Size = new Size(0x11, 0x11);
        this.group3Led3.SetStyle(StatusLed.LedStyle.Round);
        this.group3Led3.TabIndex = 7;
        this.group3Led2.BackColor = Color.Transparent;
        this.group3Led2.SetBaseColor(SystemColors.Control);
        this.group3Led2.SetActiveColor(Color.Red);
        this.group3Led2.SetInactiveColor(Color.Green);
        this.group3Led2.Location = new Point(0x34, 0x21);
      
        this.group3Led2.Name = StringTable.Get(1491444860);
        this.group3Led2.Size = new Size(0x11, 0x11);
        this.group3Led2.SetStyle(StatusLed.LedStyle.Round);
        this.group3Led2.TabIndex = 5;
        this.group3Led1.BackColor = Color.Transparent;
        this.group3Led1.SetBaseColor(SystemColors.Control);
        this.group3Led1.SetActiveColor(Color.Red);
        this.group3Led1.SetInactiveColor(Color.Green);
        this.group3Led1.Location = new Point(0x1d, 0x21);
      
        this.group3Led1.Name = StringTable.Get(1491444847);
        this.group3Led1.Size = new Size(0x11, 0x11);
        this.group3Led1.SetStyle(StatusLed.LedStyle.Round);
        this.group3Led1.TabIndex = 3;
        this.group3Led0.BackColor = Color.Transparent;
        this.group3Led0.SetBaseColor(SystemColors.Control);
        this.group3Led0.SetActiveColor(Color.Red);
        this.group3Led0.SetInactiveColor(Color.Green);
        this.group3Led0.Location = new Point(6, 0x21);
       
        this.group3Led0.Name = StringTable.Get(1491445138);
        this.group3Led0.Size = new Size(0x11, 0x11);
        this.group3Led0.SetStyle(StatusLed.LedStyle.Round);
        this.group3Led0.TabIndex = 1;
        this.groupBox4.Controls.Add(this.group4Label7);
        this.groupBox4.Controls.Add(this.group4Label6);
        this.groupBox4.Controls.Add(this.group4Label5);
        this.groupBox4.Controls.Add(this.group4Label4);
        this.groupBox4.Controls.Add(this.group4Label3);
        this.groupBox4.Controls.Add(this.group4Label2);
        this.groupBox4.Controls.Add(this.group4Label1);
        this.groupBox4.Controls.Add(this.group4Label0);
        this.groupBox4.Controls.Add(this.group4Led7);
        this.groupBox4.Controls.Add(this.group4Led6);
        this.groupBox4.Controls.Add(this.group4Led5);
        this.groupBox4.Controls.Add(this.group4Led4);
        this.groupBox4.Controls.Add(this.group4Led3);
        this.groupBox4.Controls.Add(this.group4Led2);
        this.groupBox4.Controls.Add(this.group4Led1);
        this.groupBox4.Controls.Add(this.group4Led0);
        this.groupBox4.Location = new Point(12, 0xcc);
      
        this.groupBox4.Name = StringTable.Get(1491445125);
        this.groupBox4.Size = new Size(0xd5, 0x3a);
        this.groupBox4.TabIndex = 3;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = StringTable.Get(1491445173);
        this.group4Label7.AutoSize = true;
        this.group4Label7.Location = new Point(0xa9, 0x11);
        
        this.group4Label7.Name = StringTable.Get(1491445159);
        this.group4Label7.Size = new Size(13, 13);
        this.group4Label7.TabIndex = 14;
      
        this.group4Label7.Tag = StringTable.Get(1491420720);
        this.group4Label7.Text = StringTable.Get(1491442111);
        this.group4Label6.AutoSize = true;
        this.group4Label6.Location = new Point(0x92, 0x11);
       
        this.group4Label6.Name = StringTable.Get(1491445160);
        this.group4Label6.Size = new Size(13, 13);
        this.group4Label6.TabIndex = 12;
      
        this.group4Label6.Tag = StringTable.Get(1491420720);
        this.group4Label6.Text = StringTable.Get(1491442089);
        this.group4Label5.AutoSize = true;
        this.group4Label5.Location = new Point(0x7b, 0x11);
       
        this.group4Label5.Name = StringTable.Get(1491445209);
        this.group4Label5.Size = new Size(13, 13);
        this.group4Label5.TabIndex = 10;
      
        this.group4Label5.Tag = StringTable.Get(1491420720);
        this.group4Label5.Text = StringTable.Get(1491442115);
        this.group4Label4.AutoSize = true;
        this.group4Label4.Location = new Point(100, 0x11);
     
        this.group4Label4.Name = StringTable.Get(1491445194);
        this.group4Label4.Size = new Size(13, 13);
        this.group4Label4.TabIndex = 8;
     
        this.group4Label4.Tag = StringTable.Get(1491420720);
        this.group4Label4.Text = StringTable.Get(1491442173);
        this.group4Label3.AutoSize = true;
        this.group4Label3.Location = new Point(0x4d, 0x11);
        
        this.group4Label3.Name = StringTable.Get(1491445243);
        this.group4Label3.Size = new Size(13, 13);
        this.group4Label3.TabIndex = 6;
      
        this.group4Label3.Tag = StringTable.Get(1491420720);
        this.group4Label3.Text = StringTable.Get(1491441943);
        this.group4Label2.AutoSize = true;
        this.group4Label2.Location = new Point(0x36, 0x11);
        
        this.group4Label2.Name = StringTable.Get(1491445228);
        this.group4Label2.Size = new Size(13, 13);
        this.group4Label2.TabIndex = 4;
      
        this.group4Label2.Tag = StringTable.Get(1491420720);
        this.group4Label2.Text = StringTable.Get(1491441921);
        this.group4Label1.AutoSize = true;
        this.group4Label1.Location = new Point(0x1f, 0x11);

        this.group4Label1.Name = StringTable.Get(1491445021);
        this.group4Label1.Size = new Size(13, 13);
        this.group4Label1.TabIndex = 2;
        this.group4Label1.Tag = StringTable.Get(1491420720);
        this.group4Label1.Text = StringTable.Get(1491441979);
        this.group4Label0.AutoSize = true;
        this.group4Label0.Location = new Point(8, 0x11);
  
        this.group4Label0.Name = StringTable.Get(1491445006);
        this.group4Label0.Size = new Size(13, 13);
        this.group4Label0.TabIndex = 0;
        this.group4Label0.Tag = StringTable.Get(1491420720);
        this.group4Label0.Text = StringTable.Get(1491420720);
        this.group4Led7.BackColor = Color.Transparent;
        this.group4Led7.SetBaseColor(SystemColors.Control);
        this.group4Led7.SetActiveColor(Color.Red);
        this.group4Led7.SetInactiveColor(Color.Green);
        this.group4Led7.Location = new Point(0xa7, 0x21);
      
        this.group4Led7.Name = StringTable.Get(1491445055);
        this.group4Led7.Size = new Size(0x11, 0x11);
        this.group4Led7.SetStyle(StatusLed.LedStyle.Round);
        this.group4Led7.TabIndex = 15;
        this.group4Led6.BackColor = Color.Transparent;
        this.group4Led6.SetBaseColor(SystemColors.Control);
        this.group4Led6.SetActiveColor(Color.Red);
        this.group4Led6.SetInactiveColor(Color.Green);
        this.group4Led6.Location = new Point(0x90, 0x21);
        
        this.group4Led6.Name = StringTable.Get(1491445024);
        this.group4Led6.Size = new Size(0x11, 0x11);
        this.group4Led6.SetStyle(StatusLed.LedStyle.Round);
        this.group4Led6.TabIndex = 13;
        this.group4Led5.BackColor = Color.Transparent;
        this.group4Led5.SetBaseColor(SystemColors.Control);
        this.group4Led5.SetActiveColor(Color.Red);
        this.group4Led5.SetInactiveColor(Color.Green);
        this.group4Led5.Location = new Point(0x79, 0x21);
       
        this.group4Led5.Name = StringTable.Get(1491445073);
        this.group4Led5.Size = new Size(0x11, 0x11);
        this.group4Led5.SetStyle(StatusLed.LedStyle.Round);
        this.group4Led5.TabIndex = 11;
        this.group4Led4.BackColor = Color.Transparent;
        this.group4Led4.SetBaseColor(SystemColors.Control);
        this.group4Led4.SetActiveColor(Color.Red);
        this.group4Led4.SetInactiveColor(Color.Green);
        this.group4Led4.Location = new Point(0x62, 0x21);
       
        this.group4Led4.Name = StringTable.Get(1491445058);
        this.group4Led4.Size = new Size(0x11, 0x11);
        this.group4Led4.SetStyle(StatusLed.LedStyle.Round);
        this.group4Led4.TabIndex = 9;
        this.group4Led3.BackColor = Color.Transparent;
        this.group4Led3.SetBaseColor(SystemColors.Control);
        this.group4Led3.SetActiveColor(Color.Red);
        this.group4Led3.SetInactiveColor(Color.Green);
        this.group4Led3.Location = new Point(0x4b, 0x21);
      
        this.group4Led3.Name = StringTable.Get(1491445107);
        this.group4Led3.Size = new Size(0x11, 0x11);
        this.group4Led3.SetStyle(StatusLed.LedStyle.Round);
        this.group4Led3.TabIndex = 7;
        this.group4Led2.BackColor = Color.Transparent;
        this.group4Led2.SetBaseColor(SystemColors.Control);
        this.group4Led2.SetActiveColor(Color.Red);
        this.group4Led2.SetInactiveColor(Color.Green);
        this.group4Led2.Location = new Point(0x34, 0x21);
       
        this.group4Led2.Name = StringTable.Get(1491445092);
        this.group4Led2.Size = new Size(0x11, 0x11);
        this.group4Led2.SetStyle(StatusLed.LedStyle.Round);
        this.group4Led2.TabIndex = 5;
        this.group4Led1.BackColor = Color.Transparent;
        this.group4Led1.SetBaseColor(SystemColors.Control);
        this.group4Led1.SetActiveColor(Color.Red);
        this.group4Led1.SetInactiveColor(Color.Green);
        this.group4Led1.Location = new Point(0x1d, 0x21);
      
        this.group4Led1.Name = StringTable.Get(1491444373);
        this.group4Led1.Size = new Size(0x11, 0x11);
        this.group4Led1.SetStyle(StatusLed.LedStyle.Round);
        this.group4Led1.TabIndex = 3;
        this.group4Led0.BackColor = Color.Transparent;
        this.group4Led0.SetBaseColor(SystemColors.Control);
        this.group4Led0.SetActiveColor(Color.Red);
        this.group4Led0.SetInactiveColor(Color.Green);
        this.group4Led0.Location = new Point(6, 0x21);
      
        this.group4Led0.Name = StringTable.Get(1491444358);
        this.group4Led0.Size = new Size(0x11, 0x11);
        this.group4Led0.SetStyle(StatusLed.LedStyle.Round);
        this.group4Led0.TabIndex = 1;
        this.group1ExtraLed.BackColor = Color.Transparent;
        this.group1ExtraLed.SetBaseColor(SystemColors.Control);
        this.group1ExtraLed.SetActiveColor(Color.Red);
        this.group1ExtraLed.SetInactiveColor(Color.Green);
        this.group1ExtraLed.Location = new Point(190, 0x21);

        this.group1ExtraLed.Name = StringTable.Get(1491444407);
        this.group1ExtraLed.Size = new Size(0x11, 0x11);
        this.group1ExtraLed.SetStyle(StatusLed.LedStyle.Round);
        this.group1ExtraLed.TabIndex = 0x18;
        this.group1ExtraLabel.AutoSize = true;
        this.group1ExtraLabel.Location = new Point(0xc0, 0x11);
        this.group1ExtraLabel.Name = StringTable.Get(1491444409);
        this.group1ExtraLabel.Size = new Size(14, 13);
        this.group1ExtraLabel.TabIndex = 25;

        this.group1ExtraLabel.Tag = StringTable.Get(1491420720);
        this.group1ExtraLabel.Text = StringTable.Get(1491416751);
        this.group2ExtraLabel.AutoSize = true;
        this.group2ExtraLabel.Location = new Point(0xc0, 0x11);

        this.group2ExtraLabel.Name = StringTable.Get(1491444395);
        this.group2ExtraLabel.Size = new Size(14, 13);
        this.group2ExtraLabel.TabIndex = 0x1b;

        this.group2ExtraLabel.Tag = StringTable.Get(1491420720);
        this.group2ExtraLabel.Text = StringTable.Get(1491416751);
        this.group2ExtraLed.BackColor = Color.Transparent;
        this.group2ExtraLed.SetBaseColor(SystemColors.Control);
        this.group2ExtraLed.SetActiveColor(Color.Red);
        this.group2ExtraLed.SetInactiveColor(Color.Green);
        this.group2ExtraLed.Location = new Point(190, 0x21);

        this.group2ExtraLed.Name = StringTable.Get(1491444445);
        this.group2ExtraLed.Size = new Size(0x11, 0x11);
        this.group2ExtraLed.SetStyle(StatusLed.LedStyle.Round);
        this.group2ExtraLed.TabIndex = 26;
        base.AcceptButton = this.okButton;
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(0xeb, 0x169);
        base.Controls.Add(this.groupBox4);
        base.Controls.Add(this.groupBox3);
        base.Controls.Add(this.groupBox5);
        base.Controls.Add(this.groupBox2);
        base.Controls.Add(this.groupBox1);
        base.Controls.Add(this.okButton);

        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;

        base.Name = StringTable.Get(1491444431);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1491439244);
        base.Shown += new EventHandler(this.StatusFlagsForm_Shown);
        base.FormClosing += new FormClosingEventHandler(this.StatusFlagsForm_FormClosing);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        base.ResumeLayout(false);
    }
}
