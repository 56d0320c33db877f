using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CncMachine.Display.Input;

/// <summary>
/// Native window that takes raw keyboard and mouse input messages and passes them to the keyboard
/// and mouse readers.
/// </summary>
internal sealed class RawInputWindow : NativeWindow, IKeyboardDevice, IMouseDevice, IInputDevice, IDisposable, IInputHandler
{
    private static int _deviceCount = 0;
    private KeyboardReader _kbd;
    private MouseReader _mouse;
    RawHeaderBlock riData = new RawHeaderBlock();
    bool _disposed = false;
    int size = BlockLimits.RawInputSize;

    /// <summary>
    /// First call with a null list, so the device count comes back in _deviceCount.
    /// </summary>
    static internal int GetDeviceCount()
    {
        RawDeviceInfo[] devList = null;

        NativeInput.GetRawInputDeviceList(devList, ref _deviceCount, BlockLimits.DeviceListSize);

        return _deviceCount;
    }

    internal RawInputWindow(CurveAdapter d)
    {
        // The handle has to be assigned before the readers are built, because they register raw
        // input against base.Handle.
        this.AssignHandle(d.GetDevHandle());

        _kbd = new KeyboardReader(base.Handle);

        _mouse = new MouseReader(base.Handle);
    }

    /// <summary>
    /// Process the messages received from the USB device
    /// </summary>
    /// <param name="m">Windows Message - for us it is a raw input message</param>
    protected override void WndProc(ref Message m)
    {
        switch ((Identifier)m.Msg)
        {
            // On DESTROY the handle is released and the message still goes on to base.WndProc.
            case Identifier.DESTROY:
                ReleaseHandle();
                break;

            case Identifier.QUIT:
                Dispose();
                break;

            case Identifier.INPUT:
                int s = 0;
                // First call with a null buffer, which only fills s with the size needed.
                NativeInput.GetRawInputData(m.LParam, GETDATA.INPUT, IntPtr.Zero, ref s, BlockLimits.HeaderSize);
                // The second call succeeds only when the byte count it returns equals s. Any other
                // result throws.
                if (s == NativeInput.GetRawInputData(m.LParam, GETDATA.INPUT, out riData, ref s, BlockLimits.HeaderSize))
                {
                    switch (riData.Header.dwType)
                    {
                        case RawDeviceType.KEYBOARD:
                            // Events the reader does not mark as handled go to DefRawInputProc.
                            if (!_kbd.HandleKeyEvent(riData))
                                NativeInput.DefRawInputProc(ref riData, 1, (UInt32)BlockLimits.HeaderSize);
                            // A handled input message returns here and never reaches base.WndProc.
                            return;

                        case RawDeviceType.MOUSE:
                            if (!_mouse.HandleMouseEvent(riData))
                                NativeInput.DefRawInputProc(ref riData, 1, (UInt32)BlockLimits.HeaderSize);
                            return;

                        case RawDeviceType.HID:
                            NativeInput.DefRawInputProc(ref riData, 1, (UInt32)BlockLimits.HeaderSize);
                            return;
                    }
                }
                else
                {
                    throw new System.ApplicationException(String.Format("Failed to read RAWINPUT data (Error code: {0}). Exiting", Marshal.GetLastWin32Error()));
                }
                break;
        }
        base.WndProc(ref m);
    }


    #region Event Handling

    public void Flush()
    {
    }

    public System.Collections.Generic.IList<KeyboardState> Keyboards
    {
        get { return _kbd.Keyboards; }
    }

    public System.Collections.Generic.IList<MouseEntry> Mice
    {
        get { return _mouse.Mice; }
    }

    /// <summary>
    /// Raw input reads no joysticks.
    /// </summary>
    public System.Collections.Generic.IList<InputSlotBase> Devices
    {
        get { return new List<InputSlotBase>(0); }
    }
    #endregion


    /// <summary>
    /// Disposes these object's resouces ASAP
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Only the keyboard reader is disposed here, and the handle is released only on the disposing
    /// path.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                _kbd.Dispose();
                base.ReleaseHandle();
            }

            _disposed = true;
        }
    }
}
