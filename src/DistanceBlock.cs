/*
 * Builds a calibrate command that carries one distance, from a segment's length or from a plain
 * number. The distance is encoded as a count of 0.005 units at payload offset 6. FormatPayload
 * converts it back by multiplying by 0.005.
 */
using System;
using System.Globalization;
using System.Text;

public sealed class DistanceBlock : Command
{
  protected double Distance;

  public DistanceBlock(Segment3 adistance)
    : base(adistance, CncCommand.Calibrate)
  {
    this.Distance = adistance.Length.Number;
  }

  public DistanceBlock(double adistance)
    : base(CncCommand.Calibrate)
  {
    this.Distance = adistance;
  }

  public double GetDistance()
  {
    return this.Distance;
  }

  public override byte[] BuildPayload()
  {
    base.BuildPayload();
    bool flag = false;
    // Zero or negative distances are sent as a count of 0.
    if (this.Distance <= 0.0)
      flag = true;
    int num = 0;
    if (!flag)
    {
      double num1 = 0.005;
      // The cast truncates toward zero. For example, 0.0123 / 0.005 = 2.46 is sent as 2.
      num = (int) (this.Distance / num1);
    }
    Command.SerializeInt32(ref this.FSerializedData, 6, num);
    return this.FSerializedData;
  }

  public override string FormatPayload(byte[] objectData)
  {
    StringBuilder stringBuilder = new StringBuilder(base.FormatPayload(objectData));
    stringBuilder.Append(Resources.LANG_VALUE);
    // Reads the count from FSerializedData, not from the objectData argument. BuildPayload must
    // have run first, or offset 6 holds whatever the buffer already had.
    stringBuilder.AppendLine((BitConverter.ToInt32(this.FSerializedData, 6) * 0.005).ToString(Resources.LANG_FORMAT, (IFormatProvider) CultureInfo.InvariantCulture));
    return stringBuilder.ToString();
  }
}
