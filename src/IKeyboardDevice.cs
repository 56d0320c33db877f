using System.Collections.Generic;

/// <summary>
/// A source of keyboard input: the keyboards it found.
/// </summary>
internal interface IKeyboardDevice
{
    IList<KeyboardState> Keyboards { get; }
}
