/// <summary>
/// The obfuscated names Point3D reads the coordinates under.
/// </summary>
public sealed partial class FloatPoint3
{
}
