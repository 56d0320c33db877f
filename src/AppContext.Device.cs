/// <summary>
/// The device services: the motion controller, the event hub, the HID connection to the board
/// and the job sequencer.
/// </summary>
static partial class AppContext
{
    private static readonly EventHub eventHub = new EventHub();
    private static readonly UsbLink connection = new UsbLink();
    private static readonly MachineController controller = new MachineController();
    private static readonly MotionSequencer sequencer = new MotionSequencer();

    internal static MachineController GetController() { return controller; }
    internal static MachineController GetDevice() { return GetController(); }
    internal static MachineController GetMachine() { return GetController(); }
    internal static MachineController Machine() { return GetController(); }
    internal static MachineController Hub() { return GetController(); }
    internal static MachineController Instance() { return GetController(); }

    internal static EventHub GetEventHub() { return eventHub; }
    internal static EventHub Events() { return GetEventHub(); }

    internal static UsbLink GetConnection() { return connection; }
    internal static UsbLink Connection() { return GetConnection(); }

    internal static bool IsConnected() { return GetController().IsConnected(); }

    internal static MotionSequencer GetSequencer() { return sequencer; }
    internal static MotionSequencer Sequencer() { return GetSequencer(); }
}
