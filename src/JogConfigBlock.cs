using System;
using CncMachine;
using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;

/// <summary>
/// Builds the jog and input-output settings block, writing each field at a fixed offset in
/// dataBytes.
/// </summary>
public sealed class JogConfigBlock : Command
{
    public override byte[] BuildBytes()
    {
        base.BuildBytes();

        // Joystick:
        byte jog = 0;
        if (AppSettings.GetSettings().JogDisable) jog |= (0x01);
        if (AppSettings.GetSettings().JogDecelerate) jog |= (0x02);
        if (AppSettings.GetSettings().ExtPinEnabled) jog |= (0x04);
        if (AppSettings.GetSettings().ExtPinInvert) jog |= (0x08);
        if (AppSettings.GetSettings().ExtPinIsEStop) jog |= (0x10);
        if (AppSettings.GetSettings().ExtPinIsPause) jog |= (0x20);
        if (AppSettings.GetSettings().ExtPinTriggerOnly) jog |= (0x40);
        if (AppSettings.GetSettings().JogSwap) jog |= (0x80);
        // The jog flags are written at 0x05. The per-axis values start at 0x06.
        Command.SetUShortLi(ref dataBytes, 0x05, jog);

        // Common Settings:
        byte direct = 0;
        if (AppSettings.GetSettings().JogReverse12) direct |= (0x01);
        if (AppSettings.GetSettings().JogReverse34) direct |= (0x02);
        if (AppSettings.GetSettings().OutputsOffOnStop) direct |= (0x04);
        // Written at 0x2e, a two-byte write, while the outs field starts at 0x2f. The later write
        // to 0x2f overwrites the second byte.
        Command.SetUShortLi(ref dataBytes, 0x2e, direct);

        // Axis Steps-Per-Unit, Accleration, Initial Speed:

        AxisMotion step_spd_unts = AppSettings.GetSettings().AxisStepsPerUnit;
        step_spd_unts = step_spd_unts.WithUnits(UNITS.Millimeters);

        AxisMotion accel = AppSettings.GetSettings().AxisAcceleration;
        accel = accel.WithUnits(UNITS.Millimeters);

        AxisMotion initSpeed = AppSettings.GetSettings().AxisInitSpeed;
        // The initial speed is divided by 60, for example 600 mm/min becomes 10 mm/s.
        AxisMotion initSpeedPerSecond = initSpeed.WithUnits(UNITS.Millimeters) / 60D;

        UInt32 fA = 0, fB = 0, fC = 0, fD = 0, fE = 0, fF = 0, fG = 0, fH = 0, fI = 0;
        int iA = 0, iB = 0, iC = 0, iD = 0, iE = 0, iF = 0, iG = 0, iH = 0, iI = 0;
        // DecelAlgo fills the iX and fX outputs for each axis. Only the fX values are written
        // below.
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.A), accel.HwAxisToValue(HWAxis.A), initSpeedPerSecond.HwAxisToValue(HWAxis.A), ref iA, ref fA);
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.B), accel.HwAxisToValue(HWAxis.B), initSpeedPerSecond.HwAxisToValue(HWAxis.B), ref iB, ref fB);
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.C), accel.HwAxisToValue(HWAxis.C), initSpeedPerSecond.HwAxisToValue(HWAxis.C), ref iC, ref fC);
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.D), accel.HwAxisToValue(HWAxis.D), initSpeedPerSecond.HwAxisToValue(HWAxis.D), ref iD, ref fD);
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.E), accel.HwAxisToValue(HWAxis.E), initSpeedPerSecond.HwAxisToValue(HWAxis.E), ref iE, ref fE);
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.F), accel.HwAxisToValue(HWAxis.F), initSpeedPerSecond.HwAxisToValue(HWAxis.F), ref iF, ref fF);
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.G), accel.HwAxisToValue(HWAxis.G), initSpeedPerSecond.HwAxisToValue(HWAxis.G), ref iG, ref fG);
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.H), accel.HwAxisToValue(HWAxis.H), initSpeedPerSecond.HwAxisToValue(HWAxis.H), ref iH, ref fH);
        MotionMath.DecelAlgo(step_spd_unts.HwAxisToValue(HWAxis.I), accel.HwAxisToValue(HWAxis.I), initSpeedPerSecond.HwAxisToValue(HWAxis.I), ref iI, ref fI);

        // Each axis value takes four bytes, from 0x06 to 0x26.
        Command.SetIntLi(ref dataBytes, 0x06, fA);
        Command.SetIntLi(ref dataBytes, 0x0a, fB);
        Command.SetIntLi(ref dataBytes, 0x0e, fC);
        Command.SetIntLi(ref dataBytes, 0x12, fD);
        Command.SetIntLi(ref dataBytes, 0x16, fE);
        Command.SetIntLi(ref dataBytes, 0x1a, fF);
        Command.SetIntLi(ref dataBytes, 0x1e, fG);
        Command.SetIntLi(ref dataBytes, 0x22, fH);
        Command.SetIntLi(ref dataBytes, 0x26, fI);

        // always stepped by a whole distance
        UInt32 jogInit = MotionMath.GetJogInitAr((int)Math.Round((double)step_spd_unts.HwAxisToValue(HWAxis.A)),
                            AppSettings.GetSettings().JogMaxSpeed.ToVALUE(UNITS.Millimeters).Number / 60D, AppSettings.GetJogResolution());
        // limit the jog accelaration to 10x smaller of the jog distance
        if (jogInit > fA)
            jogInit = fA / 10;
        // jogInit is computed from axis A only. Whenever it is larger than fA, it is replaced by
        // fA/10. For example, fA = 5000 gives 500.
        Command.SetIntLi(ref dataBytes, 0x2a, jogInit);

        // HK_Inputs:
        UInt16 outs = 0;
        if (AppSettings.GetSettings().Out1Invert) outs |= (0x01);
        if (AppSettings.GetSettings().Out2Invert) outs |= (0x02);
        if (AppSettings.GetSettings().Out3Invert) outs |= (0x04);
        if (AppSettings.GetSettings().Out4Invert) outs |= (0x08);
        if (AppSettings.GetSettings().Out5Invert) outs |= (0x10);
        if (AppSettings.GetSettings().Out6Invert) outs |= (0x20);
        if (AppSettings.GetSettings().Out7Invert) outs |= (0x40);
        if (AppSettings.GetSettings().OutMotorEnableInvert) outs |= (0x80);
        // From 0x2f on, every field is two bytes at odd offsets, packed back to back up to 0x3b.
        Command.SetUShortLi(ref dataBytes, 0x2f, outs);

        // The invert masks are cast to UInt16, so only the low 16 bits reach the board.
        UInt16 num = (UInt16)AppSettings.GetSettings().InputKeysInvert;
        Command.SetUShortLi(ref dataBytes, 0x31, num);

        num = (UInt16)AppSettings.GetSettings().CtrlKeysInvert;
        Command.SetUShortLi(ref dataBytes, 0x33, num);

        num = (UInt16)AppSettings.GetSettings().LimitKeysInvert;
        // Bit 15 holds the shift flag, so the LimitKeysInvert mask has to stay within bits 0 to
        // 14.
        if (AppSettings.GetSettings().LimitKeysInvertShift) num |= (0x8000);
        Command.SetUShortLi(ref dataBytes, 0x35, num);

        num = (UInt16)AppSettings.GetSettings().JogKeysInvert;
        if (AppSettings.GetSettings().JogKeysInvertShift) num |= (0x8000);
        Command.SetUShortLi(ref dataBytes, 0x37, num);

        // Axis Reverse Keep bits:
        UInt16 axesRK = 0;
        // A bit is set here when the axis reverse value is zero. This is the opposite of the
        // invert bits below, which are set on nonzero.
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.A) == 0d) axesRK |= (0x0001);
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.B) == 0d) axesRK |= (0x0002);
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.C) == 0d) axesRK |= (0x0004);
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.D) == 0d) axesRK |= (0x0008);
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.E) == 0d) axesRK |= (0x0010);
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.F) == 0d) axesRK |= (0x0020);
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.G) == 0d) axesRK |= (0x0040);
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.H) == 0d) axesRK |= (0x0080);
        if ((double)AppSettings.GetSettings().AxisReverse.HwAxisToValue(HWAxis.I) == 0d) axesRK |= (0x0100);
        Command.SetUShortLi(ref dataBytes, 0x39, axesRK);

        // Axis Invert Keep bits:
        UInt16 axesIK = 0;
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.A) != 0d) axesIK |= (0x0001);
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.B) != 0d) axesIK |= (0x0002);
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.C) != 0d) axesIK |= (0x0004);
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.D) != 0d) axesIK |= (0x0008);
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.E) != 0d) axesIK |= (0x0010);
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.F) != 0d) axesIK |= (0x0020);
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.G) != 0d) axesIK |= (0x0040);
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.H) != 0d) axesIK |= (0x0080);
        if ((double)AppSettings.GetSettings().AxisInvert.HwAxisToValue(HWAxis.I) != 0d) axesIK |= (0x0100);
        // Nine axis bits occupy 0x0001 to 0x0100, in the same axis order as the reverse mask.
        Command.SetUShortLi(ref dataBytes, 0x3b, axesIK);

        return dataBytes;
    }
}
