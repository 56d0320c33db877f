/*
 * Modal prompt for one decimal number. The constructor lays out a label, a four-decimal
 * NumericUpDown and OK and Cancel buttons, and applies a FormBinder when localization is enabled.
 * ShowWithValue localizes the captions, loads the value converted to the current display units and
 * blocks until the dialog closes. GetValue then reads the box back in the display units current at
 * that moment.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using CncMachine;

public sealed class NumberPromptDialog:Form {
    private IContainer components;
    private NumericUpDown valueInput;
    private Label valueLabel;
    private GroupBox groupBox;
    private Button okButton;
    private Button cancelButton;
    public NumberPromptDialog() {
        InitializeComponent();
        if (AppContext.IsLocalizationEnabled()) {
            FormBinder binder=new FormBinder();
            binder.SetSource(AppContext.GetFormBinderSource());
            binder.Apply(this);
        }
    }
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (this.components!=null) {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
	private void InitializeComponent(){
		this.valueInput=new NumericUpDown();
		this.valueLabel=new Label();
		this.groupBox=new GroupBox();
		this.okButton=new Button();
		this.cancelButton=new Button();
		this.valueInput.BeginInit();
		this.groupBox.SuspendLayout();
		base.SuspendLayout();
		this.valueInput.DecimalPlaces=4;
		this.valueInput.Location=new Point(16,32);
		NumericUpDown num=this.valueInput;
		int[] bits=new int[4];
		bits[0]=0x186a0;
		num.Maximum=new decimal(bits);
		NumericUpDown num2=this.valueInput;
		int[] bits2=new int[4];
		bits2[0]=0x186a0;
		bits2[3]=-2147483648;
		num2.Minimum=new decimal(bits2);
		this.valueInput.Name=StringTable.Get(1491440178);
		this.valueInput.Size=new Size(118,20);
		this.valueInput.TabIndex=1;
		this.valueLabel.AutoSize=true;
		this.valueLabel.Location=new Point(13,16);
		this.valueLabel.Name=StringTable.Get(1491440162);
		this.valueLabel.Size=new Size(38,13);
		this.valueLabel.TabIndex=0;
		this.valueLabel.Text=StringTable.Get(1491457863);
		this.groupBox.Controls.Add(this.valueInput);
		this.groupBox.Controls.Add(this.valueLabel);
		this.groupBox.Location=new Point(12,12);
		this.groupBox.Name=StringTable.Get(1491414360);
		this.groupBox.Size=new Size(155,87);
		this.groupBox.TabIndex=0;
		this.groupBox.TabStop=false;
		this.okButton.DialogResult=DialogResult.OK;
		this.okButton.Location=new Point(12,105);
		this.okButton.Name=StringTable.Get(1491424859);
		this.okButton.Size=new Size(75,23);
		this.okButton.TabIndex=1;
		this.okButton.Text=StringTable.Get(1491424847);
		this.okButton.UseVisualStyleBackColor=true;
		this.cancelButton.DialogResult=DialogResult.Cancel;
		this.cancelButton.Location=new Point(93,105);
		this.cancelButton.Name=StringTable.Get(1491424824);
		this.cancelButton.Size=new Size(75,23);
		this.cancelButton.TabIndex=2;
		this.cancelButton.Tag=StringTable.Get(1491420720);
		this.cancelButton.Text=StringTable.Get(1491424808);
		this.cancelButton.UseVisualStyleBackColor=true;
		base.AcceptButton=this.okButton;
		this.AutoScaleMode=AutoScaleMode.None;
		base.CancelButton=this.cancelButton;
		base.ClientSize=new Size(179,140);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.groupBox);
		base.FormBorderStyle=FormBorderStyle.FixedToolWindow;
		base.MaximizeBox=false;
		base.MinimizeBox=false;
		base.Name=StringTable.Get(1491440210);
		base.ShowIcon=false;
		base.ShowInTaskbar=false;
		base.StartPosition=FormStartPosition.CenterParent;
		this.Text=StringTable.Get(1491440205);
		this.valueInput.EndInit();
		this.groupBox.ResumeLayout(false);
		this.groupBox.PerformLayout();
		base.ResumeLayout(false);
	}
	public DialogResult ShowWithValue(Form owner,VALUE value,double reserved){
		char[] array=new char[2];
		array[0]=' ';
		array[1]='.';
		// Trim strips spaces and periods from both ends of the localized title.
		base.Text=ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx,StringTable.Get(1491440210),null).Trim(array);
		this.okButton.Text=AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx,StringTable.Get(1491424859),this.okButton.Text);
		this.cancelButton.Text=AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx,StringTable.Get(1491424824),this.cancelButton.Text);
		this.valueLabel.Text=ResourceText.LocalizeOrDefault(AppSettings.GetSettings().LanguageIdx,StringTable.Get(1491440231),StringTable.Get(1491457863));
		// NumericUpDown throws ArgumentOutOfRangeException for a Value outside Minimum and
		// Maximum. InitializeComponent sets these to ±100000 from decimal bits: low word 100000,
		// with the sign bit in element 3 for the minimum.
		this.valueInput.Value=Convert.ToDecimal((double)value.ToVALUE(AppSettings.GetDisplayUnits()));
		base.TopMost=true;
		return base.ShowDialog(owner);
	}
	public CncMachine.VALUE GetValue(){
		return new CncMachine.VALUE(Convert.ToDouble(this.valueInput.Value),AppSettings.GetDisplayUnits());
	}
}
