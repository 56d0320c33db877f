/// <summary>
/// Name prefixes of the program's embedded resources.
/// </summary>
internal static class FileName
{
    /// <summary>The packed, encrypted MK2 firmware image.</summary>
    public const string exMK2Logo = "exMK2Logo";

    /// <summary>The packed, encrypted MK1 firmware image (Microchip HID bootloader).</summary>
    public const string exMK1Logo = "exMK1Logo";
}
