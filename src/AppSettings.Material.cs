using CncMachine;

/// <summary>The material (workpiece) chosen in the Materials menu; null when none is chosen.</summary>
public static partial class AppSettings
{
    private static Material material;

    public static Material GetMaterial() { return material; }
    public static void SetMaterial(Material value) { material = value; }
    public static Material Workpiece() { return GetMaterial(); }
    public static Material GetProbe() { return GetMaterial(); }
}
