using System;
using System.Runtime.InteropServices;

/// <summary>
/// Three floats (12 bytes, the layout the GL vertex formats rely on): OpenTK-style vector with the
/// project's degree rotations. The lower-case names forward to X/Y/Z.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential)]
internal partial struct Vector3 : IEquatable<Vector3>
{
	public float X;
	public float Y;
	public float Z;

	public static readonly Vector3 Zero = new Vector3(0f, 0f, 0f);
	public static readonly Vector3 UnitX = new Vector3(1f, 0f, 0f);
	public static readonly Vector3 UnitY = new Vector3(0f, 1f, 0f);
	public static readonly Vector3 UnitZ = new Vector3(0f, 0f, 1f);

	public Vector3(float x, float y, float z)
	{
		this.X = x;
		this.Y = y;
		this.Z = z;
	}

	public Vector3(double x, double y, double z)
	{
		this.X = (float)x;
		this.Y = (float)y;
		this.Z = (float)z;
	}

	public float x { get { return this.X; } set { this.X = value; } }
	public float y { get { return this.Y; } set { this.Y = value; } }
	public float z { get { return this.Z; } set { this.Z = value; } }

	public float GetSumOfSquares()
	{
		return this.X * this.X + this.Y * this.Y + this.Z * this.Z;
	}

	public float Length()
	{
		return (float)Math.Sqrt(this.GetSumOfSquares());
	}

	public void Normalize()
	{
		float scale = 1f / this.Length();
		this.X *= scale;
		this.Y *= scale;
		this.Z *= scale;
	}

	public static Vector3 Add(Vector3 a, Vector3 b)
	{
		return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
	}

	public static void Add(ref Vector3 a, ref Vector3 b, out Vector3 result)
	{
		result = new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
	}

	public static void Sub(ref Vector3 a, ref Vector3 b, out Vector3 result)
	{
		result = new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
	}

	public static Vector3 Multiply(Vector3 vector, float scale)
	{
		return new Vector3(vector.X * scale, vector.Y * scale, vector.Z * scale);
	}

	public static void Scale(ref Vector3 vector, float scale, out Vector3 result)
	{
		result = new Vector3(vector.X * scale, vector.Y * scale, vector.Z * scale);
	}

	public static void Lerp(ref Vector3 a, ref Vector3 b, float blend, out Vector3 result)
	{
		result = new Vector3(blend * (b.X - a.X) + a.X, blend * (b.Y - a.Y) + a.Y, blend * (b.Z - a.Z) + a.Z);
	}

	public static float Dot(Vector3 left, Vector3 right)
	{
		return left.X * right.X + left.Y * right.Y + left.Z * right.Z;
	}

	public static void Dot(ref Vector3 left, ref Vector3 right, out float result)
	{
		result = left.X * right.X + left.Y * right.Y + left.Z * right.Z;
	}

	public static Vector3 Cross(Vector3 left, Vector3 right)
	{
		return new Vector3(left.Y * right.Z - left.Z * right.Y, left.Z * right.X - left.X * right.Z, left.X * right.Y - left.Y * right.X);
	}

	/// <summary>
	/// The point (w = 1) times the matrix, row-vector convention like the GL matrices.
	/// </summary>
	public static Vector3 Transform(Vector3 vec, AxisAngle mat)
	{
		return new Vector3(vec.X * mat.M11 + vec.Y * mat.M21 + vec.Z * mat.M31 + mat.M41, vec.X * mat.M12 + vec.Y * mat.M22 + vec.Z * mat.M32 + mat.M42, vec.X * mat.M13 + vec.Y * mat.M23 + vec.Z * mat.M33 + mat.M43);
	}

	/// <summary>
	/// Rotations by degrees. Each turns its pair of coordinates (a, b) into
	/// (a cos + b sin, -a sin + b cos), so RotateX and RotateZ turn clockwise and RotateY
	/// counter-clockwise seen from the positive axis: RotateX(v, -a), RotateY(v, a) and
	/// RotateZ(v, -a) turn the way the view matrix's AxisAngle.CreateRotationX/Y/Z(a) do, which is
	/// what CenterOnTool and SetPosition rely on to undo the view rotation.
	/// </summary>
	public static Vector3 RotateX(Vector3 v, double degrees)
	{
		double a = degrees * Math.PI / 180.0;
		double c = Math.Cos(a), s = Math.Sin(a);
		return new Vector3(v.X, v.Y * c + v.Z * s, -v.Y * s + v.Z * c);
	}

	public static Vector3 RotateY(Vector3 v, double degrees)
	{
		double a = degrees * Math.PI / 180.0;
		double c = Math.Cos(a), s = Math.Sin(a);
		return new Vector3(v.X * c + v.Z * s, v.Y, -v.X * s + v.Z * c);
	}

	public static Vector3 RotateZ(Vector3 v, double degrees)
	{
		double a = degrees * Math.PI / 180.0;
		double c = Math.Cos(a), s = Math.Sin(a);
		return new Vector3(v.X * c + v.Y * s, -v.X * s + v.Y * c, v.Z);
	}

	/// <summary>
	/// Rotates about X, then Y, then Z (degrees), the order the view matrix applies them.
	/// </summary>
	public static Vector3 Rotate(Vector3 v, double degreesX, double degreesY, double degreesZ)
	{
		return RotateZ(RotateY(RotateX(v, degreesX), degreesY), degreesZ);
	}


	public static Vector3 operator +(Vector3 a, Vector3 b)
	{
		return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
	}

	public static Vector3 operator -(Vector3 a, Vector3 b)
	{
		return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
	}

	public static Vector3 operator +(Vector3 v)
	{
		return v;
	}

	public static Vector3 operator -(Vector3 v)
	{
		return new Vector3(-v.X, -v.Y, -v.Z);
	}

	public static Vector3 operator *(Vector3 v, float scale)
	{
		return new Vector3(v.X * scale, v.Y * scale, v.Z * scale);
	}

	public static Vector3 operator *(float scale, Vector3 v)
	{
		return new Vector3(v.X * scale, v.Y * scale, v.Z * scale);
	}

	public static Vector3 operator /(Vector3 v, float scale)
	{
		float mult = 1f / scale;
		return new Vector3(v.X * mult, v.Y * mult, v.Z * mult);
	}

	public static bool operator ==(Vector3 a, Vector3 b)
	{
		return a.Equals(b);
	}

	public static bool operator !=(Vector3 a, Vector3 b)
	{
		return !a.Equals(b);
	}

	public bool Equals(Vector3 other)
	{
		return this.X == other.X && this.Y == other.Y && this.Z == other.Z;
	}

	public override bool Equals(object obj)
	{
		return obj is Vector3 && this.Equals((Vector3)obj);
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
