using System;

/// <summary>Step timer rate for a speed, held within the timer's range.</summary>
public static class ResolucionClampHelper
{
    /// <summary>
    /// Timer ticks per step at the given speed (units per second) on the divided step timer; no
    /// speed gives the slowest rate, and at least one tick is kept.
    /// </summary>
    public static uint GetResolucionClamp(int stepsPerUnit, double speed, uint divisor)
    {
        double ticks = AppSettings.GetTimerFrequency() / (double)Math.Max(1u, divisor) / (Math.Abs(stepsPerUnit) * speed);
        if (double.IsNaN(ticks) || ticks >= uint.MaxValue)
            return uint.MaxValue;
        if (ticks < 1d)
            return 1u;
        return (uint)ticks;
    }
}
