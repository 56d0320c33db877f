/*
 * Builds a jog command whose payload holds a target position as whole motor steps for nine
 * hardware axes, and turns such a payload back into text. Encode converts the stored position to
 * millimetres, scales it by the configured steps per unit, and writes one 32-bit value per axis
 * into the inherited buffer. ToText reads the same offsets back.
 */
using System;
using System.Text;
using CncMachine;

public sealed class AxisStepsPacket : Command
{
    /// <summary>
    /// Target position taken at construction. Encode reads it on every call.
    /// </summary>
    protected AxisMapper.AxisMotion position; 
    public AxisStepsPacket(AxisMapper.AxisMotion workpos)
        : base(CncCommand.JogMode)
    {
        position = workpos;
    }
    public AxisMapper.AxisMotion GetPosition()
    {
        return position; 
    }
    public override byte[] Encode()
    {
        // Runs the base encoding first. Its return value is ignored, and the payload is then
        // written into _rsiArray.
        base.Encode();
        byte temp = 0; 
        // Byte 5 is cleared to zero ahead of the axis values.
        SetData(ref _rsiArray, 5, (uint)temp);
        // Example: 2.5 mm at 400 steps per mm gives 1000 steps. Math.Round then rounds midpoints
        // to even, so 1000.5 becomes 1000.
        AxisMapper.AxisMotion pos = (position.WithUnits(AxisMapper.UNITS.mm) * AppSettings.GetSettings().AxisStepsPerUnit).WithUnits(AxisMapper.UNITS.mm);
        SetData(ref _rsiArray, 6, (int)Math.Round(pos.HwAxisToValue(HWAxis.A)));
        SetData(ref _rsiArray, 10, (int)Math.Round(pos.HwAxisToValue(HWAxis.B)));
        SetData(ref _rsiArray, 14, (int)Math.Round(pos.HwAxisToValue(HWAxis.C)));
        SetData(ref _rsiArray, 18, (int)Math.Round(pos.HwAxisToValue(HWAxis.D)));
        SetData(ref _rsiArray, 22, (int)Math.Round(pos.HwAxisToValue(HWAxis.E)));
        SetData(ref _rsiArray, 26, (int)Math.Round(pos.HwAxisToValue(HWAxis.F)));
        SetData(ref _rsiArray, 30, (int)Math.Round(pos.HwAxisToValue(HWAxis.G)));
        SetData(ref _rsiArray, 34, (int)Math.Round(pos.HwAxisToValue(HWAxis.H)));
        SetData(ref _rsiArray, 38, (int)Math.Round(pos.HwAxisToValue(HWAxis.I)));
        return _rsiArray; 
    }

    public override string ToText(byte[] data)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder(base.ToText(data));
        // Offsets match Encode, in the same slot order. Data shorter than 42 bytes makes
        // BitConverter throw.
        Int32 iData = BitConverter.ToInt32(data, 6);
        sb.Append("Jog X: ");
        sb.AppendLine(iData.ToString() + " step");
        iData = BitConverter.ToInt32(data, 10);
        sb.Append("Jog Y: ");
        sb.AppendLine(iData.ToString() + " step");
        iData = BitConverter.ToInt32(data, 14);
        sb.Append("Jog Z: ");
        sb.AppendLine(iData.ToString() + " step");
        iData = BitConverter.ToInt32(data, 18);
        sb.Append("Jog A: ");
        sb.AppendLine(iData.ToString() + " step");
        iData = BitConverter.ToInt32(data, 22);
        sb.Append("Jog B: ");
        sb.AppendLine(iData.ToString() + " step");
        iData = BitConverter.ToInt32(data, 26);
        sb.Append("Jog C: ");
        sb.AppendLine(iData.ToString() + " step");
        iData = BitConverter.ToInt32(data, 30);
        sb.Append("Jog D: ");
        sb.AppendLine(iData.ToString() + " step");
        iData = BitConverter.ToInt32(data, 34);
        sb.Append("Jog E: ");
        sb.AppendLine(iData.ToString() + " step");
        iData = BitConverter.ToInt32(data, 38);
        sb.Append("Jog F: ");
        sb.AppendLine(iData.ToString() + " step");
        return sb.ToString(); 
    }
   
}
