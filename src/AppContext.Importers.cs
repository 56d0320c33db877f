/// <summary>
/// AppContext members only the importers call.
/// </summary>
public static partial class AppContext
{
    /// <summary>Lets the windows catch up with pending paint and input messages after a long import.</summary>
    public static void Refresh() { System.Windows.Forms.Application.DoEvents(); }
}
