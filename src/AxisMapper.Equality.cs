/// <summary>
/// The IEquatable members of AxisMotion, which rest on the == operator of AxisMapper.3.cs.
/// </summary>
public sealed partial class AxisMapper
{
	public partial struct AxisMotion
	{
		public bool Equals(AxisMotion other)
		{
			return this == other;
		}

		public override bool Equals(object other)
		{
			return other is AxisMotion && Equals((AxisMotion)other);
		}

		public override int GetHashCode()
		{
			return first.GetHashCode() ^ second.GetHashCode() ^ third.GetHashCode();
		}
	}
}
