using System;
using System.Collections.Generic;
using System.Threading;
using static AxisMapper;
using CncMachine;

/// <summary>
/// The motion controller as the program sees it: commands are built into packets and, unless the
/// event hub captures them, go to the board through the HID link. Queued commands wait in the
/// pending list until the board reports buffer room; immediate ones (stop, pause, resume) go at
/// once. Each status poll reads the board's report into the AppSettings device state.
/// </summary>
internal sealed partial class MachineController
{
    /// <summary>Buffer slots kept free on the board, for commands sent immediately.</summary>
    public const int BufferReserve = 8;

    private readonly Queue<byte[]> pending = new Queue<byte[]>();
    private readonly object sync = new object();
    private readonly DeviceStatus status = new DeviceStatus();
    private System.Threading.Timer pollTimer;
    private uint sentCount;

    public Delegate FinishedCallback;
    public Delegate ProgressCallback;
    public string CurrentFile;
    public object CurrentSource;

    public EventHub.BusyState State
    {
        get { return AppContext.Events().State; }
        set { AppContext.Events().State = value; }
    }

    public EventHub.BusyState BusyState
    {
        get { return State; }
        set { State = value; }
    }

    public DeviceStatus GetStatus()
    {
        return status;
    }

    // ---- sending ----

    /// <summary>
    /// Builds the command's packet and hands it on: to the export/log writers while the event hub
    /// captures, at once when the command is immediate, otherwise to the pending list.
    /// </summary>
    public void Send(Command command)
    {
        byte[] packet = command.Encode();
        if (AppContext.Events().Capture(command, packet))
            return;
        if (!IsConnected())
            return;
        if (command.IsImmediate())
        {
            if (AppContext.Connection().Write(packet) == IoResult.Success)
                sentCount++;
            return;
        }
        lock (sync)
            pending.Enqueue(packet);
        Pump();
    }

    public void SendCommand(Command command) { Send(command); }
    public void Submit(Command command) { Send(command); }
    public void Execute(Command command) { Send(command); }
    public void Enqueue(Command command) { Send(command); }

    public void Execute(List<Command> commands)
    {
        foreach (Command command in commands)
            Send(command);
    }

    /// <summary>Writes pending packets while the board has buffer room.</summary>
    private void Pump()
    {
        lock (sync)
        {
            while (pending.Count > 0 && IsConnected() && status.FreeBuffer > BufferReserve)
            {
                if (AppContext.Connection().Write(pending.Peek()) != IoResult.Success)
                    return;
                pending.Dequeue();
                sentCount++;
                status.FreeBuffer--;
            }
        }
    }

    public int GetQueuedCount()
    {
        lock (sync)
            return pending.Count;
    }

    public int PendingCount() { return GetQueuedCount(); }
    public int GetQueueLength() { return GetQueuedCount(); }

    public void ClearPending()
    {
        lock (sync)
            pending.Clear();
    }

    public bool IsHolding()
    {
        return status.IsPaused();
    }

    public bool IsIdle()
    {
        return GetQueuedCount() == 0 && !status.IsBusy();
    }

    // ---- status polling ----

    /// <summary>
    /// Reads one status report, stores it in the AppSettings device state, tells the refresh
    /// handlers, and sends what the new buffer room allows.
    /// </summary>
    public bool Poll()
    {
        if (!IsConnected())
            return false;
        lock (sync)
        {
            byte[] report = AppContext.Connection().Read();
            if (!status.Parse(report))
            {
                AppSettings.SetConnectionState(IsConnected());
                AppSettings.SetDisconnected(!IsConnected());
                return false;
            }
            ApplyStatus(status);
            // Packets still in the board's buffer are sent but not yet acknowledged.
            AppSettings.SetPacketCounts(sentCount, sentCount - (uint)Math.Max(0, status.BufferSize - status.FreeBuffer));
            Pump();
        }
        AppContext.Events().RaiseRefresh(this);
        return true;
    }

    /// <summary>Waits the given time, then polls.</summary>
    public void Wait(int milliseconds)
    {
        Thread.Sleep(milliseconds);
        Poll();
    }

    public void Refresh(int milliseconds) { Wait(milliseconds); }

    public bool Connect()
    {
        if (!IsConnected() && !AppContext.Connection().Open())
            return false;
        Poll();
        if (pollTimer == null)
        {
            pollTimer = new System.Threading.Timer(delegate { PollOrReattach(); }, null, 100, 100);
            AppContext.Events().RaiseMessage(this, MessageKind.Attached, "Board attached: " + AppSettings.GetDeviceMode());
        }
        return true;
    }

    /// <summary>
    /// A board that restarts (into its bootloader, or back) drops the link and comes back under the
    /// same vendor/product id: while the status poll runs, the link is opened again and the board is
    /// reported attached in the mode it now answers in.
    /// </summary>
    private void PollOrReattach()
    {
        if (IsConnected() || pollTimer == null || !AppContext.Connection().Open())
            Poll();
        else if (Poll())
            AppContext.Events().RaiseMessage(this, MessageKind.Attached, "Board attached: " + AppSettings.GetDeviceMode());
    }

    public void Disconnect()
    {
        if (pollTimer != null)
        {
            pollTimer.Dispose();
            AppContext.Events().RaiseMessage(this, MessageKind.Detached, "Board detached");
        }
        pollTimer = null;
        ClearPending();
        AppSettings.SetConnectionState(false);
        AppSettings.SetDisconnected(true);
    }

    public bool IsConnected()
    {
        return AppContext.Connection().IsOpen();
    }

    // ---- machine commands ----

    public void Pause() { Send(new Command(CncCommand.CNCPause, true)); }
    public void Resume() { Send(new Command(CncCommand.CNCResume, true)); }

    /// <summary>
    /// Ends the streaming of a running program, drops what is still pending and stops the board:
    /// at once, dropping its buffer (Stop, abort, closing the program), or queued behind what it
    /// still holds (switching simulation).
    /// </summary>
    public void Halt(bool queued, bool emergency)
    {
        AppContext.GetSequencer().Stop();
        ClearPending();
        Send(new ToggleCommand(!queued, emergency));
    }

    public void Reset(bool queued, bool emergency) { Halt(queued, emergency); }

    public void Reset()
    {
        ClearPending();
        Send(new Command(CncCommand.CNCReset, true));
    }

    /// <summary>Sends the settings blocks built from the current settings.</summary>
    public void SendSettings()
    {
        SendBlock(new MachineConfigBlock(), CncCommand.CNCSett1);
        SendBlock(new MachineConfigPacket(), CncCommand.CNCSett2);
        SendBlock(new JogConfigBlock(), CncCommand.CNCSett3);
        SendBlock(new JogConfigPacket(), CncCommand.CNCSett4);
        SendBlock(new AxisStatusPacket(), CncCommand.CNCSett5);
        SendBlock(new JogStatusPacket(), CncCommand.CNCSett6);
        Send(new FlagPacket(AppSettings.Current().SoftLimitsEnable));
    }

    private void SendBlock(Command block, CncCommand code)
    {
        block.SetCommandType(code);
        Send(block);
    }


    /// <summary>Sends the settings; a full start also drops pending commands and resets the board first.</summary>
    public void Initialize(bool full)
    {
        if (full)
            Reset();
        SendSettings();
    }


    /// <summary>Writes the board setup (control type, board type, serial, enable) into its EEPROM.</summary>
    public void WriteSetup(ControlType controlType, ProbeMode boardType, ushort serial, bool enabled)
    {
        Send(new ConfigBlock(controlType, boardType, serial, enabled));
    }


    /// <summary>The machine position of a target: transformed when asked, then shifted by the offset.</summary>
    public AxisMotion ComputeMachinePosition(AxisMotion target, AxisMotion offset, bool transform)
    {
        return AppSettings.Transform(target, transform) + offset;
    }

    /// <summary>Moves straight from the current machine position to the target (go to).</summary>
    public void MoveTo(AxisMotion target, AxisMotion offset, bool transform)
    {
        CommandBase move = CommandBase.Create(AxisDirection.Linear, AppSettings.MachinePosition(), ComputeMachinePosition(target, offset, transform), default(VALUE));
        move.SetStart();
        move.SetEnd();
        Send(move);
    }

    /// <summary>Declares the current machine position to be the target (set position).</summary>
    public void SetPosition(AxisMotion target, AxisMotion offset, bool transform)
    {
        Send(new AxisStepsPacket(ComputeMachinePosition(target, offset, transform)));
    }
}
