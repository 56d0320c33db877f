/// <summary>
/// The stepper ramp helpers of AxisMath under the names JogConfigBlock calls them by.
/// </summary>
public static class MotionMath
{
    public static void DecelAlgo(CncMachine.VALUE stepsPerUnit, CncMachine.VALUE acceleration, CncMachine.VALUE speed, ref int rampSteps, ref uint delay) { AxisMath.ComputeRates(stepsPerUnit, acceleration, speed, ref rampSteps, ref delay); }

    public static uint GetJogInitAr(int stepsPerUnit, double speed, int frequency) { return AxisMath.EstimateLengthRatio(stepsPerUnit, speed, frequency); }
}
