/// <summary>
/// The state of a native window.
/// </summary>
internal enum qh
{
    Normal = 0,
    Minimized,
    Maximized,
    Fullscreen
}
