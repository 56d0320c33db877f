/*
 * Represents a rotation as a quaternion with a vector part and a scalar part, in the half-angle
 * layout described on the fields. Values come from the constructor, FromAxisAngle or Identity.
 * They are combined with the Hamilton product, which Multiply, MultiplyTo, Combine, CombineTo and
 * the quaternion * operator all compute with one formula, then blended with Slerp and read back
 * with GetAxisAngle. Because this is a struct, Normalize and Conjugate change only the copy they
 * are called on. The static …To variants take ref operands and write an out result.
 */
using System;
using System.Runtime.InteropServices;

[Serializable()]
[StructLayout(LayoutKind.Sequential)]
internal partial struct Quaternion
	: IEquatable<Quaternion>
{
	#region Fields

	private Vector3 _rot; // the actual axis of rotation * sin(0.5 * theta or rotation_angle)
	private Single _scalar; // cos(0.5 * theta or rotation_angle)

	#endregion

	#region Constructors

	public Quaternion(Vector3 vector, Single scalar)
	{
		this._rot = vector;
		this._scalar = scalar;
	}

	#endregion

	#region Public Static Fields

	public static Quaternion Identity = new Quaternion(0f, 0f, 0f, 1f);

	#endregion

	#region Public Accessors

	public Vector3 ReadVector()
	{
		return this.GetVector();
	}

	public void SetVector(Vector3 value)
	{
		this.WriteVector(value);
	}

	public Vector3 GetVector()
	{
		return this._rot;
	}

	public void WriteVector(Vector3 value)
	{
		this._rot = value;
	}

	public Single GetX()
	{
		return this._rot.X;
	}

	public void SetX(Single value)
	{
		this._rot.X = value;
	}

	public Single GetY()
	{
		return this._rot.Y;
	}

	public void SetY(Single value)
	{
		this._rot.Y = value;
	}

	public Single GetZ()
	{
		return this._rot.Z;
	}

	public void SetZ(Single value)
	{
		this._rot.Z = value;
	}

	public Single GetScalar()
	{
		return this._scalar;
	}

	public void SetScalar(Single value)
	{
		this._scalar = value;
	}

	#endregion

	#region Public Methods

	public void ToAxisAngle(out Vector3 axis, out Single angle)
	{
		AxisAngleResult axisAngle = this.GetAxisAngle();
		axis = axisAngle.GetAxis();
		angle = axisAngle.Angle;
	}

	/// <summary>
	/// Works on a copy, so the instance is not modified. The angle is 2·acos(w), and sqrt(1 − w²)
	/// equals the sine of half that angle, so dividing the vector by it gives the unit axis.
	/// Example: vector (0, 0, 0.7071) with scalar 0.7071 gives angle π/2 and factor 0.7071, so the
	/// axis is (0, 0, 1).
	/// </summary>
	public AxisAngleResult GetAxisAngle()
	{
		Quaternion quaternion = this;

		if (quaternion.GetScalar() > 1f)
			quaternion.Normalize();

		AxisAngleResult axisAngle = default(AxisAngleResult);
		axisAngle.Angle = 2f * (Single)(Math.Acos(quaternion.GetScalar()));
		Single factor = (Single)(Math.Sqrt(1d - (quaternion.GetScalar() * quaternion.GetScalar())));

		// At or below 0.0001 the rotation is close to zero and has no meaningful axis, so UnitZ is
		// used instead of dividing by almost nothing.
		if (factor > 0.0001f)
			axisAngle.SetAxis(quaternion.GetVector() / factor);
		else
			axisAngle.SetAxis(Vector3.UnitZ); // arbitrary

		return axisAngle;
	}

	public Single Length()
	{
		Single squareSum = this.GetScalar() * this.GetScalar();
		Vector3 vec = this.GetVector();
		squareSum += vec.GetSumOfSquares();
		return (Single)(Math.Sqrt(squareSum));
	}

	public Single LengthSquared()
	{
		Single squareSum = this.GetScalar() * this.GetScalar();
		Vector3 vec = this.GetVector();
		squareSum += vec.GetSumOfSquares();
		return squareSum;
	}

	/// <summary>
	/// Scales in place by 1 / Length. For a zero quaternion the factor is infinity, and 0 ×
	/// infinity makes every component NaN. NormalizeTo does the same but returns a new value.
	/// </summary>
	public void Normalize()
	{
		Single factor = 1f / this.Length();
		this.WriteVector(this.GetVector() * factor);
		this.SetScalar(this.GetScalar() * factor);
	}

	/// <summary>
	/// Negates only the vector part, in place. For a unit quaternion the result is its inverse.
	/// </summary>
	public void Conjugate()
	{
		this.WriteVector(-this.GetVector());
	}

	#endregion

	#region Public Static Operators

	public static Quaternion operator +(Quaternion value1, Quaternion value2)
	{
		return new Quaternion(value1.GetVector() + value2.GetVector(), value1.GetScalar() + value2.GetScalar());
	}

	public static Quaternion Add(Quaternion value1, Quaternion value2)
	{
		return new Quaternion(value1.GetVector() + value2.GetVector(), value1.GetScalar() + value2.GetScalar());
	}

	public static void AddTo(ref Quaternion value1, ref Quaternion value2, out Quaternion value3)
	{
		value3 = new Quaternion(value1.GetVector() + value2.GetVector(), value1.GetScalar() + value2.GetScalar());
	}

	public static Quaternion operator -(Quaternion value1, Quaternion value2)
	{
		return new Quaternion(value1.GetVector() - value2.GetVector(), value1.GetScalar() - value2.GetScalar());
	}

	public static Quaternion Subtract(Quaternion value1, Quaternion value2)
	{
		return new Quaternion(value1.GetVector() - value2.GetVector(), value1.GetScalar() - value2.GetScalar());
	}

	public static void SubtractTo(ref Quaternion value1, ref Quaternion value2, out Quaternion value3)
	{
		value3 = new Quaternion(value1.GetVector() - value2.GetVector(), value1.GetScalar() - value2.GetScalar());
	}

	public static Quaternion operator *(Quaternion value1, Quaternion value2)
	{
		// CombineTo builds the whole new value before assigning to result, so passing value1 as
		// both input and output still reads the original operand. Because value1 is this
		// operator's own copy, the caller's variable is unchanged.
		CombineTo(ref value1, ref value2, out value1);
		return value1;
	}

	/// <summary>
	/// Hamilton product: vector = w2·v1 + w1·v2 + v1 × v2, and scalar = w1·w2 − v1·v2. The cross
	/// product makes the order matter. Example: v1 = (1, 0, 0) and v2 = (0, 1, 0) with both scalars
	/// 0 give vector (0, 0, 1), while swapping the operands gives (0, 0, −1).
	/// </summary>
	public static Quaternion Multiply(Quaternion quaternion1, Quaternion quaternion2)
	{
		return new Quaternion(quaternion2.GetScalar() * quaternion1.GetVector() + quaternion1.GetScalar() * quaternion2.GetVector() + Vector3.Cross(quaternion1.GetVector(), quaternion2.GetVector()),
								quaternion1.GetScalar() * quaternion2.GetScalar() - Vector3.Dot(quaternion1.GetVector(), quaternion2.GetVector())
							);
	}

	public static void MultiplyTo(ref Quaternion quaternion1, ref Quaternion quaternion2, out Quaternion result)
	{
		result = new Quaternion(quaternion2.GetScalar() * quaternion1.GetVector() + quaternion1.GetScalar() * quaternion2.GetVector() + Vector3.Cross(quaternion1.GetVector(), quaternion2.GetVector()),
									quaternion1.GetScalar() * quaternion2.GetScalar() - Vector3.Dot(quaternion1.GetVector(), quaternion2.GetVector())
								);
	}

	public static Quaternion Combine(Quaternion quaternion1, Quaternion quaternion2)
	{
		Quaternion result;
		CombineTo(ref quaternion1, ref quaternion2, out result);
		return result;
	}

	public static void CombineTo(ref Quaternion quaternion1, ref Quaternion quaternion2, out Quaternion result)
	{
		result = new Quaternion(quaternion2.GetScalar() * quaternion1.GetVector() + quaternion1.GetScalar() * quaternion2.GetVector() + Vector3.Cross(quaternion1.GetVector(), quaternion2.GetVector()),
									quaternion1.GetScalar() * quaternion2.GetScalar() - Vector3.Dot(quaternion1.GetVector(), quaternion2.GetVector())
								);
	}

	public static Quaternion operator *(Quaternion value1, Single scaleFactor)
	{
		ScaleTo(ref value1, scaleFactor, out value1);
		return value1;
	}

	public static Quaternion Scale(Quaternion value1, Single scaleFactor)
	{
		return new Quaternion(value1.GetX() * scaleFactor, value1.GetY() * scaleFactor, value1.GetZ() * scaleFactor, value1.GetScalar() * scaleFactor);
	}

	public static void ScaleTo(ref Quaternion value1, Single scaleFactor, out Quaternion result)
	{
		result = new Quaternion(value1.GetX() * scaleFactor, value1.GetY() * scaleFactor, value1.GetZ() * scaleFactor, value1.GetScalar() * scaleFactor);
	}

	public static Quaternion operator *(Single scaleFactor, Quaternion value1)
	{
		return new Quaternion(value1.GetX() * scaleFactor, value1.GetY() * scaleFactor, value1.GetZ() * scaleFactor, value1.GetScalar() * scaleFactor);
	}

	/// <summary>
	/// This negates all four components.
	/// </summary>
	public static Quaternion Negate(Quaternion value)
	{
		return new Quaternion(-value.GetVector(), -value.GetScalar());
	}

	public static void NegateTo(ref Quaternion value, out Quaternion result)
	{
		result = new Quaternion(-value.GetVector(), -value.GetScalar());
	}

	public static Quaternion Inverse(Quaternion value)
	{
		Quaternion quaternion;
		InverseTo(ref value, out quaternion);
		return quaternion;
	}

	/// <summary>
	/// Divides the conjugate by the squared length. Example: vector (0, 0, 0) with scalar 2 gives
	/// lengthSquared 4 and factor 0.25, so the inverse has scalar 0.5. A zero quaternion has no
	/// inverse and is returned unchanged.
	/// </summary>
	public static void InverseTo(ref Quaternion value, out Quaternion result)
	{
		Single lengthSquared = value.LengthSquared();

		if (lengthSquared != 0f)
		{
			Single factor = 1f / lengthSquared;
			result = new Quaternion(value.GetVector() * -factor, value.GetScalar() * factor);
			return;
		}

		result = value;
	}

	public static Quaternion Normalized(Quaternion value)
	{
		Quaternion quaternion;
		NormalizeTo(ref value, out quaternion);
		return quaternion;
	}

	public static void NormalizeTo(ref Quaternion value, out Quaternion result)
	{
		Single factor = 1f / value.Length();
		result = new Quaternion(value.GetVector() * factor, value.GetScalar() * factor);
	}

	public static Quaternion FromAxisAngle(Vector3 axis, Single angle)
	{
		// A zero axis has no direction, so the result is no rotation instead of an attempt to
		// normalize a zero vector.
		if (axis.GetSumOfSquares() == 0f)
			return Identity;

		Quaternion result = Identity;

		// Halved because the vector part holds sin(angle/2)·axis and the scalar holds
		// cos(angle/2). Example: axis (0, 0, 2) with angle π gives vector (0, 0, 1) and scalar
		// cos(π/2) ≈ 0. The final Normalized call rescales the result to unit length.
		angle *= 0.5f;
		axis.Normalize();
		result.WriteVector(axis * (Single)Math.Sin(angle));
		result.SetScalar((Single)Math.Cos(angle));

		return Normalized(result);
	}

	public static Quaternion Slerp(Quaternion quaternion1, Quaternion quaternion2, Single amount)
	{
		Single scale0, scale1;

		// If one input has zero length, the other is returned, and Identity is returned when both
		// are zero.
		if (quaternion1.LengthSquared() == 0.0f)
		{
			if (quaternion2.LengthSquared() == 0.0f)
				return Identity;
			else
				return quaternion2;
		}
		else if (quaternion2.LengthSquared() == 0.0f)
			return quaternion1;

		// The 4D dot product is the cosine of the angle between the inputs. At ±1 or beyond,
		// sin(ω) would be zero, so quaternion1 is returned as is. This check runs before the sign
		// flip, so an exactly opposite quaternion2 also yields quaternion1.
		Single cosAngle = quaternion1.GetScalar() * quaternion2.GetScalar() + Vector3.Dot(quaternion1.GetVector(), quaternion2.GetVector());

		if ((cosAngle >= 1.0f) || (cosAngle <= -1.0f))
			return quaternion1;

		// q and −q describe the same rotation, so flipping quaternion2 for a negative dot product
		// makes the blend take the shorter arc.
		if (cosAngle < 0.0f)
		{
			quaternion2.WriteVector(-quaternion2.GetVector());
			quaternion2.SetScalar(-quaternion2.GetScalar());
			cosAngle = -cosAngle;
		}

		// Near 1, sin(ω) is tiny, so linear weights replace the spherical ones. Example: cosAngle
		// 0 gives ω = π/2, and amount 0.5 gives both weights sin(π/4) / 1 ≈ 0.7071.
		if (cosAngle < 0.99f)
		{
			//standard case (slerp)
			Single omega = (Single)Math.Acos(cosAngle);
			Single sinom = (Single)Math.Sin(omega);
			Single invSinom = 1f / sinom;

			scale0 = (Single)Math.Sin((1.0f - amount) * omega) * invSinom;
			scale1 = (Single)Math.Sin(amount * omega) * invSinom;
		}
		else
		{
			//linear interpolation
			scale0 = 1.0f - amount;
			scale1 = amount;
		}

		Quaternion result = new Quaternion(scale0 * quaternion1.GetVector() + scale1 * quaternion2.GetVector(), scale0 * quaternion1.GetScalar() + scale1 * quaternion2.GetScalar());

		if (result.LengthSquared() > 0.0f)
			return Normalized(result);
		else
			return Quaternion.Identity;
	}

	#endregion

	#region Operators

	/// <summary>
	/// Components are compared exactly, with no tolerance. The scalar uses float ==, so a NaN
	/// scalar never compares equal, not even to itself.
	/// </summary>
	public static Boolean operator ==(Quaternion value1, Quaternion value2)
	{
		return value1.Equals(value2);
	}

	public static Boolean operator !=(Quaternion value1, Quaternion value2)
	{
		return !(value1.Equals(value2));
	}

	#endregion

	#region ToString

	public override String ToString()
	{
		String msg = Locale.LANG.GetText(Locale.Strings.AXIS_angle_degree);
		return String.Format(msg, this.GetVector(), this.GetScalar());
	}

	#endregion

	#region Object

	/// <summary>
	/// The cast makes == choose the Quaternion operator, which calls Equals(Quaternion), so this
	/// method does not call itself. Any object that is not a Quaternion, including null, gives
	/// false.
	/// </summary>
	public override Boolean Equals(Object obj)
	{
		if (obj is Quaternion)
			return (this == (Quaternion)obj); // this is defined above
		else
			return false;
	}

	public override Int32 GetHashCode()
	{
		Single scaIn = this.GetScalar();
		Int32 hashcode = this.GetVector().GetHashCode();
		return (hashcode ^ scaIn.GetHashCode());
	}

	#endregion

	#region IEquatable<Quaternion>

	public Boolean Equals(Quaternion other)
	{
		if ((this.GetVector() == other.GetVector()) && (this.GetScalar() == other.GetScalar()))
			return true;

		return false;
	}

	#endregion
}
