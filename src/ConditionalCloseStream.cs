/*
 * Wraps another stream and forwards every read, write, seek, length, position and flush call
 * straight to it. One flag, set at construction or later through SetCloseBase, decides whether
 * closing the wrapper also closes the wrapped stream.
 */
using System.IO;

public sealed class ConditionalCloseStream : Stream
{
	private readonly Stream innerStream;

	/// <summary>
	/// Starts false, so the one-argument constructor gives a wrapper whose Close leaves the inner
	/// stream open.
	/// </summary>
	private bool closeBase;

	public ConditionalCloseStream(Stream stream)
	{
		innerStream = stream;
	}

	public ConditionalCloseStream(Stream stream, bool closeBaseStream)
	{
		innerStream = stream;
		closeBase = closeBaseStream;
	}

	public bool ShouldCloseBase()
	{
		return closeBase;
	}

	public void SetCloseBase(bool value)
	{
		closeBase = value;
	}

	public override void Close()
	{
		// With the flag off nothing is closed, neither the inner stream nor this wrapper, so both
		// stay usable.
		if (ShouldCloseBase())
		{
			innerStream.Close();
			base.Close();
		}
	}

	public override bool CanRead => innerStream.CanRead;

	public override bool CanSeek => innerStream.CanSeek;

	public override bool CanWrite => innerStream.CanWrite;

	public override long Length => innerStream.Length;

	public override long Position
	{
		get
		{
			return innerStream.Position;
		}
		set
		{
			innerStream.Position = value;
		}
	}

	public override void Flush()
	{
		innerStream.Flush();
	}

	public override int Read(byte[] array, int offset, int count)
	{
		return innerStream.Read(array, offset, count);
	}

	public override int ReadByte()
	{
		return innerStream.ReadByte();
	}

	public override long Seek(long offset, SeekOrigin origin)
	{
		return innerStream.Seek(offset, origin);
	}

	public override void SetLength(long value)
	{
		innerStream.SetLength(value);
	}

	public override void Write(byte[] array, int offset, int count)
	{
		innerStream.Write(array, offset, count);
	}

	public override void WriteByte(byte value)
	{
		innerStream.WriteByte(value);
	}

	protected override void Dispose(bool disposing)
	{
		// Stream.Dispose() goes through Close, so disposing the wrapper follows the same flag.
		base.Dispose(disposing);
	}
}
