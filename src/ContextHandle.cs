/// <summary>
/// The GL enumeration parameter type of the native entry points (a 32-bit GLenum value).
/// </summary>
internal enum ContextHandle
{
}
