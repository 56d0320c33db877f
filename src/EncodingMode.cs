/// <summary>
/// How a program is to be read (the text encoding, or read fully before parsing) and, after
/// loading, which kind of file it turned out to be.
/// </summary>
public enum EncodingMode
{
    Default = 0,
    Utf8,
    Unicode,
    BigEndianUnicode,
    ReadAllFileBeforeParse,
    Binary,
    NC,
    DXF,
    Error
}
