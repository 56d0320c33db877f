using System;
using System.IO;
using System.ComponentModel;

/// <summary>
/// Where commands go and who hears of the board's state: the busy state says whether sent
/// commands reach the device, are captured to the export writers or are only logged while a
/// report is calculated; refresh handlers are called after each status poll.
/// </summary>
internal sealed class EventHub
{
    [Flags]
    public enum BusyState
    {
        None = 0,
        Idle = 0,
        Device = 0x01,
        Capture = 0x02,
        Calculating = 0x04,
        Running = 0x08,
        CommandList = 0x10,
        Pending = 0x20,
        UseAxisOffset = 0x40
    }

    private BusyState state = BusyState.Device;
    private ProgressHandler refreshHandlers;
    private EventHandler<DeviceMessage> messageHandlers;

    public TextWriter LogWriter;
    public StreamWriter TextOutput;
    public BinaryWriter BinaryOutput;

    public BusyState State
    {
        get { return state; }
        set { state = value; }
    }

    public BusyState Busy
    {
        get { return State; }
        set { State = value; }
    }

    public void AddRefreshHandler(ProgressHandler handler)
    {
        refreshHandlers += handler;
    }

    public void RemoveRefreshHandler(ProgressHandler handler)
    {
        refreshHandlers -= handler;
    }

    public void RaiseRefresh(object sender)
    {
        ProgressHandler handlers = refreshHandlers;
        if (handlers != null)
            handlers(sender, new RefreshEventArgs(sender));
    }

    /// <summary>The main window hears of the board attached, ready or detached (OnDeviceMessage).</summary>
    public void AddMessageHandler(EventHandler<DeviceMessage> handler)
    {
        messageHandlers += handler;
    }

    public void RaiseMessage(object sender, MessageKind kind, string text)
    {
        EventHandler<DeviceMessage> handlers = messageHandlers;
        if (handlers != null)
            handlers(sender, new DeviceMessage(kind, text));
    }

    /// <summary>
    /// Takes a built packet when the state captures or calculates: it goes to the export writers
    /// or the log instead of the device, and true is returned.
    /// </summary>
    public bool Capture(Command command, byte[] packet)
    {
        if ((state & BusyState.Capture) == BusyState.Capture)
        {
            if (BinaryOutput != null)
                BinaryOutput.Write(packet);
            if (TextOutput != null)
                TextOutput.Write(command.ToText(packet));
            return true;
        }
        if ((state & BusyState.Calculating) == BusyState.Calculating)
        {
            if (LogWriter != null)
                LogWriter.Write(command.ToText(packet));
            return true;
        }
        return false;
    }
}
