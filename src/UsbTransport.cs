using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Transfer status of the USB layer; None and Success are the same value.
/// </summary>
public enum IoResult
{
    None = 0,
    Success = 0,
    Win32Error = -1,
    IoTimedOut = -2,
    NotConnected = -3
}

/// <summary>Options an endpoint is opened with.</summary>
internal sealed class DeviceOptions
{
    public int Timeout = 1000;
}

/// <summary>Endpoint descriptor: only its address is read.</summary>
internal sealed class ChannelDescriptor
{
    public byte Address;
}

/// <summary>One endpoint of an alternate setting.</summary>
internal sealed class DeviceChannel
{
    private readonly ChannelDescriptor descriptor = new ChannelDescriptor();

    public DeviceChannel(byte address)
    {
        descriptor.Address = address;
    }

    public ChannelDescriptor GetDescriptor()
    {
        return descriptor;
    }
}

/// <summary>An alternate setting with its endpoints.</summary>
internal sealed class DeviceConnection
{
    private readonly List<DeviceChannel> channels = new List<DeviceChannel>();

    public List<DeviceChannel> GetChannels()
    {
        return channels;
    }
}

/// <summary>A USB interface with its alternate settings.</summary>
internal sealed class DeviceInterface
{
    private readonly List<DeviceConnection> connections = new List<DeviceConnection>();

    public List<DeviceConnection> GetConnections()
    {
        return connections;
    }
}

/// <summary>Keeps the endpoints opened on a device so they can be released together.</summary>
internal sealed class HandleRegistry
{
    private readonly List<DeviceHandleBase> handles = new List<DeviceHandleBase>();

    public void Register(DeviceHandleBase handle)
    {
        handles.Add(handle);
    }

    public void Unregister(DeviceHandleBase handle)
    {
        handles.Remove(handle);
    }

    public int Count()
    {
        return handles.Count;
    }
}

/// <summary>The opened device: its driver, handle, interfaces and endpoint registry.</summary>
internal sealed class DeviceOwner
{
    public readonly NativeDriver Native;
    private readonly SafeHandle handle;
    private readonly List<DeviceInterface> interfaces = new List<DeviceInterface>();
    private readonly HandleRegistry registry = new HandleRegistry();

    public DeviceOwner(NativeDriver native, SafeHandle handle, params byte[] endpointAddresses)
    {
        this.Native = native;
        this.handle = handle;
        DeviceInterface deviceInterface = new DeviceInterface();
        DeviceConnection connection = new DeviceConnection();
        foreach (byte address in endpointAddresses)
            connection.GetChannels().Add(new DeviceChannel(address));
        deviceInterface.GetConnections().Add(connection);
        interfaces.Add(deviceInterface);
    }

    public SafeHandle GetHandle()
    {
        return handle;
    }

    public List<DeviceInterface> GetInterfaces()
    {
        return interfaces;
    }

    public HandleRegistry GetRegistry()
    {
        return registry;
    }
}

/// <summary>Reports a failed USB call to the debug output.</summary>
internal static class ErrorReporter
{
    public static void Report(IoResult result, int win32Error, string description, object sender)
    {
        System.Diagnostics.Debug.WriteLine(string.Format("{0}: {1} ({2}) {3}", sender, result, win32Error, description));
    }
}

/// <summary>Pins a managed buffer for the length of one transfer.</summary>
internal sealed class PinnedBuffer : IDisposable
{
    private GCHandle pin;

    public PinnedBuffer(object data)
    {
        pin = GCHandle.Alloc(data, GCHandleType.Pinned);
    }

    public IntPtr GetPointer()
    {
        return pin.AddrOfPinnedObject();
    }

    public void Dispose()
    {
        if (pin.IsAllocated)
            pin.Free();
    }
}

/// <summary>
/// One synchronous transfer on an endpoint: it runs the endpoint's read or write callback over
/// the buffer.
/// </summary>
internal sealed class IoRequest : IDisposable
{
    private readonly DeviceHandleBase endpoint;
    private IoResult status = IoResult.None;
    private object managedBuffer;
    private PinnedBuffer pinned;
    private IntPtr pointer;
    private int offset;
    private int length;
    private int timeout;

    public IoRequest(DeviceHandleBase endpoint)
    {
        this.endpoint = endpoint;
    }

    public IoResult GetStatus()
    {
        return status;
    }

    public void SetBuffer(object data, int offset, int length, int timeout)
    {
        this.managedBuffer = data;
        this.offset = offset;
        this.length = length;
        this.timeout = timeout;
    }

    public void SetBuffer(IntPtr data, int offset, int length, int timeout)
    {
        this.pointer = data;
        this.offset = offset;
        this.length = length;
        this.timeout = timeout;
    }

    public IoResult Initialize()
    {
        if (managedBuffer != null)
        {
            pinned = new PinnedBuffer(managedBuffer);
            pointer = pinned.GetPointer();
        }
        return pointer == IntPtr.Zero ? IoResult.Win32Error : IoResult.None;
    }

    public IoResult Run(out int transferred)
    {
        int error = endpoint.GetCallback()(new IntPtr(pointer.ToInt64() + offset), length, out transferred, timeout, IntPtr.Zero);
        status = error == 0 ? IoResult.Success : IoResult.Win32Error;
        return status;
    }

    public static IoResult Execute(IoRequest request, IntPtr buffer, int offset, int length, int timeout, out int transferred)
    {
        request.SetBuffer(buffer, offset, length, timeout);
        return request.Run(out transferred);
    }

    public void Dispose()
    {
        if (pinned != null)
            pinned.Dispose();
        pinned = null;
    }
}

/// <summary>An endpoint that can be switched into streaming (continuous read) mode.</summary>
internal abstract class StreamingDeviceHandle : DeviceHandleBase
{
    private bool streaming;

    internal StreamingDeviceHandle(DeviceOwner owner, byte flags, DeviceOptions options)
        : base(owner, flags, options)
    {
    }

    public bool IsStreaming()
    {
        return streaming;
    }

    public void SetStreaming(bool value)
    {
        streaming = value;
    }
}

internal abstract partial class DeviceHandleBase
{
    internal abstract IoRequest AllocateRequest();
}

/// <summary>A plain interrupt endpoint of the HID board (0x81 in, 0x01 out).</summary>
internal sealed class HidEndpoint : DeviceHandleBase
{
    internal HidEndpoint(DeviceOwner owner, byte address, DeviceOptions options)
        : base(owner, address, options)
    {
        owner.GetRegistry().Register(this);
    }

    internal override IoRequest AllocateRequest()
    {
        return new IoRequest(this);
    }
}

namespace CncMachine.DirectShow
{
}
