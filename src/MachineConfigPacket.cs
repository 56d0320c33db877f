/*
 * Packs machine-wide settings into a command packet: a feature byte at offset 5, each axis's
 * second limit in steps at 6 through 38, RPMMulti at 42 and the UART baud rate at 46. It then adds
 * the position-output axis count and a unit flag at 50 and 51, a per-axis soft-limit mask at 52,
 * and the first ASCII byte of nine axis names at 54 through 62. Both limits are converted to
 * steps, but only the second is sent; the first only decides which axes get a soft-limit bit. Init
 * calls base.Init before writing and returns hdata.
 */
using CncMachine;
using AxisMotion = AxisMapper.AxisMotion;
using UNITS = AxisMapper.UNITS;

public sealed class MachineConfigPacket : Command
{
    public override byte[] Init()
    {
        base.Init();
        // Bit n follows the nth setting in order; for example, UART output plus E-STOP input gives
        // 0x01 | 0x10 = 0x11.
        byte machine_ctrl = 0;
        if(AppSettings.GetSettings().OutCurrentPosition_UART) machine_ctrl |= (byte) 0x01; //软件设置
        if(AppSettings.GetSettings().InputUsePause) machine_ctrl |= (byte)(0x01 << 1); //Pause
        if(AppSettings.GetSettings().InputUseStart) machine_ctrl |= (byte)(0x01 << 2); //Start
        if(AppSettings.GetSettings().InputUseStop) machine_ctrl |= (byte)(0x01 << 3); //Stop
        if(AppSettings.GetSettings().InputUseEStop) machine_ctrl |= (byte)(0x01 << 4); //E-STOP
        if(AppSettings.GetSettings().InputUseToolSensor) machine_ctrl |= (byte)(0x01 << 5); //刀具和工件破损保护
        // Bit 6 is set whenever AxisSoftLimit differs from ZeroOffset, independent of the per-axis
        // mask built below.
        if(AppSettings.GetSettings().AxisSoftLimit != AxisMotion.ZeroOffset) machine_ctrl |= (byte)(0x01 << 6); //软限位设定
        if(AppSettings.GetSettings().CheckCRC) machine_ctrl |= (byte)(0x01 << 7); //CRC校验开启
        Command.WriteByte(ref hdata, 5, machine_ctrl);

        // Taking the absolute value of steps per unit ties each limit's sign to the limit setting
        // alone; for example, 200 steps/mm and a 300 mm limit give 60000 steps.
        var limit1_steps = AxisMotion.Round(AxisMotion.AbsoluteValue(AppSettings.GetSettings().AxisStepsPerUnit) * AppSettings.GetSettings().AxisLimit1).WithUnits(UNITS.Millimeters); //轴限位1折算为步数
        var limit2_steps = AxisMotion.Round(AxisMotion.AbsoluteValue(AppSettings.GetSettings().AxisStepsPerUnit) * AppSettings.GetSettings().AxisLimit2).WithUnits(UNITS.Millimeters); //轴限位2折算为步数

        Command.WriteValue(ref hdata, 6, (int) (double) limit2_steps.HwAxisToValue(HWAxis.A));
        Command.WriteValue(ref hdata, 10, (int) (double) limit2_steps.HwAxisToValue(HWAxis.B));
        Command.WriteValue(ref hdata, 14, (int) (double) limit2_steps.HwAxisToValue(HWAxis.C));
        Command.WriteValue(ref hdata, 18, (int) (double) limit2_steps.HwAxisToValue(HWAxis.D));
        Command.WriteValue(ref hdata, 22, (int) (double) limit2_steps.HwAxisToValue(HWAxis.E));
        Command.WriteValue(ref hdata, 26, (int) (double) limit2_steps.HwAxisToValue(HWAxis.F));
        Command.WriteValue(ref hdata, 30, (int) (double) limit2_steps.HwAxisToValue(HWAxis.G));
        Command.WriteValue(ref hdata, 34, (int) (double) limit2_steps.HwAxisToValue(HWAxis.H));
        Command.WriteValue(ref hdata, 38, (int) (double) limit2_steps.HwAxisToValue(HWAxis.I));
        Command.WriteValue(ref hdata, 42, AppSettings.GetSettings().RPMMulti);
        Command.WriteValue(ref hdata, 46, AppSettings.GetSettings().OutCurrentPosition_UART_BAUD);

        Command.WriteByte(ref hdata, 50, AppSettings.GetSettings().OutCurrentPosition_AxesCount);
        // Writes 0 for millimetres and 1 for any other display unit.
        Command.WriteByte(ref hdata, 51, (byte) (AppSettings.DisplayUnits() == UNITS.Millimeters ? 0 : 1)); //公制英制单位
        ushort axis_soft_limit = 0;
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.A) != 0d && limit1_steps.HwAxisToValue(HWAxis.A) != limit2_steps.HwAxisToValue(HWAxis.A)) axis_soft_limit |= 0x01;
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.B) != 0d && limit1_steps.HwAxisToValue(HWAxis.B) != limit2_steps.HwAxisToValue(HWAxis.B))
            axis_soft_limit |= (ushort) (0x01 << 1);
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.C) != 0d && limit1_steps.HwAxisToValue(HWAxis.C) != limit2_steps.HwAxisToValue(HWAxis.C))
            axis_soft_limit |= (ushort) (0x01 << 2);
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.D) != 0d && limit1_steps.HwAxisToValue(HWAxis.D) != limit2_steps.HwAxisToValue(HWAxis.D))
            axis_soft_limit |= (ushort) (0x01 << 3);
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.E) != 0d && limit1_steps.HwAxisToValue(HWAxis.E) != limit2_steps.HwAxisToValue(HWAxis.E))
            axis_soft_limit |= (ushort) (0x01 << 4);
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.F) != 0d && limit1_steps.HwAxisToValue(HWAxis.F) != limit2_steps.HwAxisToValue(HWAxis.F))
            axis_soft_limit |= (ushort) (0x01 << 5);
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.G) != 0d && limit1_steps.HwAxisToValue(HWAxis.G) != limit2_steps.HwAxisToValue(HWAxis.G))
            axis_soft_limit |= (ushort) (0x01 << 6);
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.H) != 0d && limit1_steps.HwAxisToValue(HWAxis.H) != limit2_steps.HwAxisToValue(HWAxis.H))
            axis_soft_limit |= (ushort) (0x01 << 7);
        if((double) AppSettings.GetSettings().AxisSoftLimit.HwAxisToValue(HWAxis.I) != 0d && limit1_steps.HwAxisToValue(HWAxis.I) != limit2_steps.HwAxisToValue(HWAxis.I))
            axis_soft_limit |= (ushort) (0x01 << 8);
        Command.WriteByte(ref hdata, 52, axis_soft_limit);

        // Each name must convert to a non-empty string, because indexing [0] of an empty byte
        // array throws IndexOutOfRangeException. A non-ASCII first character is encoded as '?'
        // (0x3F), and the name "X" is written as 0x58.
        Command.WriteByte(ref hdata, 54, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis1Name.ToString())[0]);
        Command.WriteByte(ref hdata, 55, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis2Name.ToString())[0]);
        Command.WriteByte(ref hdata, 56, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis3Name.ToString())[0]);
        Command.WriteByte(ref hdata, 57, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis4Name.ToString())[0]);
        Command.WriteByte(ref hdata, 58, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis5Name.ToString())[0]);
        Command.WriteByte(ref hdata, 59, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis6Name.ToString())[0]);
        Command.WriteByte(ref hdata, 60, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis7Name.ToString())[0]);
        Command.WriteByte(ref hdata, 61, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis8Name.ToString())[0]);
        Command.WriteByte(ref hdata, 62, System.Text.Encoding.ASCII.GetBytes(AppSettings.GetSettings().Axis9Name.ToString())[0]);
        return hdata;
    }
}
