/*
 * Struct whose internal constructor takes an array of MouseButton values.
 */
using CncMachine.Display.Input;

internal struct MouseButtonSet
{
    internal MouseButtonSet( MouseButton[] buttons )
    {
    }
}
