/// <summary>
/// OpenGL error codes including framebuffer 0x506, without the stack overflow and underflow codes.
/// </summary>
internal enum GlFramebufferErrorCode
{
    InvalidFramebufferOperation = 0x506,
    NoError = 0,
    InvalidEnum = 0x500,
    InvalidValue = 0x501,
    InvalidOperation = 0x502,
    OutOfMemory = 0x505
}
