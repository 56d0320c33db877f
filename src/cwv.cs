/// <summary>
/// A native structure held inside NativeContextState and BufferPair; nothing reads its fields, so its layout is not known.
/// </summary>
internal struct cwv
{
}
