/*
 * Four bytes kept as fields, convertible to a uint or a separated text form.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

internal struct ByteQuad2
{
	public byte First;

	public byte Second;

	public byte Third;

	public byte Fourth;

	/// <param name="bytes"></param>
	public ByteQuad2(byte[] bytes)
	{
		// Reads only indexes 0 to 3, so a shorter array throws IndexOutOfRangeException.
		this.First = bytes[0];
		this.Second = bytes[1];
		this.Third = bytes[2];
		this.Fourth = bytes[3];
	}

	/// <returns></returns>
	public uint ToUInt()
	{
		byte[] bytes = new byte[]
		{
			this.First,
			this.Second,
			this.Third,
			this.Fourth
		};
		// BitConverter follows machine byte order, and on little-endian First is the lowest byte:
		// {1, 0, 0, 0} gives 1.
		return BitConverter.ToUInt32(bytes, 0);
	}

	/// <returns></returns>
	public override string ToString()
	{
		return string.Concat(new object[]
		{
			this.First,
			StringTable.Get(1491411775),
			this.Second,
			StringTable.Get(1491411775),
			this.Third,
			StringTable.Get(1491411775),
			this.Fourth
		});
	}
}
