using System.IO;

/// <summary>
/// Controller command files: the binary export writes the 64-byte controller packets through
/// XorBinaryWriter and the command-file import reads them back through XorBinaryReader. Every
/// byte is XORed with one mask, so a file is not read as plain packets by mistake.
/// </summary>
internal static class XorMask
{
	internal const byte Value = 0xA5;

	internal static byte[] Apply(byte[] buffer, int index, int count)
	{
		byte[] result = new byte[count];
		for (int i = 0; i < count; i++)
		{
			result[i] = (byte)(buffer[index + i] ^ Value);
		}
		return result;
	}
}

public sealed class XorBinaryWriter : BinaryWriter
{
	public XorBinaryWriter(Stream output) : base(output)
	{
	}

	public override void Write(byte value)
	{
		base.Write((byte)(value ^ XorMask.Value));
	}

	public override void Write(byte[] buffer)
	{
		base.Write(XorMask.Apply(buffer, 0, buffer.Length));
	}

	public override void Write(byte[] buffer, int index, int count)
	{
		base.Write(XorMask.Apply(buffer, index, count));
	}
}

public sealed class XorBinaryReader : BinaryReader
{
	public XorBinaryReader(Stream input) : base(input)
	{
	}

	public override byte ReadByte()
	{
		return (byte)(base.ReadByte() ^ XorMask.Value);
	}

	public override byte[] ReadBytes(int count)
	{
		byte[] read = base.ReadBytes(count);
		return XorMask.Apply(read, 0, read.Length);
	}
}
