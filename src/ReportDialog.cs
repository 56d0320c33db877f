using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The information window: the logo, a text, the version and date lines, and the device details
/// below them.
/// </summary>
public sealed class ReportDialog : Form
{
	private PictureBox pbLogo;
	private Label lblText;
	private Label lblVersion;
	private Label lblDate;
	private TextBox txtContent;
	private Button btnOK;

	public ReportDialog(Image logo, string text, string version, string date, string content)
	{
		InitializeComponent();
		if (AppContext.HasFormBinder())
		{
			FormBinder formBinder = new FormBinder();
			formBinder.SetSource(AppContext.GetFormBinderSource());
			formBinder.Apply(this);
		}
		Text = AppContext.GetTitle();
		pbLogo.Image = logo;
		lblText.Text = text;
		lblVersion.Text = version;
		lblDate.Text = date;
		txtContent.Text = content;
	}

	private void InitializeComponent()
	{
		pbLogo = new PictureBox();
		lblText = new Label();
		lblVersion = new Label();
		lblDate = new Label();
		txtContent = new TextBox();
		btnOK = new Button();
		SuspendLayout();
		pbLogo.Name = "pbLogo";
		pbLogo.Location = new Point(12, 12);
		pbLogo.Size = new Size(96, 96);
		pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
		lblText.Name = "lblText";
		lblText.Location = new Point(120, 12);
		lblText.Size = new Size(300, 40);
		lblVersion.Name = "lblVersion";
		lblVersion.Location = new Point(120, 56);
		lblVersion.Size = new Size(300, 20);
		lblDate.Name = "lblDate";
		lblDate.Location = new Point(120, 80);
		lblDate.Size = new Size(300, 20);
		txtContent.Name = "txtContent";
		txtContent.Multiline = true;
		txtContent.ReadOnly = true;
		txtContent.ScrollBars = ScrollBars.Vertical;
		txtContent.Location = new Point(12, 116);
		txtContent.Size = new Size(408, 80);
		btnOK.Name = "btnOK";
		btnOK.Text = "OK";
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Location = new Point(345, 205);
		btnOK.Size = new Size(75, 23);
		Controls.Add(pbLogo);
		Controls.Add(lblText);
		Controls.Add(lblVersion);
		Controls.Add(lblDate);
		Controls.Add(txtContent);
		Controls.Add(btnOK);
		AcceptButton = btnOK;
		CancelButton = btnOK;
		ClientSize = new Size(432, 240);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Name = "ReportDialog";
		ResumeLayout(false);
	}
}
