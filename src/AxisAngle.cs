using System;
using System.Runtime.InteropServices;

/// <summary>
/// 4x4 float matrix (OpenTK Matrix4 layout: row-major, row vectors, so A * B applies A first and
/// the 16 floats load into GL as they are).
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential)]
internal struct AxisAngle : IEquatable<AxisAngle>
{
	public float M11, M12, M13, M14;
	public float M21, M22, M23, M24;
	public float M31, M32, M33, M34;
	public float M41, M42, M43, M44;

	public static readonly AxisAngle Identity = new AxisAngle(1f, 0f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 0f, 1f);

	public AxisAngle(float m11, float m12, float m13, float m14, float m21, float m22, float m23, float m24, float m31, float m32, float m33, float m34, float m41, float m42, float m43, float m44)
	{
		this.M11 = m11; this.M12 = m12; this.M13 = m13; this.M14 = m14;
		this.M21 = m21; this.M22 = m22; this.M23 = m23; this.M24 = m24;
		this.M31 = m31; this.M32 = m32; this.M33 = m33; this.M34 = m34;
		this.M41 = m41; this.M42 = m42; this.M43 = m43; this.M44 = m44;
	}


	public static AxisAngle CreateTranslation(Vector3 v)
	{
		AxisAngle result = Identity;
		result.M41 = v.X;
		result.M42 = v.Y;
		result.M43 = v.Z;
		return result;
	}

	public static AxisAngle CreateScale(float x, float y, float z)
	{
		AxisAngle result = Identity;
		result.M11 = x;
		result.M22 = y;
		result.M33 = z;
		return result;
	}

	/// <summary>
	/// Rotations in radians, counter-clockwise looking down the axis towards the origin.
	/// </summary>
	public static AxisAngle CreateRotationX(float angle)
	{
		float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
		AxisAngle result = Identity;
		result.M22 = cos; result.M23 = sin;
		result.M32 = -sin; result.M33 = cos;
		return result;
	}

	public static AxisAngle CreateRotationY(float angle)
	{
		float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
		AxisAngle result = Identity;
		result.M11 = cos; result.M13 = -sin;
		result.M31 = sin; result.M33 = cos;
		return result;
	}

	public static AxisAngle CreateRotationZ(float angle)
	{
		float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
		AxisAngle result = Identity;
		result.M11 = cos; result.M12 = sin;
		result.M21 = -sin; result.M22 = cos;
		return result;
	}

	public static AxisAngle CreateFromAxisAngle(Vector3 axis, float angle)
	{
		axis.Normalize();
		float cos = (float)Math.Cos(-angle), sin = (float)Math.Sin(-angle), t = 1f - cos;
		float x = axis.X, y = axis.Y, z = axis.Z;
		return new AxisAngle(
			t * x * x + cos, t * x * y - sin * z, t * x * z + sin * y, 0f,
			t * x * y + sin * z, t * y * y + cos, t * y * z - sin * x, 0f,
			t * x * z - sin * y, t * y * z + sin * x, t * z * z + cos, 0f,
			0f, 0f, 0f, 1f);
	}

	public static AxisAngle CreateOrthographicOffCenter(float left, float right, float bottom, float top, float zNear, float zFar)
	{
		float invRL = 1f / (right - left), invTB = 1f / (top - bottom), invFN = 1f / (zFar - zNear);
		AxisAngle result = Identity;
		result.M11 = 2f * invRL;
		result.M22 = 2f * invTB;
		result.M33 = -2f * invFN;
		result.M41 = -(right + left) * invRL;
		result.M42 = -(top + bottom) * invTB;
		result.M43 = -(zFar + zNear) * invFN;
		return result;
	}

	public static AxisAngle CreatePerspectiveOffCenter(float left, float right, float bottom, float top, float zNear, float zFar)
	{
		float x = 2f * zNear / (right - left);
		float y = 2f * zNear / (top - bottom);
		float a = (right + left) / (right - left);
		float b = (top + bottom) / (top - bottom);
		float c = -(zFar + zNear) / (zFar - zNear);
		float d = -(2f * zFar * zNear) / (zFar - zNear);
		return new AxisAngle(x, 0f, 0f, 0f, 0f, y, 0f, 0f, a, b, c, -1f, 0f, 0f, d, 0f);
	}

	public static AxisAngle LookAt(Vector3 eye, Vector3 target, Vector3 up)
	{
		Vector3 z = eye - target;
		z.Normalize();
		Vector3 x = Vector3.Cross(up, z);
		x.Normalize();
		Vector3 y = Vector3.Cross(z, x);
		y.Normalize();
		AxisAngle rot = new AxisAngle(x.X, y.X, z.X, 0f, x.Y, y.Y, z.Y, 0f, x.Z, y.Z, z.Z, 0f, 0f, 0f, 0f, 1f);
		return CreateTranslation(-eye) * rot;
	}

	public static AxisAngle operator *(AxisAngle a, AxisAngle b)
	{
		return new AxisAngle(
			a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41,
			a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42,
			a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43,
			a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44,
			a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41,
			a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42,
			a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43,
			a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44,
			a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41,
			a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42,
			a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43,
			a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44,
			a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41,
			a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42,
			a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43,
			a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44);
	}

	public bool Equals(AxisAngle other)
	{
		return this.M11 == other.M11 && this.M12 == other.M12 && this.M13 == other.M13 && this.M14 == other.M14
			&& this.M21 == other.M21 && this.M22 == other.M22 && this.M23 == other.M23 && this.M24 == other.M24
			&& this.M31 == other.M31 && this.M32 == other.M32 && this.M33 == other.M33 && this.M34 == other.M34
			&& this.M41 == other.M41 && this.M42 == other.M42 && this.M43 == other.M43 && this.M44 == other.M44;
	}

	public override bool Equals(object obj)
	{
		return obj is AxisAngle && this.Equals((AxisAngle)obj);
	}

	public override int GetHashCode()
	{
		return this.M11.GetHashCode() ^ this.M22.GetHashCode() ^ this.M33.GetHashCode() ^ this.M41.GetHashCode() ^ this.M42.GetHashCode() ^ this.M43.GetHashCode();
	}
}
