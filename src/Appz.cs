/// <summary>
/// WMI class and property names the diagnostics window reads for its header: the processor
/// (name, cores) and the operating system (caption, version, memory, machine name, architecture,
/// service pack).
/// </summary>
public static class Appz
{
    public const string FIZX = "Win32_Processor";
    public const string SlashP = "Name";
    public const string FIZY = "NumberOfCores";
    public const string SlashOption = "Win32_OperatingSystem";
    public const string Image1 = "Caption";
    public const string SlashS = "Version";
    public const string DataPath = "TotalVisibleMemorySize";
    public const string ExPath = "FreePhysicalMemory";
    public const string MachinePath = "CSName";
    public const string ToolPath = "OSArchitecture";
    public const string PlugPath = "ServicePackMajorVersion";
    public const string PlugHelpPath = "ServicePackMinorVersion";
}
