/// <summary>
/// A window that is no window, for contexts that draw nowhere.
/// </summary>
internal sealed class DefaultHandle : Geometry
{
    public void Dispose()
    {
    }
}
