using System;
using System.IO;
using System.Runtime.Serialization;

/// <summary>
/// 16-bit half-precision float (OpenTK Half: 1 sign, 5 exponent, 10 mantissa bits), as stored in
/// the packed vectors.
/// </summary>
[Serializable]
internal struct FixedNumber : IEquatable<FixedNumber>, ISerializable
{
	private ushort bits;

	public static readonly float MaxValue = 65504f;

	public FixedNumber(float f)
	{
		this.bits = SingleToHalf(BitConverter.ToInt32(BitConverter.GetBytes(f), 0));
	}

	/// <summary>
	/// With throwOnError set, values the half cannot hold (out of range, NaN, infinity) throw.
	/// </summary>
	public FixedNumber(float f, bool throwOnError)
		: this(f)
	{
		if (throwOnError)
		{
			if (f > MaxValue || f < -MaxValue || float.IsNaN(f) || float.IsInfinity(f))
			{
				throw new ArithmeticException("Half: value out of range: " + f);
			}
		}
	}

	public FixedNumber(double d)
		: this((float)d)
	{
	}

	public FixedNumber(double d, bool throwOnError)
		: this((float)d, throwOnError)
	{
	}

	public FixedNumber(SerializationInfo info, StreamingContext context)
	{
		this.bits = (ushort)info.GetValue("bits", typeof(ushort));
	}

	public void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		info.AddValue("bits", this.bits);
	}

	public float ToSingle()
	{
		return BitConverter.ToSingle(BitConverter.GetBytes(HalfToFloat(this.bits)), 0);
	}

	public float ToFloat()
	{
		return this.ToSingle();
	}

	private static ushort SingleToHalf(int si32)
	{
		int sign = (si32 >> 16) & 0x00008000;
		int exponent = ((si32 >> 23) & 0x000000ff) - (127 - 15);
		int mantissa = si32 & 0x007fffff;
		if (exponent <= 0)
		{
			// Too small for a normal half: a denormal, or zero below 2^-24.
			if (exponent < -10)
			{
				return (ushort)sign;
			}
			mantissa = mantissa | 0x00800000;
			int t = 14 - exponent;
			int a = (1 << (t - 1)) - 1;
			int b = (mantissa >> t) & 1;
			mantissa = (mantissa + a + b) >> t;
			return (ushort)(sign | mantissa);
		}
		if (exponent == 0xff - (127 - 15))
		{
			if (mantissa == 0)
			{
				return (ushort)(sign | 0x7c00);
			}
			mantissa >>= 13;
			return (ushort)(sign | 0x7c00 | mantissa | ((mantissa == 0) ? 1 : 0));
		}
		// Round to nearest even.
		mantissa = mantissa + 0x00000fff + ((mantissa >> 13) & 1);
		if ((mantissa & 0x00800000) != 0)
		{
			mantissa = 0;
			exponent += 1;
		}
		if (exponent > 30)
		{
			throw new ArithmeticException("Half: Hardware floating-point overflow.");
		}
		return (ushort)(sign | (exponent << 10) | (mantissa >> 13));
	}

	private static int HalfToFloat(ushort ui16)
	{
		int sign = (ui16 >> 15) & 0x00000001;
		int exponent = (ui16 >> 10) & 0x0000001f;
		int mantissa = ui16 & 0x000003ff;
		if (exponent == 0)
		{
			if (mantissa == 0)
			{
				return sign << 31;
			}
			while ((mantissa & 0x00000400) == 0)
			{
				mantissa <<= 1;
				exponent -= 1;
			}
			exponent += 1;
			mantissa &= ~0x00000400;
		}
		else if (exponent == 31)
		{
			return (sign << 31) | 0x7f800000 | (mantissa << 13);
		}
		exponent = exponent + (127 - 15);
		mantissa = mantissa << 13;
		return (sign << 31) | (exponent << 23) | mantissa;
	}

	public static explicit operator FixedNumber(float f)
	{
		return new FixedNumber(f);
	}

	public static explicit operator FixedNumber(double d)
	{
		return new FixedNumber(d);
	}

	public static implicit operator float(FixedNumber h)
	{
		return h.ToSingle();
	}

	public static implicit operator double(FixedNumber h)
	{
		return (double)h.ToSingle();
	}

	public void Read(BinaryReader reader)
	{
		this.bits = reader.ReadUInt16();
	}

	public void Write(BinaryWriter writer)
	{
		writer.Write(this.bits);
	}

	public static byte[] GetBytes(FixedNumber h)
	{
		return BitConverter.GetBytes(h.bits);
	}

	public static byte[] ToBytes(FixedNumber h)
	{
		return GetBytes(h);
	}

	public static FixedNumber FromBytes(byte[] value, int startIndex)
	{
		FixedNumber h;
		h.bits = BitConverter.ToUInt16(value, startIndex);
		return h;
	}

	public bool Equals(FixedNumber other)
	{
		return this.bits == other.bits;
	}

	public override bool Equals(object obj)
	{
		return obj is FixedNumber && this.Equals((FixedNumber)obj);
	}

	public override int GetHashCode()
	{
		return this.bits.GetHashCode();
	}

	public override string ToString()
	{
		return this.ToSingle().ToString();
	}
}

/// <summary>
/// Two half floats (OpenTK Vector2h); Start/End name X/Y where a pair is read as an interval.
/// </summary>
[Serializable]
internal struct Interval
{
	public FixedNumber X;
	public FixedNumber Y;

	public Interval(FixedNumber x, FixedNumber y)
	{
		this.X = x;
		this.Y = y;
	}

	public FixedNumber Start { get { return this.X; } set { this.X = value; } }
	public FixedNumber End { get { return this.Y; } set { this.Y = value; } }
}
