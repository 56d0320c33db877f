/// <summary>
/// The obfuscated names Point3D reads the coordinates under.
/// </summary>
public sealed partial class FloatPoint3
{
	public double hor { get { return this.X; } set { this.X = value; } }
	public double hos { get { return this.Y; } set { this.Y = value; } }
	public double hot { get { return this.Z; } set { this.Z = value; } }
}
