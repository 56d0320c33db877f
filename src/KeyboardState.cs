/*
 * Tracks the up or down state of every Key value for one keyboard device and raises pressed or
 * released events as SetKeyState reports them. Identity fields (name, version numbers and handle)
 * are set internally and feed GetHashCode and ToString. Adding and removing handlers is
 * synchronized on the instance, and one event-args object is reused for every event.
 */
using System;
using System.Runtime.CompilerServices;
using CncMachine.Display.Input;

internal sealed class KeyboardState : InputDeviceBase
{
    private string name;
    private int major;
    private int minor;
    private int revision;
    private IntPtr handle;
    private bool enabled;
    private EventHandler<KeyChangedEventArgs> pressed;
    private EventHandler<KeyChangedEventArgs> released;
    /// <summary>
    /// There is one slot per Key value, indexed by (int)key, so Key values must run from zero to
    /// one below the count.
    /// </summary>
    private bool[] keys = new bool[Enum.GetValues(typeof(Key)).Length];
    /// <summary>
    /// This object is shared across events and its key is overwritten each time, so handlers should
    /// copy the key rather than keep the object.
    /// </summary>
    private KeyChangedEventArgs args = new KeyChangedEventArgs();

    internal KeyboardState()
    {
    }

    public bool IsKeyDown(Key key)
    {
        return keys[(int)key];
    }

    internal void SetKeyState(Key key, bool state)
    {
        // Acts when the state changes, or on every call while enabled, so an enabled device
        // reports repeated presses of a held key. A press raises only pressed; a release raises
        // only released.
        if (keys[(int)key] != state || IsEnabled())
        {
            keys[(int)key] = state;

            if (state && pressed != null)
            {
                args.SetKey(key);
                pressed(this, args);
                return;
            }

            if (!state && released != null)
            {
                args.SetKey(key);
                released(this, args);
            }
        }
    }

    public int GetMajor()
    {
        return major;
    }

    internal void SetMajor(int value)
    {
        major = value;
    }

    public int GetMinor()
    {
        return minor;
    }

    internal void SetMinor(int value)
    {
        minor = value;
    }

    public int GetRevision()
    {
        return revision;
    }

    internal void SetRevision(int value)
    {
        revision = value;
    }

    public IntPtr GetHandle()
    {
        return handle;
    }

    internal void SetHandle(IntPtr value)
    {
        handle = value;
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddPressedHandler(EventHandler<KeyChangedEventArgs> handler)
    {
        pressed += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemovePressedHandler(EventHandler<KeyChangedEventArgs> handler)
    {
        pressed -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddReleasedHandler(EventHandler<KeyChangedEventArgs> handler)
    {
        released += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveReleasedHandler(EventHandler<KeyChangedEventArgs> handler)
    {
        released -= handler;
    }

    public string GetName()
    {
        return name;
    }

    internal void SetName(string value)
    {
        name = value;
    }

    public InputIndex GetIndex()
    {
        return default(InputIndex);
    }

    public override int GetHashCode()
    {
        // A null name contributes zero.
        return major ^ minor ^ revision ^ handle.GetHashCode() ^ (name == null ? 0 : name.GetHashCode());
    }

    public override string ToString()
    {
        return string.Format(StringTable.Get(1491415536), GetHandle(), GetName(), GetMajor(), GetMinor(), GetRevision());
    }

    /// <summary>
    /// Sets each key that is still down to up, raising released for it when a handler is attached.
    /// </summary>
    internal void ReleaseAllKeys()
    {
        for (int i = 0; i < keys.Length; i++)
        {
            if (IsKeyDown((Key)i))
                SetKeyState((Key)i, false);
        }
    }
}
