using System;

/// <summary>Phase of the stepper ramp model in AxisMath.</summary>
public enum ModelState
{
    Idle,
    Accelerating,
    Cruising,
    Decelerating,
    Stopping
}

/// <summary>AxisMath's ramp values under the names the jog settings block uses.</summary>
public static class MotionMath
{
    public static void DecelAlgo(CncMachine.VALUE stepsPerUnit, CncMachine.VALUE acceleration, CncMachine.VALUE speed, ref int rampSteps, ref uint delay) { AxisMath.ComputeRates(stepsPerUnit, acceleration, speed, ref rampSteps, ref delay); }
    public static uint GetJogInitAr(int stepsPerUnit, double speed, int frequency) { return AxisMath.EstimateLengthRatio(stepsPerUnit, speed, frequency); }
}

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
