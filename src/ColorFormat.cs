/// <summary>
/// The bits per channel of a colour buffer.
/// </summary>
internal struct ColorFormat
{
}
