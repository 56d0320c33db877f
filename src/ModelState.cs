/// <summary>
/// The phase of the stepper ramp model in AxisMath.
/// </summary>
public enum ModelState
{
    Idle,
    Accelerating,
    Cruising,
    Decelerating,
    Stopping,
}
