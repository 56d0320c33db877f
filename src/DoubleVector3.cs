using System;
using System.Runtime.InteropServices;

/// <summary>
/// Three doubles (OpenTK Vector3d).
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential)]
internal struct DoubleVector3 : IEquatable<DoubleVector3>
{
	public double X;
	public double Y;
	public double Z;

	public static readonly DoubleVector3 UnitX = new DoubleVector3(1d, 0d, 0d);

	public DoubleVector3(double x, double y, double z)
	{
		this.X = x;
		this.Y = y;
		this.Z = z;
	}


	public double LengthSquared()
	{
		return this.X * this.X + this.Y * this.Y + this.Z * this.Z;
	}

	public void Normalize()
	{
		double scale = 1d / Math.Sqrt(this.LengthSquared());
		this.X *= scale;
		this.Y *= scale;
		this.Z *= scale;
	}

	public static double Dot(DoubleVector3 left, DoubleVector3 right)
	{
		return left.X * right.X + left.Y * right.Y + left.Z * right.Z;
	}

	public static DoubleVector3 Cross(DoubleVector3 left, DoubleVector3 right)
	{
		return new DoubleVector3(left.Y * right.Z - left.Z * right.Y, left.Z * right.X - left.X * right.Z, left.X * right.Y - left.Y * right.X);
	}


	public static DoubleVector3 operator +(DoubleVector3 a, DoubleVector3 b)
	{
		return new DoubleVector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
	}

	public static DoubleVector3 operator -(DoubleVector3 a, DoubleVector3 b)
	{
		return new DoubleVector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
	}

	public static DoubleVector3 operator -(DoubleVector3 v)
	{
		return new DoubleVector3(-v.X, -v.Y, -v.Z);
	}

	public static DoubleVector3 operator *(DoubleVector3 v, double scale)
	{
		return new DoubleVector3(v.X * scale, v.Y * scale, v.Z * scale);
	}

	public static DoubleVector3 operator *(double scale, DoubleVector3 v)
	{
		return new DoubleVector3(v.X * scale, v.Y * scale, v.Z * scale);
	}

	public static DoubleVector3 operator /(DoubleVector3 v, double scale)
	{
		double mult = 1d / scale;
		return new DoubleVector3(v.X * mult, v.Y * mult, v.Z * mult);
	}

	public static bool operator ==(DoubleVector3 a, DoubleVector3 b)
	{
		return a.Equals(b);
	}

	public static bool operator !=(DoubleVector3 a, DoubleVector3 b)
	{
		return !a.Equals(b);
	}

	public bool Equals(DoubleVector3 other)
	{
		return this.X == other.X && this.Y == other.Y && this.Z == other.Z;
	}

	public override bool Equals(object obj)
	{
		return obj is DoubleVector3 && this.Equals((DoubleVector3)obj);
	}

	public override int GetHashCode()
	{
		return this.X.GetHashCode() ^ this.Y.GetHashCode() ^ this.Z.GetHashCode();
	}

	public override string ToString()
	{
		return String.Format("({0}, {1}, {2})", this.X, this.Y, this.Z);
	}
}

/// <summary>
/// Four doubles (OpenTK Vector4d). W = W (the angle of an axis-angle pair), GetXyz()/SetXyz() get and
/// set X/Y/Z (the axis).
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential)]
internal struct DoublePoint4
{
	public double X;
	public double Y;
	public double Z;
	public double W;

	public DoublePoint4(double x, double y, double z, double w)
	{
		this.X = x;
		this.Y = y;
		this.Z = z;
		this.W = w;
	}


	public DoubleVector3 GetXyz()
	{
		return new DoubleVector3(this.X, this.Y, this.Z);
	}

	public void SetXyz(DoubleVector3 value)
	{
		this.X = value.X;
		this.Y = value.Y;
		this.Z = value.Z;
	}
}

/// <summary>
/// Four floats (OpenTK Vector4). As an axis-angle result X/Y/Z hold the axis and W (Angle) the
/// angle in radians.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential)]
internal struct AxisAngleResult
{
	public float X;
	public float Y;
	public float Z;
	public float W;

	public AxisAngleResult(float x, float y, float z, float w)
	{
		this.X = x;
		this.Y = y;
		this.Z = z;
		this.W = w;
	}

	public float Angle { get { return this.W; } set { this.W = value; } }

	public Vector3 GetAxis()
	{
		return new Vector3(this.X, this.Y, this.Z);
	}

	public void SetAxis(Vector3 value)
	{
		this.X = value.X;
		this.Y = value.Y;
		this.Z = value.Z;
	}
}
