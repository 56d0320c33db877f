/// <summary>
/// A native structure held inside NativeContextState; nothing reads its fields, so its layout is not known.
/// </summary>
internal struct js
{
}
