/// <summary>
/// A source of keyboard input (minimal: the members belong to the input layer).
/// </summary>
internal interface IKeyboardDevice
{
}
