/// <summary>
/// Registers the default table sections.
/// </summary>
internal static class SectionInitializer
{
    /// <summary>
    /// The three default sets are registered in this order on every call.
    /// </summary>
    public static void ApplyDefaults()
    {
        new TextStyleDefaults().Register();
        new NativeBindings().Register();
        new LinetypeDefaults().Register();
    }
}
