using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using CncMachine.Display.Input;

/// <summary>
/// Finds the keyboards and records key state from raw input. Only the first keyboard found gets
/// updated.
/// </summary>
internal sealed class KeyboardReader : IKeyboardDevice, IDisposable
{
    private const int WmKeyDown = 0x0100;
    private const int WmSysKeyDown = 0x0104;

    private IntPtr _hWnd;
    private bool _disposed;
    private List<KeyboardState> _keyboards = new List<KeyboardState>();

    internal KeyboardReader(IntPtr hWnd)
    {
        _hWnd = hWnd;
        EnumerateKeyboards();
    }

    /// <summary>
    /// Lists every raw input device and keeps the ones whose registry class matches a keyboard.
    /// Each one kept is registered for raw input.
    /// </summary>
    internal void EnumerateKeyboards()
    {
        int count = RawInputWindow.GetDeviceCount();
        RawDeviceInfo[] devices = new RawDeviceInfo[count];
        for (int i = 0; i < count; i++)
        {
            devices[i] = default(RawDeviceInfo);
        }

        // count may change between GetDeviceCount and this call, and the loop below uses the value
        // that comes back.
        NativeInput.GetRawInputDeviceList(devices, ref count, BlockLimits.DeviceListSize);

        for (int i = 0; i < count; i++)
        {
            uint nameSize = 0u;
            // The first call only gets the name length. The second call fills a buffer of that
            // size.
            NativeInput.GetRawInputDeviceInfo(devices[i].hDevice, RawInfoCommand.DEVICENAME, IntPtr.Zero, ref nameSize);
            IntPtr buffer = Marshal.AllocHGlobal((int)nameSize);
            NativeInput.GetRawInputDeviceInfo(devices[i].hDevice, RawInfoCommand.DEVICENAME, buffer, ref nameSize);
            string deviceName = Marshal.PtrToStringAnsi(buffer);
            // The buffer is freed right after the copy, so the pointer must not be used past this
            // line.
            Marshal.FreeHGlobal(buffer);

            // Devices whose name contains this marker are skipped before any parsing.
            if (deviceName.ToLower().Contains(StringTable.Get(1491417422)))
                continue;

            if (devices[i].dwType != RawDeviceType.KEYBOARD && devices[i].dwType != RawDeviceType.HID)
                continue;

            // Drops the four-character prefix and splits the rest on '#'. A name with fewer than
            // three parts throws on parts[2].
            deviceName = deviceName.Substring(4);
            string[] parts = deviceName.Split(new char[] { '#' });
            string classCode = parts[0];
            string subClassCode = parts[1];
            string protocolCode = parts[2];
            string keyPath = string.Format(StringTable.Get(1491417459), classCode, subClassCode, protocolCode);
            RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
            if (key == null)
                continue;
            string description = (string)key.GetValue(StringTable.Get(1491453571));
            string deviceClass = (string)key.GetValue(StringTable.Get(1491453618));

            if (!string.IsNullOrEmpty(deviceClass) && deviceClass.ToLower().Equals(StringTable.Get(1491453606)))
            {
                KeyboardState kbd = new KeyboardState();
                kbd.SetName(description);
                RawInputDeviceInfo info = new RawInputDeviceInfo();
                int infoSize = BlockLimits.DeviceInfoSize;
                NativeInput.GetRawInputDeviceInfo(devices[i].hDevice, RawInfoCommand.DEVICEINFO, info, ref infoSize);
                kbd.SetRevision(info.data.keyboard.Revision);
                kbd.SetMinor(info.data.keyboard.Minor);
                kbd.SetMajor(info.data.keyboard.Major);
                kbd.SetHandle(devices[i].hDevice);
                // Each keyboard that matches calls RegisterRawInputDevices with the same settings.
                RegisterDevice(kbd);
                _keyboards.Add(kbd);
            }
        }
    }

    internal void RegisterDevice(KeyboardState kbd)
    {
        // Usage page 1 and usage 6 with INPUTSINK, so input keeps arriving while the window is not
        // in the foreground.
        CoordinateValue[] rid = new CoordinateValue[1];
        rid[0] = default(CoordinateValue);
        rid[0].Left = 1;
        rid[0].Top = 6;
        rid[0].Extent = CoordinateBox.INPUTSINK;
        rid[0].Rotation = _hWnd;

        if (!NativeInput.RegisterRawInputDevices(rid, 1, BlockLimits.DeviceSize))
        {
            throw new ApplicationException(string.Format(StringTable.Get(1491453655), Marshal.GetLastWin32Error(), rid[0].ToString()));
        }
    }

    /// <summary>
    /// Process the messages received from the USB device
    /// </summary>
    /// <param name="riData">Windows RAWINPUT</param>
    internal bool HandleKeyEvent(RawHeaderBlock riData)
    {
        // Only keyboard input is accepted. Any other type throws.
        if (riData.Header.dwType != RawDeviceType.KEYBOARD)
        {
            throw new ApplicationException(StringTable.Get(1491453462));
        }

        // True on key-down or system-key-down, and false on every other keyboard message.
        bool upOrDown = riData.Footer.keyboard.Message == WmKeyDown || riData.Footer.keyboard.Message == WmSysKeyDown;

        if (_keyboards.Count <= 0)
        {
            return false;
        }

        KeyboardState kbd = _keyboards[0];

        switch (riData.Footer.keyboard.VKey)
        {
            // The raw key does not say which side was pressed, so both the left and right
            // modifiers get the same state.
            case KeyCode.SHIFT:
                kbd.SetKeyState(Key.ShiftRight, upOrDown);
                kbd.SetKeyState(Key.ShiftLeft, upOrDown);
                return true;
            case KeyCode.CONTROL:
                kbd.SetKeyState(Key.ControlRight, upOrDown);
                kbd.SetKeyState(Key.ControlLeft, upOrDown);
                return true;
            case KeyCode.MENU:
                kbd.SetKeyState(Key.AltRight, upOrDown);
                kbd.SetKeyState(Key.AltLeft, upOrDown);
                return true;
            default:
                if (KeyCodeMap.Table.ContainsKey(riData.Footer.keyboard.VKey))
                    kbd.SetKeyState(KeyCodeMap.Table[riData.Footer.keyboard.VKey], upOrDown);
                // Mapped keys update their state but still return false, so the window also passes
                // them to DefRawInputProc.
                return false;
        }
    }

    public string GetName()
    {
        throw new Exception(StringTable.Get(1491453485));
    }

    public InputIndex GetState()
    {
        return default(InputIndex);
    }

    public IList<KeyboardState> Keyboards
    {
        get { return _keyboards; }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                _keyboards.Clear();
            }

            _disposed = true;
        }
    }
}
