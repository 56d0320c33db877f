using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CncMachine.Tests")]

/// <summary>
/// The device services: the motion controller, the event hub, the HID connection to the board
/// and the job sequencer.
/// </summary>
internal static partial class AppContext
{
    private static readonly EventHub eventHub = new EventHub();
    private static readonly UsbLink connection = new UsbLink();
    private static readonly MachineController controller = new MachineController();
    private static readonly MotionSequencer sequencer = new MotionSequencer();

    public static MachineController GetController() { return controller; }
    public static MachineController GetDevice() { return GetController(); }
    public static MachineController GetMachine() { return GetController(); }
    public static MachineController Machine() { return GetController(); }
    public static MachineController Hub() { return GetController(); }
    public static MachineController Instance() { return GetController(); }
    public static MachineController zhd() { return GetController(); }

    public static EventHub GetEventHub() { return eventHub; }
    public static EventHub Events() { return GetEventHub(); }

    public static UsbLink GetConnection() { return connection; }
    public static UsbLink Connection() { return GetConnection(); }
    public static UsbLink zhc() { return GetConnection(); }

    public static bool IsConnected() { return GetController().IsConnected(); }

    public static MotionSequencer GetSequencer() { return sequencer; }
    public static MotionSequencer Sequencer() { return GetSequencer(); }
}
