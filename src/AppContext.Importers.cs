/// <summary>
/// AppContext members only the importers call.
/// </summary>
public static partial class AppContext
{
    // Registers the imported file formats with the program loader before AppContext's first use.
    private static readonly bool importFormatsRegistered = ImportFormats.Register();

    /// <summary>Lets the windows catch up with pending paint and input messages after a long import.</summary>
    public static void Refresh() { System.Windows.Forms.Application.DoEvents(); }
}
