public static partial class AppContext
{
    private static readonly ResourceCatalog resourceCatalog = new ResourceCatalog();

    /// <summary>
    /// The language tables that captions and messages are translated through.
    /// </summary>
    public static ResourceCatalog GetResourceCatalog()
    {
        return resourceCatalog;
    }

    public static ResourceCatalog zgw() { return GetResourceCatalog(); }
    public static ResourceCatalog GetTranslator() { return GetResourceCatalog(); }
    public static ResourceCatalog GetLanguage() { return GetResourceCatalog(); }
    public static ResourceCatalog GetLocalizer() { return GetResourceCatalog(); }
    public static ResourceCatalog Languages() { return GetResourceCatalog(); }

    private static readonly MachineSetup machineSetup = new MachineSetup();

    /// <summary>
    /// Reference points, work offsets and the active tool of the machine.
    /// </summary>
    public static MachineSetup GetMachineSetup()
    {
        return machineSetup;
    }

    public static MachineSetup zhh() { return GetMachineSetup(); }
}
