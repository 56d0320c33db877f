/// <summary>
/// The pixel format a graphics context is created with.
/// </summary>
internal sealed class DrawContext
{
    private static readonly DrawContext defaultContext = new DrawContext();

    public static DrawContext CreateDefault()
    {
        return defaultContext;
    }
}
