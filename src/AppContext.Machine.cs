static partial class AppContext
{
    /// <summary>The controller as the debug status line reads it.</summary>
    internal static MachineController Controller { get { return GetController(); } }
}
