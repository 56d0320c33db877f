using System;

public partial class Command
{
    /// <summary>Current feed override percent (0..255) patched into replayed packets.</summary>
    protected byte LimitedMoveRate
    {
        get { return (byte)Math.Max(0, Math.Min(255, AppSettings.SpeedOverride())); }
    }
}
