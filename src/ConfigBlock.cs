/*
 * Builds the hardware-setup command payload from a flag byte, a 32-bit delay value and an on/off
 * byte. The constructor derives the flags from the control and board types. The getters and
 * setters can replace each value before BuildPayload serializes it. In MK2 device mode, the
 * payload also gets a zero-filled block and a block of random bytes.
 */
using System;

public sealed class ConfigBlock : Command
{
  protected byte Flags;
  protected bool Enabled;
  protected int DelayMs = 10000;

  public ConfigBlock(ControlType cncType, ProbeMode boardType, int watts, bool isLaser)
    : base(CncCommand.SetupHardware)
  {
    // Starts from zero and ORs in a fixed bit group for a CNC control type and another for an XN
    // board type. Either, both or neither can be set.
    this.Flags = (byte) 0;
    if (cncType == ControlType.CNC)
      this.Flags |= (byte) 160;
    if (boardType == ProbeMode.XN)
      this.Flags |= (byte) 10;
    // This replaces the 10000 field default with the caller's watts value.
    this.DelayMs = watts;
    this.Enabled = isLaser;
  }

  public byte GetFlags()
  {
    return this.Flags;
  }

  public void SetFlags(byte value)
  {
    this.Flags = value;
  }

  public int GetDelay()
  {
    return this.DelayMs;
  }

  public void SetDelay(int value)
  {
    this.DelayMs = value;
  }

  public bool IsEnabled()
  {
    return this.Enabled;
  }

  public void SetEnabled(bool value)
  {
    this.Enabled = value;
  }

  public override byte[] BuildPayload()
  {
    base.BuildPayload();
    // Layout: offset 5 holds the flag byte, offsets 6 to 9 hold the delay, and offset 10 holds the
    // enabled byte.
    Command.SerializeByte(ref this.FSerializedData, 5, this.Flags);
    Command.SerializeInt32(ref this.FSerializedData, 6, this.DelayMs);
    if (this.Enabled)
      Command.SerializeByte(ref this.FSerializedData, 10, byte.MaxValue);
    else
      Command.SerializeByte(ref this.FSerializedData, 10, (byte) 0);
    // In MK2 mode only, offsets 11 to 30 are written as zeros and offsets 31 to 60 get values from
    // MathHelpers.Rng, so those bytes differ from one call to the next.
    if (AppSettings.GetDeviceMode() == DeviceMode.MK2)
    {
      byte[] numArray = new byte[20]
      {
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 0
      };
      for (int index = 0; index < 20; ++index)
        Command.SerializeByte(ref this.FSerializedData, 11 + index, numArray[index]);
      for (int index = 0; index < 30; ++index)
        Command.SerializeByte(ref this.FSerializedData, 31 + index, (byte) MathHelpers.Rng.Next((int) byte.MaxValue));
    }
    return this.FSerializedData;
  }
}
