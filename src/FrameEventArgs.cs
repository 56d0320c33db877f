using System;

/// <summary>
/// Arguments of a frame update or render.
/// </summary>
internal class FrameEventArgs : EventArgs
{
}
