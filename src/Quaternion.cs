/// <summary>
/// The component constructor of Quaternion (the rest is in
/// CncMachine.Controller.Static.Vectors.Quaternion.cs).
/// </summary>
internal partial struct Quaternion
{
	public Quaternion(float x, float y, float z, float w)
	{
		this._rot = new Vector3(x, y, z);
		this._scalar = w;
	}
}
