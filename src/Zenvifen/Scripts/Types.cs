/*
 * Declares COM-visible enums for scripts: bit flags for axes and per-axis directions, and command,
 * speed and unit kinds.
 */
namespace Zenvifen.Scripts
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// One bit per axis; the nine axes fill bits 0 to 8, so All is 511.
	/// </summary>
	[Flags]
	[ComVisible(true)]
	public enum AxisEnum : ushort
	{
		None = 0,

		X = 1 << 0,
		Y = 1 << 1,
		Z = 1 << 2,

		A = 1 << 3,
		B = 1 << 4,
		C = 1 << 5,

		U = 1 << 6,
		V = 1 << 7,
		W = 1 << 8,

		XYZ = X | Y | Z,
		ABC = A | B | C,
		UVW = U | V | W,

		All = XYZ | ABC | UVW,
	}

	/// <summary>
	/// Two bits per axis: X uses bits 0 and 1, and W reaches bit 17, past the ushort range.
	/// </summary>
	[Flags]
	[ComVisible(true)]
	public enum AxisDirEnum
	{
		None = 0,

		XFirst = 1 << 0,
		XSecond = 1 << 1,
		YFirst = 1 << 2,
		YSecond = 1 << 3,
		ZFirst = 1 << 4,
		ZSecond = 1 << 5,

		AFirst = 1 << 6,
		ASecond = 1 << 7,
		BFirst = 1 << 8,
		BSecond = 1 << 9,
		CFirst = 1 << 10,
		CSecond = 1 << 11,

		UFirst = 1 << 12,
		USecond = 1 << 13,
		VFirst = 1 << 14,
		VSecond = 1 << 15,
		WFirst = 1 << 16,
		WSecond = 1 << 17,
	}

	[ComVisible(true)]
	public enum CommandTypeEnum
	{
		/// <summary>
		/// Unknown is zero, the default of an unset value.
		/// </summary>
		Unknown,

		Mist,
		Flood,

		Spindle,
		MoveFeed,
		MoveTraverse,
		MoveArc,

		Dwell,

		ToolChange,
	}

	[ComVisible(true)]
	public enum SpeedEnum
	{
		Unknown,

		Feed,
		Traverse,
	}

	[ComVisible(true)]
	public enum UnitsEnum
	{
		Unknown,

		Inches,
		Millimeters,
	}
}
