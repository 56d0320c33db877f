/// <summary>
/// Union of the core and framebuffer OpenGL error codes plus two extension codes. The two
/// framebuffer names share 0x506, so ToString may return either one.
/// </summary>
internal enum GlErrorCodeExt
{
    OutOfMemory = 0x505,
    TableTooLargeExt = 0x8021,
    StackUnderflow = 0x504,
    InvalidFramebufferOperationExt = 0x506,
    InvalidFramebufferOperation = 0x506,
    NoError = 0,
    InvalidEnum = 0x500,
    InvalidValue = 0x501,
    InvalidOperation = 0x502,
    StackOverflow = 0x503,
    TextureTooLargeExt = 0x8065
}
