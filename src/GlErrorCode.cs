/// <summary>
/// OpenGL error codes, with NoError as zero and the errors from 0x500 to 0x505.
/// </summary>
internal enum GlErrorCode
{
    StackUnderflow = 0x504,
    OutOfMemory = 0x505,
    NoError = 0,
    InvalidEnum = 0x500,
    InvalidValue = 0x501,
    InvalidOperation = 0x502,
    StackOverflow = 0x503
}
