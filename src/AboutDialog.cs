using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The about window: the program's title and version.
/// </summary>
public sealed class AboutDialog : Form
{
	private Label lblTitle;
	private Label lblVersion;
	private Button btnOK;

	public AboutDialog()
	{
		InitializeComponent();
		if (AppContext.HasFormBinder())
		{
			FormBinder formBinder = new FormBinder();
			formBinder.SetSource(AppContext.GetFormBinderSource());
			formBinder.Apply(this);
		}
	}

	public DialogResult ShowFor(Form owner)
	{
		Text = AppContext.GetTitle();
		lblTitle.Text = AppContext.GetTitle();
		lblVersion.Text = "Version " + MathHelpers.GetAssemblyVersion(GetType());
		return ShowDialog(owner);
	}

	private void InitializeComponent()
	{
		lblTitle = new Label();
		lblVersion = new Label();
		btnOK = new Button();
		SuspendLayout();
		lblTitle.Name = "lblTitle";
		lblTitle.Location = new Point(12, 12);
		lblTitle.Size = new Size(300, 20);
		lblVersion.Name = "lblVersion";
		lblVersion.Location = new Point(12, 38);
		lblVersion.Size = new Size(300, 20);
		btnOK.Name = "btnOK";
		btnOK.Text = "OK";
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Location = new Point(237, 70);
		btnOK.Size = new Size(75, 23);
		Controls.Add(lblTitle);
		Controls.Add(lblVersion);
		Controls.Add(btnOK);
		AcceptButton = btnOK;
		CancelButton = btnOK;
		ClientSize = new Size(324, 105);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Name = "AboutDialog";
		ResumeLayout(false);
	}
}
