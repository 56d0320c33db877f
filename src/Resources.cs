/// <summary>Texts of the packet log lines.</summary>
internal static class Resources
{
    public const string LANG_VALUE = "Value: ";
    public const string LANG_FORMAT = "0.000";
}
