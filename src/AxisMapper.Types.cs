using System;

/// <summary>
/// The nested enums and small types of AxisMapper, written from their callers. Where callers spell
/// one value several ways, the extra spellings are aliases of the same value.
/// </summary>
public sealed partial class AxisMapper
{
	/// <summary>
	/// Length units. The numbers follow the script UnitsEnum (Unknown, Inches, Millimeters), which
	/// SectionEditorForm casts straight to UNITS. None is the "no unit" value that takes the other
	/// operand's unit. Only Inches and Millimeters convert into each other; a change to or from any
	/// other unit only relabels the numbers, as VALUE does.
	/// </summary>
	public enum UNITS
	{
		None = 0,
		Unknown = None,
		DEFAULT = None,
		Inches = 1,
		INCH = Inches,
		Millimeters = 2,
		Millimeter = Millimeters,
		Milimeter = Millimeters,
		MILLIMETER = Millimeters,
		MM = Millimeters,
		mm = Millimeters,
		// RenderContext labels millimetre numbers (ToVALUE(Millimeters)) with this name.
		Micrometers = Millimeters,
		// The machine works in millimetres (MainForm.AxisOffsets adds millimetre sizes to Machine values).
		Machine = Millimeters,
		Steps = 3,
		Step = Steps,
		StepsR = Steps,
	}

	public enum Plane
	{
		XY,
		YZ,
		ZX,
	}

	/// <summary>
	/// One bit per logical axis, the same bits as AxisEnum, so an axis name table converts by cast.
	/// </summary>
	[Flags]
	public enum AxisFlags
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
	}

	/// <summary>
	/// Jog flags: two bits per logical axis, "1" the negative and "2" the positive direction, then
	/// the greater-than and less-than bits that CompareAxes sets. The remaining names are the
	/// combinations callers ask for.
	/// </summary>
	[Flags]
	public enum CompareFlags : long
	{
		None = 0,
		X1 = 1L << 0,
		X2 = 1L << 1,
		Y1 = 1L << 2,
		Y2 = 1L << 3,
		Z1 = 1L << 4,
		Z2 = 1L << 5,
		A1 = 1L << 6,
		A2 = 1L << 7,
		B1 = 1L << 8,
		B2 = 1L << 9,
		C1 = 1L << 10,
		C2 = 1L << 11,
		U1 = 1L << 12,
		U2 = 1L << 13,
		V1 = 1L << 14,
		V2 = 1L << 15,
		W1 = 1L << 16,
		W2 = 1L << 17,
		GT_X = 1L << 18,
		GT_Y = 1L << 19,
		GT_Z = 1L << 20,
		GT_A = 1L << 21,
		GT_B = 1L << 22,
		GT_C = 1L << 23,
		GT_U = 1L << 24,
		GT_V = 1L << 25,
		GT_W = 1L << 26,
		LT_X = 1L << 27,
		LT_Y = 1L << 28,
		LT_Z = 1L << 29,
		LT_A = 1L << 30,
		LT_B = 1L << 31,
		LT_C = 1L << 32,
		LT_U = 1L << 33,
		LT_V = 1L << 34,
		LT_W = 1L << 35,
		Feed = 1L << 36,
		X = X1 | X2,
		Y = Y1 | Y2,
		Z = Z1 | Z2,
		A = A1 | A2,
		B = B1 | B2,
		C = C1 | C2,
		XMinus = X1,
		XPlus = X2,
		YMinus = Y1,
		YPlus = Y2,
		// An edge is probed by moving toward it from outside the part.
		Left = X2,
		Right = X1,
		Bottom = Y2,
		Top = Y1,
		// Drill points are taken moving down in Z, mill points moving up.
		Drill = Z1,
		Mill = Z2,
	}

	/// <summary>
	/// One output slot of SwitchBank: On sets the slot's on bit, Off its off bit, Unchanged neither.
	/// </summary>
	public enum OptionState
	{
		Unchanged = 0,
		AUX_U3_CW_CCW = Unchanged,
		On = 1,
		MachineOn = On,
		AUX_IDX1 = On,
		Off = 2,
		MachineOff = Off,
		AUX_IDX2 = Off,
	}

	public enum SwitchState
	{
		Unchanged,
		On,
		Off,
	}

	public enum RotationDirection
	{
		Stopped = 0,
		Off = Stopped,
		CW = 1,
		Clockwise = CW,
		CCW = 2,
	}

	public enum PositionMode
	{
		Absolute,
		Incremental,
	}

	/// <summary>
	/// The kind of move a command makes; MotionSequencer resets it to 0 (none yet).
	/// </summary>
	public enum AxisDirection
	{
		None = 0,
		Linear = 1,
	}

	/// <summary>
	/// The kind of a program line, in the canonical machining command names.
	/// </summary>
	public enum MachineCommand
	{
		INIT,
		COMMENT,
		MESSAGE,
		LOG,
		TRAVERSE_STRAIGHT,
		G0 = TRAVERSE_STRAIGHT,
		FEED_STRAIGHT,
		G1 = FEED_STRAIGHT,
		FEED_ARC,
		DWELL,
		CANCEL_MOTION,
		CHANGE_TOOL,
		PALLET_SHUTTLE,
		PROGRAM_PAUSE,
		PROGRAM_END,
		SET_AXIS_OFFSET,
		SET_COORDINATE_OFFSET,
		SET_ORIGIN_OFFSET,
		SET_DISTANCE_MODE,
		SET_DISTANCE_MODE_IJK,
		SET_FEED_MODE,
		SET_FEED_RATE,
		SET_FEED_OVERRIDE_CONTROL_ENABLED,
		SET_TRAVERSE_RATE,
		SET_FLOOD,
		SET_MIST,
		SET_MOTION_CONTROL_MODE,
		SET_OUTPUT1,
		SET_OUTPUT2,
		SET_PLANE,
		SET_POSITION,
		SET_SPINDLE_DIRECTION,
		SET_SPINDLE_MODE,
		SET_SPINDLE_ORIENTATION,
		SET_SPINDLE_SPEED_OVERRIDE_CONTROL_ENABLED,
		SET_TOOL_ACTIVE,
		SET_TOOL_ACTIVE_NUMBER,
		SET_TOOL_SELECTED,
		SET_TOOL_SELECTED_NUMBER,
		SET_TOOL_LENGTH_OFFSET,
		SET_UNIT_TYPE,
		START_TOOL_RADIUS_COMPENSATION,
		STOP_TOOL_RADIUS_COMPENSATION,
	}

	/// <summary>
	/// The kind of a program pause, read from the low byte of the pause line's number.
	/// </summary>
	public enum PauseCode : byte
	{
		UNTIL_NEXT_SOLID_STATEMENT,
		CHECK_DRY_RUN,
		TOOL_CHANGE,
		UNTIL_POINT_RESTORE,
		SPINDLE_01_START,
		SPINDLE_01_START_NO_CHECK,
		SPINDLE_02_START,
	}

	/// <summary>
	/// One point of a point set or point file: a machine position and a number kept with it.
	/// </summary>
	public sealed class Element
	{
		public AxisMotion Motion;
		public int Number;

		public Element(AxisMotion motion, int number)
		{
			Motion = motion;
			Number = number;
		}

		public Element(AxisScalar position) : this(new AxisMotion(position, AxisScalar.Zero, AxisScalar.Zero, position.GetUnits()), 0)
		{
		}

		/// <summary>
		/// The X, Y, Z part of the position.
		/// </summary>
		public AxisScalar Position
		{
			get { return Motion.ToScalar(); }
		}
	}
}
