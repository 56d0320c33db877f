/*
 * Runs a windowed simulation loop that pumps events and, on each pass, advances two independently
 * paced timers. RunLoop validates the requested rates and turns them into delays. It then starts
 * one stopwatch per timer and repeats ProcessEvents and OnTick until the host is no longer alive
 * or the window has closed. Each timer keeps an accumulator passed by ref; once the stopwatch time
 * reaches it, the timer raises its event, restarts its stopwatch and adds its delay back. Closing
 * the window sets mFormClosed, which ends the loop and suppresses further events. The engine's
 * enabled flag follows the run state and, while running, how long the render handler took.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

internal sealed class SimulationRunner : RunnerBase, IDisposable, IWindowHost, IFormDisplay
{
    private object mSyncRoot;

    private ISurfaceContext mEngine;

    private bool mFormClosed;

    private double mAverageStepTime;

    private double mLastStepSeconds;

    private double mStepDelay;

    private double mRenderDelay;

    private double mLastStepDuration;

    private double mElapsedTime;

    private RunState mRunState;

    private Stopwatch mStepWatch;

    private Stopwatch mRenderWatch;

    private double mRenderAccumulator;

    private double mStepAccumulator;

    private StepInfo mStepInfo;

    private StepInfo mRenderInfo;

    public event EventHandler<EventArgs> Updated;

    public event EventHandler<StepInfo> StepAdvanced;

    public event EventHandler<EventArgs> Finished;

    public event EventHandler<StepInfo> FrameRendered;

    public SimulationRunner(int width, int height, DrawContext drawContext, string title, EntityOptions entityOptions, ExtendedOptions extendedOptions, int bufferCount, int frameLimit, FrameOptions frameOptions, ISurfaceContext surface) : base(width, height, title, entityOptions, drawContext ?? DrawContext.CreateDefault(), extendedOptions ?? ExtendedOptions.CreateDefault())
    {
        // If creating or initializing the engine throws, the base is disposed before rethrowing so
        // the half-built window does not stay alive.
        try
        {
            mEngine = new FrameHandler(drawContext ?? DrawContext.CreateDefault(), Context, bufferCount, frameLimit, frameOptions);
            mEngine.SetContext(Context);
            (mEngine as IProcAddressResolver).Initialize();
            // Ready is not Stopped, so SetRunState also enables the engine here.
            SetRunState(RunState.Ready);
        }
        catch (Exception)
        {
            base.Dispose();
            throw;
        }
    }

    public override void Dispose()
    {
        // The nested finally blocks make sure the engine and then the base are disposed even if an
        // earlier step throws; mEngine is cleared so later GetEngine calls return null instead of
        // a disposed engine.
        try
        {
            DisposeCore(true);
        }
        finally
        {
            try
            {
                if (mEngine != null)
                {
                    mEngine.Dispose();
                    mEngine = null;
                }
            }
            finally
            {
                base.Dispose();
            }
        }
        GC.SuppressFinalize(this);
    }

    public void Refresh()
    {
        RunContext context = Context;
    }

    public void SyncEngineContext()
    {
        CheckDisposed();
        ISurfaceContext engine = GetEngine();
        engine.SetContext(Context);
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        base.OnClosing(e);
        // Only a close that no handler cancelled marks the runner finished; mFormClosed makes
        // IsStopped true, so RunLoop exits after its next ProcessEvents and the Raise helpers drop
        // further events.
        if (!e.Cancel)
        {
            mFormClosed = true;
            RaiseFinished(EventArgs.Empty);
        }
    }

    protected void OnUpdated(EventArgs e)
    {
        // Copying the delegate to a local means an unsubscribe between the null check and the call
        // cannot leave a null to invoke.
        EventHandler<EventArgs> handler = Updated;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected void OnFinished(EventArgs e)
    {
        EventHandler<EventArgs> handler = Finished;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    public void Start()
    {
        // Rates of zero mean no pacing: each tick fires each timer once.
        RunLoop(0d, 0d);
    }

    public void StartAt(double stepRate)
    {
        RunLoop(stepRate, 0d);
    }

    public void RunLoop(double stepRate, double renderRate)
    {
        CheckDisposed();
        try
        {
            // Both rates must lie in 0..200 inclusive. A rate below 1 becomes delay 0 (unpaced),
            // and 200 gives 1/200 = 0.005, which SetStepDelay also turns into 0.
            if (stepRate < 0d || stepRate > 200d)
            {
                throw new ArgumentOutOfRangeException(StringTable.GetString(1491416540), stepRate, StringTable.GetString(1491416563));
            }
            if (renderRate < 0d || renderRate > 200d)
            {
                throw new ArgumentOutOfRangeException(StringTable.GetString(1491416331), renderRate, StringTable.GetString(1491416563));
            }
            SetStepRate(stepRate);
            SetRenderRate(renderRate);
            SetActive(true);
            RaiseUpdated(EventArgs.Empty);
            OnAttached(EventArgs.Empty);
            mStepWatch.Start();
            mRenderWatch.Start();
            while (true)
            {
                ProcessEvents();
                if (!IsAlive() || IsStopped())
                {
                    break;
                }
                OnTick(this, EventArgs.Empty);
            }
        }
        finally
        {
            // Runs whether the loop ended normally or threw, detaching OnTick from the base's idle
            // and tick notifications.
            RemoveIdleHandler(new EventHandler<EventArgs>(OnTick));
            RemoveTickHandler(new EventHandler<EventArgs>(OnTick));
            IsAlive();
        }
    }

    private void OnTick(object sender, EventArgs e)
    {
        Stopwatch stepWatch = mStepWatch;
        AdvanceSteps(stepWatch, ref mStepAccumulator, mStepInfo);
        AdvanceRender(mRenderWatch, ref mRenderAccumulator, mRenderInfo);
    }

    /// <summary>
    /// Fires at most 10 steps per call, so a stalled tick catches up in bounded bursts, and only
    /// one when the step rate is 0. For example, with delay 0.02, accumulator 0.01 and stopwatch
    /// 0.015, the accumulator becomes -0.005 and the event fires. If the handler takes 0.003, the
    /// stopwatch reads 0.018, so seconds becomes 0.003. The accumulator then becomes 0.015, which
    /// exceeds 0.003, so the loop ends with an average of 0.003.
    /// </summary>
    private void AdvanceSteps(Stopwatch stopWatch, ref double time, StepInfo info)
    {
        int count = 0;
        double total = 0d;
        double seconds = stopWatch.Elapsed.TotalSeconds;
        if (seconds <= 0d)
        {
            return;
        }
        // Capping at one second keeps a long pause from counting as more than one second of
        // backlog.
        if (seconds > 1d)
        {
            seconds = 1d;
        }
        while (time - seconds <= 0d && seconds > 0d)
        {
            time = time - seconds;
            info.SetElapsed(seconds);
            RaiseFrameRendered(info);
            // The stopwatch still includes the interval measured before the event, so subtracting
            // it leaves just the time the handler took.
            seconds = mLastStepDuration = stopWatch.Elapsed.TotalSeconds - seconds;
            stopWatch.Reset();
            stopWatch.Start();
            time = time + GetStepDelay();
            // Clamping at -1 limits how far behind the accumulator can fall, so the next calls
            // never owe more than one second of catch-up.
            time = Math.Max(time, -1d);
            total += mLastStepDuration;
            if ((count = count + 1) >= 10 || GetStepRate() == 0d)
            {
                break;
            }
        }
        if (count > 0)
        {
            mAverageStepTime = total / count;
        }
    }

    /// <summary>
    /// Fires at most once per call. The accumulator gets the render delay added back to the
    /// overshoot, so pacing follows the schedule rather than the moment of firing.
    /// </summary>
    private void AdvanceRender(Stopwatch stopWatch, ref double time, StepInfo info)
    {
        double seconds = stopWatch.Elapsed.TotalSeconds;
        if (seconds > 1d)
        {
            seconds = 1d;
        }
        if (seconds <= 0d)
        {
            return;
        }
        double remaining = time - seconds;
        if (remaining <= 0d)
        {
            time = remaining + GetRenderDelay();
            if (time < -1d)
            {
                time = -1d;
            }
            stopWatch.Reset();
            stopWatch.Start();
            if (seconds > 0d)
            {
                // While running with a nonzero render delay, the engine is disabled when the
                // previous handler took more than twice the delay. With delay 1/30 ≈ 0.0333, a
                // handler time of 0.08 exceeds 0.0667 and disables it. Once disabled this check is
                // skipped, and SetRunState enables the engine again.
                if (GetEngine().IsEnabled() && GetRunState() == RunState.Running && GetRenderDelay() != 0d)
                {
                    if (GetElapsedTime() > 2d * GetRenderDelay())
                    {
                        GetEngine().SetEnabled(false);
                    }
                    else
                    {
                        GetEngine().SetEnabled(true);
                    }
                }
                info.SetElapsed(seconds);
                // This is the interval between firings, which GetFrameRate inverts.
                mLastStepSeconds = seconds;
                RaiseStepAdvanced(info);
                // The stopwatch was restarted just before the event, so this reading is the time
                // the handler took; the next call compares it with the render delay.
                mElapsedTime = stopWatch.Elapsed.TotalSeconds;
            }
        }
    }

    public void Resume()
    {
        CheckDisposed();
        GetEngine().IsEnabled();
    }

    public ISurfaceContext GetEngine()
    {
        CheckDisposed();
        return mEngine;
    }

    public bool IsStopped()
    {
        CheckDisposed();
        return mFormClosed;
    }

    public IList<InputSlotBase> GetPorts()
    {
        return Context.GetInputSlots();
    }

    public KeyboardState GetFirstChannel()
    {
        if (Context.GetKeyboards().Count > 0)
        {
            return Context.GetKeyboards()[0];
        }
        return null;
    }

    public MouseEntry GetFirstTrack()
    {
        if (Context.GetMice().Count > 0)
        {
            return Context.GetMice()[0];
        }
        return null;
    }

    public double GetFrameRate()
    {
        CheckDisposed();
        // Returns 1 before any interval is recorded; otherwise the reciprocal, e.g. 0.02 s gives
        // 50.
        if (mLastStepSeconds == 0d)
        {
            return 1d;
        }
        return 1d / mLastStepSeconds;
    }

    public double GetLastStepSeconds()
    {
        CheckDisposed();
        return mLastStepSeconds;
    }

    public double GetElapsedTime()
    {
        CheckDisposed();
        return mElapsedTime;
    }

    protected void SetElapsedTime(double value)
    {
        CheckDisposed();
        mElapsedTime = value;
    }

    public double GetRenderRate()
    {
        CheckDisposed();
        if (GetRenderDelay() == 0d)
        {
            return 0d;
        }
        return 1d / GetRenderDelay();
    }

    public void SetRenderRate(double value)
    {
        CheckDisposed();
        // Rates below 1 mean unpaced, and rates above 200 are ignored, leaving the current delay
        // unchanged.
        if (value < 1d)
        {
            SetRenderDelay(0d);
            return;
        }
        if (value <= 200d)
        {
            SetRenderDelay(1d / value);
        }
    }

    public double GetRenderDelay()
    {
        CheckDisposed();
        return mRenderDelay;
    }

    public void SetRenderDelay(double value)
    {
        CheckDisposed();
        // Delays of 0.005 s or less mean unpaced, and delays above one second are ignored, so a
        // stored delay is either 0 or in (0.005, 1].
        if (value <= 0.005)
        {
            mRenderDelay = 0d;
            return;
        }
        if (value <= 1d)
        {
            mRenderDelay = value;
        }
    }

    public double GetStepRate()
    {
        CheckDisposed();
        if (GetStepDelay() == 0d)
        {
            return 0d;
        }
        return 1d / GetStepDelay();
    }

    public void SetStepRate(double value)
    {
        CheckDisposed();
        if (value < 1d)
        {
            SetStepDelay(0d);
            return;
        }
        if (value <= 200d)
        {
            SetStepDelay(1d / value);
        }
    }

    public double GetStepDelay()
    {
        CheckDisposed();
        return mStepDelay;
    }

    public void SetStepDelay(double value)
    {
        CheckDisposed();
        if (value <= 0.005)
        {
            mStepDelay = 0d;
            return;
        }
        if (value <= 1d)
        {
            mStepDelay = value;
        }
    }

    public double GetAverageStepRate()
    {
        CheckDisposed();
        // Returns 1 until AdvanceSteps has recorded an average handler time.
        if (mAverageStepTime == 0d)
        {
            return 1d;
        }
        return 1d / mAverageStepTime;
    }

    public double GetAverageStepTime()
    {
        CheckDisposed();
        return mAverageStepTime;
    }

    public double GetLastStepDuration()
    {
        CheckDisposed();
        return mLastStepDuration;
    }

    public RunState GetRunState()
    {
        CheckDisposed();
        FrameHandler.VerifyThread();
        return mRunState;
    }

    public void SetRunState(RunState state)
    {
        CheckDisposed();
        FrameHandler.VerifyThread();
        ISurfaceContext engine = GetEngine();
        mRunState = state;
        // The engine stays enabled in every state except Stopped.
        engine.SetEnabled(state != RunState.Stopped);
    }

    public override RunContext Context
    {
        get
        {
            return base.Context;
        }
        set
        {
            base.Context = value;
            // mEngine is still null during construction until the FrameHandler is created, so the
            // new context is pushed to the engine only once it exists.
            if (GetEngine() != null)
            {
                GetEngine().ApplyContext(Context);
            }
        }
    }

    protected void DisposeCore(bool disposing)
    {
    }

    protected void OnStepAdvanced(StepInfo e)
    {
        EventHandler<StepInfo> handler = StepAdvanced;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected void OnFrameRendered(StepInfo e)
    {
        EventHandler<StepInfo> handler = FrameRendered;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected void OnStarted(EventArgs e)
    {
    }

    protected override void OnAttached(EventArgs e)
    {
        base.OnAttached(e);
        // Pushes the current context to the engine after the base has handled the attachment, just
        // before RunLoop starts its stopwatches.
        mEngine.ApplyContext(Context);
    }

    private void RaiseUpdated(EventArgs e)
    {
        OnUpdated(e);
    }

    private void RaiseStepAdvanced(StepInfo stepInfo)
    {
        // Events are dropped once the host is no longer alive or the window has closed, so
        // subscribers never see a step after shutdown.
        if (!IsAlive())
        {
            return;
        }
        if (mFormClosed)
        {
            return;
        }
        OnStepAdvanced(stepInfo);
    }

    private void RaiseFinished(EventArgs e)
    {
        OnFinished(e);
    }

    private void RaiseFrameRendered(StepInfo stepInfo)
    {
        if (!IsAlive())
        {
            return;
        }
        if (mFormClosed)
        {
            return;
        }
        OnFrameRendered(stepInfo);
    }

    private void OnContextLoaded(EventArgs e)
    {
        mEngine.SetContext(Context);
        OnStarted(e);
    }
}
