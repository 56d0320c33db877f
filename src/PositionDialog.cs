using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for a nine-axis position (X, Y, Z, A, B, C, U, V, W) in the units it was given. The
/// program's lower and upper extents can be taken into the fields when a program is set.
/// </summary>
public sealed class PositionDialog : Form
{
	private static readonly string[] AxisLetters = { "X", "Y", "Z", "A", "B", "C", "U", "V", "W" };

	private readonly NumericUpDown[] axisBoxes = new NumericUpDown[9];
	private Button btnMinimum;
	private Button btnMaximum;
	private Button btnOK;
	private Button btnCancel;
	private AxisMapper.AxisMotion position = AxisMapper.AxisMotion.ZeroOffset;

	public PositionDialog()
	{
		InitializeComponent();
		if (AppContext.HasFormBinder())
		{
			FormBinder formBinder = new FormBinder();
			formBinder.SetSource(AppContext.GetFormBinderSource());
			formBinder.Apply(this);
		}
	}

	/// <summary>The program whose extents the Min and Max buttons take.</summary>
	public MotionPlan Plan { get; set; }

	public void SetPosition(AxisMapper.AxisMotion value)
	{
		position = value;
	}

	public AxisMapper.AxisMotion GetPosition()
	{
		return position;
	}

	/// <summary>
	/// Shows the position modally with the title given; OK takes the fields into the position,
	/// in the units it was set in.
	/// </summary>
	public DialogResult Prompt(Form owner, string title)
	{
		Text = title;
		ShowPosition(position);
		btnMinimum.Enabled = Plan != null;
		btnMaximum.Enabled = Plan != null;
		DialogResult result = ShowDialog(owner);
		if (result == DialogResult.OK)
		{
			position = ReadPosition();
		}
		return result;
	}

	private void ShowPosition(AxisMapper.AxisMotion value)
	{
		double[] values = value.ToArray();
		for (int i = 0; i < 9; i++)
		{
			axisBoxes[i].Value = Math.Max(Math.Min((decimal)values[i], axisBoxes[i].Maximum), axisBoxes[i].Minimum);
		}
	}

	private AxisMapper.AxisMotion ReadPosition()
	{
		return new AxisMapper.AxisMotion((double)axisBoxes[0].Value, (double)axisBoxes[1].Value, (double)axisBoxes[2].Value,
			(double)axisBoxes[3].Value, (double)axisBoxes[4].Value, (double)axisBoxes[5].Value,
			(double)axisBoxes[6].Value, (double)axisBoxes[7].Value, (double)axisBoxes[8].Value, position.GetUnits());
	}

	private void btnMinimum_Click(object sender, EventArgs e)
	{
		ShowPosition(Plan.GetMinimum().ToUnits(position.GetUnits()));
	}

	private void btnMaximum_Click(object sender, EventArgs e)
	{
		ShowPosition(Plan.GetMaximum().ToUnits(position.GetUnits()));
	}

	// Names used by other callers for the same members.
	public MotionPlan SourceProgram { get { return Plan; } set { Plan = value; } }
	public DialogResult Execute(Form owner, string title) { return Prompt(owner, title); }

	private void InitializeComponent()
	{
		SuspendLayout();
		for (int i = 0; i < 9; i++)
		{
			Label label = new Label();
			label.Text = AxisLetters[i];
			label.AutoSize = true;
			label.Location = new Point(12, 17 + i * 26);
			Controls.Add(label);
			NumericUpDown box = new NumericUpDown();
			box.Name = "nudAxis" + AxisLetters[i];
			box.DecimalPlaces = 4;
			box.Minimum = -100000;
			box.Maximum = 100000;
			box.Location = new Point(40, 14 + i * 26);
			box.Size = new Size(110, 20);
			box.TextAlign = HorizontalAlignment.Right;
			axisBoxes[i] = box;
			Controls.Add(box);
		}
		btnMinimum = new Button();
		btnMinimum.Name = "btnMinimum";
		btnMinimum.Text = "Min";
		btnMinimum.Location = new Point(165, 14);
		btnMinimum.Size = new Size(75, 23);
		btnMinimum.Click += new EventHandler(btnMinimum_Click);
		btnMaximum = new Button();
		btnMaximum.Name = "btnMaximum";
		btnMaximum.Text = "Max";
		btnMaximum.Location = new Point(165, 43);
		btnMaximum.Size = new Size(75, 23);
		btnMaximum.Click += new EventHandler(btnMaximum_Click);
		btnOK = new Button();
		btnOK.Name = "btnOK";
		btnOK.Text = "OK";
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Location = new Point(84, 252);
		btnOK.Size = new Size(75, 23);
		btnCancel = new Button();
		btnCancel.Name = "btnCancel";
		btnCancel.Text = "Cancel";
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Location = new Point(165, 252);
		btnCancel.Size = new Size(75, 23);
		Controls.Add(btnMinimum);
		Controls.Add(btnMaximum);
		Controls.Add(btnOK);
		Controls.Add(btnCancel);
		AcceptButton = btnOK;
		CancelButton = btnCancel;
		ClientSize = new Size(252, 287);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Name = "PositionDialog";
		ResumeLayout(false);
		PerformLayout();
	}
}
