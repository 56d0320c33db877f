internal partial struct Vector3
{
	/// <summary>
	/// The point's X, Y and Z in its own units.
	/// </summary>
	public Vector3(AxisMapper.AxisScalar point)
	{
		this = point.ToVector();
	}
}
