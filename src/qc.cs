/// <summary>
/// The border of a native window.
/// </summary>
internal enum qc
{
    Resizable = 0,
    Fixed,
    Hidden
}
