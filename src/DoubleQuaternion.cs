/// <summary>
/// The component constructor of DoubleQuaternion (the rest is in DoubleQuaternion.Operations.cs).
/// </summary>
internal partial struct DoubleQuaternion
{
	public DoubleQuaternion(double x, double y, double z, double w)
	{
		this.vector = new DoubleVector3(x, y, z);
		this.scalar = w;
	}
}
