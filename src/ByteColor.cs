/// <summary>
/// A vertex colour for glColor4ub: red, green, blue and alpha bytes, unpacked from the packed
/// colour the toolpath vertices carry (red in the low byte, alpha in the top byte).
/// </summary>
internal struct ByteColor
{
	public byte R;
	public byte G;
	public byte B;
	public byte A;

	public ByteColor(uint packed)
	{
		this.R = (byte)(packed & 0xFF);
		this.G = (byte)((packed >> 8) & 0xFF);
		this.B = (byte)((packed >> 16) & 0xFF);
		this.A = (byte)(packed >> 24);
	}
}
