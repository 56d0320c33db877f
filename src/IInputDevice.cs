/// <summary>
/// A source of keyboard and mouse input (minimal: the members belong to the input layer).
/// </summary>
internal interface IInputDevice
{
}
