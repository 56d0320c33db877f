/*
 * Modal OK/Cancel dialog holding an empty group box. The constructor builds the layout and applies
 * a FormBinder when localization is enabled. ShowLocalized translates the title and button
 * captions for the current language and shows the form topmost over its owner. GetInputText
 * returns the stored text, or a fixed table string when that text is null or empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using CncMachine;

public sealed class TextPromptDialog:Form {
    private IContainer components;
    private GroupBox groupBox;
    private Button okButton;
    private Button cancelButton;
    public TextPromptDialog() {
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
		this.groupBox=new GroupBox();
		this.okButton=new Button();
		this.cancelButton=new Button();
		base.SuspendLayout();
		this.groupBox.Location=new Point(12,12);
		this.groupBox.Name=StringTable.Get(1491453167);
		this.groupBox.Size=new Size(313,231);
		this.groupBox.TabIndex=0;
		this.groupBox.TabStop=false;
		this.okButton.DialogResult=DialogResult.OK;
		this.okButton.Location=new Point(169,249);
		this.okButton.Name=StringTable.Get(1491424859);
		this.okButton.Size=new Size(75,23);
		this.okButton.TabIndex=1;
		this.okButton.Tag=StringTable.Get(1491420720);
		this.okButton.Text=StringTable.Get(1491424847);
		this.okButton.UseVisualStyleBackColor=true;
		this.cancelButton.DialogResult=DialogResult.Cancel;
		this.cancelButton.Location=new Point(250,249);
		this.cancelButton.Name=StringTable.Get(1491424824);
		this.cancelButton.Size=new Size(75,23);
		this.cancelButton.TabIndex=1;
		this.cancelButton.Tag=StringTable.Get(1491420720);
		this.cancelButton.Text=StringTable.Get(1491424808);
		this.cancelButton.UseVisualStyleBackColor=true;
		base.AcceptButton=this.okButton;
		this.AutoScaleMode=AutoScaleMode.None;
		base.CancelButton=this.cancelButton;
		base.ClientSize=new Size(339,282);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.groupBox);
		base.FormBorderStyle=FormBorderStyle.FixedToolWindow;
		base.MaximizeBox=false;
		base.MinimizeBox=false;
		base.Name=StringTable.Get(1491440359);
		base.ShowIcon=false;
		base.ShowInTaskbar=false;
		base.StartPosition=FormStartPosition.CenterParent;
		this.Text=StringTable.Get(1491440159);
		base.ResumeLayout(false);
	}
	/// <summary>
	/// Each Translate call passes the control's current text as the default, so a key with no
	/// translation leaves the caption as built.
	/// </summary>
	public DialogResult ShowLocalized(Form owner){
		base.Text=AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx,StringTable.Get(1491440359),base.Text);
		this.okButton.Text=AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx,StringTable.Get(1491424859),this.okButton.Text);
		this.cancelButton.Text=AppContext.GetResourceCatalog().Translate(AppSettings.GetSettings().LanguageIdx,StringTable.Get(1491424824),this.cancelButton.Text);
		base.TopMost=true;
		return base.ShowDialog(owner);
	}
	public string GetInputText(){
		if (!string.IsNullOrEmpty(this.inputText)){
			return this.inputText;
		}
		return StringTable.Get(1491440128);
	}
	private string inputText;
	public void WriteDiagnostics(TextWriter writer){
	}
}
