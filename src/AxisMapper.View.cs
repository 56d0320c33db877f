public sealed partial class AxisMapper
{
	public partial struct AxisMotion
	{
		/// <summary>
		/// The motion with offset added to its first axis row (X Y Z); the 3D view moves the
		/// simulation tool by the surface distance this way.
		/// </summary>
		public static AxisMotion TransformFirstAxisP(AxisMotion motion, AxisScalar offset) { return AddToFirstRow(motion, offset); }
	}
}
