using System;
using System.Diagnostics;
using Microsoft.Win32.SafeHandles;

/// <summary>
/// The HID connection to the board: one 64-byte report out (endpoint 0x01) per command, one
/// 64-byte status report in (endpoint 0x81). The watchdog runs since the last report read.
/// </summary>
internal sealed class UsbLink
{
    public const ushort VendorId = 0x2121;
    public const ushort ProductId = 0x2121;
    public const int ReportSize = 64;

    private readonly DeviceOptions options = new DeviceOptions();
    private readonly Stopwatch watchdog = new Stopwatch();
    private DeviceOwner owner;
    private HidEndpoint reader;
    private HidEndpoint writer;
    private bool open;
    private readonly object transfer = new object();

    public bool Open()
    {
        Close();
        NativeDriver native = NativeDriver.Open(VendorId, ProductId);
        if (native == null)
            return false;
        owner = new DeviceOwner(native, new SafeFileHandle(IntPtr.Zero, false), 0x81, 0x01);
        reader = new HidEndpoint(owner, 0x81, options);
        writer = new HidEndpoint(owner, 0x01, options);
        if (reader.FindChannel() == null || writer.FindChannel() == null || !reader.TryAcquire() || !writer.TryAcquire())
        {
            Close();
            return false;
        }
        open = true;
        watchdog.Reset();
        watchdog.Start();
        return true;
    }

    public void Close()
    {
        lock (transfer)
            Release();
    }

    private void Release()
    {
        if (reader != null)
        {
            reader.TryRelease();
            reader.Dispose();
        }
        if (writer != null)
        {
            writer.TryRelease();
            writer.Dispose();
        }
        reader = null;
        writer = null;
        owner = null;
        open = false;
        watchdog.Stop();
    }

    public bool Reopen()
    {
        Close();
        return Open();
    }

    public bool IsOpen()
    {
        return open;
    }


    /// <summary>Sends one report; a shorter buffer is padded to the report size.</summary>
    public IoResult Write(byte[] report)
    {
        if (!open)
            return IoResult.NotConnected;
        byte[] packet = new byte[ReportSize];
        Array.Copy(report, packet, Math.Min(report.Length, ReportSize));
        int transferred;
        lock (transfer)
        {
            if (!open)
                return IoResult.NotConnected;
            IoResult result = writer.Transfer(packet, 0, ReportSize, options.Timeout, out transferred);
            if (result != IoResult.Success)
                Close();
            return result;
        }
    }


    /// <summary>Reads one report, or null when the board does not answer.</summary>
    public byte[] Read()
    {
        if (!open)
            return null;
        byte[] report = new byte[ReportSize];
        int transferred;
        lock (transfer)
        {
            if (!open)
                return null;
            if (reader.Transfer(report, 0, ReportSize, options.Timeout, out transferred) != IoResult.Success || transferred == 0)
            {
                Close();
                return null;
            }
        }
        watchdog.Reset();
        watchdog.Start();
        return report;
    }


    public Stopwatch GetWatchdog()
    {
        return watchdog;
    }

}
