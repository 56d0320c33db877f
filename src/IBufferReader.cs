/// <summary>
/// Takes a short and a byte range of a buffer and returns an IByteSink.
/// </summary>
internal interface IBufferReader
{
    IByteSink Read(short s, byte[] buffer, int offset, int count);
}
