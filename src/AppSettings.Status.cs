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

    public static int jpb() { return runCount; }
    public static void jpb(int value) { runCount = value; }
    public static int jpc() { return cpuLoad; }
    public static void jpc(int value) { cpuLoad = value; }
    public static int jpd() { return cpuLoadPeak; }
    public static void jpd(int value) { cpuLoadPeak = value; }
    public static int jpp() { return messageCount; }
    public static void jpp(int value) { messageCount = value; }
    public static int jqk() { return pendingJob; }
    public static void jqk(int value) { pendingJob = value; }
    public static bool jqn() { return busyFlag; }
    public static void jqn(bool value) { busyFlag = value; }
    public static bool jqo() { return holdFlag; }
    public static void jqo(bool value) { holdFlag = value; }
    public static bool jqp() { return limitFlag; }
    public static void jqp(bool value) { limitFlag = value; }
    public static bool jqq() { return probeFlag; }
    public static void jqq(bool value) { probeFlag = value; }
    public static bool jqr() { return feedTimeFlag; }
    public static void jqr(bool value) { feedTimeFlag = value; }
    public static double xuy() { return elapsed; }
    public static void xuy(double value) { elapsed = value; }
    public static bool xva() { return bootFlag; }
    public static void xva(bool value) { bootFlag = value; }
    public static uint xvf() { return delayTicks; }
    public static void xvf(uint value) { delayTicks = value; }
    public static double xvl() { return cycleTime; }
    public static void xvl(double value) { cycleTime = value; }
    public static int xvm() { return spindleHigh; }
    public static void xvm(int value) { spindleHigh = value; }
    public static int xvn() { return spindleLow; }
    public static void xvn(int value) { spindleLow = value; }
    public static uint xvt() { return checksum; }
    public static void xvt(uint value) { checksum = value; }
    public static bool xvx() { return checksumFlag; }
    public static void xvx(bool value) { checksumFlag = value; }
    public static int xvy() { return changeCount; }
    public static void xvy(int value) { changeCount = value; }
    public static uint xwb() { return spindleChecksum; }
    public static void xwb(uint value) { spindleChecksum = value; }
    public static bool xxb() { return spindleChecksumFlag; }
    public static void xxb(bool value) { spindleChecksumFlag = value; }
    public static uint xwe() { return queuedMoves; }
    public static void xwe(uint value) { queuedMoves = value; }
    public static int xwg() { return inputWord1; }
    public static void xwg(int value) { inputWord1 = value; }
    public static int xwi() { return inputWord2; }
    public static void xwi(int value) { inputWord2 = value; }
    public static int xwq() { return rotationX; }
    public static void xwq(int value) { rotationX = value; }
    public static int xwo() { return rotationA; }
    public static void xwo(int value) { rotationA = value; }
    public static int xxs() { return spindleSpeed; }
    public static void xxs(int value) { spindleSpeed = value; }
}
