/// <summary>
/// The border of a native window.
/// </summary>
internal enum NativeWindowBorder
{
    Resizable = 0,
    Fixed,
    Hidden
}
