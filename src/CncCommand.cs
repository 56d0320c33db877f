/// <summary>
/// Single-byte command codes. Any byte can be cast to this type, and a value not listed stays a
/// plain number rather than failing. The later names reuse earlier values, so Jog and CNCJog are
/// both 190, and one switch cannot hold case labels for both a name and its alias. Enum.ToString on
/// a shared value may return either name, so compare values rather than names.
/// </summary>
public enum CncCommand : byte
{
    CNCOffset = 0xd3,
    CNCI2C = 240,
    CNCToolNum = 0xd4,
    CNCNothing = 0xff,
    CNCTransformation = 0xc1,
    CNCDigitize = 0xd5,
    CNCFirmwareErase = 0xf7,
    CNCDwell = 0xc9,
    CNCMoveList = 0xcc,
    CNCFirmwareCheck = 0xfe,
    CNCJog = 190,
    CNCFirmware = 0xfd,
    CNCSoftLimits = 0xc2,
    CNCMove = 0xca,
    CNCFirmwareRead = 0xf8,
    CNCStop = 0xab,
    CNCSett2 = 160,
    CNCEStop = 170,
    CNCSDCardStart = 0xaf,
    CNCSett1 = 0x9f,
    CNCSett4 = 0xa2,
    CNCSpindle = 0xb5,
    CNCResume = 0xae,
    CNCSpeedOverrideEnabled = 0xc0,
    CNCSett3 = 0xa1,
    CNCFirmwareWriteVer = 250,
    CNCRaw = 130,
    CNCSett8 = 0xa6,
    CNCPause = 0xac,
    CNCHelix = 0xcb,
    CNCReset = 0xfc,
    CNCCoolant = 0xb6,
    CNCInfo = 0x9e,
    CNCSett5 = 0xa3,
    CNCWriteEEPROM = 0x9d,
    CNCFirmwareWrite = 0xf9,
    CNCSett6 = 0xa4,
    CNCHome = 0xd2,
    CNCSpeedOverride = 0xbf,
    CNCSett7 = 0xa5,
    CNCPos = 200,
    CNCFirmwareToken = 0xfb,
    CNCOut = 180,
    CNCOther = 0x83,
    // Names the packet classes use for the codes above.
    JogMode = CNCPos,
    Jog = CNCJog,
    SetFlag = CNCSoftLimits,
    SetupHardware = CNCWriteEEPROM,
    ReadTransformed = CNCTransformation,
    Calibrate = CNCDwell,
    SetOutputs = CNCOut,
    SetDistance = CNCOffset,
    ProgramState = CNCOther,
    Empty = CNCNothing,
    WaitUser = CNCPause,
    Bootloader = CNCFirmware,
    Reset = CNCReset
}
