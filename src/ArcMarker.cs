public sealed class ArcMarker : MarkerBase
{
private double radius;
private AxisMapper.AxisScalar origin;
private int orientation;
public ArcMarker(string layerName) : base(layerName)
{
this.Kind = HpglParser.BorderKind.Arc;
}
public double GetRadius()
{
return this.radius;
}
public AxisMapper.AxisScalar GetOrigin()
{
return this.origin;
}
public int GetOrientation()
{
return this.orientation;
}
/// <summary>
/// All points are scaled by the normal; the radius uses the mean of its X and Y scales, so a
/// non-uniform scale gives an approximate circle. Example: normal (2, 4), radius 3 gives 9.
/// </summary>
public void Update(AxisMapper.AxisScalar center, double radius, int startSign, AxisMapper.AxisScalar sp, AxisMapper.AxisScalar ep, AxisMapper.AxisScalar normal)
{
this.origin = normal * center;
this.radius = (normal.X + normal.Y) / 2.0 * radius;
this.orientation = startSign;
this.FirstPoint = normal * sp;
this.SecondPoint = normal * ep;
}
public override DrawableEntity CreateDrawing()
{
Arc arc = new Arc();
arc.Center = this.origin;
arc.Radius = this.radius;
// For a non-positive orientation the points are swapped so the arc is always drawn from start to
// end in one direction; angles are converted from radians to degrees.
if (this.orientation > 0)
{
arc.StartAngle = AngleMath.GetAngle(this.FirstPoint.X - this.origin.X, this.FirstPoint.Y - this.origin.Y) * 180.0 / System.Math.PI;
arc.EndAngle = AngleMath.GetAngle(this.SecondPoint.X - this.origin.X, this.SecondPoint.Y - this.origin.Y) * 180.0 / System.Math.PI;
}
else
{
arc.StartAngle = AngleMath.GetAngle(this.SecondPoint.X - this.origin.X, this.SecondPoint.Y - this.origin.Y) * 180.0 / System.Math.PI;
arc.EndAngle = AngleMath.GetAngle(this.FirstPoint.X - this.origin.X, this.FirstPoint.Y - this.origin.Y) * 180.0 / System.Math.PI;
}
return arc;
}
}
