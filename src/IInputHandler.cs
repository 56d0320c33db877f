using System.Collections.Generic;

/// <summary>
/// A source of joystick input: the joysticks it found.
/// </summary>
internal interface IInputHandler
{
    IList<InputSlotBase> Devices { get; }
}
