/// <summary>
/// Accepts count bytes of buffer starting at offset, in the Stream.Write argument order.
/// </summary>
public interface IByteSink
{
    void Write(byte[] buffer, int offset, int count);
}
