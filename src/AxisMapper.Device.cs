using CncMachine;

public sealed partial class AxisMapper
{
    public partial struct AxisMotion
    {
        public VALUE GetValue(AxisFlags axis) { return AxisFlagsToValue(axis); }
    }
}
