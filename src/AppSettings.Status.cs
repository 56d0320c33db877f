/// <summary>
/// Status values the controller reports that the main window's status line, the log window and
/// the run display read. Plain static state: status parsing sets them, the program reads them.
/// </summary>
public static partial class AppSettings
{
    private static int timerFrequency = 1000000;
    private static uint frequencyDivisor = 1;
    private static int runCount;
    private static int cpuLoad;
    private static int cpuLoadPeak;
    private static int messageCount;
    private static int pendingJob;
    private static bool busyFlag;
    private static bool holdFlag;
    private static bool limitFlag;
    private static bool probeFlag;
    private static bool feedTimeFlag;
    private static bool bootFlag;
    private static bool checksumFlag;
    private static bool spindleChecksumFlag;
    private static double elapsed;
    private static double cycleTime;
    private static uint delayTicks;
    private static int spindleHigh;
    private static int spindleLow;
    private static uint checksum;
    private static uint spindleChecksum;
    private static int changeCount;
    private static uint queuedMoves;
    private static int inputWord1;
    private static int inputWord2;
    private static int rotationX;
    private static int rotationA;
    private static int spindleSpeed;
    private static int statusRequest;

    /// <summary>Controller step timer frequency in Hz.</summary>
    public static int GetTimerFrequency() { return timerFrequency; }
    public static void SetTimerFrequency(int frequency) { timerFrequency = frequency; }
    public static int HardwareFrequency() { return GetTimerFrequency(); }
    public static int GetJogResolution() { return GetTimerFrequency(); }
    public static uint GetFrequencyDivisor() { return frequencyDivisor; }
    public static void SetFrequencyDivisor(uint divisor) { frequencyDivisor = divisor; }

    /// <summary>Asks for a fresh status report on the next poll.</summary>
    public static void RequestStatus(int kind) { statusRequest = kind; }
    public static int GetStatusRequest() { return statusRequest; }

    public static int GetRunCount() { return runCount; }
    public static void SetRunCount(int value) { runCount = value; }
    public static int GetCpuLoad() { return cpuLoad; }
    public static void SetCpuLoad(int value) { cpuLoad = value; }
    public static int GetCpuLoadPeak() { return cpuLoadPeak; }
    public static void SetCpuLoadPeak(int value) { cpuLoadPeak = value; }
    public static int GetMessageCount() { return messageCount; }
    public static void SetMessageCount(int value) { messageCount = value; }
    public static int GetPendingJob() { return pendingJob; }
    public static void SetPendingJob(int value) { pendingJob = value; }
    public static bool GetBusyFlag() { return busyFlag; }
    public static void SetBusyFlag(bool value) { busyFlag = value; }
    public static bool GetHoldFlag() { return holdFlag; }
    public static void SetHoldFlag(bool value) { holdFlag = value; }
    public static bool GetLimitFlag() { return limitFlag; }
    public static void SetLimitFlag(bool value) { limitFlag = value; }
    public static bool GetProbeFlag() { return probeFlag; }
    public static void SetProbeFlag(bool value) { probeFlag = value; }
    public static bool GetFeedTimeFlag() { return feedTimeFlag; }
    public static void SetFeedTimeFlag(bool value) { feedTimeFlag = value; }
    public static double GetElapsed() { return elapsed; }
    public static void SetElapsed(double value) { elapsed = value; }
    public static bool GetBootFlag() { return bootFlag; }
    public static void SetBootFlag(bool value) { bootFlag = value; }
    public static uint GetDelayTicks() { return delayTicks; }
    public static void SetDelayTicks(uint value) { delayTicks = value; }
    public static double GetCycleTime() { return cycleTime; }
    public static void SetCycleTime(double value) { cycleTime = value; }
    public static int GetSpindleHigh() { return spindleHigh; }
    public static void SetSpindleHigh(int value) { spindleHigh = value; }
    public static int GetSpindleLow() { return spindleLow; }
    public static void SetSpindleLow(int value) { spindleLow = value; }
    public static uint GetChecksum() { return checksum; }
    public static void SetChecksum(uint value) { checksum = value; }
    public static bool GetChecksumFlag() { return checksumFlag; }
    public static void SetChecksumFlag(bool value) { checksumFlag = value; }
    public static int GetChangeCount() { return changeCount; }
    public static void SetChangeCount(int value) { changeCount = value; }
    public static uint GetSpindleChecksum() { return spindleChecksum; }
    public static void SetSpindleChecksum(uint value) { spindleChecksum = value; }
    public static bool GetSpindleChecksumFlag() { return spindleChecksumFlag; }
    public static void SetSpindleChecksumFlag(bool value) { spindleChecksumFlag = value; }
    public static uint GetQueuedMoves() { return queuedMoves; }
    public static void SetQueuedMoves(uint value) { queuedMoves = value; }
    public static int GetInputWord1() { return inputWord1; }
    public static void SetInputWord1(int value) { inputWord1 = value; }
    public static int GetInputWord2() { return inputWord2; }
    public static void SetInputWord2(int value) { inputWord2 = value; }
    public static int GetRotationX() { return rotationX; }
    public static void SetRotationX(int value) { rotationX = value; }
    public static int GetRotationA() { return rotationA; }
    public static void SetRotationA(int value) { rotationA = value; }
    public static int GetSpindleSpeed() { return spindleSpeed; }
    public static void SetSpindleSpeed(int value) { spindleSpeed = value; }
}
