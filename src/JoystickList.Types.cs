using System.Collections.Generic;

/// <summary>
/// The winmm joystick declarations (mmsystem.h) the list uses.
/// </summary>
internal sealed partial class JoystickList
{
    public IList<InputSlotBase> Devices { get { return GetDevices(); } }

    internal enum MmResult
    {
        JOYERR_NOERROR = 0
    }

    /// <summary>
    /// JOY_RETURN*: which JOYINFOEX fields joyGetPosEx fills.
    /// </summary>
    internal enum JoyFlags
    {
        JOY_RETURNALL = 0xFF
    }

    /// <summary>
    /// JOYCAPS_* flags of JOYCAPS.wCaps.
    /// </summary>
    internal enum CapsFlags
    {
        JOYCAPS_HASPOV = 0x10,
        JOYCAPS_POV4DIR = 0x20,
        JOYCAPS_POVCTS = 0x40
    }

    /// <summary>
    /// What a joystick's hat gives: whether it has one, and whether it reports four directions or
    /// continuous angles.
    /// </summary>
    internal enum AxisFlags
    {
        HasPov = 1,
        Pov4Dir = 2,
        PovContinuous = 4
    }
}
