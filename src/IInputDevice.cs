using System;

/// <summary>
/// An input driver: keyboards, mice and joysticks of one window; Flush reads the devices that are
/// polled.
/// </summary>
internal interface IInputDevice : IKeyboardDevice, IMouseDevice, IInputHandler, IDisposable
{
    void Flush();
}
