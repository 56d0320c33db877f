using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using CncMachine.Display.Input;

/// <summary>
/// Finds mice and tracks button, wheel and position state from raw input. Only the first mouse
/// found gets updated.
/// </summary>
internal sealed class MouseReader : IMouseDevice, IDisposable
{
    private IntPtr _hWnd;
    private bool _disposed;
    private List<MouseEntry> _mice = new List<MouseEntry>();

    internal MouseReader(IntPtr hWnd)
    {
        _hWnd = hWnd;
        EnumerateMice();
    }

    public IList<MouseEntry> Mice
    {
        get { return _mice; }
    }

    /// <summary>
    /// Uses the same enumeration as the keyboard reader, but keeps mouse-class devices. Returns the
    /// raw device count, not the number of mice.
    /// </summary>
    public int EnumerateMice()
    {
        int count = RawInputWindow.GetDeviceCount();
        RawDeviceInfo[] devices = new RawDeviceInfo[count];
        for (int i = 0; i < count; i++)
        {
            devices[i] = default(RawDeviceInfo);
        }

        NativeInput.GetRawInputDeviceList(devices, ref count, BlockLimits.DeviceListSize);

        for (int i = 0; i < count; i++)
        {
            uint nameSize = 0u;
            NativeInput.GetRawInputDeviceInfo(devices[i].hDevice, RawInfoCommand.DEVICENAME, IntPtr.Zero, ref nameSize);
            IntPtr buffer = Marshal.AllocHGlobal((int)nameSize);
            NativeInput.GetRawInputDeviceInfo(devices[i].hDevice, RawInfoCommand.DEVICENAME, buffer, ref nameSize);
            string deviceName = Marshal.PtrToStringAnsi(buffer);
            Marshal.FreeHGlobal(buffer);

            // Devices whose name contains this marker are skipped.
            if (deviceName.ToLower().Contains(StringTable.Get(1491417422)))
                continue;

            if (devices[i].dwType != RawDeviceType.MOUSE && devices[i].dwType != RawDeviceType.HID)
                continue;

            // Needs at least three '#'-separated parts after the prefix is dropped, or indexing
            // throws.
            deviceName = deviceName.Substring(4);
            string[] parts = deviceName.Split(new char[] { '#' });
            string classCode = parts[0];
            string subClassCode = parts[1];
            string protocolCode = parts[2];
            string keyPath = string.Format(StringTable.Get(1491417459), classCode, subClassCode, protocolCode);
            RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
            if (key == null)
                continue;
            string description = key.GetValue(StringTable.Get(1491453571)) as string ?? string.Empty;
            // Keeps only the text after the last ';'. If there is no ';', LastIndexOf returns -1
            // and the whole string is kept.
            description = description.Substring(description.LastIndexOf(';') + 1);
            string deviceClass = (string)key.GetValue(StringTable.Get(1491453618));

            if (!string.IsNullOrEmpty(deviceClass) && deviceClass.ToLower().Equals(StringTable.Get(1491453563)))
            {
                MouseEntry mouse = new MouseEntry();
                mouse.SetName(description);
                RawInputDeviceInfo info = new RawInputDeviceInfo();
                int infoSize = BlockLimits.DeviceInfoSize;
                NativeInput.GetRawInputDeviceInfo(devices[i].hDevice, RawInfoCommand.DEVICEINFO, info, ref infoSize);
                mouse.SetId(info.data.mouse.dwId);
                mouse.SetHorizontalWheel(info.data.mouse.fHasHorizontalWheel ? 1 : 0);
                mouse.SetHandle(devices[i].hDevice);
                RegisterMouse(mouse);
                _mice.Add(mouse);
            }
        }

        return count;
    }

    internal void RegisterMouse(MouseEntry mouse)
    {
        CoordinateValue[] rid = new CoordinateValue[1];
        rid[0] = default(CoordinateValue);
        // Usage page 1 and usage 2 with INPUTSINK, so mouse input arrives even without focus.
        rid[0].Left = 1;
        rid[0].Top = 2;
        rid[0].Extent = CoordinateBox.INPUTSINK;
        rid[0].Rotation = _hWnd;

        if (!NativeInput.RegisterRawInputDevices(rid, 1, BlockLimits.DeviceSize))
        {
            throw new ApplicationException(string.Format(StringTable.Get(1491453655), Marshal.GetLastWin32Error(), rid[0].ToString()));
        }

        // The start position comes from the cursor, so relative moves have a base to add to.
        System.Drawing.Point p = default(System.Drawing.Point);
        if (NativeInput.GetCursorPos(ref p))
        {
            mouse.SetPosition(p);
        }
    }

    /// <summary>
    /// Returns false when no mouse was found. Throws for input that is not mouse input.
    /// </summary>
    internal bool HandleMouseEvent(RawHeaderBlock riData)
    {
        MouseEntry m;

        if (_mice.Count > 0)
        {
            m = _mice[0];
        }
        else
        {
            return false;
        }

        if (riData.Header.dwType == RawDeviceType.MOUSE)
        {
            // Button down and button up use separate bits, and one event can carry several of
            // them, so each bit is checked on its own.
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0001) != 0)
            {
                m.SetButton(MouseButton.Left, true);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0002) != 0)
            {
                m.SetButton(MouseButton.Left, false);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0004) != 0)
            {
                m.SetButton(MouseButton.Right, true);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0008) != 0)
            {
                m.SetButton(MouseButton.Right, false);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0010) != 0)
            {
                m.SetButton(MouseButton.Middle, true);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0020) != 0)
            {
                m.SetButton(MouseButton.Middle, false);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0040) != 0)
            {
                m.SetButton(MouseButton.Button1, true);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0080) != 0)
            {
                m.SetButton(MouseButton.Button1, false);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0100) != 0)
            {
                m.SetButton(MouseButton.Button2, true);
            }
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0200) != 0)
            {
                m.SetButton(MouseButton.Button2, false);
            }
            // The wheel delta is signed and comes in steps of 120. For example, -240 subtracts 2,
            // and integer division drops any part of a step below 120.
            if ((riData.Footer.mouse.GetButtonFlags() & 0x0400) != 0)
            {
                m.SetWheel(m.GetWheel() + (short)riData.Footer.mouse.usButtonData / 120);
            }

            // Flag bit 0x0001 means an absolute position. Otherwise lLastX and lLastY are deltas
            // added to the last known position.
            if ((riData.Footer.mouse.GetFlags() & 0x0001) != 0)
            {
                m.SetPosition(new System.Drawing.Point(riData.Footer.mouse.lLastX, riData.Footer.mouse.lLastY));
            }
            else
            {
                m.SetPosition(new System.Drawing.Point(m.GetX() + riData.Footer.mouse.lLastX, m.GetY() + riData.Footer.mouse.lLastY));
            }
            return true;
        }

        throw new ApplicationException(StringTable.Get(1491453551));
    }

    public void Reset()
    {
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
                _mice.Clear();
            }

            _disposed = true;
        }
    }
}
