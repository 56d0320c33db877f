/*
 * Carries the key that changed to pressed and released event handlers.
 */
using System;
using CncMachine.Display.Input;

internal sealed class KeyChangedEventArgs : EventArgs
{
    private Key key;

    public Key GetKey()
    {
        return key;
    }

    internal void SetKey(Key value)
    {
        key = value;
    }
}
