using System;
using CncMachine;

/// <summary>
/// Machine state as the controller reports it: position, offsets, outputs, buffer and the
/// controller's activation stamp. Plain static state with the getters the program reads and the
/// setters status parsing fills.
/// </summary>
public static partial class AppSettings
{
    private static AxisMapper.AxisMotion machinePosition = new AxisMapper.AxisMotion(AxisMapper.UNITS.Millimeters);
    private static AxisMapper.AxisMotion workOffset = new AxisMapper.AxisMotion(AxisMapper.UNITS.Millimeters);
    private static AxisMapper.AxisMotion toolOffset = new AxisMapper.AxisMotion(AxisMapper.UNITS.Millimeters);
    private static DateTime activationDate = DateTime.MinValue;
    private static DeviceMode deviceMode = DeviceMode.Unknown;
    private static ControlType controlType;
    private static int deviceSerial;
    private static ushort deviceVersion;
    private static int machineState;
    private static bool jobRunning;
    private static bool jobPaused;
    private static bool controlLocked;
    private static bool locked;
    private static bool simulation;
    private static bool connectionState;
    private static bool disconnected = true;
    private static bool jogEnabled;
    private static bool speedOverrideActive;
    private static CncMachine.VALUE feed = new CncMachine.VALUE(0d, AxisMapper.UNITS.Millimeters);
    private static CncMachine.VALUE overrideSpeed = new CncMachine.VALUE(0d, AxisMapper.UNITS.Millimeters);
    private static CncMachine.VALUE axisSpeed = new CncMachine.VALUE(0d, AxisMapper.UNITS.Millimeters);
    private static CncMachine.VALUE testDepth = new CncMachine.VALUE(0d, AxisMapper.UNITS.Millimeters);
    private static CncMachine.VALUE jobCounter = new CncMachine.VALUE(0d, AxisMapper.UNITS.None);
    private static AxisMapper.SwitchState outputOne = AxisMapper.SwitchState.Off;
    private static AxisMapper.SwitchState outputTwo = AxisMapper.SwitchState.Off;
    private static AxisMapper.RotationDirection spindleDirection;
    private static double spindle;
    private static double dwell;
    private static int bufferFree;
    private static int bufferSize;
    private static int auxMask;
    private static int toolNumber;
    private static int completedVertices;
    private static int[] flags = new int[5];
    private static bool[] inputs = new bool[4];
    private static uint axisMask;
    private static uint sentCount;
    private static uint ackCount;
    private static int activeProcedure;
    private static int currentLine;
    private static int counter;
    private static int primaryState;
    private static int secondaryState;

    /// <summary>Hardware slots A..I in slot order, for the axis name table.</summary>
    public static CncMachine.HWAxis[] HwAxisTags = new CncMachine.HWAxis[] { CncMachine.HWAxis.A, CncMachine.HWAxis.B, CncMachine.HWAxis.C, CncMachine.HWAxis.D, CncMachine.HWAxis.E, CncMachine.HWAxis.F, CncMachine.HWAxis.G, CncMachine.HWAxis.H, CncMachine.HWAxis.I };

    // Machine position and offsets.
    public static AxisMapper.AxisMotion GetMachinePosition() { return machinePosition; }
    public static void SetMachinePosition(AxisMapper.AxisMotion position) { machinePosition = position; }
    public static AxisMapper.AxisMotion GetCurrentPosition() { return GetMachinePosition(); }
    public static AxisMapper.AxisMotion MachinePosition() { return GetMachinePosition(); }
    public static AxisMapper.AxisMotion GetPosition() { return GetMachinePosition(); }

    public static AxisMapper.AxisMotion GetWorkOffset() { return workOffset; }
    public static void SetWorkOffset(AxisMapper.AxisMotion offset) { workOffset = offset; }
    public static AxisMapper.AxisMotion GetFrameOffset() { return GetWorkOffset(); }
    public static AxisMapper.AxisMotion GetActiveOffset() { return GetWorkOffset(); }

    public static AxisMapper.AxisMotion ToolOffset() { return toolOffset; }
    public static void SetToolOffset(AxisMapper.AxisMotion offset) { toolOffset = offset; }

    /// <summary>
    /// Transformation A/B: the plane map the editors fit from the program's reference points onto
    /// the measured ones, x' = A0 x + B0 y + C0 and y' = A1 x + B1 y + C1 (the shift in millimetres).
    /// Z and the other axes are kept.
    /// </summary>
    public static AxisMapper.AxisMotion Transform(AxisMapper.AxisMotion point, bool enabled)
    {
        if (!enabled)
            return point;
        Setting s = GetSettings();
        AxisMapper.AxisScalar p = point.GetFirst();
        AxisMapper.AxisScalar first = new AxisMapper.AxisScalar(s.Transformation_ParamA0 * p.X + s.Transformation_ParamB0 * p.Y, s.Transformation_ParamA1 * p.X + s.Transformation_ParamB1 * p.Y, p.Z, p.GetUnits())
            + new AxisMapper.AxisScalar(s.Transformation_ParamC0, s.Transformation_ParamC1, 0d, AxisMapper.UNITS.Millimeters);
        return new AxisMapper.AxisMotion(first, point.GetSecond(), point.GetThird(), point.GetUnits());
    }

    public static AxisMapper.AxisMotion Transform(AxisMapper.AxisMotion point) { return Transform(point, GetSettings().Transformation_Enabled); }

    /// <summary>Undoes Transform: the shift is taken off and the 2 x 2 part inverted.</summary>
    public static AxisMapper.AxisMotion InverseTransform(AxisMapper.AxisMotion point)
    {
        Setting s = GetSettings();
        if (!s.Transformation_Enabled)
            return point;
        AxisMapper.AxisScalar p = point.GetFirst() - new AxisMapper.AxisScalar(s.Transformation_ParamC0, s.Transformation_ParamC1, 0d, AxisMapper.UNITS.Millimeters);
        double det = s.Transformation_ParamA0 * s.Transformation_ParamB1 - s.Transformation_ParamB0 * s.Transformation_ParamA1;
        AxisMapper.AxisScalar first = new AxisMapper.AxisScalar((s.Transformation_ParamB1 * p.X - s.Transformation_ParamB0 * p.Y) / det, (s.Transformation_ParamA0 * p.Y - s.Transformation_ParamA1 * p.X) / det, p.Z, p.GetUnits());
        return new AxisMapper.AxisMotion(first, point.GetSecond(), point.GetThird(), point.GetUnits());
    }

    public static AxisMapper.AxisMotion ToPartPosition(AxisMapper.AxisMotion point) { return InverseTransform(point); }
    public static AxisMapper.AxisMotion ToMachinePosition(AxisMapper.AxisMotion point) { return Transform(point); }

    // Controller activation stamp and the stamp this program expects.
    public static DateTime GetActivationDate() { return activationDate; }
    public static void SetLicenseDate(DateTime date) { activationDate = date; }
    public static DateTime xvc() { return GetActivationDate(); }
    public static DateTime ControllerStamp() { return GetActivationDate(); }
    public static DateTime GetLicenseDate() { return GetActivationDate(); }

    /// <summary>The stamp a controller matching this build carries: the build's own date.</summary>
    public static DateTime GetExpectedActivationDate()
    {
        return System.IO.File.GetLastWriteTime(typeof(AppSettings).Assembly.Location).Date;
    }
    public static DateTime xvq() { return GetExpectedActivationDate(); }
    public static DateTime LocalStamp() { return GetExpectedActivationDate(); }
    public static DateTime GetBuildDate() { return GetExpectedActivationDate(); }

    public static bool IsLocked() { return locked; }
    public static void SetLocked(bool value) { locked = value; }

    // Device identity.
    public static DeviceMode GetDeviceMode() { return deviceMode; }
    public static void SetDeviceMode(DeviceMode mode) { deviceMode = mode; }
    public static ControlType GetControlType() { return controlType; }
    public static void SetControlType(ControlType type) { controlType = type; }
    public static int GetDeviceSerial() { return deviceSerial; }
    public static void SetDeviceSerial(int serial) { deviceSerial = serial; }
    public static int xve() { return GetDeviceSerial(); }
    public static ushort GetDeviceVersion() { return deviceVersion; }
    public static void SetDeviceVersion(ushort version) { deviceVersion = version; }

    // Machine and job state.
    public static int GetMachineState() { return machineState; }
    public static void SetMachineState(int state) { machineState = state; }
    public static int GetIdleState() { return 0; }
    public static int GetReadyState() { return GetIdleState(); }
    /// <summary>A program runs: the board is busy or commands wait to be sent (status poll).</summary>
    public static bool IsProgramRunning() { return jobRunning; }
    public static void SetProgramRunning(bool running) { jobRunning = running; }
    /// <summary>
    /// The Job toggle's mode (startStopMenuItem shows it): while it is on, the menus hold back every
    /// machine item (UpdateMenuState). The toggle is left out of the menus (README): nothing switches it on.
    /// </summary>
    public static bool IsJobRunning() { return false; }
    /// <summary>
    /// The simulation state as the machine handlers of MainForm.ProgramCommands read it: Simulation(!IsRunning())
    /// toggles it, and the handlers stand back while it is on, as the menus do (GetSimulationState).
    /// </summary>
    public static bool IsRunning() { return IsSimulation(); }
    public static bool IsJobPaused() { return jobPaused; }
    public static void SetJobPaused(bool paused) { jobPaused = paused; }
    public static bool IsPaused() { return IsJobPaused(); }
    public static bool IsControlLocked() { return controlLocked; }
    public static void SetControlLocked(bool value) { controlLocked = value; }
    public static bool IsSimulation() { return simulation; }
    public static bool Simulation() { return IsSimulation(); }
    public static void Simulation(bool value) { simulation = value; }
    /// <summary>
    /// The state the menus compare with the connection state (UpdateMenuState): the board runs live,
    /// connected and not in simulation; motion items are on only while the two agree.
    /// </summary>
    public static bool GetSimulationState() { return connectionState && !simulation; }
    public static bool GetConnectionState() { return connectionState; }
    public static void SetConnectionState(bool value) { connectionState = value; }
    public static bool IsDisconnected() { return disconnected; }
    public static void SetDisconnected(bool value) { disconnected = value; }
    public static bool IsJogEnabled() { return jogEnabled; }
    public static void SetJogEnabled(bool value) { jogEnabled = value; }
    public static int GetActiveProcedure() { return activeProcedure; }
    public static void SetActiveProcedure(int value) { activeProcedure = value; }
    public static void SetCurrentLine(int line) { currentLine = line; }
    public static int GetCurrentLine() { return currentLine; }
    public static void SetCounter(int value) { counter = value; }
    public static void SetPrimaryState(int value) { primaryState = value; }
    public static void SetSecondaryState(int value) { secondaryState = value; }
    public static CncMachine.VALUE GetJobCounter() { return jobCounter; }
    public static void SetJobCounter(CncMachine.VALUE value) { jobCounter = value; }

    // Feed and speed override.
    public static CncMachine.VALUE GetFeed() { return feed; }
    public static void SetFeed(CncMachine.VALUE value) { feed = value; }
    public static void ApplySpeed(CncMachine.VALUE value) { overrideSpeed = value; }
    public static CncMachine.VALUE GetOverrideSpeed() { return overrideSpeed; }
    public static CncMachine.VALUE GetSpeedOverride() { return GetOverrideSpeed(); }
    public static bool IsSpeedOverrideActive() { return speedOverrideActive; }
    public static bool IsSpeedOverrideEnabled() { return IsSpeedOverrideActive(); }
    public static bool SpeedOverride() { return IsSpeedOverrideActive(); }
    public static void SetSpeedOverride(bool value) { speedOverrideActive = value; }
    public static CncMachine.VALUE GetAxisSpeed() { return axisSpeed; }
    public static void SetAxisSpeed(CncMachine.VALUE value) { axisSpeed = value; }
    public static CncMachine.VALUE GetTestDepth() { return testDepth; }
    public static void SetTestDepth(CncMachine.VALUE value) { testDepth = value; }

    // Spindle and outputs.
    public static AxisMapper.RotationDirection GetSpindleRotation() { return spindleDirection; }
    public static void SetSpindleRotation(AxisMapper.RotationDirection direction) { spindleDirection = direction; }
    public static AxisMapper.RotationDirection GetSpindleDirection() { return GetSpindleRotation(); }
    public static AxisMapper.RotationDirection GetRotationDirection() { return GetSpindleRotation(); }
    public static double GetSpindle() { return spindle; }
    public static void SetSpindle(double value) { spindle = value; }
    public static double GetDwell() { return dwell; }
    public static void SetDwell(double value) { dwell = value; }
    public static AxisMapper.SwitchState GetOutputOneState() { return outputOne; }
    public static void SetOutputOneState(AxisMapper.SwitchState state) { outputOne = state; }
    public static AxisMapper.SwitchState GetModeOneState() { return GetOutputOneState(); }
    public static AxisMapper.SwitchState GetOutputTwoState() { return outputTwo; }
    public static void SetOutputTwoState(AxisMapper.SwitchState state) { outputTwo = state; }
    public static AxisMapper.SwitchState GetModeTwoState() { return GetOutputTwoState(); }
    public static int GetAuxMask() { return auxMask; }
    public static void SetAuxMask(int mask) { auxMask = mask; }
    public static int GetToolNumber() { return toolNumber; }
    public static void SetToolNumber(int number) { toolNumber = number; }
    public static uint GetAxisMask() { return axisMask; }
    public static void SetAxisMask(uint mask) { axisMask = mask; }

    // Input and status flags.
    public static int GetFlags1() { return flags[0]; }
    public static int GetFlags2() { return flags[1]; }
    public static int GetFlags3() { return flags[2]; }
    public static int GetFlags4() { return flags[3]; }
    public static int GetFlags5() { return flags[4]; }
    public static void SetFlags(int group, int value) { flags[group - 1] = value; }
    public static bool GetFlag1Extra() { return inputs[0]; }
    public static bool GetFlag2Extra() { return inputs[1]; }
    public static bool GetMk1Input1() { return inputs[2]; }
    public static bool GetMk1Input2() { return inputs[3]; }
    public static void SetInput(int index, bool value) { inputs[index] = value; }

    // Controller buffer and packet counts.
    public static int GetBufferFree() { return bufferFree; }
    public static void SetBufferFree(int free) { bufferFree = free; }
    public static int GetFreeBufferCount() { return GetBufferFree(); }
    public static int GetBufferSize() { return bufferSize; }
    public static void SetBufferSize(int size) { bufferSize = size; }
    public static int GetBufferMinimum() { return 10; }
    public static uint GetSentCount() { return sentCount; }
    public static uint GetAckCount() { return ackCount; }
    public static void SetPacketCounts(uint sent, uint acknowledged) { sentCount = sent; ackCount = acknowledged; }
    public static uint GetPendingCount() { return sentCount - ackCount; }
    public static int GetCompletedVertices() { return completedVertices; }
    public static void SetCompletedVertices(int count) { completedVertices = count; }
}
