using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Writes a spiral milling program: from the safe height to the depth at the start radius, then
/// an outward spiral around the centre that grows by the pitch every turn up to the end radius,
/// drawn as straight segments, and back to the safe height.
/// </summary>
public sealed class SpiralExportDialog : Form
{
	private NumericUpDown numCenterX;
	private NumericUpDown numCenterY;
	private NumericUpDown numStartRadius;
	private NumericUpDown numEndRadius;
	private NumericUpDown numPitch;
	private NumericUpDown numSegments;
	private NumericUpDown numSafeZ;
	private NumericUpDown numDepthZ;
	private NumericUpDown numFeedRate;
	private NumericUpDown numPlungeRate;
	private Button btnOK;
	private Button btnCancel;
	private Stream outputStream;

	public SpiralExportDialog()
	{
		InitializeComponent();
		if (AppContext.HasFormBinder())
		{
			FormBinder formBinder = new FormBinder();
			formBinder.SetSource(AppContext.GetFormBinderSource());
			formBinder.Apply(this);
		}
	}

	public DialogResult ShowExportDialog(Form owner, Stream stream)
	{
		outputStream = stream;
		return ShowDialog(owner);
	}

	/// <summary>Writes the program to the stream given to ShowExportDialog.</summary>
	public void WriteProgram()
	{
		double centerX = (double)numCenterX.Value;
		double centerY = (double)numCenterY.Value;
		double startRadius = (double)numStartRadius.Value;
		double endRadius = (double)numEndRadius.Value;
		double pitch = (double)numPitch.Value;
		int segments = (int)numSegments.Value;
		StreamWriter writer = new StreamWriter(outputStream);
		writer.WriteLine("(Spiral)");
		writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G00 Z{0:0.####}", numSafeZ.Value));
		writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G00 X{0:0.####} Y{1:0.####}", centerX + startRadius, centerY));
		writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 Z{0:0.####} F{1:0.####}", numDepthZ.Value, numPlungeRate.Value));
		writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "F{0:0.####}", numFeedRate.Value));
		double radius = startRadius;
		for (int step = 1; radius < endRadius; step++)
		{
			double angle = 2.0 * Math.PI * step / segments;
			radius = Math.Min(startRadius + pitch * step / segments, endRadius);
			writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G01 X{0:0.####} Y{1:0.####}", centerX + radius * Math.Cos(angle), centerY + radius * Math.Sin(angle)));
		}
		writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "G00 Z{0:0.####}", numSafeZ.Value));
		writer.Flush();
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		WriteProgram();
	}

	private NumericUpDown AddField(string name, string text, int row, decimal value, int decimals, decimal minimum)
	{
		Label label = new Label();
		label.Text = text;
		label.AutoSize = true;
		label.Location = new Point(12, 17 + row * 26);
		Controls.Add(label);
		NumericUpDown box = new NumericUpDown();
		box.Name = name;
		box.DecimalPlaces = decimals;
		box.Minimum = minimum;
		box.Maximum = 100000;
		box.Value = value;
		box.Location = new Point(130, 14 + row * 26);
		box.Size = new Size(100, 20);
		box.TextAlign = HorizontalAlignment.Right;
		Controls.Add(box);
		return box;
	}

	private void InitializeComponent()
	{
		SuspendLayout();
		numCenterX = AddField("numCenterX", "Center X", 0, 0, 3, -100000);
		numCenterY = AddField("numCenterY", "Center Y", 1, 0, 3, -100000);
		numStartRadius = AddField("numStartRadius", "Start radius", 2, 0, 3, 0);
		numEndRadius = AddField("numEndRadius", "End radius", 3, 10, 3, 0);
		numPitch = AddField("numPitch", "Pitch per turn", 4, 1, 3, 0.001m);
		numSegments = AddField("numSegments", "Segments per turn", 5, 36, 0, 3);
		numSafeZ = AddField("numSafeZ", "Safe Z", 6, 5, 3, -100000);
		numDepthZ = AddField("numDepthZ", "Depth Z", 7, -1, 3, -100000);
		numFeedRate = AddField("numFeedRate", "Feed rate", 8, 300, 1, 0);
		numPlungeRate = AddField("numPlungeRate", "Plunge rate", 9, 100, 1, 0);
		btnOK = new Button();
		btnOK.Name = "btnOK";
		btnOK.Text = "OK";
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Location = new Point(74, 282);
		btnOK.Size = new Size(75, 23);
		btnOK.Click += new EventHandler(btnOK_Click);
		btnCancel = new Button();
		btnCancel.Name = "btnCancel";
		btnCancel.Text = "Cancel";
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Location = new Point(155, 282);
		btnCancel.Size = new Size(75, 23);
		Controls.Add(btnOK);
		Controls.Add(btnCancel);
		AcceptButton = btnOK;
		CancelButton = btnCancel;
		ClientSize = new Size(242, 317);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Name = "SpiralExportDialog";
		Text = "Spiral";
		ResumeLayout(false);
	}
}
