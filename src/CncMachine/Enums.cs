using System;

namespace CncMachine
{
    /// <summary>
    /// One bit per hardware axis (controller channel A..I).
    /// </summary>
    [Flags]
    public enum HWAxis
    {
        None = 0,
        A = 1 << 0,
        B = 1 << 1,
        C = 1 << 2,
        D = 1 << 3,
        E = 1 << 4,
        F = 1 << 5,
        G = 1 << 6,
        H = 1 << 7,
        I = 1 << 8,
    }

    /// <summary>
    /// The logical axis a hardware channel drives; the same bits as AxisMapper.AxisFlags.
    /// </summary>
    [Flags]
    public enum AxisEnum
    {
        None = 0,
        NONE = None,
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
    /// Slave pairing of an axis (the number of the axis it follows), sent to the board as one
    /// byte; the top bit marks a reversed direction.
    /// </summary>
    [Flags]
    public enum AxisFuncEnum : byte
    {
        None = 0,
        NONE = None,
        Slave_1 = 1,
        Slave_2 = 2,
        Slave_3 = 3,
        Slave_4 = 4,
        Slave_5 = 5,
        Slave_6 = 6,
        Slave_7 = 7,
        Slave_8 = 8,
        Slave_9 = 9,
        NegativeDirectionMask = 0x80,
    }

    /// <summary>
    /// The same numbers as AxisMapper.UNITS (Unknown, Inches, Millimeters), so a cast converts.
    /// </summary>
    public enum UnitsEnum
    {
        Unknown,
        Inches,
        Millimeters,
    }

    public enum MachineTypeEnum
    {
        XYZ,
        Rotary,
        RotaryABC,
        Foam,
    }

    public enum ToolShapeEnum
    {
        Unknown,
        EndMill,
        BallNose,
        VBit,
        Conical,
        Ogee,
        Drill,
        Other,
    }

    public enum ToolChangePosEnum
    {
        NotSet,
        AtG28,
        AtG30,
        AtPark1,
        AtPark2,
        FromToolTable,
    }

    public enum SpeedCalcAxesEnum
    {
        All,
        LinearOnly,
        LinearWithRotation,
        Towers,
    }

    public enum ViewTypeEnum
    {
        Perspective,
        Top,
        Front,
        Side,
    }

    public enum DrawProjection
    {
        Perspective,
        Orthogonal,
    }

    /// <summary>
    /// Single is the zero value, so ToggleJogStyle turns Single into Multi and Multi back.
    /// </summary>
    public enum JogStyleEnum
    {
        Single,
        Multi,
    }
}
