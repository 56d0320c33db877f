public static partial class AppContext
{
    // Names the dialogs use for members written elsewhere.
    public static MachineSetup GetInstance() { return GetMachineSetup(); }
}
