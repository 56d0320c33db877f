using System;
using System.Runtime.InteropServices;

/// <summary>
/// Two floats (OpenTK-style Vector2): texture coordinates (U/V) and the 2D points of the Bezier
/// curves. U/V forward to X/Y.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential)]
internal struct TexCoord : IEquatable<TexCoord>
{
	public float X;
	public float Y;

	public static readonly TexCoord Zero = new TexCoord(0f, 0f);

	public TexCoord(float x, float y)
	{
		this.X = x;
		this.Y = y;
	}

	public float U { get { return this.X; } set { this.X = value; } }
	public float V { get { return this.Y; } set { this.Y = value; } }

	public float Length()
	{
		return (float)Math.Sqrt(this.X * this.X + this.Y * this.Y);
	}

	public TexCoord Normalized()
	{
		float scale = 1f / this.Length();
		return new TexCoord(this.X * scale, this.Y * scale);
	}

	/// <summary>
	/// The vector turned a quarter clockwise (OpenTK's PerpendicularRight): (x, y) gives (y, -x).
	/// </summary>
	public static TexCoord Perpendicular(TexCoord v)
	{
		return new TexCoord(v.Y, -v.X);
	}

	public static void Lerp(ref TexCoord a, ref TexCoord b, float blend, out TexCoord result)
	{
		result = new TexCoord(blend * (b.X - a.X) + a.X, blend * (b.Y - a.Y) + a.Y);
	}

	public static TexCoord operator +(TexCoord a, TexCoord b)
	{
		return new TexCoord(a.X + b.X, a.Y + b.Y);
	}

	public static TexCoord operator -(TexCoord a, TexCoord b)
	{
		return new TexCoord(a.X - b.X, a.Y - b.Y);
	}

	public static TexCoord operator *(TexCoord v, float scale)
	{
		return new TexCoord(v.X * scale, v.Y * scale);
	}

	public static bool operator ==(TexCoord a, TexCoord b)
	{
		return a.Equals(b);
	}

	public static bool operator !=(TexCoord a, TexCoord b)
	{
		return !a.Equals(b);
	}

	public bool Equals(TexCoord other)
	{
		return this.X == other.X && this.Y == other.Y;
	}

	public override bool Equals(object obj)
	{
		return obj is TexCoord && this.Equals((TexCoord)obj);
	}

	public override int GetHashCode()
	{
		return this.X.GetHashCode() ^ this.Y.GetHashCode();
	}

	public override string ToString()
	{
		return String.Format("({0}, {1})", this.X, this.Y);
	}
}
