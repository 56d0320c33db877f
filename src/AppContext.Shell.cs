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


    public static ResourceCatalog Resources() { return GetResourceCatalog(); }

    /// <summary>
    /// The theme is applied once the flat tool-strip renderer is in place (MainForm.ApplyTheme).
    /// </summary>
    public static bool IsThemeApplied()
    {
        return System.Windows.Forms.ToolStripManager.Renderer is ToolStripFlatRenderer;
    }

    /// <summary>
    /// The picture of the report dialog: the program's icon.
    /// </summary>
    public static System.Drawing.Image GetLogo()
    {
        return System.Drawing.SystemIcons.Application.ToBitmap();
    }

    /// <summary>
    /// Programs are written through the program parser, whose header is the post-processing
    /// template.
    /// </summary>
    public static ProgramParser GetPostProcessor()
    {
        return Parser();
    }

    private static readonly FormPlacementStore formStore = new FormPlacementStore();

    public static FormPlacementStore GetDatabase()
    {
        return formStore;
    }

    public static FormPlacement GetFormSizeLocation()
    {
        return FormPlacement.Location | FormPlacement.Size;
    }
}
