/// <summary>
/// A display resolution: size, colour depth and refresh rate.
/// </summary>
internal sealed class ScreenResolution
{
}
