/*
 * Runs a motion plan on a background worker and turns its segments into controller commands sent
 * through the hub. Start packs its arguments into a SequenceArgs and starts a thread on Run, which
 * calls Execute, discards any leftover batch, signals idle and then calls the completion
 * callbacks. Execute resets per-run state, sends program-start commands, runs pre-commands, walks
 * the plan once per pass while applying the run mode's skip rules and scripts, and ends with
 * program-end commands, the end script and post-commands. Each kept segment goes to
 * ProcessSegment, which carries position, chain, direction and sync flags in fields from one call
 * to the next. Stop sets a stop event that Execute polls between segments and waits up to 30
 * seconds for idle.
 */
using BusyState = EventHub.BusyState;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using static AxisMapper;
using CncMachine;

internal sealed partial class MotionSequencer
{
    /// <summary>
    /// Multicast handler called once per pass by NotifyPass with the pass index and the pass count;
    /// changed only through the two synchronized methods below.
    /// </summary>
    private FinishedHandler finishedHandler;
    /// <summary>
    /// Reset to 0 by Start and written with the counted moves only when Execute runs to its end, so
    /// a run that stops or returns early leaves it at 0. Volatile so a reader on another thread
    /// sees the worker's write.
    /// </summary>
    public volatile int segmentCount;
    /// <summary>
    /// A new thread is created on every Start; this field holds the newest one.
    /// </summary>
    private Thread worker;
    /// <summary>
    /// Position the sequencer takes the machine to be at after the last command it built. Every
    /// approach and path move starts from it, and it also advances in dry runs, because the updates
    /// do not depend on dryRun.
    /// </summary>
    private AxisMotion currentPosition;
    /// <summary>
    /// Direction of the last command that moved; a new command is only batched when its direction
    /// matches this.
    /// </summary>
    private AxisDirection currentDirection;
    /// <summary>
    /// Dominant axis of the last move, set after approach, helix and path moves.
    /// </summary>
    private HWAxis lastAxis;
    /// <summary>
    /// When true, a segment's start is taken as currentPosition instead of its own offset start.
    /// Set by segments whose ResetsStart is true and by skipped resetting segments; Execute clears
    /// it at the end of each pass.
    /// </summary>
    private bool useCurrentStart;
    /// <summary>
    /// Set for the two first-change modes; it makes ProcessSegment approach a segment's start
    /// rather than its end.
    /// </summary>
    private bool startAtChange;
    /// <summary>
    /// One-shot flag: the next ProcessSegment call sets that segment's SyncLine to 0 and clears the
    /// flag.
    /// </summary>
    private bool skipSync;
    /// <summary>
    /// SyncLine of the last segment ProcessSegment reached the end with; a non-motion segment that
    /// yields no commands while this is above 0 arms skipSync.
    /// </summary>
    private int lastSyncLine;
    /// <summary>
    /// Set after an approach move so that the next motion command is marked as a start; cleared
    /// once a moving command is built.
    /// </summary>
    private bool pendingStart;
    /// <summary>
    /// While true, commands are given segment index 0 instead of their real index. Set by approach
    /// moves, start marks, blocking commands and tool changes; cleared by feed-only motion.
    /// </summary>
    private bool syncDisabled;
    /// <summary>
    /// Whether the last moving command reported IsExact; an exact predecessor keeps the next
    /// command out of the batch.
    /// </summary>
    private bool lastExact;
    /// <summary>
    /// Chain id taken from the last moving command; the approach move resets it to 0, and a command
    /// is batched only when its own next chain id equals this value.
    /// </summary>
    private uint chainId;
    /// <summary>
    /// Union of the axes touched so far in the run. When not None, it masks which axes of an
    /// approach target are used. The seek step replaces it with the axes that differ between the
    /// old and new position.
    /// </summary>
    private AxisFlags changedAxes;
    /// <summary>
    /// Value of changedAxes before its most recent update.
    /// </summary>
    private AxisFlags previousAxes;
    /// <summary>
    /// Manual-reset event set by Stop and polled with a zero timeout in Execute; Start resets it
    /// before each run.
    /// </summary>
    private ManualResetEvent stopEvent = new ManualResetEvent(false);
    /// <summary>
    /// Starts signalled so WaitForIdle returns at once before any run. Start resets it and Run sets
    /// it again after Execute returns.
    /// </summary>
    private ManualResetEvent idleEvent = new ManualResetEvent(true);
    /// <summary>
    /// Collects batchable path commands. Every direct send below is preceded by Flush, so queued
    /// moves reach the hub before the command that follows them.
    /// </summary>
    private CommandBatcher batcher = new CommandBatcher();
    /// <summary>
    /// Passed to CreateToolChangeCommands; true only for the first CHANGE_TOOL segment of a run,
    /// reset in Execute.
    /// </summary>
    private bool firstToolChange = true;

    /// <summary>
    /// Synchronized locks on this instance, so concurrent add and remove calls cannot lose an
    /// update to the delegate chain.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddFinishedHandler(FinishedHandler handler)
    {
        this.finishedHandler += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveFinishedHandler(FinishedHandler handler)
    {
        this.finishedHandler -= handler;
    }

    /// <summary>
    /// Calls every handler in the chain with (pass, passes). A handler whose target is a Control on
    /// another thread runs through Control.Invoke; any other handler runs through reflection on
    /// this worker thread. The return is the value of the last handler called, or false if none is
    /// attached; Execute ignores it.
    /// </summary>
    private bool NotifyPass(int pass, int passes)
    {
        bool result = false;
        if (this.finishedHandler != null)
        {
            Delegate[] handlers = this.finishedHandler.GetInvocationList();
            foreach (Delegate handler in handlers)
            {
                Control control = handler.Target as Control;
                if ((control != null) && control.InvokeRequired)
                {
                    result = (bool)control.Invoke(handler, new object[] { pass, passes });
                }
                else
                {
                    // MethodInfo.Invoke wraps any exception the handler throws in a
                    // TargetInvocationException.
                    result = (bool)handler.Method.Invoke(handler.Target, new object[] { pass, passes });
                }
            }
        }
        return result;
    }

    /// <summary>
    /// dryRun is stored as ResetOrigin and startLine as Level; Execute reads them back under those
    /// names. The run happens on the new thread, so this returns as soon as the thread starts.
    /// </summary>
    public void Start(bool dryRun, MotionPlan plan, RunMode mode,
        int limit, int passes, int startLine, PlanOptions callback, bool flag, bool silent,
        List<Segment3> preCommands, List<Segment3> postCommands)
    {
        this.segmentCount = 0;
        // Both events are reset before the thread starts, so a WaitForIdle call made after Start
        // cannot return on the signal left by an earlier run.
        this.stopEvent.Reset();
        this.idleEvent.Reset();
        this.worker = new Thread(this.Run);
        this.worker.Priority = ThreadPriority.Normal;
        // A background thread does not keep the process alive when the application exits.
        this.worker.IsBackground = true;
        // Thread.Start takes a single object, so all arguments travel in one SequenceArgs.
        SequenceArgs args = new SequenceArgs();
        args.ResetOrigin = dryRun;
        args.Job = plan;
        args.Mode = mode;
        args.Limit = limit;
        args.Passes = passes;
        args.Level = startLine;
        args.Callback = callback;
        args.Flag = flag;
        args.Silent = silent;
        args.PreCommands = preCommands;
        args.PostCommands = postCommands;
        this.worker.Start(args);
    }

    /// <summary>
    /// Setting the event makes Execute return at its next check. The WaitForIdle result is
    /// discarded, so Stop returns after at most 30000 ms whether or not the worker has finished.
    /// </summary>
    public void Stop()
    {
        this.stopEvent.Set();
        this.WaitForIdle(30 * 1000);
    }

    /// <summary>
    /// Returns true if the worker finished within timeout milliseconds, or if no run is in
    /// progress.
    /// </summary>
    public bool WaitForIdle(int timeout)
    {
        return this.idleEvent.WaitOne(timeout);
    }

    /// <summary>
    /// Thread entry point. Idle is signalled before the callbacks run, so a UI thread blocked in
    /// Stop or WaitForIdle is released before Control.Invoke needs that thread to run a callback.
    /// </summary>
    private void Run(object state)
    {
        SequenceArgs args = (SequenceArgs)state;
        PlanOptions callback = args.Callback;

        this.Execute(args);

        // Execute can return after a stop without flushing, so any moves still queued are dropped
        // here rather than carried into the next run.
        this.batcher.ResetBatch();
        this.idleEvent.Set();
        if (callback != null)
        {
            // Callbacks are dispatched like pass handlers: through Control.Invoke when the target
            // control needs it, otherwise by reflection on this thread.
            Delegate[] handlers = callback.GetInvocationList();
            foreach (Delegate handler in handlers)
            {
                Control control = handler.Target as Control;
                if ((control != null) && control.InvokeRequired)
                {
                    control.Invoke(handler, new object[0]);
                }
                else
                {
                    handler.Method.Invoke(handler.Target, new object[0]);
                }
            }
        }
    }

    /// <summary>
    /// Drives one complete run; the early returns on stop skip the end sequence. After the start
    /// checks, it resets state, sends program-start and override commands, runs pre-commands, loops
    /// over passes and plan moves, and then sends the end sequence.
    /// </summary>
    private void Execute(SequenceArgs args)
    {
        bool dryRun = args.ResetOrigin;
        MotionPlan plan = args.Job;
        RunMode mode = args.Mode;
        int limit = args.Limit;
        int passes = args.Passes;
        int startLine = args.Level;
        bool flag = args.Flag;
        bool silent = args.Silent;
        List<Segment3> preCommands = args.PreCommands;
        List<Segment3> postCommands = args.PostCommands;

        // A stop requested before the worker got here ends the run before anything is sent.
        if (this.stopEvent.WaitOne(0, false))
        {
            return;
        }
        // Counts moves that have motion and whose axes are not exactly Z; this drives the limit
        // check and becomes segmentCount.
        int processed = 0;
        // Nothing is sent while the hub still has pending commands, or when there is no plan or it
        // is empty. The null check comes before Count, so a null plan never reaches Count.
        if ((AppContext.Hub().PendingCount() > 0) || (plan == null) || (plan.Count() == 0))
        {
            return;
        }
        // The Pending bit is cleared from the hub state unless the hub is holding.
        if (!AppContext.Hub().IsHolding())
        {
            AppContext.Hub().State &= ~BusyState.Pending;
        }
        AppContext.Hub().ClearPending();
        AppSettings.SetPrimaryState(0);
        AppSettings.SetSecondaryState(0);
        AppSettings.Progress().SyncLine = 0;
        AppSettings.Progress().LineNumber = 0;
        AppSettings.SetCounter(0);
        // Program start uses parameter 1, with bit 4 added when flag is false (1 | 4 = 5). The
        // override command follows: feed when speed override is enabled, plus traverse unless the
        // feed-only setting is on. With override disabled it carries no flags but the same
        // override value.
        if (!dryRun)
        {
            Command programStart = new Command(CncCommand.ProgramState, false);
            programStart.SetParam(1);
            if (!flag)
            {
                programStart.SetParam((byte)(programStart.GetParam() | 4));
            }
            programStart.SetFlag(flag);
            AppContext.Hub().Send(programStart);
            OverrideCommand.OverrideFlags overrides = 0;
            if (AppSettings.IsSpeedOverrideEnabled())
            {
                overrides |= OverrideCommand.OverrideFlags.Feed;
                if (!AppSettings.Current().SpeedOverrideFeedOnly)
                {
                    overrides |= OverrideCommand.OverrideFlags.Traverse;
                }
            }
            AppContext.Hub().Send(new OverrideCommand(overrides, AppSettings.SpeedOverride()));
            AppContext.Hub().Send(new OverrideEnableCommand(true));
        }
        // Per-run fields are reset here so nothing from an earlier run changes how this one
        // starts.
        this.batcher.ResetBatch();
        this.useCurrentStart = false;
        this.startAtChange = false;
        // The start position is the configured axis offset when the hub's UseAxisOffset bit is
        // set, otherwise the machine position; the tool offset is subtracted in both cases.
        if ((AppContext.Hub().State & BusyState.UseAxisOffset) == BusyState.UseAxisOffset)
        {
            this.currentPosition = AppSettings.Current().AxisOffset - AppSettings.ToolOffset();
        }
        else
        {
            this.currentPosition = AppSettings.MachinePosition() - AppSettings.ToolOffset();
        }
        this.currentDirection = 0;
        this.lastAxis = HWAxis.None;
        this.skipSync = false;
        this.lastSyncLine = 0;
        this.pendingStart = false;
        this.lastExact = false;
        this.chainId = 0;
        this.changedAxes = AxisFlags.None;
        this.previousAxes = AxisFlags.None;
        this.firstToolChange = true;
        Segment3 current = null;
        Segment3 previous = null;
        bool firstPass = true;
        // The start script is armed once per run; the loop script is re-armed at the end of every
        // pass.
        bool startScriptPending = true;
        bool loopScriptPending = true;
        // Pre-commands go through ProcessSegment before the plan, whatever the run mode. They are
        // not counted toward the limit, and they can change currentPosition and the sync flags.
        if (preCommands != null)
        {
            for (int index = 0; index < preCommands.Count; index++)
            {
                Segment3 command = preCommands[index];
                this.ProcessSegment(dryRun, command, flag);
            }
        }
        bool seekPending = false;
        bool awaitingChange = true;
        // Both stay -1 unless a with-change mode finds locked moves in the scan below.
        int firstLocked = -1;
        int lastBeforeLocked = -1;
        // firstLocked is the index of the first locked move. lastBeforeLocked is the last unlocked
        // index seen before the latest locked move. For locked flags [no, no, yes, no, yes],
        // firstLocked is 2 and lastBeforeLocked is 3. Because lastUnlocked starts at 0, a locked
        // move at index 0 gives lastBeforeLocked 0.
        if ((mode == RunMode.TO_CURSOR_WITH_CHANGE) || (mode == RunMode.TO_FIRST_CHANGE_WITH_CHANGE))
        {
            int lastUnlocked = 0;
            for (int index = 0; index < plan.Count(); index++)
            {
                if ((firstLocked == -1) && plan.GetMove(index).State.IsLocked)
                {
                    firstLocked = index;
                }
                if (plan.GetMove(index).State.IsLocked)
                {
                    lastBeforeLocked = lastUnlocked;
                }
                else
                {
                    lastUnlocked = index;
                }
            }
        }
        if (mode == RunMode.TO_FIRST_CHANGE_WITH_CHANGE)
        {
            this.startAtChange = true;
        }
        if (mode == RunMode.TO_FIRST_CHANGE)
        {
            this.startAtChange = true;
        }
        // Rollback seeks from startLine + 1 before the first segment it keeps.
        if (mode == RunMode.TO_PROGRAM_ROLLBACK)
        {
            seekPending = true;
        }
        // With passes at 0 or below, no plan move is processed, but the end sequence below still
        // runs.
        for (int pass = 0; pass < passes; pass++)
        {
            // Handlers see the 0-based pass index; their result does not affect the run.
            this.NotifyPass(pass, passes);
            for (int index = 0; index < plan.Count(); index++)
            {
                // Checked before every move; returning here skips the end sequence, and Run then
                // discards the batch.
                if (this.stopEvent.WaitOne(0, false))
                {
                    return;
                }
                previous = current;
                current = plan.GetMove(index);
                // Every move updates changedAxes, including moves that the skip rules below pass
                // over.
                this.previousAxes = this.changedAxes;
                this.changedAxes |= current.Axes;
                // Skip rules apply only on the first pass; later passes run the whole plan.
                if (firstPass)
                {
                    switch (mode)
                    {
                        case RunMode.TO_FIRST_CHANGE:
                            {
                                // Unlocked moves are skipped. skipSync makes the next processed
                                // segment lose its sync line, and a skipped segment that resets
                                // start makes later moves start from currentPosition. Re-arming
                                // awaitingChange on every unlocked move means each return to
                                // locked moves triggers a new seek.
                                if (!current.State.IsLocked)
                                {
                                    this.skipSync = true;
                                    if (current.ResetsStart())
                                    {
                                        this.useCurrentStart = true;
                                    }
                                    awaitingChange = true;
                                    continue;
                                }
                                if (awaitingChange)
                                {
                                    if ((current.GetCommand() == MachineCommand.SET_TOOL_SELECTED) || (current.GetCommand() == MachineCommand.CHANGE_TOOL))
                                    {
                                        continue;
                                    }
                                    if ((current.GetCommand() == MachineCommand.SET_TOOL_ACTIVE) && (!dryRun))
                                    {
                                        ToolSelectCommand toolSelect = new ToolSelectCommand(current.ActiveTool, 0);
                                        toolSelect.SetFlag(flag);
                                        AppContext.Hub().Send(toolSelect);
                                    }
                                    startLine = current.LineNumber - 1;
                                    seekPending = true;
                                    awaitingChange = false;
                                }
                                break;
                            }
                        case RunMode.TO_CURSOR:
                            {
                                // Locked moves are skipped here, which is the reverse of the
                                // first-change rule; resetting segments still set useCurrentStart.
                                if (current.State.IsLocked)
                                {
                                    this.skipSync = true;
                                    if (!current.ResetsStart())
                                    {
                                        continue;
                                    }
                                    this.useCurrentStart = true;
                                    continue;
                                }
                                break;
                            }
                        case RunMode.TO_CURSOR_WITH_CHANGE:
                            {
                                // Every move after the first locked one is skipped. With no locked
                                // move, firstLocked is -1 and every index is skipped.
                                if (index > firstLocked)
                                {
                                    this.skipSync = true;
                                    continue;
                                }
                                break;
                            }
                        case RunMode.TO_FIRST_CHANGE_WITH_CHANGE:
                            {
                                // Moves up to lastBeforeLocked are skipped. The tool-change
                                // handling after that matches the first-change mode, but
                                // awaitingChange is never re-armed, so this mode seeks at most
                                // once.
                                if (index <= lastBeforeLocked)
                                {
                                    this.skipSync = true;
                                    if (!current.ResetsStart())
                                    {
                                        continue;
                                    }
                                    this.useCurrentStart = true;
                                    continue;
                                }
                                if (awaitingChange)
                                {
                                    if ((current.GetCommand() == MachineCommand.SET_TOOL_SELECTED) || (current.GetCommand() == MachineCommand.CHANGE_TOOL))
                                    {
                                        continue;
                                    }
                                    if ((current.GetCommand() == MachineCommand.SET_TOOL_ACTIVE) && (!dryRun))
                                    {
                                        ToolSelectCommand toolSelect = new ToolSelectCommand(current.ActiveTool, 0);
                                        toolSelect.SetFlag(flag);
                                        AppContext.Hub().Send(toolSelect);
                                    }
                                    startLine = current.LineNumber - 1;
                                    seekPending = true;
                                    awaitingChange = false;
                                }
                                break;
                            }
                        case RunMode.TO_PROGRAM_ROLLBACK:
                            {
                                // Moves on lines up to and including startLine are skipped.
                                if (current.LineNumber <= startLine)
                                {
                                    this.skipSync = true;
                                    if (!current.ResetsStart())
                                    {
                                        continue;
                                    }
                                    this.useCurrentStart = true;
                                    continue;
                                }
                                break;
                            }
                    }
                }
                // Seek: scans lines from startLine + 1 to the plan's last line for the first move
                // with motion, taking its end for a traverse and its start otherwise. The display
                // is set to that point. The point is then transformed and shifted by the axis
                // offset to give the new currentPosition, with changedAxes set to the axes that
                // differ. No command is sent, and if no line has motion the position stays as it
                // was.
                if (seekPending)
                {
                    seekPending = false;
                    bool found = false;
                    int line = startLine + 1;
                    while (!found && (line <= AppContext.Plan().GetMaxLineNumber()))
                    {
                        List<Segment3> lineMoves = AppContext.Plan().GetMovesForLine(line++);
                        foreach (Segment3 candidate in lineMoves)
                        {
                            if (candidate.Motion() != null)
                            {
                                AxisMotion target = candidate.IsTraverse() ? candidate.Motion().GetEndPosition() : candidate.Motion().GetStartPosition();
                                AppContext.Hub().SetDisplayPosition(AppContext.Hub().ComputeDisplayPosition(target, AppSettings.Current().AxisOffset + AppSettings.ToolOffset(), AppSettings.Current().Transformation_Enabled));
                                target = AppSettings.Transform(target, AppSettings.Current().Transformation_Enabled) + AppSettings.Current().AxisOffset;
                                this.previousAxes = this.changedAxes;
                                this.changedAxes = AxisMotion.ChangedAxes(this.currentPosition, target);
                                this.currentPosition = target;
                                found = true;
                                break;
                            }
                        }
                    }
                }
                if ((current.Motion() != null) && (current.Axes != AxisFlags.Z))
                {
                    processed++;
                }
                // Once more than limit moves have been counted, the rest of the run is still
                // walked but nothing further is sent. For example, with limit 10 the 11th counted
                // move and everything after it run as dry. The moves batched up to the limit are
                // sent first.
                if ((limit > 0) && (processed > limit))
                {
                    // Flush happens only once, because dryRun then stays true for the rest of the
                    // run. The program-end command and padding are then skipped too, since they
                    // also test dryRun.
                    if (!dryRun)
                    {
                        this.batcher.Flush();
                    }
                    dryRun = true;
                }
                // A segment with motion goes on only if its motion is not active, bit 0 of its
                // flags is clear, and it has axes. A segment without motion always passes these
                // three tests.
                if (current.Motion() == null || !current.Motion().IsActive)
                {
                    if ((current.Motion() == null) || (((byte)current.Flags & 1) != 1))
                    {
                        if ((current.Motion() == null) || (current.Axes != AxisFlags.None))
                        {
                            bool blocking;
                            // Only segments that IsBlockingCommand reports as blocking are
                            // processed in the plan loop. Commands it maps to false, or does not
                            // list, are passed over here.
                            if (IsBlockingCommand(current, out blocking))
                            {
                                // The start script runs once, just before the first blocking
                                // command. previous is rewritten as G0 or G1 to match that command
                                // and placed at the current position, so the script sees the
                                // machine's real state. When the plan starts with that command, a
                                // new segment stands in for previous.
                                if (startScriptPending)
                                {
                                    startScriptPending = false;
                                    // Suppressed when silent. Script segments are processed with
                                    // the current dryRun, and previous follows them so the loop
                                    // script continues from the last one. An ErrorDetailException
                                    // shows its detail and title. Any other failure, including one
                                    // from creating or disposing the runner, shows the generic
                                    // message. The run continues either way.
                                    if (!silent && AppSettings.Current().ScriptsMachineOnStartEnabled)
                                    {
                                        try
                                        {
                                            using (ScriptRunner runner = new ScriptRunner())
                                            {
                                                try
                                                {
                                                    if (previous == null)
                                                    {
                                                        previous = new Segment3();
                                                    }
                                                    if (current.IsTraverse())
                                                    {
                                                        previous.SetCommand(MachineCommand.G0);
                                                    }
                                                    else if (current.IsFeed())
                                                    {
                                                        previous.SetCommand(MachineCommand.G1);
                                                    }
                                                    previous.Position = this.currentPosition;
                                                    runner.Run(AppSettings.Current().ScriptsMachineOnStart, previous, null);
                                                    List<Segment3> scriptSegments = runner.GetSegments(previous, runner.Output());
                                                    Segment3 scriptSegment = null;
                                                    for (int scriptIndex = 0; scriptIndex < scriptSegments.Count; scriptIndex++)
                                                    {
                                                        scriptSegment = scriptSegments[scriptIndex];
                                                        this.ProcessSegment(dryRun, scriptSegment, flag);
                                                        previous = scriptSegment;
                                                    }
                                                }
                                                catch (ErrorDetailException ex)
                                                {
                                                    string message = StringTable.Get(1491409926) + (ex.Detail == null ? string.Empty : StringTable.Get(1491409970) + ex.Detail) + (ex.Title == null ? string.Empty : StringTable.Get(1491409967) + ex.Title);
                                                    MessageDialog.Show(AppContext.MainForm(), message, AppContext.Caption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            string message = StringTable.Get(1491409926);
                                            MessageDialog.Show(AppContext.MainForm(), message, AppContext.Caption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                                        }
                                    }
                                }
                                if (loopScriptPending)
                                {
                                    // Runs once per pass, before that pass's first blocking
                                    // segment, and receives the 1-based pass number (pass index 0
                                    // gives 1).
                                    loopScriptPending = false;
                                    if (!silent && AppSettings.Current().ScriptsMachineOnStartLoopEnabled)
                                    {
                                        try
                                        {
                                            using (ScriptRunner runner = new ScriptRunner())
                                            {
                                                try
                                                {
                                                    if (previous == null)
                                                    {
                                                        previous = new Segment3();
                                                    }
                                                    if (current.IsTraverse())
                                                    {
                                                        previous.SetCommand(MachineCommand.G0);
                                                    }
                                                    else if (current.IsFeed())
                                                    {
                                                        previous.SetCommand(MachineCommand.G1);
                                                    }
                                                    previous.Position = this.currentPosition;
                                                    // Same handling as the start script, apart from the
                                                    // extra pass argument and the separate setting and
                                                    // enable flag.
                                                    runner.Run(AppSettings.Current().ScriptsMachineOnStartLoop, previous, null, pass + 1);
                                                    List<Segment3> scriptSegments = runner.GetSegments(previous, runner.Output());
                                                    Segment3 scriptSegment = null;
                                                    for (int scriptIndex = 0; scriptIndex < scriptSegments.Count; scriptIndex++)
                                                    {
                                                        scriptSegment = scriptSegments[scriptIndex];
                                                        this.ProcessSegment(dryRun, scriptSegment, flag);
                                                        previous = scriptSegment;
                                                    }
                                                }
                                                catch (ErrorDetailException ex)
                                                {
                                                    string message = StringTable.Get(1491409926) + (ex.Detail == null ? string.Empty : StringTable.Get(1491409970) + ex.Detail) + (ex.Title == null ? string.Empty : StringTable.Get(1491409967) + ex.Title);
                                                    MessageDialog.Show(AppContext.MainForm(), message, AppContext.Caption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            string message = StringTable.Get(1491409926);
                                            MessageDialog.Show(AppContext.MainForm(), message, AppContext.Caption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                                        }
                                    }
                                }
                                // Back-pressure: once the hub holds more than 2500 pending
                                // commands, the worker polls every 10 ms until the count drops to
                                // 1000 or below. A stop during the wait ends the run.
                                if (AppContext.Hub().PendingCount() > 2500)
                                {
                                    while (AppContext.Hub().PendingCount() > 1000)
                                    {
                                        if (this.stopEvent.WaitOne(10, false))
                                        {
                                            return;
                                        }
                                    }
                                }
                                // A last stop check right before the segment is built and sent.
                                if (this.stopEvent.WaitOne(0, false))
                                {
                                    return;
                                }
                                this.ProcessSegment(dryRun, current, flag);
                            }
                        }
                    }
                }
            }
            // useCurrentStart is cleared and the loop script re-armed so each pass starts the same
            // way. firstPass turns off the skip rules from the second pass on.
            this.useCurrentStart = false;
            firstPass = false;
            loopScriptPending = true;
        }
        // A stop that arrives after the last move still skips the end sequence.
        if (this.stopEvent.WaitOne(0, false))
        {
            return;
        }
        // A real run sends the remaining batch; a dry run, including one that passed the limit,
        // discards it.
        if (!dryRun)
        {
            this.batcher.Flush();
        }
        else
        {
            this.batcher.ResetBatch();
        }
        // End sequence: an empty command, a toggle carrying the last plan move's sync line, then
        // program state with parameter 2. Padding empty commands follow: 8 on MK1, 32 otherwise.
        if (!dryRun)
        {
            AppContext.Hub().Send(new Command(CncCommand.Empty, false));
            AppContext.Hub().Send(new ToggleCommand(false, false, plan.GetMove(plan.Count() - 1).SyncLine));
            Command programEnd = new Command(CncCommand.ProgramState, false);
            programEnd.SetParam(2);
            programEnd.SetFlag(flag);
            AppContext.Hub().Send(programEnd);
            int padding = AppSettings.GetDeviceMode() == DeviceMode.MK1 ? 8 : 32;
            for (int index = 0; index < padding; index++)
            {
                AppContext.Hub().Send(new Command(CncCommand.Empty, false));
            }
        }
        // The end script receives current, the last plan move walked (null if none was). Its
        // segments use the current dryRun, and errors are reported the same way as for the start
        // script.
        if (!silent && AppSettings.Current().ScriptsMachineOnEndEnabled)
        {
            try
            {
                using (ScriptRunner runner = new ScriptRunner())
                {
                    try
                    {
                        runner.Run(AppSettings.Current().ScriptsMachineOnEnd, current, null);
                        List<Segment3> scriptSegments = runner.GetSegments(current, runner.Output());
                        Segment3 scriptSegment = null;
                        for (int scriptIndex = 0; scriptIndex < scriptSegments.Count; scriptIndex++)
                        {
                            scriptSegment = scriptSegments[scriptIndex];
                            this.ProcessSegment(dryRun, scriptSegment, flag);
                        }
                    }
                    catch (ErrorDetailException ex)
                    {
                        string message = StringTable.Get(1491409926) + (ex.Detail == null ? string.Empty : StringTable.Get(1491409970) + ex.Detail) + (ex.Title == null ? string.Empty : StringTable.Get(1491409967) + ex.Title);
                        MessageDialog.Show(AppContext.MainForm(), message, AppContext.Caption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
                    }
                }
            }
            catch
            {
                string message = StringTable.Get(1491409926);
                MessageDialog.Show(AppContext.MainForm(), message, AppContext.Caption(), MessageBoxButtons.OK, MessageBoxIcon.Hand, true);
            }
        }
        // Post-commands are processed after the program-end command and padding have been sent,
        // and are not counted toward the limit.
        if (postCommands != null)
        {
            for (int index = 0; index < postCommands.Count; index++)
            {
                Segment3 command = postCommands[index];
                this.ProcessSegment(dryRun, command, flag);
            }
        }
        // Only reached when the run was not stopped; this is the sole place segmentCount gets a
        // non-zero value.
        this.segmentCount = processed;
    }

    /// <summary>
    /// Builds the commands for one segment and advances the shared state. It first works out the
    /// segment's start and end in machine coordinates. It may send an approach move from
    /// currentPosition. It then emits a helix, a straight or interpolated path, or the segment's
    /// non-motion commands. Each send is skipped when dryRun is true, but position, chain and sync
    /// state advance either way.
    /// </summary>
    private void ProcessSegment(bool dryRun, Segment3 segment, bool flag)
    {
        // The sync line is zeroed on the segment itself, so the change stays with that object.
        if (this.skipSync)
        {
            segment.SyncLine = 0;
            this.skipSync = false;
        }
        bool applyOffset = true;
        // The transform is used only when it is enabled and the device is not MK1.
        bool transform = AppSettings.Current().Transformation_Enabled && !(AppSettings.GetDeviceMode() == DeviceMode.MK1);
        AxisMotion start = AxisMotion.ZeroOffset;
        AxisMotion end = AxisMotion.ZeroOffset;
        // The segment's own coordinate offset is added on top of the configured axis offset.
        AxisMotion offset = AppSettings.Current().AxisOffset + segment.CoordinateOffset();
        AxisFlags endAxes = AxisFlags.None;
        // With the transform on, X and Y are linked in the changed-axes set: X alone becomes X|Y,
        // and Y alone becomes Y|X.
        if (transform)
        {
            if ((this.changedAxes & AxisFlags.X) == AxisFlags.X)
            {
                this.changedAxes |= AxisFlags.Y;
            }
            else if ((this.changedAxes & AxisFlags.Y) == AxisFlags.Y)
            {
                this.changedAxes |= AxisFlags.X;
            }
        }
        if (segment.Motion() != null)
        {
            // endAxes follows the same X/Y coupling as changedAxes above.
            endAxes = segment.Motion().GetEndAxis();
            if (transform)
            {
                if ((endAxes & AxisFlags.X) == AxisFlags.X)
                {
                    endAxes |= AxisFlags.Y;
                }
                else if ((endAxes & AxisFlags.Y) == AxisFlags.Y)
                {
                    endAxes |= AxisFlags.X;
                }
            }
            // After a start reset, the segment starts exactly where the sequencer last left the
            // machine, with no offset applied.
            if (this.useCurrentStart)
            {
                start = this.currentPosition;
            }
            else
            {
                // A non-zero surface distance is added to the first row of the start position.
                if (AppSettings.Current().SurfaceDistance != AxisScalar.Zero)
                {
                    start = AxisMotion.AddToFirstRow(segment.Motion().GetStartPosition(), AppSettings.Current().SurfaceDistance);
                }
                else
                {
                    start = segment.Motion().GetStartPosition();
                }
                // For start, only UseAxisMask decides the result. Masked segments get only the
                // offset parts on their start axes, without the transform. All others get the full
                // offset with the transform, whether or not UseOffset is set.
                if ((!segment.UseAxisMask) && segment.UseOffset)
                {
                    start = PointCollection.ApplyOffset(start, offset, applyOffset, transform);
                }
                else if (segment.UseAxisMask && segment.UseOffset)
                {
                    start = PointCollection.ApplyOffset(start, AxisMotion.ZeroOffset.CopyAxes(segment.Motion().GetStartAxis(), offset), applyOffset, false);
                }
                else if (segment.UseAxisMask && !segment.UseOffset)
                {
                    start = PointCollection.ApplyOffset(start, AxisMotion.ZeroOffset.CopyAxes(segment.Motion().GetStartAxis(), offset), applyOffset, false);
                }
                else
                {
                    start = PointCollection.ApplyOffset(start, offset, applyOffset, transform);
                }
                // Axes outside endAxes are taken from currentPosition. With endAxes X|Y, Z keeps
                // the current Z.
                start = start.CopyAxes(endAxes, this.currentPosition);
            }
            if (AppSettings.Current().SurfaceDistance != AxisScalar.Zero)
            {
                end = AxisMotion.AddToFirstRow(segment.Motion().GetEndPosition(), AppSettings.Current().SurfaceDistance);
            }
            else
            {
                end = segment.Motion().GetEndPosition();
            }
            // For end, only a masked segment with UseOffset gets the masked offset without the
            // transform; every other case gets the full offset with the transform.
            if ((!segment.UseAxisMask) && segment.UseOffset)
            {
                end = PointCollection.ApplyOffset(end, offset, applyOffset, transform);
            }
            else if (segment.UseAxisMask && segment.UseOffset)
            {
                end = PointCollection.ApplyOffset(end, AxisMotion.ZeroOffset.CopyAxes(segment.Motion().GetEndAxis(), offset), applyOffset, false);
            }
            else if (segment.UseAxisMask && !segment.UseOffset)
            {
                end = PointCollection.ApplyOffset(end, offset, applyOffset, transform);
            }
            else
            {
                end = PointCollection.ApplyOffset(end, offset, applyOffset, transform);
            }
            end = end.CopyAxes(endAxes, this.currentPosition);
        }
        // Approach selection. When neither start reset nor start-at-change applies, traverses and
        // non-cutting moves target the end and are not needed when the machine already sits at the
        // computed start. Otherwise the target is the start, and it is skipped only for a
        // zero-length move that does not cut.
        if (segment.Motion() != null)
        {
            bool skip = false;
            AxisMotion target;
            if (!this.useCurrentStart && segment.IsTraverse() && !this.startAtChange)
            {
                target = end;
                if (this.currentPosition == start)
                {
                    skip = true;
                }
            }
            else if (!segment.IsCutting() && !this.startAtChange)
            {
                target = end;
                if (this.currentPosition == start)
                {
                    skip = true;
                }
            }
            else
            {
                target = start;
                if ((segment.Motion().GetEndPosition() == segment.Motion().GetStartPosition()) && !segment.IsCutting())
                {
                    skip = true;
                }
            }
            if (!skip)
            {
                // Only axes in changedAxes come from the target; the rest stay at currentPosition.
                // With changedAxes X and target (10, 20, 5) from (0, 0, 5), the approach goes to
                // (10, 0, 5).
                if (this.changedAxes != AxisFlags.None)
                {
                    target = target.CopyAxes(this.changedAxes, this.currentPosition);
                }
                // The distance is measured in millimetres; gaps of 1e-5 mm or less send nothing
                // and leave the state unchanged.
                double distance = AxisMotion.Distance(this.currentPosition, target, AppSettings.Current().MachineType).ToVALUE(UNITS.Millimeters).Number;
                if (distance > 1e-5)
                {
                    // The approach is built with the segment's command type, marked as both start
                    // and end, and given chain 0. The batch is flushed before the direct send so
                    // that queued moves go first.
                    CommandBase approach = CommandBase.Create(segment);
                    approach.SetFlag(flag);
                    approach.SetMove(this.currentPosition, target);
                    approach.SetStart();
                    approach.SetEnd();
                    approach.SetChainId(0u);
                    approach.GetChainId();
                    this.chainId = 0;
                    if (!dryRun)
                    {
                        this.batcher.Flush();
                        AppContext.Hub().Send(approach);
                    }
                    // After an approach, sync is disabled and pendingStart is set, so the next
                    // motion command is marked as a start and carries segment index 0 until a
                    // feed-only motion turns sync back on.
                    this.lastAxis = AxisMotion.DominantAxis(AppSettings.Current().AxisStepsPerUnit * (target - this.currentPosition));
                    this.syncDisabled = true;
                    this.pendingStart = true;
                    this.lastExact = approach.IsExact();
                    this.currentPosition = target;
                    this.currentDirection = approach.GetDirection();
                }
            }
        }
        // Feed-only motion turns sync back on before this segment's own command is built.
        if ((segment.Motion() != null) && (segment.Motion().isFeedOnly))
        {
            this.syncDisabled = false;
        }
        // Helix path: the end gets the full offset and transform, and axes outside the segment's
        // end axes stay at currentPosition. A feed-only helix is marked as a start and clears
        // pendingStart. Otherwise a pending start marks it as a start and disables sync. It is
        // marked as an end when the motion is complete.
        if (MotionPlan.CanUseHelix(segment))
        {
            AxisMotion helixEnd = PointCollection.ApplyOffset(segment.Motion().GetEndPosition(), offset, applyOffset, transform);
            AxisMotion helixTarget = helixEnd.CopyAxes(segment.Motion().GetEndAxis(), this.currentPosition);
            CncHelixCommand helix = new CncHelixCommand(segment);
            helix.SetFlag(flag);
            helix.SetChainId(this.chainId);
            uint nextChain = helix.GetChainId();
            if (segment.Motion().isFeedOnly)
            {
                helix.SetStart();
                this.pendingStart = false;
            }
            else if (this.pendingStart)
            {
                helix.SetStart();
                this.syncDisabled = true;
            }
            if (segment.Motion().isComplete)
            {
                helix.SetEnd();
            }
            // The real segment index is sent only while sync is enabled; otherwise 0.
            int syncIndex = 0;
            if (!this.syncDisabled)
            {
                syncIndex = segment.Motion().segmentIndex;
            }
            helix.SetSegmentIndex(syncIndex);
            if (!dryRun)
            {
                this.batcher.Flush();
                AppContext.Hub().Send(helix);
            }
            // The helix state update, including currentPosition, happens in dry runs as well, so
            // later segments see the same positions as in a real run.
            this.chainId = nextChain;
            this.pendingStart = false;
            this.lastExact = helix.IsExact();
            this.currentPosition = helixTarget;
            this.currentDirection = helix.GetDirection();
            this.lastAxis = segment.Motion().secondaryAxis;
        }
        else if (segment.Motion() != null)
        {
            // Both early returns skip the ResetsStart and lastSyncLine updates at the end of this
            // method.
            if (((byte)segment.Flags & 1) == 1)
            {
                return;
            }
            if (segment.Axes == AxisFlags.None)
            {
                return;
            }
            List<PathPoint> points = new List<PathPoint>();
            AxisMotion endPosition = segment.Motion().GetEndPosition();
            // rotationChanged is false only when the A, B and C differences are all exactly zero.
            // A going 0 to 0, B 0 to 0 and C 10 to 12 gives true.
            bool rotationChanged = true;
            if ((endPosition.GetA() - segment.Motion().GetStartPosition().GetA()) == 0d)
            {
                if ((endPosition.GetB() - segment.Motion().GetStartPosition().GetB()) == 0d)
                {
                    rotationChanged = (endPosition.GetC() - segment.Motion().GetStartPosition().GetC()) != 0d;
                }
            }
            bool interpolated;
            // The path is split into sub-moves for an arc, or when a rotary axis moves and speed
            // calculation is LinearWithRotation; otherwise it is one straight move.
            if ((segment.Arc() != null) || (rotationChanged && (AppSettings.Current().SpeedCalcAxes == SpeedCalcAxesEnum.LinearWithRotation)))
            {
                interpolated = true;
                double resolution = AppSettings.Current().InterpolationResolution.ToVALUE(UNITS.Millimeters).Number;
                // A resolution of zero or below falls back to 1 mm.
                if (resolution <= 0d)
                {
                    resolution = 1d;
                }
                int arcSteps = 0;
                if (segment.Arc() != null)
                {
                    // For an arc, arcSteps is the sweep angle divided by the constant and rounded
                    // up; a sweep of 1.0 gives 1 / 0.4189 ≈ 2.39, so 3.
                    arcSteps = (int)Math.Ceiling((segment.Arc().SweepAngle() / 0.41887902047863906d));
                }
                PointCollection pathPoints = new PointCollection();
                PointCollection.AddPathPoints(segment, resolution, arcSteps, applyOffset, transform, true, pathPoints);
                int remaining = segment.Motion().segmentIndex;
                // The first generated point is replaced with currentPosition so the path starts
                // exactly where the machine is.
                pathPoints.SetPoint(0, this.currentPosition);
                for (int index = 0; index < pathPoints.GetCount(); index++)
                {
                    if (index == 0)
                    {
                        points.Add(new PathPoint(pathPoints.GetPoint(0)));
                    }
                    else
                    {
                        // Each point takes the axes outside endAxes from the point before it, so
                        // unmoved axes stay constant along the path.
                        pathPoints.SetPoint(index, pathPoints.GetPoint(index).CopyAxes(endAxes, pathPoints.GetPoint(index - 1)));
                        AxisMotion steps = (AppSettings.Current().AxisStepsPerUnit * (pathPoints.GetPoint(index - 1) - pathPoints.GetPoint(index))).WithUnits(UNITS.Steps);
                        int dominantAxis;
                        double length;
                        int stepCount;
                        LinearMove.ComputeDominantAxis(VALUE.Empty(UNITS.Millimeters), steps, out dominantAxis, out length, out stepCount);
                        PathPoint point = new PathPoint(pathPoints.GetPoint(index));
                        points.Add(point);
                        // Each point gets the remaining index before that sub-move's step count is
                        // subtracted. A segment index of 100 with sub-moves of 30 and 25 steps
                        // gives the points 100 and 70.
                        point.SegmentIndex = remaining;
                        remaining -= stepCount;
                    }
                }
            }
            else
            {
                // Without interpolation the path is currentPosition to the offset end, and the end
                // point carries the segment's whole index.
                interpolated = false;
                points.Add(new PathPoint(this.currentPosition));
                PathPoint endPoint = new PathPoint(end);
                points.Add(endPoint);
                endPoint.SegmentIndex = segment.Motion().segmentIndex;
            }
            // One command per sub-move, always from currentPosition, which advances only when a
            // command actually moves.
            for (int index = 1; index < points.Count; index++)
            {
                bool isFirst = index == 1;
                bool isLast = index == (points.Count - 1);
                AxisMotion from = this.currentPosition;
                AxisMotion to = points[index].Position;
                CommandBase command = CommandBase.Create(segment);
                command.SetMove(from, to);
                command.SetChainId(this.chainId);
                // Only the first sub-move of a feed-only motion is marked as a start and clears
                // pendingStart. Otherwise a pending start marks each sub-move until one moves, and
                // it disables sync.
                if (isFirst && segment.Motion().isFeedOnly)
                {
                    command.SetStart();
                    this.pendingStart = false;
                }
                else if (this.pendingStart)
                {
                    command.SetStart();
                    this.syncDisabled = true;
                }
                // Only the last sub-move of a complete motion is marked as an end.
                if (isLast && segment.Motion().isComplete)
                {
                    command.SetEnd();
                }
                int syncIndex = 0;
                if (!this.syncDisabled)
                {
                    // While sync is enabled, a command gets its point's index unless it is both
                    // linked and exact.
                    if (!command.IsLinked() || !command.IsExact())
                    {
                        syncIndex = points[index].SegmentIndex;
                    }
                }
                command.SetSegmentIndex(syncIndex);
                uint nextChain = command.GetChainId();
                bool hasMotion = command.HasMotion();
                if (!dryRun)
                {
                    // A command without motion is sent only as an empty command carrying its sync
                    // line, and only when that line is above 0.
                    if (!hasMotion)
                    {
                        if (command.GetSyncLine() > 0)
                        {
                            this.batcher.Flush();
                            AppContext.Hub().Send(new Command(CncCommand.Empty, false, command.GetSyncLine()));
                        }
                    }
                    else if (AppSettings.Current().ListMoveEnabled && this.currentDirection == command.GetDirection() && nextChain == this.chainId && !this.lastExact)
                    {
                        bool batchable;
                        if (CommandBatch.CanBatch(command, out batchable))
                        {
                            this.batcher.Enqueue(command, (!interpolated ? false : batchable));
                        }
                        else
                        {
                            this.batcher.Flush();
                            AppContext.Hub().Send(command);
                        }
                    }
                    else
                    {
                        this.batcher.Flush();
                        AppContext.Hub().Send(command);
                    }
                }
                // Position, chain, direction and start state change only for commands that move;
                // an empty command leaves them as they were.
                if (hasMotion)
                {
                    this.chainId = nextChain;
                    this.currentDirection = command.GetDirection();
                    this.lastAxis = AxisMotion.DominantAxis(AppSettings.Current().AxisStepsPerUnit * (to - from));
                    this.pendingStart = false;
                    this.lastExact = command.IsExact();
                    this.currentPosition = to;
                }
            }
            points.Clear();
            points = null;
        }
        else
        {
            // Queued moves are flushed before any non-motion command so the order on the hub
            // matches the program.
            if (!dryRun)
            {
                this.batcher.Flush();
            }
            List<Command> commands = this.CreateCommands(segment, this.currentPosition);
            if (commands.Count > 0)
            {
                bool blocking;
                IsBlockingCommand(segment, out blocking);
                // A blocking command disables sync, so following motion commands carry segment
                // index 0 until a feed-only motion.
                if (blocking)
                {
                    this.syncDisabled = true;
                }
                foreach (Command command in commands)
                {
                    command.SetFlag(flag);
                    if (!dryRun)
                    {
                        AppContext.Hub().Send(command);
                    }
                    // For a tool change, every move command in the list updates currentPosition to
                    // its target, so the last one decides where later moves start.
                    if ((segment.GetCommand() == MachineCommand.CHANGE_TOOL) && (command is CommandBase))
                    {
                        CommandBase move = command as CommandBase;
                        this.currentPosition = move.GetTarget();
                        this.syncDisabled = true;
                    }
                }
            }
            else if (this.lastSyncLine > 0)
            {
                this.skipSync = true;
            }
        }
        // Once set, useCurrentStart stays on until Execute clears it at the end of the pass.
        if (segment.ResetsStart())
        {
            this.useCurrentStart = true;
        }
        this.lastSyncLine = segment.SyncLine;
    }

    /// <summary>
    /// Reports whether a segment counts as blocking, and sets waits for pause, dwell, set position,
    /// tool change and message, which are also blocking. Motion commands and enabling feed-override
    /// control are blocking. Coolant, output and spindle commands are blocking only when matching
    /// outputs are configured. Every other command, listed or not, gives false.
    /// </summary>
    public static bool IsBlockingCommand(Segment3 segment, out bool waits)
    {
        bool result = false;
        waits = false;
        switch (segment.GetCommand())
        {
            case MachineCommand.INIT:
                {
                    result = false;
                    break;
                }
            case MachineCommand.PROGRAM_END:
                {
                    result = false;
                    break;
                }
            case MachineCommand.PROGRAM_PAUSE:
                {
                    waits = true;
                    result = true;
                    break;
                }
            case MachineCommand.PALLET_SHUTTLE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_UNIT_TYPE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_PLANE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_DISTANCE_MODE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_DISTANCE_MODE_IJK:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_TRAVERSE_RATE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_FEED_RATE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_FEED_MODE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_MOTION_CONTROL_MODE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.TRAVERSE_STRAIGHT:
                {
                    result = true;
                    break;
                }
            case MachineCommand.FEED_STRAIGHT:
                {
                    result = true;
                    break;
                }
            case MachineCommand.FEED_ARC:
                {
                    result = true;
                    break;
                }
            case MachineCommand.DWELL:
                {
                    waits = true;
                    result = true;
                    break;
                }
            case MachineCommand.CANCEL_MOTION:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_POSITION:
                {
                    waits = true;
                    result = true;
                    break;
                }
            case MachineCommand.SET_ORIGIN_OFFSET:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_AXIS_OFFSET:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_COORDINATE_OFFSET:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_FLOOD:
                {
                    // Flood and mist share one rule: an M7 or M8 output pin above 0, or I2C
                    // coolant.
                    result = AppSettings.Current().CoolantM7_OutputPin > 0 || AppSettings.Current().CoolantM8_OutputPin > 0 || AppSettings.Current().Coolant_I2C;
                    break;
                }
            case MachineCommand.SET_MIST:
                {
                    result = AppSettings.Current().CoolantM7_OutputPin > 0 || AppSettings.Current().CoolantM8_OutputPin > 0 || AppSettings.Current().Coolant_I2C;
                    break;
                }
            case MachineCommand.SET_OUTPUT1:
                {
                    result = AppSettings.Current().OutM62M63_Output || AppSettings.Current().OutM62M63_I2C;
                    break;
                }
            case MachineCommand.SET_OUTPUT2:
                {
                    result = AppSettings.Current().OutM64M65_Output || AppSettings.Current().OutM64M65_I2C;
                    break;
                }
            case MachineCommand.SET_SPINDLE_DIRECTION:
                {
                    // Any one configured spindle pin, or spindle I2C, makes a direction change
                    // blocking.
                    result = AppSettings.Current().Spindle_OutputPin > 0 || AppSettings.Current().Spindle_DirectionOutputPin > 0 || AppSettings.Current().Spindle_SpeedOutputPin > 0 || AppSettings.Current().Spindle_I2C;
                    break;
                }
            case MachineCommand.SET_SPINDLE_ORIENTATION:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_SPINDLE_MODE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_TOOL_ACTIVE_NUMBER:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_TOOL_SELECTED_NUMBER:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_TOOL_ACTIVE:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_TOOL_SELECTED:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_TOOL_LENGTH_OFFSET:
                {
                    result = false;
                    break;
                }
            case MachineCommand.START_TOOL_RADIUS_COMPENSATION:
                {
                    result = false;
                    break;
                }
            case MachineCommand.STOP_TOOL_RADIUS_COMPENSATION:
                {
                    result = false;
                    break;
                }
            case MachineCommand.CHANGE_TOOL:
                {
                    waits = true;
                    result = true;
                    break;
                }
            case MachineCommand.COMMENT:
                {
                    result = false;
                    break;
                }
            case MachineCommand.MESSAGE:
                {
                    waits = true;
                    result = true;
                    break;
                }
            case MachineCommand.LOG:
                {
                    result = false;
                    break;
                }
            case MachineCommand.SET_FEED_OVERRIDE_CONTROL_ENABLED:
                {
                    result = true;
                    break;
                }
            case MachineCommand.SET_SPINDLE_SPEED_OVERRIDE_CONTROL_ENABLED:
                {
                    result = false;
                    break;
                }
        }
        return result;
    }

    /// <summary>
    /// Builds the non-motion commands for a segment; commands not handled below give an empty list.
    /// position is used only for the tool change.
    /// </summary>
    private List<Command> CreateCommands(Segment3 segment, AxisMotion position)
    {
        List<Command> commands = new List<Command>();
        switch (segment.GetCommand())
        {
            case MachineCommand.PROGRAM_PAUSE:
                {
                    commands.Add(new Command(CncCommand.WaitUser, false, segment.SyncLine));
                    break;
                }
            case MachineCommand.DWELL:
                {
                    commands.Add(new DistanceBlock(segment));
                    break;
                }
            case MachineCommand.SET_POSITION:
                {
                    commands.Add(new AxisStepsPacket(segment.Position));
                    break;
                }
            case MachineCommand.SET_FLOOD:
            case MachineCommand.SET_MIST:
                {
                    // Pin and I2C coolant are independent, so one segment can yield two commands,
                    // or none when neither is configured.
                    if ((AppSettings.Current().CoolantM7_OutputPin > 0) || (AppSettings.Current().CoolantM8_OutputPin > 0))
                    {
                        commands.Add(new AxisCommand(segment));
                    }
                    if (AppSettings.Current().Coolant_I2C)
                    {
                        commands.Add(new CoolantI2CCommand(segment));
                    }
                    break;
                }
            case MachineCommand.SET_OUTPUT1:
            case MachineCommand.SET_OUTPUT2:
                {
                    // OutputNumber is rounded to the nearest integer and used as a 1-based slot:
                    // 2.6 gives 3, which is slot index 2. All slots are reset first, and only the
                    // chosen slot is set, On for a value above 0, otherwise Off. A number outside
                    // 1 to the slot count adds no command.
                    if (((segment.GetCommand() == MachineCommand.SET_OUTPUT1) && AppSettings.Current().OutM62M63_Output) || ((segment.GetCommand() == MachineCommand.SET_OUTPUT2) && AppSettings.Current().OutM64M65_Output))
                    {
                        int number = (int)Math.Round(segment.OutputNumber.Number);
                        double value = segment.OutputValue.Number;
                        SwitchBank outputs = new SwitchBank(false, OptionState.Unchanged);
                        if ((outputs.GetSlots() != null) && (number > 0) && (number <= outputs.GetSlots().Length))
                        {
                            outputs.Reset();
                            if (value > 0d)
                            {
                                outputs.GetSlots()[number - 1] = OptionState.On;
                            }
                            else
                            {
                                outputs.GetSlots()[number - 1] = OptionState.Off;
                            }
                            commands.Add(outputs);
                        }
                    }
                    if (((segment.GetCommand() == MachineCommand.SET_OUTPUT1) && AppSettings.Current().OutM62M63_I2C) || ((segment.GetCommand() == MachineCommand.SET_OUTPUT2) && AppSettings.Current().OutM64M65_I2C))
                    {
                        List<byte> data = new List<byte>();
                        // The rounded output number is the default address, replaced by the
                        // configured address when that is above 0. A configured register above 0
                        // becomes the first data byte.
                        byte address = (byte)Math.Round(segment.OutputNumber.Number);
                        bool lowSpeed = false;
                        if (segment.GetCommand() == MachineCommand.SET_OUTPUT1)
                        {
                            if (AppSettings.Current().OutM62M63_I2CAddress > 0)
                            {
                                address = AppSettings.Current().OutM62M63_I2CAddress;
                            }
                            if (AppSettings.Current().OutM62M63_I2CRegister > 0)
                            {
                                data.Add(AppSettings.Current().OutM62M63_I2CRegister);
                            }
                            lowSpeed = AppSettings.Current().OutM62M63_I2CLowSpeed;
                        }
                        if (segment.GetCommand() == MachineCommand.SET_OUTPUT2)
                        {
                            if (AppSettings.Current().OutM64M65_I2CAddress > 0)
                            {
                                address = AppSettings.Current().OutM64M65_I2CAddress;
                            }
                            if (AppSettings.Current().OutM64M65_I2CRegister > 0)
                            {
                                data.Add(AppSettings.Current().OutM64M65_I2CRegister);
                            }
                            lowSpeed = AppSettings.Current().OutM64M65_I2CLowSpeed;
                        }
                        // Each value in Data is converted with Convert.ToByte, which rounds to the
                        // nearest integer and throws OverflowException outside 0 to 255.
                        if (segment.Data is double[])
                        {
                            double[] values = segment.Data as double[];
                            foreach (double item in values)
                            {
                                data.Add(Convert.ToByte(item));
                            }
                        }
                        // The payload is padded with zeros to at least two bytes: a lone register
                        // byte becomes [register, 0].
                        while (data.Count < 2)
                        {
                            data.Add(0);
                        }
                        commands.Add(new I2CCommand(false, address, lowSpeed, false, data.ToArray()));
                    }
                    break;
                }
            case MachineCommand.SET_SPINDLE_DIRECTION:
                {
                    if ((AppSettings.Current().Spindle_OutputPin > 0) || (AppSettings.Current().Spindle_DirectionOutputPin > 0) || (AppSettings.Current().Spindle_SpeedOutputPin > 0))
                    {
                        commands.Add(new RotateCommand(segment));
                    }
                    if (AppSettings.Current().Spindle_I2C)
                    {
                        commands.Add(new SpindleI2CCommand(segment));
                    }
                    break;
                }
            case MachineCommand.CHANGE_TOOL:
                {
                    // firstToolChange is true only for the first tool change of a run. If the hub
                    // returns no commands, an empty command still carries the segment's sync line.
                    commands.AddRange(AppContext.Hub().CreateToolChangeCommands(position, segment.SelectedTool, segment.ActiveTool, segment.ToolLength, segment.ToolRadius, segment.SyncLine, this.firstToolChange, false));
                    this.firstToolChange = false;
                    if (commands.Count == 0)
                    {
                        commands.Add(new Command(CncCommand.Empty, false, segment.SyncLine));
                    }
                    break;
                }
            case MachineCommand.MESSAGE:
                {
                    commands.Add(new Command(CncCommand.WaitUser, false, segment.SyncLine));
                    break;
                }
            case MachineCommand.SET_FEED_OVERRIDE_CONTROL_ENABLED:
                {
                    commands.Add(new OverrideEnableCommand(segment));
                    break;
                }
        }
        return commands;
    }

    /// <summary>
    /// Carries Start's arguments to the worker thread: ResetOrigin holds dryRun, Job the plan and
    /// Level the start line; the other fields keep their parameter's meaning.
    /// </summary>
    internal sealed class SequenceArgs
    {
        public bool ResetOrigin;
        public MotionPlan Job;
        public RunMode Mode;
        public int Limit;
        public int Passes;
        public int Level;
        public PlanOptions Callback;
        public bool Flag;
        public bool Silent;
        public List<Segment3> PreCommands;
        public List<Segment3> PostCommands;
    }
}
