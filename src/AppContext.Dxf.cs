/// <summary>
/// Registers the DXF and HP-GL drawings with the program loader when AppContext is first used.
/// </summary>
static partial class AppContext
{
    private static readonly bool drawingFormatsRegistered = global::Document.RegisterFormats();
}
