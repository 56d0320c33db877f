/*
 * Builds CNC command packets: SwitchBank packs sixteen per-slot option states into a 32-bit output
 * mask, and DistanceFrame turns a distance into a Z-axis step count. Each ToBytes calls
 * base.ToBytes first, then writes into the shared buffer at offsets 5 and 6.
 */
using System;
using System.Linq;
using System.Text;
using CncMachine;

/// <summary>
/// 输出控制卡的状态信息
/// </summary>
public sealed class SwitchBank : Command
{

    /// <summary>
    /// ToBytes encodes these only while the array still holds exactly sixteen entries.
    /// </summary>
    protected AxisMapper.OptionState[] Slots = new AxisMapper.OptionState[16];
    public SwitchBank(bool isDebug, AxisMapper.OptionState state)
        : base(CncCommand.SetOutputs)
    {
        this.isDebug = isDebug;

        SetAll(state);
    }
    public AxisMapper.OptionState[] GetSlots()
    {

        return Slots;
    }
    public void Reset()
    {
        for (int i = 0; i < Slots.Length; i++)
        {
            Slots[i] = 0;
        }
    }

    public void SetAll(AxisMapper.OptionState state)
    {
        for (int i = 0; i < Slots.Length; i++)
        {
            Slots[i] = state;
        }
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();
        byte invalid = 0; //0 位无效（保持0）
        Command.WriteByte(ref buffer, 5, invalid);
        UInt32 io = 0x00000000;

        if (Slots != null)
        {
            if (Slots.Length == 16)
            {

                // Slot i owns bits 2i and 2i+1, so sixteen slots fill all 32 bits; other states
                // leave both bits clear.
                for (int i = 0; i < Slots.Length; i++)
                {
                    AxisMapper.OptionState ms = Slots[i];

                    // MachineOn sets bit 2i and MachineOff sets bit 2i+1; for example slot 3
                    // MachineOff gives 2^7, so io = 0x80.
                    if (ms == AxisMapper.OptionState.MachineOn)
                        io |= (UInt32)Math.Pow(2, 2 * i);
                    else if (ms == AxisMapper.OptionState.MachineOff)
                        io |= (UInt32)Math.Pow(2, 2 * i + 1);
                }
            }
        }
        Command.WriteValue(ref buffer, 6, io);
        return buffer;
    }

    public override string ToText(byte[] byteArray)
    {

        StringBuilder sb = new StringBuilder(base.ToText(byteArray));
        sb.Append(StringTable.Get(1491443219));
        // Read back as signed Int32, so a mask with bit 31 set (slot 15 MachineOff) prints
        // negative.
        sb.AppendLine(BitConverter.ToInt32(buffer, 6).ToString());

        return sb.ToString();
    }
}
public sealed class DistanceFrame : Command
{
    protected VALUE Distance;

    public DistanceFrame(VALUE distance)
        : base(CncCommand.SetDistance)
    {
        this.Distance = distance;
    }
    public VALUE GetDistance()
    {
        return Distance;
    }

    public override byte[] ToBytes()
    {
        base.ToBytes();

        byte isDebug = 0x00;

        Command.WriteValue(ref buffer, 5, (UInt32)isDebug);

        // Distance is scaled by the current Z steps-per-unit setting, then converted to
        // millimeters before rounding.
        VALUE value = AppSettings.GetCurrent().AxisStepsPerUnit.GetValue(AxisMapper.AxisFlags.Z);
        double dd = (Distance * value).ToVALUE(AxisMapper.UNITS.Millimeters).Number;

        // Math.Round rounds halves to even, so 12.5 steps becomes 12.
        Command.WriteValue(ref buffer, 6, (int)Math.Round(dd));
        return buffer;
    }
    public override string ToText(byte[] byteArray)
    {
        StringBuilder sb = new StringBuilder(base.ToText(byteArray));

        // Decodes the step count from the passed array.
        int m = BitConverter.ToInt32(byteArray, 6);

        sb.Append(StringTable.Get(1491443439));
        sb.AppendLine(m.ToString() + StringTable.Get(1491440518));
        return sb.ToString();
    }
}
