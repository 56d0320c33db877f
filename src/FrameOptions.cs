/// <summary>
/// Flags a graphics context is created with.
/// </summary>
internal enum FrameOptions
{
    Default = 0
}
