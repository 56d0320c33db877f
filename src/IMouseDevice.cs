using System.Collections.Generic;

/// <summary>
/// A source of mouse input: the mice it found.
/// </summary>
internal interface IMouseDevice
{
    IList<MouseEntry> Mice { get; }
}
