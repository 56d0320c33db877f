/*
 * Dialog that turns probe points collected along four sides into an angle, four corner points, a
 * reference offset and six editable result values. ShowEditor copies the public input fields into
 * the numeric controls. ComputeNumericMembers then reads those controls back, converts them to
 * millimetres, collects and fits a line per side, intersects the lines into corners and fits a
 * mapping from nominal corners to those measured corners. RefreshFields writes every result back
 * to the controls, with red marking anything that could not be computed. The Update button and its
 * context menu repeat this read-compute-refresh cycle, and FormClosing hands the six edited values
 * back through the Solve fields.
 */
using System.Collections.Generic;

public sealed class BoundsEditorForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Stored in millimetres after each recompute; passed with TargetDimensions to every
	/// CollectProbePoints call.
	/// </summary>
	public CncMachine.VALUE DistanceValue;
	/// <summary>
	/// Only X and Y have inputs, so each recompute carries the previous Z value over unchanged.
	/// </summary>
	public AxisMapper.AxisScalar TargetDimensions;
	/// <summary>
	/// Nominal corner and extent of the reference box, in millimetres after a recompute. A size
	/// component above zero enables the fallback corners and offsets in ComputeNumericMembers.
	/// </summary>
	public AxisMapper.AxisScalar ReferencePosition;
	public AxisMapper.AxisScalar ReferenceSize;
	/// <summary>
	/// Copy of SnapPointA; the display paints each NaN component red.
	/// </summary>
	public AxisMapper.AxisScalar PrimaryPoint;
	/// <summary>
	/// Measured or nominal X/Y extent, NaN where neither exists; Z is always 0.
	/// </summary>
	public AxisMapper.AxisScalar Offset;

	/// <summary>
	/// Mean per-side deviation in degrees, or 0 when no side produced a line.
	/// </summary>
	public double AverageAngle;
	/// <summary>
	/// Built from the sides that had real probe points, before any mirrored points are added.
	/// </summary>
	public LayerMask ActiveFilter;

	/// <summary>
	/// A is the left/bottom intersection, B left/top, C right/bottom and D right/top, all in
	/// millimetres with Z = 0.
	/// </summary>
	public AxisMapper.AxisScalar SnapPointA;
	public AxisMapper.AxisScalar SnapPointB;
	public AxisMapper.AxisScalar SnapPointC;
	public AxisMapper.AxisScalar SnapPointD;
	/// <summary>
	/// Rows 0..2 of coefficient columns 3 and 4 from the polynomial fit, NaN when there is no
	/// usable fit. FormClosing overwrites them from the controls.
	/// </summary>
	public double SolveX1;
	public double SolveY1;
	public double SolveZ1;
	public double SolveX2;
	public double SolveY2;
	public double SolveZ2;

	/// <summary>
	/// True only when the fit succeeded and at least one of the six values is non-zero.
	/// </summary>
	public bool HasSolution;

	/// <summary>
	/// The saved layout is applied after InitializeComponent, because the controls it adjusts only
	/// exist from that point.
	/// </summary>
	public BoundsEditorForm()
	{
		this.InitializeComponent();

		if (AppContext.HasLayout())
		{
			FormBinder x = new FormBinder();
			x.Load(AppContext.GetLayout());
			x.Apply(this);
		}
	}

	/// <summary>
	/// Runs on any close, OK or Cancel, so the Solve fields always end up holding what the
	/// transform inputs show. A NaN that was displayed as zero comes back as 0.
	/// </summary>
	private void BoundsEditorForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		this.SolveX1 = (double)this.numericX1.Value;
		this.SolveY1 = (double)this.numericY1.Value;
		this.SolveZ1 = (double)this.numericZ1.Value;
		this.SolveX2 = (double)this.numericX2.Value;
		this.SolveY2 = (double)this.numericY2.Value;
		this.SolveZ2 = (double)this.numericZ2.Value;
	}

	/// <summary>
	/// Fills the inputs from the public fields, computes and displays the results, then shows the
	/// form modally over owner. The caller reads the public fields afterwards.
	/// </summary>
	public System.Windows.Forms.DialogResult ShowEditor(System.Windows.Forms.Form owner)
	{
		// The lookup key is the same table string that InitializeComponent assigns as the button's
		// Name, and the current caption is passed along as well.
		this.buttonOk.Text = AppContext.GetLocalizer().Translate(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491424859), this.buttonOk.Text);
		this.buttonCancel.Text = AppContext.GetLocalizer().Translate(AppSettings.GetInstance().LanguageIdx, StringTable.Get(1491424824), this.buttonCancel.Text);
		// Title is a table string followed by the machine's current profile index.
		this.Text = StringTable.Get(1491534552) + AppContext.GetMachine().GetProfileIndex().ToString();

		// Every value is clamped into the control's range (±100000 in the designer) before
		// assignment, because NumericUpDown.Value rejects anything outside Minimum..Maximum.
		this.numericTargetX.Value = System.Math.Max(System.Math.Min((decimal)this.TargetDimensions.GetX(AppSettings.DisplayUnits()), this.numericTargetX.Maximum), this.numericTargetX.Minimum);
		this.numericTargetY.Value = System.Math.Max(System.Math.Min((decimal)this.TargetDimensions.GetY(AppSettings.DisplayUnits()), this.numericTargetY.Maximum), this.numericTargetY.Minimum);
		this.numericDistance.Value = System.Math.Max(System.Math.Min((decimal)this.DistanceValue.ToVALUE(AppSettings.DisplayUnits()).Number, this.numericDistance.Maximum), this.numericDistance.Minimum);
		this.numericPositionX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetX(AppSettings.DisplayUnits()), this.numericPositionX.Maximum), this.numericPositionX.Minimum);
		this.numericPositionY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetY(AppSettings.DisplayUnits()), this.numericPositionY.Maximum), this.numericPositionY.Minimum);
		this.numericPositionZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetZ(AppSettings.DisplayUnits()), this.numericPositionZ.Maximum), this.numericPositionZ.Minimum);
		this.numericSizeX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetX(AppSettings.DisplayUnits()), this.numericSizeX.Maximum), this.numericSizeX.Minimum);
		this.numericSizeY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetY(AppSettings.DisplayUnits()), this.numericSizeY.Maximum), this.numericSizeY.Minimum);
		this.numericSizeZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetZ(AppSettings.DisplayUnits()), this.numericSizeZ.Maximum), this.numericSizeZ.Minimum);
		// Compute must run after the inputs are filled, since it reads its inputs back from these
		// controls rather than from the fields.
		this.ComputeNumericMembers();
		this.RefreshFields();

		// Keeps the dialog above other top-level windows while it is open.
		this.TopMost = true;

		return this.ShowDialog(owner);
	}

	/// <summary>
	/// Recomputes from whatever the user has typed into the target, distance and reference inputs.
	/// </summary>
	private void buttonUpdate_Click(object sender, System.EventArgs e)
	{
		this.ComputeNumericMembers();
		this.RefreshFields();
	}

	/// <summary>
	/// Pushes fields to controls only and never recomputes. Result values convert to display units,
	/// while the six transform values are shown as stored.
	/// </summary>
	private void RefreshFields()
	{
		// Refreshed because the profile index may have changed since the dialog opened.
		this.Text = StringTable.Get(1491534552) + AppContext.GetMachine().GetProfileIndex().ToString();

		this.numericPositionX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetX(AppSettings.DisplayUnits()), this.numericPositionX.Maximum), this.numericPositionX.Minimum);
		this.numericPositionY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetY(AppSettings.DisplayUnits()), this.numericPositionY.Maximum), this.numericPositionY.Minimum);
		this.numericPositionZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetZ(AppSettings.DisplayUnits()), this.numericPositionZ.Maximum), this.numericPositionZ.Minimum);
		this.numericSizeX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetX(AppSettings.DisplayUnits()), this.numericSizeX.Maximum), this.numericSizeX.Minimum);
		this.numericSizeY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetY(AppSettings.DisplayUnits()), this.numericSizeY.Maximum), this.numericSizeY.Minimum);
		this.numericSizeZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetZ(AppSettings.DisplayUnits()), this.numericSizeZ.Maximum), this.numericSizeZ.Minimum);

		// The NaN check has to come first: casting NaN to decimal throws, so such values are shown
		// as zero with a red background instead.
		if (!double.IsNaN(this.PrimaryPoint.X))
		{
			this.numericPointX.Value = System.Math.Max(System.Math.Min((decimal)this.PrimaryPoint.GetX(AppSettings.DisplayUnits()), this.numericPointX.Maximum), this.numericPointX.Minimum);
			this.numericPointX.BackColor = System.Drawing.SystemColors.Control;
		}
		else
		{
			this.numericPointX.Value = decimal.Zero;
			this.numericPointX.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.PrimaryPoint.Y))
		{
			this.numericPointY.Value = System.Math.Max(System.Math.Min((decimal)this.PrimaryPoint.GetY(AppSettings.DisplayUnits()), this.numericPointY.Maximum), this.numericPointY.Minimum);
			this.numericPointY.BackColor = System.Drawing.SystemColors.Control;
		}
		else
		{
			this.numericPointY.Value = decimal.Zero;
			this.numericPointY.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.PrimaryPoint.Z))
		{
			this.numericPointZ.Value = System.Math.Max(System.Math.Min((decimal)this.PrimaryPoint.GetZ(AppSettings.DisplayUnits()), this.numericPointZ.Maximum), this.numericPointZ.Minimum);
			this.numericPointZ.BackColor = System.Drawing.SystemColors.Control;
		}
		else
		{
			this.numericPointZ.Value = decimal.Zero;
			this.numericPointZ.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.Offset.X))
		{
			this.numericOffsetX.Value = System.Math.Max(System.Math.Min((decimal)this.Offset.GetX(AppSettings.DisplayUnits()), this.numericOffsetX.Maximum), this.numericOffsetX.Minimum);
			this.numericOffsetX.BackColor = System.Drawing.SystemColors.Control;
		}
		else
		{
			this.numericOffsetX.Value = decimal.Zero;
			this.numericOffsetX.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.Offset.Y))
		{
			this.numericOffsetY.Value = System.Math.Max(System.Math.Min((decimal)this.Offset.GetY(AppSettings.DisplayUnits()), this.numericOffsetY.Maximum), this.numericOffsetY.Minimum);
			this.numericOffsetY.BackColor = System.Drawing.SystemColors.Control;
		}
		else
		{
			this.numericOffsetY.Value = decimal.Zero;
			this.numericOffsetY.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.Offset.Z))
		{
			this.numericOffsetZ.Value = System.Math.Max(System.Math.Min((decimal)this.Offset.GetZ(AppSettings.DisplayUnits()), this.numericOffsetZ.Maximum), this.numericOffsetZ.Minimum);
			this.numericOffsetZ.BackColor = System.Drawing.SystemColors.Control;
		}
		else
		{
			this.numericOffsetZ.Value = decimal.Zero;
			this.numericOffsetZ.BackColor = System.Drawing.Color.Red;
		}
		// Each side contributes a value strictly between -180 and 0, so the average needs no
		// clamping to fit the control.
		if (!double.IsNaN(this.AverageAngle))
		{
			this.numericAngle.Value = System.Convert.ToDecimal(this.AverageAngle);
			this.numericAngle.BackColor = System.Drawing.SystemColors.Control;
		}
		else
		{
			this.numericAngle.Value = decimal.Zero;
			this.numericAngle.BackColor = System.Drawing.Color.Red;
		}
		// These inputs are editable, so the valid colour here is Window; the read-only result
		// boxes above use Control.
		if (!double.IsNaN(this.SolveX1))
		{
			this.numericX1.Value = System.Math.Max(System.Math.Min((decimal)this.SolveX1, this.numericX1.Maximum), this.numericX1.Minimum);
			this.numericX1.BackColor = System.Drawing.SystemColors.Window;
		}
		else
		{
			this.numericX1.Value = decimal.Zero;
			this.numericX1.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.SolveY1))
		{
			this.numericY1.Value = System.Math.Max(System.Math.Min((decimal)this.SolveY1, this.numericY1.Maximum), this.numericY1.Minimum);
			this.numericY1.BackColor = System.Drawing.SystemColors.Window;
		}
		else
		{
			this.numericY1.Value = decimal.Zero;
			this.numericY1.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.SolveZ1))
		{
			this.numericZ1.Value = System.Math.Max(System.Math.Min((decimal)this.SolveZ1, this.numericZ1.Maximum), this.numericZ1.Minimum);
			this.numericZ1.BackColor = System.Drawing.SystemColors.Window;
		}
		else
		{
			this.numericZ1.Value = decimal.Zero;
			this.numericZ1.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.SolveX2))
		{
			this.numericX2.Value = System.Math.Max(System.Math.Min((decimal)this.SolveX2, this.numericX2.Maximum), this.numericX2.Minimum);
			this.numericX2.BackColor = System.Drawing.SystemColors.Window;
		}
		else
		{
			this.numericX2.Value = decimal.Zero;
			this.numericX2.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.SolveY2))
		{
			this.numericY2.Value = System.Math.Max(System.Math.Min((decimal)this.SolveY2, this.numericY2.Maximum), this.numericY2.Minimum);
			this.numericY2.BackColor = System.Drawing.SystemColors.Window;
		}
		else
		{
			this.numericY2.Value = decimal.Zero;
			this.numericY2.BackColor = System.Drawing.Color.Red;
		}
		if (!double.IsNaN(this.SolveZ2))
		{
			this.numericZ2.Value = System.Math.Max(System.Math.Min((decimal)this.SolveZ2, this.numericZ2.Maximum), this.numericZ2.Minimum);
			this.numericZ2.BackColor = System.Drawing.SystemColors.Window;
		}
		else
		{
			this.numericZ2.Value = decimal.Zero;
			this.numericZ2.BackColor = System.Drawing.Color.Red;
		}
	}

	/// <summary>
	/// Rebuilds every computed field from the current input controls. The steps run in this order:
	/// read and convert inputs, collect probe points, mirror a missing side, fit lines, average
	/// angles, intersect corners, apply fallbacks, derive the offset, fit the mapping.
	/// </summary>
	private void ComputeNumericMembers()
	{
		// The distance is entered in display units and stored in millimetres; all later geometry
		// here is done in millimetres.
		this.DistanceValue = new CncMachine.VALUE(System.Convert.ToDouble(this.numericDistance.Value), AppSettings.DisplayUnits()).ToVALUE(AxisMapper.UNITS.Millimeters);
		// Z is read in display units and passed back in display units, so the conversion leaves
		// its value intact.
		this.TargetDimensions = new AxisMapper.AxisScalar(System.Convert.ToDouble(this.numericTargetX.Value), System.Convert.ToDouble(this.numericTargetY.Value), this.TargetDimensions.GetZ(AppSettings.DisplayUnits()), AppSettings.DisplayUnits()).ConvertTo(AxisMapper.UNITS.Millimeters);
		this.ReferencePosition = new AxisMapper.AxisScalar(System.Convert.ToDouble(this.numericPositionX.Value), System.Convert.ToDouble(this.numericPositionY.Value), System.Convert.ToDouble(this.numericPositionZ.Value), AppSettings.DisplayUnits()).ConvertTo(AxisMapper.UNITS.Millimeters);
		this.ReferenceSize = new AxisMapper.AxisScalar(System.Convert.ToDouble(this.numericSizeX.Value), System.Convert.ToDouble(this.numericSizeY.Value), System.Convert.ToDouble(this.numericSizeZ.Value), AppSettings.DisplayUnits()).ConvertTo(AxisMapper.UNITS.Millimeters);

		// Stay NaN when a fit fails, and that NaN spreads into the corner formulas below so the
		// fallbacks can catch it.
		double slopeLeft = double.NaN, interceptLeft = double.NaN, angleLeft = double.NaN;
		double slopeBottom = double.NaN, interceptBottom = double.NaN, angleBottom = double.NaN;
		double slopeRight = double.NaN, interceptRight = double.NaN, angleRight = double.NaN;
		double slopeTop = double.NaN, interceptTop = double.NaN, angleTop = double.NaN;

		List<AxisMapper.AxisScalar> left = new List<AxisMapper.AxisScalar>();
		List<AxisMapper.AxisScalar> bottom = new List<AxisMapper.AxisScalar>();
		List<AxisMapper.AxisScalar> right = new List<AxisMapper.AxisScalar>();
		List<AxisMapper.AxisScalar> top = new List<AxisMapper.AxisScalar>();
		// One call per side fills that side's list; an empty list means nothing was found for that
		// side.
		AppContext.GetMachine().CollectProbePoints(AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.Left), left, this.DistanceValue, this.TargetDimensions);
		AppContext.GetMachine().CollectProbePoints(AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.Bottom), bottom, this.DistanceValue, this.TargetDimensions);
		AppContext.GetMachine().CollectProbePoints(AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.Right), right, this.DistanceValue, this.TargetDimensions);
		AppContext.GetMachine().CollectProbePoints(AxisMapper.AxisMotion.ToButtons(AxisMapper.CompareFlags.Top), top, this.DistanceValue, this.TargetDimensions);

		// Recorded before mirroring, so ActiveFilter, hasSideX and hasSideY reflect only real
		// probe points.
		AxisMapper.CompareFlags found = 0;
		if (left.Count > 0)
		{
			found |= AxisMapper.CompareFlags.Left;
		}
		if (right.Count > 0)
		{
			found |= AxisMapper.CompareFlags.Right;
		}
		if (bottom.Count > 0)
		{
			found |= AxisMapper.CompareFlags.Bottom;
		}
		if (top.Count > 0)
		{
			found |= AxisMapper.CompareFlags.Top;
		}
		this.ActiveFilter = AxisMapper.AxisMotion.ToButtons(found);

		// When only one of left/right has points, the other is synthesised as a copy shifted by
		// 100 in X. This gives a parallel line, so its corners can still be intersected; the shift
		// is in each point's own units.
		if (right.Count == 0 && left.Count != 0)
		{
			foreach (AxisMapper.AxisScalar p in left)
			{
				right.Add(new AxisMapper.AxisScalar(p.X + 100.0, p.Y, p.Z, p.GetUnits()));
			}
		}
		else if (left.Count == 0 && right.Count != 0)
		{
			foreach (AxisMapper.AxisScalar p in right)
			{
				left.Add(new AxisMapper.AxisScalar(p.X - 100.0, p.Y, p.Z, p.GetUnits()));
			}
		}
		// The same applies for bottom/top, shifting by 100 in Y.
		if (top.Count == 0 && bottom.Count != 0)
		{
			foreach (AxisMapper.AxisScalar p in bottom)
			{
				top.Add(new AxisMapper.AxisScalar(p.X, p.Y + 100.0, p.Z, p.GetUnits()));
			}
		}
		else if (bottom.Count == 0 && top.Count != 0)
		{
			foreach (AxisMapper.AxisScalar p in top)
			{
				bottom.Add(new AxisMapper.AxisScalar(p.X, p.Y - 100.0, p.Z, p.GetUnits()));
			}
		}

		// Each successful fit turns its slope into degrees with atan; for example, slope 1 gives
		// 45°.
		if (MathHelpers.FitLinearRegression(left.ToArray(), AxisMapper.AxisFlags.X, out slopeLeft, out interceptLeft))
		{
			angleLeft = System.Math.Atan(slopeLeft) * 180.0 / System.Math.PI;
		}
		if (MathHelpers.FitLinearRegression(bottom.ToArray(), AxisMapper.AxisFlags.Y, out slopeBottom, out interceptBottom))
		{
			angleBottom = System.Math.Atan(slopeBottom) * 180.0 / System.Math.PI;
		}
		if (MathHelpers.FitLinearRegression(right.ToArray(), AxisMapper.AxisFlags.X, out slopeRight, out interceptRight))
		{
			angleRight = System.Math.Atan(slopeRight) * 180.0 / System.Math.PI;
		}
		if (MathHelpers.FitLinearRegression(top.ToArray(), AxisMapper.AxisFlags.Y, out slopeTop, out interceptTop))
		{
			angleTop = System.Math.Atan(slopeTop) * 180.0 / System.Math.PI;
		}

		// Left/right contribute angle − 90 and bottom/top contribute −angle − 90. With slope 1,
		// left adds −45 and bottom adds −135.
		double deltaAngleObj = 0.0;
		int deltaAngleCount = 0;

		if (!double.IsNaN(angleLeft))
		{
			deltaAngleObj += angleLeft - 90.0;
			deltaAngleCount++;
		}
		if (!double.IsNaN(angleBottom))
		{
			deltaAngleObj += -angleBottom - 90.0;
			deltaAngleCount++;
		}
		if (!double.IsNaN(angleRight))
		{
			deltaAngleObj += angleRight - 90.0;
			deltaAngleCount++;
		}
		if (!double.IsNaN(angleTop))
		{
			deltaAngleObj += -angleTop - 90.0;
			deltaAngleCount++;
		}
		// With no fitted side the average would be 0/0, so it is set to 0 explicitly.
		if (deltaAngleCount == 0)
		{
			this.AverageAngle = 0.0;
		}
		else
		{
			this.AverageAngle = deltaAngleObj / deltaAngleCount;
		}

		// Solves y = mL·x + bL together with x = mB·y + bB. Example: mL = 0, bL = 5, mB = 0, bB =
		// 3 gives xa = (0 − 3)/(0 − 1) = 3 and y = 5, so the corner is (3, 5). If mB·mL equals 1,
		// or a slope is NaN, the result is not finite.
		double xa = (-slopeBottom * interceptLeft - interceptBottom) / (slopeBottom * slopeLeft - 1.0);
		this.SnapPointA = new AxisMapper.AxisScalar(xa, slopeLeft * xa + interceptLeft, 0.0, AxisMapper.UNITS.Millimeters);

		double xb = (-slopeTop * interceptLeft - interceptTop) / (slopeTop * slopeLeft - 1.0);
		this.SnapPointB = new AxisMapper.AxisScalar(xb, slopeLeft * xb + interceptLeft, 0.0, AxisMapper.UNITS.Millimeters);

		double xc = (-slopeBottom * interceptRight - interceptBottom) / (slopeBottom * slopeRight - 1.0);
		this.SnapPointC = new AxisMapper.AxisScalar(xc, slopeRight * xc + interceptRight, 0.0, AxisMapper.UNITS.Millimeters);

		double xd = (-slopeTop * interceptRight - interceptTop) / (slopeTop * slopeRight - 1.0);
		this.SnapPointD = new AxisMapper.AxisScalar(xd, slopeRight * xd + interceptRight, 0.0, AxisMapper.UNITS.Millimeters);

		// Without a usable left/bottom corner, the nominal reference position is used instead.
		if (double.IsNaN(this.SnapPointA.X) || double.IsNaN(this.SnapPointA.Y))
		{
			this.SnapPointA = this.ReferencePosition;
		}
		// The fallback for B is the reference position plus (0, size Y), turned by −AverageAngle
		// only when some side was fitted. The turn is applied before the shift, so it acts on the
		// offset from the reference position. With no positive size Y, B stays NaN.
		if (double.IsNaN(this.SnapPointB.X) || double.IsNaN(this.SnapPointB.Y))
		{
			if (this.ReferenceSize.Y > 0.0)
			{
				this.SnapPointB = new AxisMapper.AxisScalar(0.0, this.ReferenceSize.GetY(AxisMapper.UNITS.Millimeters), 0.0, AxisMapper.UNITS.Millimeters);
				if (deltaAngleCount > 0)
				{
					this.SnapPointB = this.SnapPointB.Rotate(0.0, 0.0, -this.AverageAngle);
				}
				this.SnapPointB += this.ReferencePosition;
			}
		}
		// Same fallback for C, using (size X, 0) and requiring a positive size X.
		if (double.IsNaN(this.SnapPointC.X) || double.IsNaN(this.SnapPointC.Y))
		{
			if (this.ReferenceSize.X > 0.0)
			{
				this.SnapPointC = new AxisMapper.AxisScalar(this.ReferenceSize.GetX(AxisMapper.UNITS.Millimeters), 0.0, 0.0, AxisMapper.UNITS.Millimeters);
				if (deltaAngleCount > 0)
				{
					this.SnapPointC = this.SnapPointC.Rotate(0.0, 0.0, -this.AverageAngle);
				}
				this.SnapPointC += this.ReferencePosition;
			}
		}
		// D requires both sizes to be positive and uses (size X, size Y).
		if (double.IsNaN(this.SnapPointD.X) || double.IsNaN(this.SnapPointD.Y))
		{
			if (this.ReferenceSize.X > 0.0 && this.ReferenceSize.Y > 0.0)
			{
				this.SnapPointD = new AxisMapper.AxisScalar(this.ReferenceSize.GetX(AxisMapper.UNITS.Millimeters), this.ReferenceSize.GetY(AxisMapper.UNITS.Millimeters), 0.0, AxisMapper.UNITS.Millimeters);
				if (deltaAngleCount > 0)
				{
					this.SnapPointD = this.SnapPointD.Rotate(0.0, 0.0, -this.AverageAngle);
				}
				this.SnapPointD += this.ReferencePosition;
			}
		}

		// Z is marked NaN only when both X and Y are NaN, so the display flags all three together.
		this.PrimaryPoint = this.SnapPointA;
		if (double.IsNaN(this.PrimaryPoint.X) && double.IsNaN(this.PrimaryPoint.Y))
		{
			this.PrimaryPoint.Z = double.NaN;
		}

		// True only when both opposite sides had real probe points.
		bool hasSideX = (found & AxisMapper.CompareFlags.Left) == AxisMapper.CompareFlags.Left && (found & AxisMapper.CompareFlags.Right) == AxisMapper.CompareFlags.Right;
		bool hasSideY = (found & AxisMapper.CompareFlags.Bottom) == AxisMapper.CompareFlags.Bottom && (found & AxisMapper.CompareFlags.Top) == AxisMapper.CompareFlags.Top;

		// Measured widths taken from A to C and from A to B.
		double sideDistanceX = AxisMapper.AxisScalar.Distance(this.SnapPointC, this.SnapPointA).Number;
		double sideDistanceY = AxisMapper.AxisScalar.Distance(this.SnapPointB, this.SnapPointA).Number;

		// A measured width is used when both opposite sides were probed, or when it is positive
		// and no nominal size is set. Otherwise a positive nominal size is used, and NaN results
		// when neither exists. Example: right not probed with size X = 50 gives Offset.X = 50.
		this.Offset = new AxisMapper.AxisScalar(
			hasSideX || (sideDistanceX > 0.0 && this.ReferenceSize.X == 0.0) ? sideDistanceX : (this.ReferenceSize.X > 0.0 ? this.ReferenceSize.X : double.NaN),
			hasSideY || (sideDistanceY > 0.0 && this.ReferenceSize.Y == 0.0) ? sideDistanceY : (this.ReferenceSize.Y > 0.0 ? this.ReferenceSize.Y : double.NaN),
			0.0, AxisMapper.UNITS.Millimeters);

		// Nominal corners of the reference box. A positive size is preferred, and the offset is
		// used where there is no size; a NaN offset makes the corner NaN.
		AxisMapper.AxisScalar cornerY = this.ReferencePosition;
		cornerY.Y += (this.ReferenceSize.Y > 0.0 ? this.ReferenceSize.Y : this.Offset.Y);
		AxisMapper.AxisScalar cornerX = this.ReferencePosition;
		cornerX.X += (this.ReferenceSize.X > 0.0 ? this.ReferenceSize.X : this.Offset.X);
		AxisMapper.AxisScalar cornerXY = this.ReferencePosition;
		cornerXY.X += (this.ReferenceSize.X > 0.0 ? this.ReferenceSize.X : this.Offset.X);
		cornerXY.Y += (this.ReferenceSize.Y > 0.0 ? this.ReferenceSize.Y : this.Offset.Y);

		double[,] coefficients;
		// The two arrays pair up by index: reference↔A, cornerY↔B, cornerX↔C, cornerXY↔D.
		// Reordering one array without the other breaks the mapping.
		if (MathHelpers.FitPolynomial(
			new AxisMapper.AxisScalar[] { this.ReferencePosition, cornerY, cornerX, cornerXY },
			new AxisMapper.AxisScalar[] { this.SnapPointA, this.SnapPointB, this.SnapPointC, this.SnapPointD },
			out coefficients))
		{
			// Only columns 3 and 4 of rows 0..2 are exposed to the dialog.
			this.SolveX1 = coefficients[0, 3];
			this.SolveY1 = coefficients[1, 3];
			this.SolveZ1 = coefficients[2, 3];

			this.SolveX2 = coefficients[0, 4];
			this.SolveY2 = coefficients[1, 4];
			this.SolveZ2 = coefficients[2, 4];

			// An all-zero result counts the same as a failed fit: every value becomes NaN and
			// HasSolution turns false.
			bool isZero = this.SolveX1 == 0.0 && this.SolveY1 == 0.0 && this.SolveZ1 == 0.0 && this.SolveX2 == 0.0 && this.SolveY2 == 0.0 && this.SolveZ2 == 0.0;
			if (isZero)
			{
				this.SolveX1 = double.NaN;
				this.SolveY1 = double.NaN;
				this.SolveZ1 = double.NaN;
				this.SolveX2 = double.NaN;
				this.SolveY2 = double.NaN;
				this.SolveZ2 = double.NaN;
			}
			this.HasSolution = !isZero;
		}
		else
		{
			// A failed fit shows all six transform inputs in red.
			this.SolveX1 = double.NaN;
			this.SolveY1 = double.NaN;
			this.SolveZ1 = double.NaN;
			this.SolveX2 = double.NaN;
			this.SolveY2 = double.NaN;
			this.SolveZ2 = double.NaN;
			this.HasSolution = false;
		}
	}

	/// <summary>
	/// Zeroes the reference box and recomputes, which leaves the corner fallbacks with no positive
	/// size to work from.
	/// </summary>
	private void menuItemReset_Click(object sender, System.EventArgs e)
	{
		this.ReferencePosition = new AxisMapper.AxisScalar(0.0, 0.0, 0.0, AxisMapper.UNITS.Millimeters);
		this.ReferenceSize = new AxisMapper.AxisScalar(0.0, 0.0, 0.0, AxisMapper.UNITS.Millimeters);
		// The inputs must be written before ComputeNumericMembers, because it rebuilds
		// ReferencePosition and ReferenceSize from these controls. Values beyond the control range
		// are therefore clipped there too.
		this.numericPositionX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetX(AppSettings.DisplayUnits()), this.numericPositionX.Maximum), this.numericPositionX.Minimum);
		this.numericPositionY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetY(AppSettings.DisplayUnits()), this.numericPositionY.Maximum), this.numericPositionY.Minimum);
		this.numericPositionZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetZ(AppSettings.DisplayUnits()), this.numericPositionZ.Maximum), this.numericPositionZ.Minimum);
		this.numericSizeX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetX(AppSettings.DisplayUnits()), this.numericSizeX.Maximum), this.numericSizeX.Minimum);
		this.numericSizeY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetY(AppSettings.DisplayUnits()), this.numericSizeY.Maximum), this.numericSizeY.Minimum);
		this.numericSizeZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetZ(AppSettings.DisplayUnits()), this.numericSizeZ.Maximum), this.numericSizeZ.Minimum);
		this.ComputeNumericMembers();
		this.RefreshFields();
	}

	/// <summary>
	/// Uses the workpiece box when one exists and an all-zero box otherwise, then runs the same
	/// write-compute-refresh sequence.
	/// </summary>
	private void menuItemWorkpiece_Click(object sender, System.EventArgs e)
	{
		if (AppSettings.Workpiece() != null)
		{
			this.ReferencePosition = AppSettings.Workpiece().Position;
			this.ReferenceSize = AppSettings.Workpiece().Size;
		}
		else
		{
			this.ReferencePosition = new AxisMapper.AxisScalar(0.0, 0.0, 0.0, AxisMapper.UNITS.Millimeters);
			this.ReferenceSize = new AxisMapper.AxisScalar(0.0, 0.0, 0.0, AxisMapper.UNITS.Millimeters);
		}
		this.numericPositionX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetX(AppSettings.DisplayUnits()), this.numericPositionX.Maximum), this.numericPositionX.Minimum);
		this.numericPositionY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetY(AppSettings.DisplayUnits()), this.numericPositionY.Maximum), this.numericPositionY.Minimum);
		this.numericPositionZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetZ(AppSettings.DisplayUnits()), this.numericPositionZ.Maximum), this.numericPositionZ.Minimum);
		this.numericSizeX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetX(AppSettings.DisplayUnits()), this.numericSizeX.Maximum), this.numericSizeX.Minimum);
		this.numericSizeY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetY(AppSettings.DisplayUnits()), this.numericSizeY.Maximum), this.numericSizeY.Minimum);
		this.numericSizeZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetZ(AppSettings.DisplayUnits()), this.numericSizeZ.Maximum), this.numericSizeZ.Minimum);
		this.ComputeNumericMembers();
		this.RefreshFields();
	}

	private void menuItemSelection_Click(object sender, System.EventArgs e)
	{
		// This menu item checks for a program and then reads the program's selection.
		if (AppContext.GetProgram() != null)
		{
			this.ReferencePosition = AppContext.GetProgram().GetSelectionMinimum().ToScalar().ConvertTo(AxisMapper.UNITS.Millimeters);
			// Size is the extent of the selection, maximum minus minimum, converted to millimetres
			// like the position.
			this.ReferenceSize = (AppContext.GetProgram().GetSelectionMaximum() - AppContext.GetProgram().GetSelectionMinimum()).ToScalar().ConvertTo(AxisMapper.UNITS.Millimeters);
		}
		else
		{
			this.ReferencePosition = new AxisMapper.AxisScalar(0.0, 0.0, 0.0, AxisMapper.UNITS.Millimeters);
			this.ReferenceSize = new AxisMapper.AxisScalar(0.0, 0.0, 0.0, AxisMapper.UNITS.Millimeters);
		}
		this.numericPositionX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetX(AppSettings.DisplayUnits()), this.numericPositionX.Maximum), this.numericPositionX.Minimum);
		this.numericPositionY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetY(AppSettings.DisplayUnits()), this.numericPositionY.Maximum), this.numericPositionY.Minimum);
		this.numericPositionZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetZ(AppSettings.DisplayUnits()), this.numericPositionZ.Maximum), this.numericPositionZ.Minimum);
		this.numericSizeX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetX(AppSettings.DisplayUnits()), this.numericSizeX.Maximum), this.numericSizeX.Minimum);
		this.numericSizeY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetY(AppSettings.DisplayUnits()), this.numericSizeY.Maximum), this.numericSizeY.Minimum);
		this.numericSizeZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetZ(AppSettings.DisplayUnits()), this.numericSizeZ.Maximum), this.numericSizeZ.Minimum);
		this.ComputeNumericMembers();
		this.RefreshFields();
	}

	/// <summary>
	/// Same as the selection item, but uses the whole program's minimum and maximum.
	/// </summary>
	private void menuItemProgram_Click(object sender, System.EventArgs e)
	{
		if (AppContext.GetProgram() != null)
		{
			this.ReferencePosition = AppContext.GetProgram().GetMinimum().ToScalar().ConvertTo(AxisMapper.UNITS.Millimeters);
			this.ReferenceSize = (AppContext.GetProgram().GetMaximum() - AppContext.GetProgram().GetMinimum()).ToScalar().ConvertTo(AxisMapper.UNITS.Millimeters);
		}
		else
		{
			this.ReferencePosition = new AxisMapper.AxisScalar(0.0, 0.0, 0.0, AxisMapper.UNITS.Millimeters);
			this.ReferenceSize = new AxisMapper.AxisScalar(0.0, 0.0, 0.0, AxisMapper.UNITS.Millimeters);
		}
		this.numericPositionX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetX(AppSettings.DisplayUnits()), this.numericPositionX.Maximum), this.numericPositionX.Minimum);
		this.numericPositionY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetY(AppSettings.DisplayUnits()), this.numericPositionY.Maximum), this.numericPositionY.Minimum);
		this.numericPositionZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferencePosition.GetZ(AppSettings.DisplayUnits()), this.numericPositionZ.Maximum), this.numericPositionZ.Minimum);
		this.numericSizeX.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetX(AppSettings.DisplayUnits()), this.numericSizeX.Maximum), this.numericSizeX.Minimum);
		this.numericSizeY.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetY(AppSettings.DisplayUnits()), this.numericSizeY.Maximum), this.numericSizeY.Minimum);
		this.numericSizeZ.Value = System.Math.Max(System.Math.Min((decimal)this.ReferenceSize.GetZ(AppSettings.DisplayUnits()), this.numericSizeZ.Maximum), this.numericSizeZ.Minimum);
		this.ComputeNumericMembers();
		this.RefreshFields();
	}

	// Clean up any resources being used.
	protected override void Dispose(bool disposing)
	{
		// components owns the context menu, so disposing it releases that menu as well.
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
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
		this.components = new System.ComponentModel.Container();
		this.numericX1 = new System.Windows.Forms.NumericUpDown();
		this.numericY1 = new System.Windows.Forms.NumericUpDown();
		this.numericZ1 = new System.Windows.Forms.NumericUpDown();
		this.labelZ1 = new System.Windows.Forms.Label();
		this.labelY1 = new System.Windows.Forms.Label();
		this.labelX1 = new System.Windows.Forms.Label();
		this.buttonOk = new System.Windows.Forms.Button();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.numericX2 = new System.Windows.Forms.NumericUpDown();
		this.labelX2 = new System.Windows.Forms.Label();
		this.numericY2 = new System.Windows.Forms.NumericUpDown();
		this.labelY2 = new System.Windows.Forms.Label();
		this.numericZ2 = new System.Windows.Forms.NumericUpDown();
		this.labelZ2 = new System.Windows.Forms.Label();
		this.groupBoxTransform = new System.Windows.Forms.GroupBox();
		this.buttonUpdate = new System.Windows.Forms.Button();
		this.contextMenuReference = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.menuItemReset = new System.Windows.Forms.ToolStripMenuItem();
		this.menuItemWorkpiece = new System.Windows.Forms.ToolStripMenuItem();
		this.menuItemSelection = new System.Windows.Forms.ToolStripMenuItem();
		this.menuItemProgram = new System.Windows.Forms.ToolStripMenuItem();
		this.numericSizeX = new System.Windows.Forms.NumericUpDown();
		this.labelSizeX = new System.Windows.Forms.Label();
		this.numericSizeY = new System.Windows.Forms.NumericUpDown();
		this.labelSizeY = new System.Windows.Forms.Label();
		this.numericSizeZ = new System.Windows.Forms.NumericUpDown();
		this.labelSizeZ = new System.Windows.Forms.Label();
		this.numericPositionX = new System.Windows.Forms.NumericUpDown();
		this.labelPositionX = new System.Windows.Forms.Label();
		this.numericPositionY = new System.Windows.Forms.NumericUpDown();
		this.labelPositionY = new System.Windows.Forms.Label();
		this.numericPositionZ = new System.Windows.Forms.NumericUpDown();
		this.labelPositionZ = new System.Windows.Forms.Label();
		this.groupBoxResult = new System.Windows.Forms.GroupBox();
		this.numericAngle = new System.Windows.Forms.NumericUpDown();
		this.labelAngle = new System.Windows.Forms.Label();
		this.labelAngleCaption = new System.Windows.Forms.Label();
		this.labelOffset = new System.Windows.Forms.Label();
		this.numericOffsetX = new System.Windows.Forms.NumericUpDown();
		this.labelPoint = new System.Windows.Forms.Label();
		this.labelOffsetX = new System.Windows.Forms.Label();
		this.numericOffsetY = new System.Windows.Forms.NumericUpDown();
		this.labelOffsetY = new System.Windows.Forms.Label();
		this.numericPointX = new System.Windows.Forms.NumericUpDown();
		this.numericOffsetZ = new System.Windows.Forms.NumericUpDown();
		this.labelOffsetZ = new System.Windows.Forms.Label();
		this.labelPointX = new System.Windows.Forms.Label();
		this.numericPointY = new System.Windows.Forms.NumericUpDown();
		this.labelPointY = new System.Windows.Forms.Label();
		this.labelPointZ = new System.Windows.Forms.Label();
		this.numericPointZ = new System.Windows.Forms.NumericUpDown();
		this.groupBoxReference = new System.Windows.Forms.GroupBox();
		this.labelSize = new System.Windows.Forms.Label();
		this.labelPosition = new System.Windows.Forms.Label();
		this.groupBoxTarget = new System.Windows.Forms.GroupBox();
		this.labelTargetX = new System.Windows.Forms.Label();
		this.labelDistance = new System.Windows.Forms.Label();
		this.labelTarget = new System.Windows.Forms.Label();
		this.numericDistance = new System.Windows.Forms.NumericUpDown();
		this.numericTargetX = new System.Windows.Forms.NumericUpDown();
		this.labelTargetY = new System.Windows.Forms.Label();
		this.numericTargetY = new System.Windows.Forms.NumericUpDown();
		((System.ComponentModel.ISupportInitialize)(this.numericX1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericY1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericZ1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericX2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericY2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericZ2)).BeginInit();
		this.groupBoxTransform.SuspendLayout();
		this.contextMenuReference.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numericSizeX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericSizeY)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericSizeZ)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPositionX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPositionY)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPositionZ)).BeginInit();
		this.groupBoxResult.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numericAngle)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericOffsetX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericOffsetY)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPointX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericOffsetZ)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPointY)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPointZ)).BeginInit();
		this.groupBoxReference.SuspendLayout();
		this.groupBoxTarget.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numericDistance)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericTargetX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numericTargetY)).BeginInit();
		this.SuspendLayout();
		// 
		// numericX1
		// 
		this.numericX1.DecimalPlaces = 4;
		this.numericX1.Location = new System.Drawing.Point(35, 19);
		this.numericX1.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericX1.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericX1.Name = StringTable.Get(1491534584);
		this.numericX1.Size = new System.Drawing.Size(80, 20);
		this.numericX1.TabIndex = 1;
		// 
		// numericY1
		// 
		this.numericY1.DecimalPlaces = 4;
		this.numericY1.Location = new System.Drawing.Point(149, 19);
		this.numericY1.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericY1.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericY1.Name = StringTable.Get(1491534361);
		this.numericY1.Size = new System.Drawing.Size(80, 20);
		this.numericY1.TabIndex = 3;
		// 
		// numericZ1
		// 
		this.numericZ1.DecimalPlaces = 4;
		this.numericZ1.Location = new System.Drawing.Point(263, 19);
		this.numericZ1.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericZ1.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericZ1.Name = StringTable.Get(1491534394);
		this.numericZ1.Size = new System.Drawing.Size(80, 20);
		this.numericZ1.TabIndex = 5;
		// 
		// labelZ1
		// 
		this.labelZ1.AutoSize = true;
		this.labelZ1.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelZ1.Location = new System.Drawing.Point(235, 21);
		this.labelZ1.Name = StringTable.Get(1491534427);
		this.labelZ1.Size = new System.Drawing.Size(22, 13);
		this.labelZ1.TabIndex = 4;
		this.labelZ1.Text = StringTable.Get(1491534460);
		// 
		// labelY1
		// 
		this.labelY1.AutoSize = true;
		this.labelY1.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelY1.Location = new System.Drawing.Point(121, 21);
		this.labelY1.Name = StringTable.Get(1491534435);
		this.labelY1.Size = new System.Drawing.Size(22, 13);
		this.labelY1.TabIndex = 2;
		this.labelY1.Text = StringTable.Get(1491534724);
		// 
		// labelX1
		// 
		this.labelX1.AutoSize = true;
		this.labelX1.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelX1.Location = new System.Drawing.Point(7, 21);
		this.labelX1.Name = StringTable.Get(1491534731);
		this.labelX1.Size = new System.Drawing.Size(22, 13);
		this.labelX1.TabIndex = 0;
		this.labelX1.Text = StringTable.Get(1491534764);
		// 
		// buttonOk
		// 
		this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.buttonOk.Location = new System.Drawing.Point(192, 475);
		this.buttonOk.Name = StringTable.Get(1491424859);
		this.buttonOk.Size = new System.Drawing.Size(75, 23);
		this.buttonOk.TabIndex = 4;
		this.buttonOk.Text = StringTable.Get(1491424847);
		this.buttonOk.UseVisualStyleBackColor = true;
		// 
		// buttonCancel
		// 
		this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Location = new System.Drawing.Point(280, 475);
		this.buttonCancel.Name = StringTable.Get(1491424824);
		this.buttonCancel.Size = new System.Drawing.Size(75, 23);
		this.buttonCancel.TabIndex = 5;
		this.buttonCancel.Text = StringTable.Get(1491424808);
		this.buttonCancel.UseVisualStyleBackColor = true;
		// 
		// numericX2
		// 
		this.numericX2.DecimalPlaces = 4;
		this.numericX2.Location = new System.Drawing.Point(35, 45);
		this.numericX2.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericX2.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericX2.Name = StringTable.Get(1491534803);
		this.numericX2.Size = new System.Drawing.Size(80, 20);
		this.numericX2.TabIndex = 7;
		// 
		// labelX2
		// 
		this.labelX2.AutoSize = true;
		this.labelX2.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelX2.Location = new System.Drawing.Point(7, 47);
		this.labelX2.Name = StringTable.Get(1491534836);
		this.labelX2.Size = new System.Drawing.Size(22, 13);
		this.labelX2.TabIndex = 6;
		this.labelX2.Text = StringTable.Get(1491443157);
		// 
		// numericY2
		// 
		this.numericY2.DecimalPlaces = 4;
		this.numericY2.Location = new System.Drawing.Point(149, 45);
		this.numericY2.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericY2.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericY2.Name = StringTable.Get(1491534613);
		this.numericY2.Size = new System.Drawing.Size(80, 20);
		this.numericY2.TabIndex = 9;
		// 
		// labelY2
		// 
		this.labelY2.AutoSize = true;
		this.labelY2.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelY2.Location = new System.Drawing.Point(121, 47);
		this.labelY2.Name = StringTable.Get(1491534646);
		this.labelY2.Size = new System.Drawing.Size(22, 13);
		this.labelY2.TabIndex = 8;
		this.labelY2.Text = StringTable.Get(1491443139);
		// 
		// numericZ2
		// 
		this.numericZ2.DecimalPlaces = 4;
		this.numericZ2.Location = new System.Drawing.Point(263, 45);
		this.numericZ2.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericZ2.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericZ2.Name = StringTable.Get(1491534679);
		this.numericZ2.Size = new System.Drawing.Size(80, 20);
		this.numericZ2.TabIndex = 11;
		// 
		// labelZ2
		// 
		this.labelZ2.AutoSize = true;
		this.labelZ2.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelZ2.Location = new System.Drawing.Point(235, 47);
		this.labelZ2.Name = StringTable.Get(1491534664);
		this.labelZ2.Size = new System.Drawing.Size(22, 13);
		this.labelZ2.TabIndex = 10;
		this.labelZ2.Text = StringTable.Get(1491443185);
		// 
		// groupBoxTransform
		// 
		this.groupBoxTransform.Controls.Add(this.numericX2);
		this.groupBoxTransform.Controls.Add(this.labelX2);
		this.groupBoxTransform.Controls.Add(this.numericX1);
		this.groupBoxTransform.Controls.Add(this.numericY2);
		this.groupBoxTransform.Controls.Add(this.labelX1);
		this.groupBoxTransform.Controls.Add(this.labelY2);
		this.groupBoxTransform.Controls.Add(this.numericZ2);
		this.groupBoxTransform.Controls.Add(this.numericY1);
		this.groupBoxTransform.Controls.Add(this.labelZ2);
		this.groupBoxTransform.Controls.Add(this.labelY1);
		this.groupBoxTransform.Controls.Add(this.labelZ1);
		this.groupBoxTransform.Controls.Add(this.numericZ1);
		this.groupBoxTransform.Location = new System.Drawing.Point(11, 385);
		this.groupBoxTransform.Name = StringTable.Get(1491534697);
		this.groupBoxTransform.Size = new System.Drawing.Size(355, 82);
		this.groupBoxTransform.TabIndex = 3;
		this.groupBoxTransform.TabStop = false;
		this.groupBoxTransform.Text = StringTable.Get(1491337612);
		// 
		// buttonUpdate
		// 
		this.buttonUpdate.ContextMenuStrip = this.contextMenuReference;
		this.buttonUpdate.Location = new System.Drawing.Point(291, 203);
		this.buttonUpdate.Name = StringTable.Get(1491533954);
		this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
		this.buttonUpdate.TabIndex = 1;
		this.buttonUpdate.Text = StringTable.Get(1491407773);
		this.buttonUpdate.UseVisualStyleBackColor = true;
		this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
		// 
		// contextMenuReference
		// 
		this.contextMenuReference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.menuItemReset,
		this.menuItemWorkpiece,
		this.menuItemSelection,
		this.menuItemProgram});
		this.contextMenuReference.Name = StringTable.Get(1491534015);
		this.contextMenuReference.Size = new System.Drawing.Size(217, 92);
		// 
		// menuItemReset
		// 
		this.menuItemReset.Name = StringTable.Get(1491533992);
		this.menuItemReset.Size = new System.Drawing.Size(216, 22);
		this.menuItemReset.Text = StringTable.Get(1491534019);
		this.menuItemReset.Click += new System.EventHandler(this.menuItemReset_Click);
		// 
		// menuItemWorkpiece
		// 
		this.menuItemWorkpiece.Name = StringTable.Get(1491534079);
		this.menuItemWorkpiece.Size = new System.Drawing.Size(216, 22);
		this.menuItemWorkpiece.Text = StringTable.Get(1491533842);
		this.menuItemWorkpiece.Click += new System.EventHandler(this.menuItemWorkpiece_Click);
		// 
		// menuItemSelection
		// 
		this.menuItemSelection.Name = StringTable.Get(1491533877);
		this.menuItemSelection.Size = new System.Drawing.Size(216, 22);
		this.menuItemSelection.Text = StringTable.Get(1491533909);
		this.menuItemSelection.Click += new System.EventHandler(this.menuItemSelection_Click);
		// 
		// menuItemProgram
		// 
		this.menuItemProgram.Name = StringTable.Get(1491533940);
		this.menuItemProgram.Size = new System.Drawing.Size(216, 22);
		this.menuItemProgram.Text = StringTable.Get(1491533928);
		this.menuItemProgram.Click += new System.EventHandler(this.menuItemProgram_Click);
		// 
		// numericSizeX
		// 
		this.numericSizeX.DecimalPlaces = 4;
		this.numericSizeX.Location = new System.Drawing.Point(35, 75);
		this.numericSizeX.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericSizeX.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericSizeX.Name = StringTable.Get(1491534220);
		this.numericSizeX.Size = new System.Drawing.Size(80, 20);
		this.numericSizeX.TabIndex = 9;
		// 
		// labelSizeX
		// 
		this.labelSizeX.AutoSize = true;
		this.labelSizeX.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelSizeX.Location = new System.Drawing.Point(12, 77);
		this.labelSizeX.Name = StringTable.Get(1491534247);
		this.labelSizeX.Size = new System.Drawing.Size(15, 13);
		this.labelSizeX.TabIndex = 8;
		this.labelSizeX.Text = StringTable.Get(1491406872);
		// 
		// numericSizeY
		// 
		this.numericSizeY.DecimalPlaces = 4;
		this.numericSizeY.Location = new System.Drawing.Point(149, 75);
		this.numericSizeY.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericSizeY.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericSizeY.Name = StringTable.Get(1491534290);
		this.numericSizeY.Size = new System.Drawing.Size(80, 20);
		this.numericSizeY.TabIndex = 11;
		// 
		// labelSizeY
		// 
		this.labelSizeY.AutoSize = true;
		this.labelSizeY.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelSizeY.Location = new System.Drawing.Point(126, 77);
		this.labelSizeY.Name = StringTable.Get(1491534285);
		this.labelSizeY.Size = new System.Drawing.Size(15, 13);
		this.labelSizeY.TabIndex = 10;
		this.labelSizeY.Text = StringTable.Get(1491406848);
		// 
		// numericSizeZ
		// 
		this.numericSizeZ.DecimalPlaces = 4;
		this.numericSizeZ.Location = new System.Drawing.Point(263, 75);
		this.numericSizeZ.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericSizeZ.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericSizeZ.Name = StringTable.Get(1491534328);
		this.numericSizeZ.Size = new System.Drawing.Size(80, 20);
		this.numericSizeZ.TabIndex = 13;
		// 
		// labelSizeZ
		// 
		this.labelSizeZ.AutoSize = true;
		this.labelSizeZ.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelSizeZ.Location = new System.Drawing.Point(240, 77);
		this.labelSizeZ.Name = StringTable.Get(1491534099);
		this.labelSizeZ.Size = new System.Drawing.Size(15, 13);
		this.labelSizeZ.TabIndex = 12;
		this.labelSizeZ.Text = StringTable.Get(1491406856);
		// 
		// numericPositionX
		// 
		this.numericPositionX.DecimalPlaces = 4;
		this.numericPositionX.Location = new System.Drawing.Point(35, 36);
		this.numericPositionX.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericPositionX.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericPositionX.Name = StringTable.Get(1491534094);
		this.numericPositionX.Size = new System.Drawing.Size(80, 20);
		this.numericPositionX.TabIndex = 2;
		// 
		// labelPositionX
		// 
		this.labelPositionX.AutoSize = true;
		this.labelPositionX.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelPositionX.Location = new System.Drawing.Point(12, 38);
		this.labelPositionX.Name = StringTable.Get(1491534117);
		this.labelPositionX.Size = new System.Drawing.Size(15, 13);
		this.labelPositionX.TabIndex = 1;
		this.labelPositionX.Text = StringTable.Get(1491406872);
		// 
		// numericPositionY
		// 
		this.numericPositionY.DecimalPlaces = 4;
		this.numericPositionY.Location = new System.Drawing.Point(149, 36);
		this.numericPositionY.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericPositionY.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericPositionY.Name = StringTable.Get(1491534172);
		this.numericPositionY.Size = new System.Drawing.Size(80, 20);
		this.numericPositionY.TabIndex = 4;
		// 
		// labelPositionY
		// 
		this.labelPositionY.AutoSize = true;
		this.labelPositionY.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelPositionY.Location = new System.Drawing.Point(126, 38);
		this.labelPositionY.Name = StringTable.Get(1491534195);
		this.labelPositionY.Size = new System.Drawing.Size(15, 13);
		this.labelPositionY.TabIndex = 3;
		this.labelPositionY.Text = StringTable.Get(1491406848);
		// 
		// numericPositionZ
		// 
		this.numericPositionZ.DecimalPlaces = 4;
		this.numericPositionZ.Location = new System.Drawing.Point(263, 36);
		this.numericPositionZ.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericPositionZ.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericPositionZ.Name = StringTable.Get(1491534186);
		this.numericPositionZ.Size = new System.Drawing.Size(80, 20);
		this.numericPositionZ.TabIndex = 6;
		// 
		// labelPositionZ
		// 
		this.labelPositionZ.AutoSize = true;
		this.labelPositionZ.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelPositionZ.Location = new System.Drawing.Point(240, 38);
		this.labelPositionZ.Name = StringTable.Get(1491537537);
		this.labelPositionZ.Size = new System.Drawing.Size(15, 13);
		this.labelPositionZ.TabIndex = 5;
		this.labelPositionZ.Text = StringTable.Get(1491406856);
		// 
		// groupBoxResult
		// 
		this.groupBoxResult.Controls.Add(this.numericAngle);
		this.groupBoxResult.Controls.Add(this.labelAngle);
		this.groupBoxResult.Controls.Add(this.labelAngleCaption);
		this.groupBoxResult.Controls.Add(this.labelOffset);
		this.groupBoxResult.Controls.Add(this.numericOffsetX);
		this.groupBoxResult.Controls.Add(this.labelPoint);
		this.groupBoxResult.Controls.Add(this.labelOffsetX);
		this.groupBoxResult.Controls.Add(this.numericOffsetY);
		this.groupBoxResult.Controls.Add(this.labelOffsetY);
		this.groupBoxResult.Controls.Add(this.numericPointX);
		this.groupBoxResult.Controls.Add(this.numericOffsetZ);
		this.groupBoxResult.Controls.Add(this.labelOffsetZ);
		this.groupBoxResult.Controls.Add(this.labelPointX);
		this.groupBoxResult.Controls.Add(this.numericPointY);
		this.groupBoxResult.Controls.Add(this.labelPointY);
		this.groupBoxResult.Controls.Add(this.labelPointZ);
		this.groupBoxResult.Controls.Add(this.numericPointZ);
		this.groupBoxResult.Location = new System.Drawing.Point(12, 232);
		this.groupBoxResult.Name = StringTable.Get(1491537592);
		this.groupBoxResult.Size = new System.Drawing.Size(355, 147);
		this.groupBoxResult.TabIndex = 2;
		this.groupBoxResult.TabStop = false;
		this.groupBoxResult.Text = StringTable.Get(1491537622);
		// 
		// numericAngle
		// 
		this.numericAngle.DecimalPlaces = 4;
		this.numericAngle.Location = new System.Drawing.Point(35, 36);
		this.numericAngle.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericAngle.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericAngle.Name = StringTable.Get(1491537606);
		this.numericAngle.ReadOnly = true;
		this.numericAngle.Size = new System.Drawing.Size(80, 20);
		this.numericAngle.TabIndex = 2;
		// 
		// labelAngle
		// 
		this.labelAngle.AutoSize = true;
		this.labelAngle.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelAngle.Location = new System.Drawing.Point(12, 38);
		this.labelAngle.Name = StringTable.Get(1491537662);
		this.labelAngle.Size = new System.Drawing.Size(15, 13);
		this.labelAngle.TabIndex = 1;
		this.labelAngle.Text = StringTable.Get(1491537425);
		// 
		// labelAngleCaption
		// 
		this.labelAngleCaption.AutoSize = true;
		this.labelAngleCaption.Location = new System.Drawing.Point(12, 20);
		this.labelAngleCaption.Name = StringTable.Get(1491537432);
		this.labelAngleCaption.Size = new System.Drawing.Size(34, 13);
		this.labelAngleCaption.TabIndex = 0;
		this.labelAngleCaption.Text = StringTable.Get(1491353181);
		// 
		// labelOffset
		// 
		this.labelOffset.AutoSize = true;
		this.labelOffset.Location = new System.Drawing.Point(12, 98);
		this.labelOffset.Name = StringTable.Get(1491537456);
		this.labelOffset.Size = new System.Drawing.Size(27, 13);
		this.labelOffset.TabIndex = 10;
		this.labelOffset.Text = StringTable.Get(1491442615);
		// 
		// numericOffsetX
		// 
		this.numericOffsetX.DecimalPlaces = 4;
		this.numericOffsetX.Location = new System.Drawing.Point(35, 114);
		this.numericOffsetX.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericOffsetX.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericOffsetX.Name = StringTable.Get(1491537449);
		this.numericOffsetX.ReadOnly = true;
		this.numericOffsetX.Size = new System.Drawing.Size(80, 20);
		this.numericOffsetX.TabIndex = 12;
		// 
		// labelPoint
		// 
		this.labelPoint.AutoSize = true;
		this.labelPoint.Location = new System.Drawing.Point(12, 59);
		this.labelPoint.Name = StringTable.Get(1491537473);
		this.labelPoint.Size = new System.Drawing.Size(44, 13);
		this.labelPoint.TabIndex = 3;
		this.labelPoint.Text = StringTable.Get(1491415005);
		// 
		// labelOffsetX
		// 
		this.labelOffsetX.AutoSize = true;
		this.labelOffsetX.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelOffsetX.Location = new System.Drawing.Point(12, 116);
		this.labelOffsetX.Name = StringTable.Get(1491537510);
		this.labelOffsetX.Size = new System.Drawing.Size(15, 13);
		this.labelOffsetX.TabIndex = 11;
		this.labelOffsetX.Text = StringTable.Get(1491406872);
		// 
		// numericOffsetY
		// 
		this.numericOffsetY.DecimalPlaces = 4;
		this.numericOffsetY.Location = new System.Drawing.Point(149, 114);
		this.numericOffsetY.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericOffsetY.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericOffsetY.Name = StringTable.Get(1491537822);
		this.numericOffsetY.ReadOnly = true;
		this.numericOffsetY.Size = new System.Drawing.Size(80, 20);
		this.numericOffsetY.TabIndex = 14;
		// 
		// labelOffsetY
		// 
		this.labelOffsetY.AutoSize = true;
		this.labelOffsetY.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelOffsetY.Location = new System.Drawing.Point(126, 116);
		this.labelOffsetY.Name = StringTable.Get(1491537846);
		this.labelOffsetY.Size = new System.Drawing.Size(15, 13);
		this.labelOffsetY.TabIndex = 13;
		this.labelOffsetY.Text = StringTable.Get(1491406848);
		// 
		// numericPointX
		// 
		this.numericPointX.DecimalPlaces = 4;
		this.numericPointX.Location = new System.Drawing.Point(35, 75);
		this.numericPointX.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericPointX.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericPointX.Name = StringTable.Get(1491537838);
		this.numericPointX.ReadOnly = true;
		this.numericPointX.Size = new System.Drawing.Size(80, 20);
		this.numericPointX.TabIndex = 5;
		// 
		// numericOffsetZ
		// 
		this.numericOffsetZ.DecimalPlaces = 4;
		this.numericOffsetZ.Location = new System.Drawing.Point(263, 114);
		this.numericOffsetZ.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericOffsetZ.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericOffsetZ.Name = StringTable.Get(1491537858);
		this.numericOffsetZ.ReadOnly = true;
		this.numericOffsetZ.Size = new System.Drawing.Size(80, 20);
		this.numericOffsetZ.TabIndex = 16;
		// 
		// labelOffsetZ
		// 
		this.labelOffsetZ.AutoSize = true;
		this.labelOffsetZ.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelOffsetZ.Location = new System.Drawing.Point(240, 116);
		this.labelOffsetZ.Name = StringTable.Get(1491537914);
		this.labelOffsetZ.Size = new System.Drawing.Size(15, 13);
		this.labelOffsetZ.TabIndex = 15;
		this.labelOffsetZ.Text = StringTable.Get(1491406856);
		// 
		// labelPointX
		// 
		this.labelPointX.AutoSize = true;
		this.labelPointX.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelPointX.Location = new System.Drawing.Point(12, 77);
		this.labelPointX.Name = StringTable.Get(1491537682);
		this.labelPointX.Size = new System.Drawing.Size(15, 13);
		this.labelPointX.TabIndex = 4;
		this.labelPointX.Text = StringTable.Get(1491406872);
		// 
		// numericPointY
		// 
		this.numericPointY.DecimalPlaces = 4;
		this.numericPointY.Location = new System.Drawing.Point(149, 75);
		this.numericPointY.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericPointY.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericPointY.Name = StringTable.Get(1491537718);
		this.numericPointY.ReadOnly = true;
		this.numericPointY.Size = new System.Drawing.Size(80, 20);
		this.numericPointY.TabIndex = 7;
		// 
		// labelPointY
		// 
		this.labelPointY.AutoSize = true;
		this.labelPointY.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelPointY.Location = new System.Drawing.Point(126, 77);
		this.labelPointY.Name = StringTable.Get(1491537706);
		this.labelPointY.Size = new System.Drawing.Size(15, 13);
		this.labelPointY.TabIndex = 6;
		this.labelPointY.Text = StringTable.Get(1491406848);
		// 
		// labelPointZ
		// 
		this.labelPointZ.AutoSize = true;
		this.labelPointZ.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelPointZ.Location = new System.Drawing.Point(240, 77);
		this.labelPointZ.Name = StringTable.Get(1491537742);
		this.labelPointZ.Size = new System.Drawing.Size(15, 13);
		this.labelPointZ.TabIndex = 8;
		this.labelPointZ.Text = StringTable.Get(1491406856);
		// 
		// numericPointZ
		// 
		this.numericPointZ.DecimalPlaces = 4;
		this.numericPointZ.Location = new System.Drawing.Point(263, 75);
		this.numericPointZ.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericPointZ.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericPointZ.Name = StringTable.Get(1491537762);
		this.numericPointZ.ReadOnly = true;
		this.numericPointZ.Size = new System.Drawing.Size(80, 20);
		this.numericPointZ.TabIndex = 9;
		// 
		// groupBoxReference
		// 
		this.groupBoxReference.Controls.Add(this.labelSize);
		this.groupBoxReference.Controls.Add(this.labelPosition);
		this.groupBoxReference.Controls.Add(this.numericSizeX);
		this.groupBoxReference.Controls.Add(this.labelSizeX);
		this.groupBoxReference.Controls.Add(this.numericPositionX);
		this.groupBoxReference.Controls.Add(this.numericSizeY);
		this.groupBoxReference.Controls.Add(this.labelPositionX);
		this.groupBoxReference.Controls.Add(this.labelSizeY);
		this.groupBoxReference.Controls.Add(this.numericSizeZ);
		this.groupBoxReference.Controls.Add(this.numericPositionY);
		this.groupBoxReference.Controls.Add(this.labelSizeZ);
		this.groupBoxReference.Controls.Add(this.numericPositionZ);
		this.groupBoxReference.Controls.Add(this.labelPositionY);
		this.groupBoxReference.Controls.Add(this.labelPositionZ);
		this.groupBoxReference.Location = new System.Drawing.Point(12, 88);
		this.groupBoxReference.Name = StringTable.Get(1491537030);
		this.groupBoxReference.Size = new System.Drawing.Size(355, 109);
		this.groupBoxReference.TabIndex = 0;
		this.groupBoxReference.TabStop = false;
		this.groupBoxReference.Text = StringTable.Get(1491537079);
		// 
		// labelSize
		// 
		this.labelSize.AutoSize = true;
		this.labelSize.Location = new System.Drawing.Point(12, 59);
		this.labelSize.Name = StringTable.Get(1491537082);
		this.labelSize.Size = new System.Drawing.Size(27, 13);
		this.labelSize.TabIndex = 7;
		this.labelSize.Text = StringTable.Get(1491442615);
		// 
		// labelPosition
		// 
		this.labelPosition.AutoSize = true;
		this.labelPosition.Location = new System.Drawing.Point(12, 20);
		this.labelPosition.Name = StringTable.Get(1491537110);
		this.labelPosition.Size = new System.Drawing.Size(44, 13);
		this.labelPosition.TabIndex = 0;
		this.labelPosition.Text = StringTable.Get(1491415005);
		// 
		// groupBoxTarget
		// 
		this.groupBoxTarget.Controls.Add(this.labelTargetX);
		this.groupBoxTarget.Controls.Add(this.labelDistance);
		this.groupBoxTarget.Controls.Add(this.labelTarget);
		this.groupBoxTarget.Controls.Add(this.numericDistance);
		this.groupBoxTarget.Controls.Add(this.numericTargetX);
		this.groupBoxTarget.Controls.Add(this.labelTargetY);
		this.groupBoxTarget.Controls.Add(this.numericTargetY);
		this.groupBoxTarget.Location = new System.Drawing.Point(12, 12);
		this.groupBoxTarget.Name = StringTable.Get(1491537102);
		this.groupBoxTarget.Size = new System.Drawing.Size(355, 70);
		this.groupBoxTarget.TabIndex = 6;
		this.groupBoxTarget.TabStop = false;
		this.groupBoxTarget.Text = StringTable.Get(1491552632);
		// 
		// labelTargetX
		// 
		this.labelTargetX.AutoSize = true;
		this.labelTargetX.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelTargetX.Location = new System.Drawing.Point(12, 38);
		this.labelTargetX.Name = StringTable.Get(1491537147);
		this.labelTargetX.Size = new System.Drawing.Size(15, 13);
		this.labelTargetX.TabIndex = 4;
		this.labelTargetX.Text = StringTable.Get(1491406872);
		// 
		// labelDistance
		// 
		this.labelDistance.AutoSize = true;
		this.labelDistance.Location = new System.Drawing.Point(240, 20);
		this.labelDistance.Name = StringTable.Get(1491536912);
		this.labelDistance.Size = new System.Drawing.Size(27, 13);
		this.labelDistance.TabIndex = 0;
		this.labelDistance.Text = StringTable.Get(1491442615);
		// 
		// labelTarget
		// 
		this.labelTarget.AutoSize = true;
		this.labelTarget.Location = new System.Drawing.Point(12, 20);
		this.labelTarget.Name = StringTable.Get(1491536904);
		this.labelTarget.Size = new System.Drawing.Size(35, 13);
		this.labelTarget.TabIndex = 3;
		this.labelTarget.Text = StringTable.Get(1491452567);
		// 
		// numericDistance
		// 
		this.numericDistance.DecimalPlaces = 4;
		this.numericDistance.Location = new System.Drawing.Point(243, 36);
		this.numericDistance.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericDistance.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericDistance.Name = StringTable.Get(1491536942);
		this.numericDistance.Size = new System.Drawing.Size(80, 20);
		this.numericDistance.TabIndex = 2;
		// 
		// numericTargetX
		// 
		this.numericTargetX.DecimalPlaces = 4;
		this.numericTargetX.Location = new System.Drawing.Point(35, 36);
		this.numericTargetX.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericTargetX.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericTargetX.Name = StringTable.Get(1491536966);
		this.numericTargetX.Size = new System.Drawing.Size(80, 20);
		this.numericTargetX.TabIndex = 5;
		// 
		// labelTargetY
		// 
		this.labelTargetY.AutoSize = true;
		this.labelTargetY.Font = new System.Drawing.Font(StringTable.Get(1491414252), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.labelTargetY.Location = new System.Drawing.Point(126, 38);
		this.labelTargetY.Name = StringTable.Get(1491537019);
		this.labelTargetY.Size = new System.Drawing.Size(15, 13);
		this.labelTargetY.TabIndex = 6;
		this.labelTargetY.Text = StringTable.Get(1491406848);
		// 
		// numericTargetY
		// 
		this.numericTargetY.DecimalPlaces = 4;
		this.numericTargetY.Location = new System.Drawing.Point(149, 36);
		this.numericTargetY.Maximum = new decimal(new int[] {
		100000,
		0,
		0,
		0});
		this.numericTargetY.Minimum = new decimal(new int[] {
		100000,
		0,
		0,
		-2147483648});
		this.numericTargetY.Name = StringTable.Get(1491537296);
		this.numericTargetY.Size = new System.Drawing.Size(80, 20);
		this.numericTargetY.TabIndex = 7;
		// 
		// BoundsEditorForm
		// 
		this.AcceptButton = this.buttonOk;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.buttonCancel;
		this.ClientSize = new System.Drawing.Size(378, 510);
		this.Controls.Add(this.groupBoxTarget);
		this.Controls.Add(this.buttonCancel);
		this.Controls.Add(this.groupBoxReference);
		this.Controls.Add(this.buttonUpdate);
		this.Controls.Add(this.buttonOk);
		this.Controls.Add(this.groupBoxTransform);
		this.Controls.Add(this.groupBoxResult);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(1491537333);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(1491337612);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BoundsEditorForm_FormClosing);
		((System.ComponentModel.ISupportInitialize)(this.numericX1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericY1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericZ1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericX2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericY2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericZ2)).EndInit();
		this.groupBoxTransform.ResumeLayout(false);
		this.groupBoxTransform.PerformLayout();
		this.contextMenuReference.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.numericSizeX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericSizeY)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericSizeZ)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPositionX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPositionY)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPositionZ)).EndInit();
		this.groupBoxResult.ResumeLayout(false);
		this.groupBoxResult.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.numericAngle)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericOffsetX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericOffsetY)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPointX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericOffsetZ)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPointY)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericPointZ)).EndInit();
		this.groupBoxReference.ResumeLayout(false);
		this.groupBoxReference.PerformLayout();
		this.groupBoxTarget.ResumeLayout(false);
		this.groupBoxTarget.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.numericDistance)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericTargetX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numericTargetY)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion

	/// <summary>
	/// Created in InitializeComponent and released in Dispose.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.NumericUpDown numericX1;
	private System.Windows.Forms.NumericUpDown numericY1;
	private System.Windows.Forms.NumericUpDown numericZ1;
	private System.Windows.Forms.Label labelZ1;
	private System.Windows.Forms.Label labelY1;
	private System.Windows.Forms.Label labelX1;
	private System.Windows.Forms.Button buttonOk;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.NumericUpDown numericX2;
	private System.Windows.Forms.Label labelX2;
	private System.Windows.Forms.NumericUpDown numericY2;
	private System.Windows.Forms.Label labelY2;
	private System.Windows.Forms.NumericUpDown numericZ2;
	private System.Windows.Forms.Label labelZ2;
	private System.Windows.Forms.GroupBox groupBoxTransform;
	private System.Windows.Forms.NumericUpDown numericPositionX;
	private System.Windows.Forms.Label labelPositionX;
	private System.Windows.Forms.NumericUpDown numericPositionY;
	private System.Windows.Forms.Label labelPositionY;
	private System.Windows.Forms.NumericUpDown numericPositionZ;
	private System.Windows.Forms.Label labelPositionZ;
	private System.Windows.Forms.NumericUpDown numericSizeX;
	private System.Windows.Forms.Label labelSizeX;
	private System.Windows.Forms.NumericUpDown numericSizeY;
	private System.Windows.Forms.Label labelSizeY;
	private System.Windows.Forms.NumericUpDown numericSizeZ;
	private System.Windows.Forms.Label labelSizeZ;
	private System.Windows.Forms.Button buttonUpdate;
	private System.Windows.Forms.GroupBox groupBoxResult;
	private System.Windows.Forms.NumericUpDown numericOffsetX;
	private System.Windows.Forms.Label labelOffsetX;
	private System.Windows.Forms.NumericUpDown numericOffsetY;
	private System.Windows.Forms.Label labelOffsetY;
	private System.Windows.Forms.NumericUpDown numericOffsetZ;
	private System.Windows.Forms.Label labelOffsetZ;
	private System.Windows.Forms.NumericUpDown numericPointX;
	private System.Windows.Forms.Label labelPointX;
	private System.Windows.Forms.NumericUpDown numericPointY;
	private System.Windows.Forms.Label labelPointY;
	private System.Windows.Forms.NumericUpDown numericPointZ;
	private System.Windows.Forms.Label labelPointZ;
	private System.Windows.Forms.NumericUpDown numericAngle;
	private System.Windows.Forms.Label labelAngle;
	/// <summary>
	/// Attached to buttonUpdate, so its four items open from that button's context menu.
	/// </summary>
	private System.Windows.Forms.ContextMenuStrip contextMenuReference;
	private System.Windows.Forms.ToolStripMenuItem menuItemWorkpiece;
	private System.Windows.Forms.ToolStripMenuItem menuItemSelection;
	private System.Windows.Forms.ToolStripMenuItem menuItemProgram;
	private System.Windows.Forms.ToolStripMenuItem menuItemReset;
	private System.Windows.Forms.GroupBox groupBoxReference;
	private System.Windows.Forms.Label labelPoint;
	private System.Windows.Forms.Label labelOffset;
	private System.Windows.Forms.Label labelAngleCaption;
	private System.Windows.Forms.Label labelSize;
	private System.Windows.Forms.Label labelPosition;
	private System.Windows.Forms.GroupBox groupBoxTarget;
	private System.Windows.Forms.Label labelTargetX;
	private System.Windows.Forms.Label labelDistance;
	private System.Windows.Forms.Label labelTarget;
	/// <summary>
	/// The distance and target inputs have no red/valid colouring; RefreshFields never writes to
	/// them.
	/// </summary>
	private System.Windows.Forms.NumericUpDown numericDistance;
	private System.Windows.Forms.NumericUpDown numericTargetX;
	private System.Windows.Forms.Label labelTargetY;
	private System.Windows.Forms.NumericUpDown numericTargetY;
}
