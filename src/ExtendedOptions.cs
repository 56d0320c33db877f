/// <summary>
/// A display device; CreateDefault gives the primary display.
/// </summary>
internal sealed class ExtendedOptions
{
    private static readonly ExtendedOptions primary = new ExtendedOptions();

    public static ExtendedOptions CreateDefault()
    {
        return primary;
    }
}
