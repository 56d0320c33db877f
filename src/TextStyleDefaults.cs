/// <summary>
/// A GL binding set registered before NativeBindings; this copy declares no entry points.
/// </summary>
internal sealed class TextStyleDefaults : ComponentBase
{
    internal static class DelegateTable
    {
    }
}
