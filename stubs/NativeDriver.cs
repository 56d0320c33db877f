// Stand-in for the native USB/HID driver (WinUSB/libusb calls) under DeviceHandleBase, which
// cannot run here. Its reads and writes go to a SimulatedBoard instead of a real controller board.
using System;
using System.Runtime.InteropServices;

internal sealed class NativeDriver
{
    public readonly SimulatedBoard Board;

    public NativeDriver(SimulatedBoard board)
    {
        this.Board = board;
    }

    /// <summary>Opens the board with the given vendor/product id; the simulated board answers to
    /// any id while it is present.</summary>
    public static NativeDriver Open(ushort vendorId, ushort productId)
    {
        return SimulatedBoard.Instance.IsPresent ? new NativeDriver(SimulatedBoard.Instance) : null;
    }

    public bool Acquire(SafeHandle handle, byte endpoint)
    {
        return Board.IsPresent;
    }

    public bool Release(SafeHandle handle, byte endpoint)
    {
        return true;
    }

    public bool Write(DeviceHandleBase endpoint, IntPtr buffer, int length, out int transferred, int timeout, IntPtr context)
    {
        transferred = 0;
        if (!Board.IsPresent)
            return false;
        byte[] packet = new byte[length];
        Marshal.Copy(buffer, packet, 0, length);
        Board.Receive(packet);
        transferred = length;
        return true;
    }

    public bool Read(DeviceHandleBase endpoint, IntPtr buffer, int length, out int transferred, int timeout, IntPtr context)
    {
        transferred = 0;
        if (!Board.IsPresent)
            return false;
        byte[] report = Board.Report();
        transferred = Math.Min(length, report.Length);
        Marshal.Copy(report, 0, buffer, transferred);
        return true;
    }
}
