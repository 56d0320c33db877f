/// <summary>
/// The state of a native window.
/// </summary>
internal enum NativeWindowState
{
    Normal = 0,
    Minimized,
    Maximized,
    Fullscreen
}
