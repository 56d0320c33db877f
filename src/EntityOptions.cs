/// <summary>
/// How a native window is created.
/// </summary>
internal enum EntityOptions
{
    Default = 0
}
