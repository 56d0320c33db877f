/// <summary>
/// ZIP entry compression method codes, where Stored (zero) means no compression.
/// </summary>
public enum ZipCompressionMethod
{
    WinZipAES = 0x63,
    BZip2 = 0xb,
    Deflated = 0x8,
    Stored = 0x0,
    Deflate64 = 0x9
}
