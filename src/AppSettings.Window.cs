public static partial class AppSettings
{
    /// <summary>
    /// The work offset chosen in the main window's axis-offset menu (index 0 is none).
    /// </summary>
    public struct ActiveAxis
    {
        public uint Index;
    }

    private static ActiveAxis activeAxis;

    public static ActiveAxis GetActiveAxis()
    {
        return activeAxis;
    }

    public static void SetActiveAxis(int index)
    {
        activeAxis.Index = (uint)index;
    }
}
