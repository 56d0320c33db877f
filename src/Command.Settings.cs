using System;

public partial class Command
{
    /// <summary>The current move rate (the feed set from the speed bar), limited to one byte.</summary>
    protected byte LimitedMoveRate
    {
        get { return (byte)Math.Max(0d, Math.Min(255d, Math.Round(AppSettings.GetOverrideSpeed().Number))); }
    }
}
