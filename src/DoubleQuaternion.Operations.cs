/*
 * Double-precision quaternion arithmetic for rotations: component accessors, magnitude and
 * normalization, the Hamilton product, inverse, conversion to and from axis-angle form, and
 * spherical interpolation. A small bootstrap class that constructs an engine provider follows it.
 * A quaternion is held as a three-component vector part plus a scalar part. Most static operations
 * come in a by-value form and a ref/out form that compute the same values. Several by-value forms
 * and the operators delegate to the ref forms. CreateFromAxisAngle and Slerp pass their main-path
 * results through Normalized.
 */
using System;

[Serializable]
internal partial struct DoubleQuaternion : IEquatable<DoubleQuaternion>
{
	private DoubleVector3 vector;
	private double scalar;
	public DoubleQuaternion(DoubleVector3 vector, double scalar)
	{
		this.vector = vector;
		this.scalar = scalar;
	}
	/// <summary>
	/// Zero vector part and scalar 1, the zero rotation; CreateFromAxisAngle and Slerp return it
	/// for degenerate input.
	/// </summary>
	public static readonly DoubleQuaternion Identity = new DoubleQuaternion(0d, 0d, 0d, 1d);
	public DoubleVector3 GetVector()
	{
		return Vector();
	}
	public void SetVector(DoubleVector3 value)
	{
		Vector(value);
	}
	public DoubleVector3 Vector()
	{
		return vector;
	}
	public void Vector(DoubleVector3 value)
	{
		vector = value;
	}
	public double VectorX()
	{
		return vector.X;
	}
	public void VectorX(double value)
	{
		vector.X = value;
	}
	public double VectorY()
	{
		return vector.Y;
	}
	public void VectorY(double value)
	{
		vector.Y = value;
	}
	public double VectorZ()
	{
		return vector.Z;
	}
	public void VectorZ(double value)
	{
		vector.Z = value;
	}
	public double Scalar()
	{
		return scalar;
	}
	public void Scalar(double value)
	{
		scalar = value;
	}
	/// <summary>
	/// ToAngleAxis packs both outputs into one DoublePoint4: xyz holds the axis and W holds the
	/// angle in radians.
	/// </summary>
	public void Decompose(out DoubleVector3 axis, out double angle)
	{
		DoublePoint4 angleAxis = ToAngleAxis();
		axis = angleAxis.GetXyz();
		angle = angleAxis.W;
	}
	public DoublePoint4 ToAngleAxis()
	{
		// This is a copy of the struct, so normalizing it leaves the caller's value untouched.
		// Only a scalar above 1 triggers normalization, which keeps Acos inside its domain.
		DoubleQuaternion normalized = this;
		if (normalized.Scalar() > 1d)
		{
			normalized.Normalize();
		}
		DoublePoint4 result;
		result = default(DoublePoint4);
		// The scalar is cos(half-angle), so the full angle is twice Acos of it; e.g. a scalar of
		// 0.7071 gives 2 × π/4 = π/2. The value passes through float precision here.
		result.W = 2f * (float)Math.Acos(normalized.Scalar());
		// sine = sin(half-angle) = sqrt(1 − s²); dividing the vector part by it recovers a unit
		// axis. Near zero rotation the axis is undefined, so UnitX stands in and avoids dividing
		// by almost zero.
		float sine = (float)Math.Sqrt(1d - normalized.Scalar() * normalized.Scalar());
		if (sine > 0.0001f)
		{
			result.SetXyz(normalized.Vector() / (double)sine);
		}
		else
		{
			result.SetXyz(DoubleVector3.UnitX);
		}
		return result;
	}
	public double Magnitude()
	{
		return Math.Sqrt(this.Scalar() * this.Scalar() + this.Vector().LengthSquared());
	}
	public double MagnitudeSquared()
	{
		return this.Scalar() * this.Scalar() + this.Vector().LengthSquared();
	}
	public void Normalize()
	{
		// For a zero quaternion the factor is infinity, and the components become NaN or infinite.
		double factor = 1d / Magnitude();
		this.Vector(this.Vector() * factor);
		this.Scalar(this.Scalar() * factor);
	}
	public void Conjugate()
	{
		// Only the vector part flips sign; for a unit quaternion this equals the inverse rotation.
		Vector(-Vector());
	}
	public static DoubleQuaternion Add(DoubleQuaternion left, DoubleQuaternion right)
	{
		return new DoubleQuaternion(left.Vector() + right.Vector(), left.Scalar() + right.Scalar());
	}
	public static void Add(ref DoubleQuaternion left, ref DoubleQuaternion right, out DoubleQuaternion result)
	{
		result = new DoubleQuaternion(left.Vector() + right.Vector(), left.Scalar() + right.Scalar());
	}
	public static DoubleQuaternion Subtract(DoubleQuaternion left, DoubleQuaternion right)
	{
		return new DoubleQuaternion(left.Vector() - right.Vector(), left.Scalar() - right.Scalar());
	}
	public static void Subtract(ref DoubleQuaternion left, ref DoubleQuaternion right, out DoubleQuaternion result)
	{
		result = new DoubleQuaternion(left.Vector() - right.Vector(), left.Scalar() - right.Scalar());
	}
	public static DoubleQuaternion Multiply(DoubleQuaternion left, DoubleQuaternion right)
	{
		// Hamilton product: vector = r.s·l.v + l.s·r.v + l.v×r.v, scalar = l.s·r.s − l.v·r.v. E.g.
		// i·j: the cross of (1,0,0) and (0,1,0) gives (0,0,1) with scalar 0, i.e. k. Order
		// matters, because j·i gives −k.
		return new DoubleQuaternion(right.Scalar() * left.Vector() + left.Scalar() * right.Vector() + DoubleVector3.Cross(left.Vector(), right.Vector()), left.Scalar() * right.Scalar() - DoubleVector3.Dot(left.Vector(), right.Vector()));
	}
	public static void Multiply(ref DoubleQuaternion left, ref DoubleQuaternion right, out DoubleQuaternion result)
	{
		result = new DoubleQuaternion(right.Scalar() * left.Vector() + left.Scalar() * right.Vector() + DoubleVector3.Cross(left.Vector(), right.Vector()), left.Scalar() * right.Scalar() - DoubleVector3.Dot(left.Vector(), right.Vector()));
	}
	public static DoubleQuaternion Multiply2(DoubleQuaternion left, DoubleQuaternion right)
	{
		DoubleQuaternion result;
		Multiply2(ref left, ref right, out result);
		return result;
	}
	/// <summary>
	/// Same formula as Multiply; operator * routes through this form.
	/// </summary>
	public static void Multiply2(ref DoubleQuaternion left, ref DoubleQuaternion right, out DoubleQuaternion result)
	{
		result = new DoubleQuaternion(right.Scalar() * left.Vector() + left.Scalar() * right.Vector() + DoubleVector3.Cross(left.Vector(), right.Vector()), left.Scalar() * right.Scalar() - DoubleVector3.Dot(left.Vector(), right.Vector()));
	}
	public static void Scale(ref DoubleQuaternion quaternion, double factor, out DoubleQuaternion result)
	{
		result = new DoubleQuaternion(quaternion.VectorX() * factor, quaternion.VectorY() * factor, quaternion.VectorZ() * factor, quaternion.Scalar() * factor);
	}
	public static DoubleQuaternion Scale(DoubleQuaternion quaternion, double factor)
	{
		return new DoubleQuaternion(quaternion.VectorX() * factor, quaternion.VectorY() * factor, quaternion.VectorZ() * factor, quaternion.Scalar() * factor);
	}
	public static DoubleQuaternion Negate(DoubleQuaternion quaternion)
	{
		return new DoubleQuaternion(-quaternion.Vector(), -quaternion.Scalar());
	}
	public static void Negate(ref DoubleQuaternion quaternion, out DoubleQuaternion result)
	{
		result = new DoubleQuaternion(-quaternion.Vector(), -quaternion.Scalar());
	}
	public static DoubleQuaternion Inverse(DoubleQuaternion quaternion)
	{
		DoubleQuaternion result;
		Inverse(ref quaternion, out result);
		return result;
	}
	public static void Inverse(ref DoubleQuaternion quaternion, out DoubleQuaternion result)
	{
		// The inverse is the conjugate divided by the squared magnitude; e.g. (0,0,0,2) has
		// lengthSquared 4 and gives scalar 0.5. A zero quaternion is returned unchanged instead of
		// dividing by zero.
		double lengthSquared = quaternion.MagnitudeSquared();
		if (lengthSquared != 0d)
		{
			double factor = 1d / lengthSquared;
			result = new DoubleQuaternion(quaternion.Vector() * -factor, quaternion.Scalar() * factor);
			return;
		}
		result = quaternion;
	}
	public static DoubleQuaternion Normalized(DoubleQuaternion quaternion)
	{
		DoubleQuaternion result;
		Normalized(ref quaternion, out result);
		return result;
	}
	public static void Normalized(ref DoubleQuaternion quaternion, out DoubleQuaternion result)
	{
		double factor = 1d / quaternion.Magnitude();
		result = new DoubleQuaternion(quaternion.Vector() * factor, quaternion.Scalar() * factor);
	}
	public static DoubleQuaternion CreateFromAxisAngle(DoubleVector3 axis, double angle)
	{
		// A zero-length axis has no direction to normalize, so no rotation is produced.
		if (axis.LengthSquared() == 0d)
		{
			return Identity;
		}
		DoubleQuaternion result = Identity;
		// Quaternions encode half the angle; e.g. π about (0,0,2) normalizes to axis (0,0,1),
		// vector (0,0,sin(π/2)) = (0,0,1), scalar cos(π/2) = 0.
		angle *= 0.5;
		axis.Normalize();
		result.Vector(axis * Math.Sin(angle));
		result.Scalar(Math.Cos(angle));
		return Normalized(result);
	}
	public static DoubleQuaternion Slerp(DoubleQuaternion from, DoubleQuaternion to, double amount)
	{
		// If one input has zero length, the other is returned; if both do, Identity is returned.
		if (from.MagnitudeSquared() == 0d)
		{
			if (to.MagnitudeSquared() == 0d)
			{
				return Identity;
			}
			return to;
		}
		if (to.MagnitudeSquared() == 0d)
		{
			return from;
		}
		// This is the 4D dot product; for unit inputs it is the cosine of the half-angle between
		// them.
		double cosHalfAngle = from.Scalar() * to.Scalar() + DoubleVector3.Dot(from.Vector(), to.Vector());
		// A magnitude of at least 1 leaves nothing to interpolate, so from is returned as is; this
		// also keeps Acos in range.
		if (cosHalfAngle >= 1d || cosHalfAngle <= -1d)
		{
			return from;
		}
		// q and −q give the same rotation, so flipping to makes the dot product non-negative and
		// takes the shorter arc.
		if (cosHalfAngle < 0d)
		{
			to.Vector(-to.Vector());
			to.Scalar(-to.Scalar());
			cosHalfAngle = -cosHalfAngle;
		}
		double blendFrom;
		double blendTo;
		// For nearly parallel inputs sin(halfAngle) approaches zero, so plain linear weights
		// replace the sine weights; the result is renormalized below.
		if (cosHalfAngle < 0.9900000095367432)
		{
			double halfAngle = Math.Acos(cosHalfAngle);
			double sinHalfAngle = Math.Sin(halfAngle);
			double oneOverSin = 1d / sinHalfAngle;
			blendFrom = Math.Sin(halfAngle * (1d - amount)) * oneOverSin;
			blendTo = Math.Sin(halfAngle * amount) * oneOverSin;
		}
		else
		{
			blendFrom = 1d - amount;
			blendTo = amount;
		}
		DoubleQuaternion result = new DoubleQuaternion(blendFrom * from.Vector() + blendTo * to.Vector(), blendFrom * from.Scalar() + blendTo * to.Scalar());
		// Opposing weighted inputs could cancel to zero, which cannot be normalized, so Identity
		// is returned in that case.
		if (result.MagnitudeSquared() > 0d)
		{
			return Normalized(result);
		}
		return Identity;
	}
	/// <summary>
	/// The parameters are copies, so modifying left and returning it leaves the caller's values
	/// unchanged.
	/// </summary>
	public static DoubleQuaternion operator +(DoubleQuaternion left, DoubleQuaternion right)
	{
		left.Vector(left.Vector() + right.Vector());
		left.Scalar(left.Scalar() + right.Scalar());
		return left;
	}
	public static DoubleQuaternion operator -(DoubleQuaternion left, DoubleQuaternion right)
	{
		left.Vector(left.Vector() - right.Vector());
		left.Scalar(left.Scalar() - right.Scalar());
		return left;
	}
	public static DoubleQuaternion operator *(DoubleQuaternion left, DoubleQuaternion right)
	{
		// left is both input and output; the new struct is built from the inputs before it is
		// assigned, so the inputs are read first.
		Multiply2(ref left, ref right, out left);
		return left;
	}
	public static DoubleQuaternion operator *(DoubleQuaternion quaternion, double factor)
	{
		Scale(ref quaternion, factor, out quaternion);
		return quaternion;
	}
	public static DoubleQuaternion operator *(double factor, DoubleQuaternion quaternion)
	{
		return new DoubleQuaternion(quaternion.VectorX() * factor, quaternion.VectorY() * factor, quaternion.VectorZ() * factor, quaternion.Scalar() * factor);
	}
	/// <summary>
	/// Components are compared exactly, with no tolerance.
	/// </summary>
	public static bool operator ==(DoubleQuaternion left, DoubleQuaternion right)
	{
		return left.Equals(right);
	}
	public static bool operator !=(DoubleQuaternion left, DoubleQuaternion right)
	{
		return !left.Equals(right);
	}
	public override string ToString()
	{
		// The format string comes from StringTable and receives the vector and the scalar as its
		// two arguments.
		return String.Format(StringTable.Get(1491453937), Vector(), Scalar());
	}
	public override bool Equals(object obj)
	{
		if (!(obj is DoubleQuaternion))
		{
			return false;
		}
		// == calls the typed Equals, so this does not recurse.
		return this == (DoubleQuaternion)obj;
	}
	public override int GetHashCode()
	{
		// Equal quaternions have equal parts, so XOR of the part hashes keeps equal values on
		// equal hashes.
		return this.Vector().GetHashCode() ^ this.Scalar().GetHashCode();
	}
	public bool Equals(DoubleQuaternion other)
	{
		if (!(Vector() == other.Vector()))
		{
			return false;
		}
		return Scalar() == other.Scalar();
	}
}
internal sealed class EngineBootstrap
{
	/// <summary>
	/// The new EngineProvider instance is not kept; any effect comes from its constructor.
	/// </summary>
	public static void Initialize()
	{
		new EngineProvider();
	}
}
