public static partial class AppSettings
{
	/// <summary>
	/// A single point (the first axis row) through transformation A/B, as the 3D view turns the
	/// corners of the extents and the material.
	/// </summary>
	public static AxisMapper.AxisScalar Transform(AxisMapper.AxisScalar point)
	{
		return Transform(new AxisMapper.AxisMotion(point, AxisMapper.AxisScalar.Zero, AxisMapper.AxisScalar.Zero, point.GetUnits())).GetFirst();
	}
}
