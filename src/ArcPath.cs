/*
 * Holds a circular or helical move in plane coordinates: U and V span the selected plane and W is
 * the axis normal to it. OnUpdate runs the inherited update and then maps the start and end
 * positions into U/V/W. From those it derives direction, radius, angles, sweep and arc length,
 * widens a bounding box where the arc passes a quarter point of its circle, and turns the geometry
 * into step counts to set stepCount. The accessors, ToSegment and the sampling methods read these
 * fields, so they only hold meaningful values after OnUpdate has seen a center-format segment.
 */
using System;
using CncMachine;

public sealed class ArcPath : LinearMove
{
    /// <summary>
    /// Plane of the arc; it fixes which of X, Y and Z serve as U, V and W in OnUpdate, ToSegment
    /// and the axis label methods.
    /// </summary>
    private AxisMapper.Plane plane;
    /// <summary>
    /// Sign of the rounded arc direction: -1, 0 or +1. Positive means the angle grows from
    /// startAngle to endAngle, negative that it shrinks, and 0 leaves sweep unassigned.
    /// </summary>
    protected sbyte direction;
    /// <summary>
    /// Start, end and centre in plane coordinates: U and V lie in the plane and W runs along its
    /// normal; the centre has no W.
    /// </summary>
    protected VALUE startU;
    protected VALUE startV;
    protected VALUE endU;
    protected VALUE endV;
    protected VALUE originU;
    protected VALUE originV;
    protected VALUE startW;
    protected VALUE endW;
    /// <summary>
    /// Angles in radians around the centre. OnUpdate adds 2π to whichever end lies ahead in the
    /// direction of travel when needed, so one of them may exceed a full turn, and sweep is their
    /// positive difference.
    /// </summary>
    protected double startAngle;
    protected double endAngle;
    protected double sweep;
    /// <summary>
    /// Measured from the centre to the end point; arcLength is radius times sweep and ignores W.
    /// </summary>
    protected VALUE radius;
    protected VALUE arcLength;
    /// <summary>
    /// Axis-aligned bounds in machine X/Y/Z order, covering both ends and any quarter point of the
    /// circle the arc passes.
    /// </summary>
    protected AxisMapper.AxisMotion minBox;
    protected AxisMapper.AxisMotion maxBox;
    /// <summary>
    /// Rounded step counts along U, V and W for start and end, and along U and V for the centre,
    /// because OnUpdate reorders the per-axis rates by plane; radiusSteps is the end-to-centre
    /// distance in steps.
    /// </summary>
    protected int startXSteps;
    protected int startYSteps;
    protected int startZSteps;
    protected int endXSteps;
    protected int endYSteps;
    protected int endZSteps;
    protected int originXSteps;
    protected int originYSteps;
    protected int radiusSteps;
    public AxisMapper.Plane Plane()
    {
        return plane;
    }
    public sbyte Direction()
    {
        return direction;
    }
    public VALUE StartU()
    {
        return startU;
    }
    public VALUE EndU()
    {
        return endU;
    }
    public VALUE OriginU()
    {
        return originU;
    }
    public VALUE StartV()
    {
        return startV;
    }
    public VALUE EndV()
    {
        return endV;
    }
    public VALUE OriginV()
    {
        return originV;
    }
    public VALUE StartW()
    {
        return startW;
    }
    public VALUE EndW()
    {
        return endW;
    }
    public double StartAngle()
    {
        return startAngle;
    }
    /// <summary>
    /// Radians to degrees, e.g. π/2 gives 90; EndAngleDegrees and SweepDegrees convert the same
    /// way.
    /// </summary>
    public double StartAngleDegrees()
    {
        return startAngle * 180.0 / Math.PI;
    }
    public double EndAngle()
    {
        return endAngle;
    }
    public double EndAngleDegrees()
    {
        return endAngle * 180.0 / Math.PI;
    }
    public double Sweep()
    {
        return sweep;
    }
    public double SweepAngle() { return Sweep(); }
    public double SweepDegrees()
    {
        return sweep * 180.0 / Math.PI;
    }
    public VALUE Radius()
    {
        return radius;
    }
    public VALUE ArcLength()
    {
        return arcLength;
    }
    public AxisMapper.AxisMotion MinBox()
    {
        return minBox;
    }
    public AxisMapper.AxisMotion MaxBox()
    {
        return maxBox;
    }
    /// <summary>
    /// Inverse of the mapping in OnUpdate, restoring X, Y, Z order: for YZ, U is Y, V is Z and W is
    /// X, so the result is (w, u, v). V and W are converted into U's units, which the result
    /// carries; an unknown plane gives AxisScalar.Zero.
    /// </summary>
    public AxisMapper.AxisScalar ToSegment(VALUE u, VALUE v, VALUE w)
    {
        switch(plane)
        {
            case AxisMapper.Plane.XY:
                return new AxisMapper.AxisScalar((double)u, (double)v.ToVALUE(u.Units), (double)w.ToVALUE(u.Units), u.Units);
            case AxisMapper.Plane.YZ:
                return new AxisMapper.AxisScalar((double)w.ToVALUE(u.Units), (double)u, (double)v.ToVALUE(u.Units), u.Units);
            case AxisMapper.Plane.ZX:
                return new AxisMapper.AxisScalar((double)v.ToVALUE(u.Units), (double)w.ToVALUE(u.Units), (double)u, u.Units);
            default:
                return AxisMapper.AxisScalar.Zero;
        }
    }
    /// <summary>
    /// Point one radius along the tangent at the start, returned in X/Y/Z order through ToSegment.
    /// </summary>
    public AxisMapper.AxisScalar ForwardSegment()
    {
        // The offset is the start radius vector (a, b) = (startU-originU, startV-originV) turned a
        // quarter turn: (-b, a) for direction +1, (b, -a) for -1. With centre (0,0), start (10,0)
        // and direction +1 this gives u = 10, v = 10.
        VALUE v = ((double)direction * -(originU - startU) + startV);
        VALUE u = ((double)direction * (originV - startV) + startU);
        // W advances by its rise per radian of sweep, e.g. W from 0 to 6 over a sweep of π adds
        // about 1.91.
        VALUE w = startW + ((endW - startW) / sweep);
        return this.ToSegment(u,v,w);
    }
    public AxisMapper.AxisScalar ReverseSegment()
    {
        // Mirror of ForwardSegment at the end point with the direction negated, so the offset
        // points back along the arc and W steps back by one radian's rise.
        VALUE v = ((double)(-direction) * -(originU - endU) + endV);
        VALUE u = ((double)(-direction) * (originV - endV) + endU);
        VALUE w = endW - ((endW - startW) / sweep);
        return this.ToSegment(u,v,w);
    }
    public AxisMapper.AxisScalar SampleForward()
    {
        // Interpolation resolution in millimetres; zero or negative falls back to 1 mm.
        double ires = AppSettings.Current().InterpolationResolution.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
        if (ires <= 0.0)
            ires = 1.0;
        // The sample count is ceil(arc length / resolution), raised to ceil(sweep / 24°) when that
        // is larger and positive. E.g. 10 mm of arc at 0.5 mm gives 20, and a sweep of π/2 gives
        // ceil(3.75) = 4, so 20 samples are used.
        int ssa1 = (int)Math.Ceiling(this.Sweep() / (2.0*Math.PI / 15.0));
        int esa1 = (int)Math.Ceiling((double)(this.ArcLength().ToVALUE(AxisMapper.UNITS.Millimeters) / ires));
        if(ssa1 > 0) {
            if (esa1 < ssa1)
                esa1 = ssa1;
        }
        // With two samples or fewer there is no interior point, so the end position, passed
        // through ApplyOffset with a zero offset, is returned.
        if (esa1 <= 2)
        {
            AxisMapper.AxisMotion p1 = PointCollection.ApplyOffset(this.GetEndPosition(), AxisMapper.AxisMotion.ZeroOffset, false, false);
            return p1.ToScalar();
        }
        // Per-sample increments: dw is the angle step signed by direction, dz the W step and dp
        // the straight-line step. With 20 samples each is one nineteenth of the total.
        double dw = Math.Sign(Direction())*(Sweep() / (esa1-1));
        double dz = (double)((this.EndW() - this.StartW())/(double)(esa1-1));
        AxisMapper.AxisMotion dp = (this.GetEndPosition()-this.GetStartPosition())/(double)(esa1-1);
        // Index 1 selects the first interpolated point after the start.
        AxisMapper.AxisScalar p = PointCollection.ComputeArcPoint(this, 1.0, false, false, false, dw, dz, dp).ToScalar();
        return p;
    }
    /// <summary>
    /// Same sample count and increments as SampleForward, but it takes the last interior point
    /// (index count - 2) and falls back to the start position when there are two samples or fewer.
    /// </summary>
    public AxisMapper.AxisScalar SampleReverse()
    {
        double ires = AppSettings.Current().InterpolationResolution.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
        if (ires <= 0.0)
            ires = 1.0;
        int ssa1 = (int)Math.Ceiling(this.Sweep() / (2.0*Math.PI / 15.0));
        int esa1 = (int)Math.Ceiling((double)(this.ArcLength().ToVALUE(AxisMapper.UNITS.Millimeters) / ires));
        if(ssa1 > 0) {
            if(esa1 < ssa1)
                esa1 = ssa1;
        }
        if (esa1 <= 2)
        {
            AxisMapper.AxisMotion p1 = PointCollection.ApplyOffset(this.GetStartPosition(), AxisMapper.AxisMotion.ZeroOffset, false, false);
            return p1.ToScalar();
        }
        double dw = Math.Sign(Direction())*(Sweep() / (esa1-1));
        double dz = (double)((this.EndW() - this.StartW())/(double)(esa1-1));
        AxisMapper.AxisMotion dp = (this.GetEndPosition()-this.GetStartPosition())/(double)(esa1-1);
        AxisMapper.AxisScalar p = PointCollection.ComputeArcPoint(this, (double)(esa1-2), false, false, false, dw, dz, dp).ToScalar();
        return p;
    }
    /// <summary>
    /// Straight distance from start to end with W included, so it exceeds the in-plane chord
    /// whenever W changes; the result takes EndU's units.
    /// </summary>
    public VALUE Chord()
    {
        double r = Math.Sqrt(
                Math.Pow((double)(EndU()-StartU()), 2.0)+
                Math.Pow((double)(EndV()-StartV()), 2.0)+
                Math.Pow((double)(EndW()-StartW()), 2.0));
        return new VALUE(r, EndU().Units);
    }
    /// <summary>
    /// Average of start and end in U, V, W order, not the X/Y/Z order that ToSegment produces.
    /// </summary>
    public AxisMapper.AxisScalar Midpoint()
    {
        double mu = (double)((EndU()+StartU())/2.0);
        double mv = (double)((EndV()+StartV())/2.0);
        double mw = (double)((EndW()+StartW())/2.0);
        return new AxisMapper.AxisScalar(mu, mv, mw, EndU().Units);
    }
    /// <summary>
    /// Direction of the chord in the U-V plane from Math.Atan2, in radians within -π..π, although
    /// the VALUE carries EndU's length units.
    /// </summary>
    public VALUE ChordAngle()
    {
        double r = Math.Atan2((double)(EndV() - StartV()), (double)(EndU() - StartU()));
        return new VALUE(r, EndU().Units);
    }
    /// <summary>
    /// Distance from the chord midpoint to the centre by Pythagoras: radius 5 with chord 8 gives
    /// √(25 - 16) = 3. A chord longer than the diameter makes the square root NaN.
    /// </summary>
    public VALUE CenterOffset()
    {
        double r = Math.Sqrt(Math.Pow((double)this.Radius(), 2.0) - Math.Pow((double)(Chord() / 2.0), 2.0));
        return new VALUE(r, EndU().Units);
    }
    public VALUE CenterPoint()
    {
        double r = (double)(-((originU-this.Midpoint().X)/-Math.Sin((double)ChordAngle()) + -Math.Sign(Direction())*Math.Abs((double)Radius()))/(Chord()/2.0));
        return new VALUE(r, EndU().Units);
    }
    /// <summary>
    /// Ids follow the plane's U axis, and the default repeats XY's. The ids rotate with the U/V/W
    /// mapping: SecondAxisLabel for XY reuses the id that this method gives YZ, where U is Y.
    /// </summary>
    public string FirstAxisLabel()
    {
        switch(plane)
        {
            case AxisMapper.Plane.XY:
                return StringTable.Get(1491461302);
            case AxisMapper.Plane.YZ:
                return StringTable.Get(1491461310);
            case AxisMapper.Plane.ZX:
                return StringTable.Get(1491461286);
            default:
                return StringTable.Get(1491461302);
        }
    }
    public string SecondAxisLabel()
    {
        switch(plane)
        {
            case AxisMapper.Plane.XY:
                return StringTable.Get(1491461310);
            case AxisMapper.Plane.YZ:
                return StringTable.Get(1491461286);
            case AxisMapper.Plane.ZX:
                return StringTable.Get(1491461302);
            default:
                return StringTable.Get(1491461310);
        }
    }
    /// <summary>
    /// Symbols follow the same rotation as the labels, with one id per axis role.
    /// </summary>
    public string FirstAxisSymbol()
    {
        switch(plane)
        {
            case AxisMapper.Plane.XY:
                return StringTable.Get(1491406872);
            case AxisMapper.Plane.YZ:
                return StringTable.Get(1491406848);
            case AxisMapper.Plane.ZX:
                return StringTable.Get(1491406856);
            default:
                return StringTable.Get(1491406872);
        }
    }
    public string SecondAxisSymbol()
    {
        switch(plane)
        {
            case AxisMapper.Plane.XY:
                return StringTable.Get(1491406848);
            case AxisMapper.Plane.YZ:
                return StringTable.Get(1491406856);
            case AxisMapper.Plane.ZX:
                return StringTable.Get(1491406872);
            default:
                return StringTable.Get(1491406848);
        }
    }
    /// <summary>
    /// W-axis symbol: for XY it reuses the id that FirstAxisSymbol gives ZX, where U is Z.
    /// </summary>
    public string ThirdAxisSymbol()
    {
        switch(plane)
        {
            case AxisMapper.Plane.XY:
                return StringTable.Get(1491406856);
            case AxisMapper.Plane.YZ:
                return StringTable.Get(1491406872);
            case AxisMapper.Plane.ZX:
                return StringTable.Get(1491406848);
            default:
                return StringTable.Get(1491406856);
        }
    }
    public int StartXSteps()
    {
        return startXSteps;
    }
    public int StartYSteps()
    {
        return startYSteps;
    }
    public int StartZSteps()
    {
        return startZSteps;
    }
    public int EndXSteps()
    {
        return endXSteps;
    }
    public int EndYSteps()
    {
        return endYSteps;
    }
    public int EndZSteps()
    {
        return endZSteps;
    }
    public int OriginXSteps()
    {
        return originXSteps;
    }
    public int OriginYSteps()
    {
        return originYSteps;
    }
    public int RadiusSteps()
    {
        return radiusSteps;
    }
    /// <summary>
    /// Runs the inherited update before anything below reads GetStartPosition or GetEndPosition.
    /// </summary>
    public override void OnUpdate(Segment3 pl)
    {
        base.OnUpdate(pl);
        this.plane = pl.Plane;
        // Only center-format segments refresh the arc fields; for any other segment they keep
        // their earlier values and only the plane changes.
        if (pl.IsCenterFormat())
        {
            // The box starts from the smaller and the larger of both ends. X, Y and Z are then
            // overwritten with a sentinel, so the min/max merges below start from an empty box.
            this.minBox = AxisMapper.AxisMotion.Min(this.GetStartPosition(), this.GetEndPosition());
            this.maxBox = AxisMapper.AxisMotion.Max(this.GetStartPosition(), this.GetEndPosition());
            this.minBox.SetX(double.MaxValue);
            this.minBox.SetY(double.MaxValue);
            this.minBox.SetZ(double.MaxValue);
            this.maxBox.SetX(double.MinValue);
            this.maxBox.SetY(double.MinValue);
            this.maxBox.SetZ(double.MinValue);
            // Rounding happens before the sign is taken, so 0.4 gives 0 and -0.6 gives -1. A 0
            // skips both sweep branches below.
            this.direction = (sbyte)Math.Sign(Math.Round(pl.ArcDirection.Number));
            this.originU = pl.OriginU;
            this.originV = pl.OriginV;
            // U and V are the two axes spanning the plane, taken in the order XY, YZ, ZX, and W is
            // the remaining axis; ToSegment reverses this mapping.
            switch(pl.Plane)
            {
                case AxisMapper.Plane.XY:
                    this.startU = new VALUE(this.GetStartPosition().GetX(), this.GetStartPosition().GetUnits());
                    this.startV = new VALUE(this.GetStartPosition().GetY(), this.GetStartPosition().GetUnits());
                    this.startW = new VALUE(this.GetStartPosition().GetZ(), this.GetStartPosition().GetUnits());
                    this.endU = new VALUE(this.GetEndPosition().GetX(), this.GetEndPosition().GetUnits());
                    this.endV = new VALUE(this.GetEndPosition().GetY(), this.GetEndPosition().GetUnits());
                    this.endW = new VALUE(this.GetEndPosition().GetZ(), this.GetEndPosition().GetUnits());
                    // Each box axis is seeded with the smaller and larger endpoint coordinate,
                    // converted to the box units; the quarter-point merge below can only widen
                    // these.
                    this.minBox.SetZ((double)VALUE.Min(this.startW, this.endW).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetZ((double)VALUE.Max(this.startW, this.endW).ToVALUE(this.maxBox.GetUnits()));
                    this.minBox.SetX((double)VALUE.Min(this.startU, this.endU).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetX((double)VALUE.Max(this.startU, this.endU).ToVALUE(this.maxBox.GetUnits()));
                    this.minBox.SetY((double)VALUE.Min(this.startV, this.endV).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetY((double)VALUE.Max(this.startV, this.endV).ToVALUE(this.maxBox.GetUnits()));
                    break;
                case AxisMapper.Plane.YZ:
                    this.startU = new VALUE(this.GetStartPosition().GetY(), this.GetStartPosition().GetUnits());
                    this.startV = new VALUE(this.GetStartPosition().GetZ(), this.GetStartPosition().GetUnits());
                    this.startW = new VALUE(this.GetStartPosition().GetX(), this.GetStartPosition().GetUnits());
                    this.endU = new VALUE(this.GetEndPosition().GetY(), this.GetEndPosition().GetUnits());
                    this.endV = new VALUE(this.GetEndPosition().GetZ(), this.GetEndPosition().GetUnits());
                    this.endW = new VALUE(this.GetEndPosition().GetX(), this.GetEndPosition().GetUnits());
                    this.minBox.SetX((double)VALUE.Min(this.startW, this.endW).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetX((double)VALUE.Max(this.startW, this.endW).ToVALUE(this.maxBox.GetUnits()));
                    this.minBox.SetY((double)VALUE.Min(this.startU, this.endU).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetY((double)VALUE.Max(this.startU, this.endU).ToVALUE(this.maxBox.GetUnits()));
                    this.minBox.SetZ((double)VALUE.Min(this.startV, this.endV).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetZ((double)VALUE.Max(this.startV, this.endV).ToVALUE(this.maxBox.GetUnits()));
                    break;
                case AxisMapper.Plane.ZX:
                    this.startU = new VALUE(this.GetStartPosition().GetZ(), this.GetStartPosition().GetUnits());
                    this.startV = new VALUE(this.GetStartPosition().GetX(), this.GetStartPosition().GetUnits());
                    this.startW = new VALUE(this.GetStartPosition().GetY(), this.GetStartPosition().GetUnits());
                    this.endU = new VALUE(this.GetEndPosition().GetZ(), this.GetEndPosition().GetUnits());
                    this.endV = new VALUE(this.GetEndPosition().GetX(), this.GetEndPosition().GetUnits());
                    this.endW = new VALUE(this.GetEndPosition().GetY(), this.GetEndPosition().GetUnits());
                    this.minBox.SetY((double)VALUE.Min(this.startW, this.endW).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetY((double)VALUE.Max(this.startW, this.endW).ToVALUE(this.maxBox.GetUnits()));
                    this.minBox.SetZ((double)VALUE.Min(this.startU, this.endU).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetZ((double)VALUE.Max(this.startU, this.endU).ToVALUE(this.maxBox.GetUnits()));
                    this.minBox.SetX((double)VALUE.Min(this.startV, this.endV).ToVALUE(this.minBox.GetUnits()));
                    this.maxBox.SetX((double)VALUE.Max(this.startV, this.endV).ToVALUE(this.maxBox.GetUnits()));
                    break;
                default:
                    // Any other plane throws here, so the code after this switch only sees the
                    // three mapped planes.
                    throw new NotImplementedException(StringTable.Get(1491563762) + pl.Plane.ToString());
            }
            // The radius is taken from the end point only, in the segment's units.
            this.radius = new VALUE(Math.Sqrt(Math.Pow((endU - originU).Number, 2.0) + Math.Pow((endV - originV).Number, 2.0)), pl.Units);
            this.startAngle = AngleMath.GetAngle((double)(startU - originU), (double)(startV - originV));
            this.endAngle = AngleMath.GetAngle((double)(endU - originU), (double)(endV - originV));
            // With a negative direction the angle falls from start to end, so startAngle is lifted
            // by 2π when it is not above endAngle; equal angles therefore give a full turn. E.g.
            // start 1.0 and end 2.0 become start 7.28 with sweep 5.28.
            if (direction < 0)
            {
                if (this.startAngle <= this.endAngle)
                    this.startAngle += 2.0 * Math.PI;
                this.sweep = this.startAngle - this.endAngle;
            }
            else if (direction > 0)
            {
                // A positive direction mirrors this on endAngle: start 2.0 and end 1.0 become end
                // 7.28 with sweep 5.28.
                if (this.endAngle <= this.startAngle)
                    this.endAngle += 2.0 * Math.PI;
                this.sweep = this.endAngle - this.startAngle;
            }
            this.arcLength = radius * sweep;
            // The move's inherited travel value becomes the in-plane arc length.
            travelValue = this.arcLength;
            // The candidate extremes start at sentinels, so Math.Max and Math.Min below leave the
            // box unchanged for any quarter point the arc does not reach.
            VALUE iwx = new VALUE(double.MaxValue, minBox.GetUnits());
            VALUE iwy = new VALUE(double.MaxValue, minBox.GetUnits());
            VALUE awx = new VALUE(double.MinValue, maxBox.GetUnits());
            VALUE awy = new VALUE(double.MinValue, maxBox.GetUnits());
            // Each empty-bodied loop raises a quarter angle (0, π, 3π/2, π/2) by whole turns until
            // it reaches endAngle. If the raised angle also lies at or below startAngle, the arc
            // passes that point, and U or V reaches the centre plus or minus the radius. E.g. end
            // 1.0 and start 7.28: 0 rises to 6.28, which lies inside, so the maximum U is originU
            // + radius.
            if (direction < 0)
            {
                double iwa = 0.0;
                for (iwa = 0.0; iwa < this.endAngle; iwa += 2.0 * Math.PI);
                if (iwa <= this.startAngle && iwa >= this.endAngle)
                    awx = this.originU + this.Radius();
                iwa = Math.PI;
                for (iwa = Math.PI; iwa < this.endAngle; iwa += 2.0 * Math.PI);
                if (iwa <= this.startAngle && iwa >= this.endAngle)
                    iwx = this.originU - this.Radius();
                iwa = 3.0 * Math.PI / 2.0;
                for (iwa = 3.0 * Math.PI / 2.0; iwa < this.endAngle; iwa += 2.0 * Math.PI);
                if (iwa <= this.startAngle && iwa >= this.endAngle)
                    iwy = this.originV - this.Radius();
                iwa = Math.PI / 2.0;
                for (iwa = Math.PI / 2.0; iwa < this.endAngle; iwa += 2.0 * Math.PI);
                if (iwa <= this.startAngle && iwa >= this.endAngle)
                    awy = this.originV + this.Radius();
            }
            // Here startAngle is the lower bound and endAngle the upper. E.g. start 0.5 and end
            // 2.0: π/2 ≈ 1.57 lies between them, so the maximum V is originV + radius, while 0
            // rises to 6.28 and falls outside.
            if (direction > 0)
            {
                double iwa = 0.0;
                for (iwa = 0.0; iwa < this.startAngle; iwa += 2.0 * Math.PI);
                if (iwa <= this.endAngle && iwa >= this.startAngle)
                    awx = this.originU + this.Radius();
                iwa = Math.PI;
                for (iwa = Math.PI; iwa < this.startAngle; iwa += 2.0 * Math.PI);
                if (iwa <= this.endAngle && iwa >= this.startAngle)
                    iwx = this.originU - this.Radius();
                iwa = 3.0 * Math.PI / 2.0;
                for (iwa = 3.0 * Math.PI / 2.0; iwa < this.startAngle; iwa += 2.0 * Math.PI);
                if (iwa <= this.endAngle && iwa >= this.startAngle)
                    iwy = this.originV - this.Radius();
                iwa = Math.PI / 2.0;
                for (iwa = Math.PI / 2.0; iwa < this.startAngle; iwa += 2.0 * Math.PI);
                if (iwa <= this.endAngle && iwa >= this.startAngle)
                    awy = this.originV + this.Radius();
            }
            // awx and iwx belong to U, and awy and iwy to V, so the plane decides which machine
            // axis each one widens.
            switch (pl.Plane)
            {
                case AxisMapper.Plane.XY:
                    this.maxBox.SetX(Math.Max(this.maxBox.GetX(), (double)awx));
                    this.maxBox.SetY(Math.Max(this.maxBox.GetY(), (double)awy));
                    this.minBox.SetX(Math.Min(this.minBox.GetX(), (double)iwx));
                    this.minBox.SetY(Math.Min(this.minBox.GetY(), (double)iwy));
                    break;
                case AxisMapper.Plane.YZ:
                    this.maxBox.SetY(Math.Max(this.maxBox.GetY(), (double)awx));
                    this.maxBox.SetZ(Math.Max(this.maxBox.GetZ(), (double)awy));
                    this.minBox.SetY(Math.Min(this.minBox.GetY(), (double)iwx));
                    this.minBox.SetZ(Math.Min(this.minBox.GetZ(), (double)iwy));
                    break;
                case AxisMapper.Plane.ZX:
                    this.maxBox.SetZ(Math.Max(this.maxBox.GetZ(), (double)awx));
                    this.maxBox.SetX(Math.Max(this.maxBox.GetX(), (double)awy));
                    this.minBox.SetZ(Math.Min(this.minBox.GetZ(), (double)iwx));
                    this.minBox.SetX(Math.Min(this.minBox.GetX(), (double)iwy));
                    break;
            }
            // The steps-per-millimetre rates are reordered so that apx, apy and apz become the
            // rates for U, V and W; the initial reads already give the XY order, which the XY case
            // repeats.
            double apx = AppSettings.Current().AxisStepsPerUnit.GetXIn(AxisMapper.UNITS.Millimeters);
            double apy = AppSettings.Current().AxisStepsPerUnit.GetYIn(AxisMapper.UNITS.Millimeters);
            double apz = AppSettings.Current().AxisStepsPerUnit.GetZIn(AxisMapper.UNITS.Millimeters);
            switch (this.plane)
            {
                case AxisMapper.Plane.XY:
                    apx = AppSettings.Current().AxisStepsPerUnit.GetXIn(AxisMapper.UNITS.Millimeters);
                    apy = AppSettings.Current().AxisStepsPerUnit.GetYIn(AxisMapper.UNITS.Millimeters);
                    apz = AppSettings.Current().AxisStepsPerUnit.GetZIn(AxisMapper.UNITS.Millimeters);
                    break;
                case AxisMapper.Plane.YZ:
                    apx = AppSettings.Current().AxisStepsPerUnit.GetYIn(AxisMapper.UNITS.Millimeters);
                    apy = AppSettings.Current().AxisStepsPerUnit.GetZIn(AxisMapper.UNITS.Millimeters);
                    apz = AppSettings.Current().AxisStepsPerUnit.GetXIn(AxisMapper.UNITS.Millimeters);
                    break;
                case AxisMapper.Plane.ZX:
                    apx = AppSettings.Current().AxisStepsPerUnit.GetZIn(AxisMapper.UNITS.Millimeters);
                    apy = AppSettings.Current().AxisStepsPerUnit.GetXIn(AxisMapper.UNITS.Millimeters);
                    apz = AppSettings.Current().AxisStepsPerUnit.GetYIn(AxisMapper.UNITS.Millimeters);
                    break;
            }
            // Each U, V, W coordinate of the segment's arc is converted to millimetres and rounded
            // to whole steps, e.g. 80 steps/mm times 12.34 mm gives 987.
            startXSteps = (int)Math.Round(apx * pl.GetArc().StartU().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            startYSteps = (int)Math.Round(apy * pl.GetArc().StartV().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            startZSteps = (int)Math.Round(apz * pl.GetArc().StartW().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            endXSteps = (int)Math.Round(apx * pl.GetArc().EndU().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            endYSteps = (int)Math.Round(apy * pl.GetArc().EndV().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            endZSteps = (int)Math.Round(apz * pl.GetArc().EndW().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            originXSteps = (int)Math.Round(apx * pl.GetArc().OriginU().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            originYSteps = (int)Math.Round(apy * pl.GetArc().OriginV().ToVALUE(AxisMapper.UNITS.Millimeters).Number);
            // Computed from the rounded end and centre counts, so rounding can make it differ from
            // the radius times the rate.
            radiusSteps = (int)Math.Round(Math.Sqrt(Math.Pow((double)(endXSteps - originXSteps), 2.0) + Math.Pow((double)(endYSteps - originYSteps), 2.0)));
            // Segments that pass CanUseHelix get an octant-based count. All others are sampled
            // into points and their per-chord counts summed.
            if (MotionPlan.CanUseHelix(pl))
            {
                int x1 = startXSteps - originXSteps;
                int y1 = startYSteps - originYSteps;
                int x2 = endXSteps - originXSteps;
                int y2 = endYSteps - originYSteps;
                // r is radiusSteps·√2/2, e.g. 100 steps gives 70.71; it is charged once per whole
                // octant between the ends.
                double r = radiusSteps * Math.Sqrt(2.0) / 2.0;
                SegmentWalker.Mode ob1, ob2;
                double oa11, oa12;
                double oa21, oa22;
                int a1 = SegmentWalker.ClassifySegment(r, x1, y1, radiusSteps, (int)this.direction, out ob1, out oa11, out oa12);
                int a2 = SegmentWalker.ClassifySegment(r, x2, y2, radiusSteps, (int)this.direction, out ob2, out oa21, out oa22);
                // The octant difference gets 8 added when negative, and for a negative direction a
                // nonzero result is counted the other way round. E.g. a1 = 0 and a2 = 2 give 2 for
                // +1 and 6 for -1, which is 141 or 424 steps at r = 70.71 before the end
                // corrections.
                int a3 = a2 - a1;
                if (a3 < 0)
                    a3 += 8;
                if (a3 > 0 && this.direction < 0)
                    a3 = 8 - a3;
                // Start and end on the same step, with more than one step of radius and a sweep
                // over one radian, count as a full circle of eight octants.
                if (x1 == x2 && y1 == y2 && radiusSteps > 1 && this.sweep > 1.0)
                    a3 = 8;
                this.stepCount = (int)Math.Round(a3 * r);
                // The start's partial amount is added and the end's subtracted, choosing oa11/oa12
                // or oa21/oa22 by the mode each end reported.
                if (ob1 == SegmentWalker.Mode.ARC_CIRCULARCCW)
                    this.stepCount += (int)Math.Round(oa11);
                else if (ob1 == SegmentWalker.Mode.ARC_CIRCULARCW)
                    this.stepCount += (int)Math.Round(oa12);
                if (ob2 == SegmentWalker.Mode.ARC_CIRCULARCCW)
                    this.stepCount -= (int)Math.Round(oa21);
                else if (ob2 == SegmentWalker.Mode.ARC_CIRCULARCW)
                    this.stepCount -= (int)Math.Round(oa22);
                // A negative count after the corrections gets one full circle of 8·r added.
                if (this.stepCount < 0)
                {
                    a3 = 8;
                    this.stepCount += (int)Math.Round(a3 * r);
                }
                // The W step distance sets a minimum, so a steep helix counts its longer W travel.
                int cl = Math.Abs(endZSteps - startZSteps);
                if (cl > this.stepCount)
                    this.stepCount = cl;
            }
            else
            {
                // Sampled path: it uses the same resolution fallback and minimum segment count as
                // SampleForward, e.g. a sweep of π gives ceil(7.5) = 8.
                this.stepCount = 0;
                bool is_array = false;
                bool is_array_const = false;
                double ires = AppSettings.Current().InterpolationResolution.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
                if (ires <= 0.0)
                    ires = 1.0;
                int aangle = (int)Math.Ceiling(this.sweep / (2.0 * Math.PI / 15.0));
                PointCollection dc = new PointCollection();
                PointCollection.AddPathPoints(pl, ires, aangle, is_array, is_array_const, true, dc);
                // Each consecutive pair of points is scaled to steps, and the count that
                // ComputeDominantAxis returns through b is added; with fewer than two points
                // stepCount stays 0.
                for (int i = 1; i < dc.GetCount(); i++)
                {
                    AxisMapper.AxisMotion d = AppSettings.Current().AxisStepsPerUnit * (dc.GetPoint(i - 1) - dc.GetPoint(i));
                    AxisMapper.AxisMotion delta = d.WithUnits(AxisMapper.UNITS.Millimeters);
                    int tk;
                    double o;
                    int b = 0;
                    LinearMove.ComputeDominantAxis(VALUE.Empty(AxisMapper.UNITS.Millimeters), delta, out tk, out o, out b);
                    this.stepCount += b;
                }
            }
        }
    }
}
