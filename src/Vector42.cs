using System;
/// <summary>
/// A class for four-component vectors.
/// </summary>
public sealed class Vector42
{
	/// <summary>
	/// Public mutable fields on a reference type, so copies of the reference share the same values.
	/// </summary>
	public double X;
	public double Y;
	public double Z;
	public double W;
	
	/// <summary>
	/// Constructs the quaternion.
	/// </summary>
	/// <param name="a">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="c">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="d">
	/// A <see cref="System.Double"/>
	/// </param>
	public Vector42(double a, double b, double c, double d)
	{
		X = a;
		Y = b;
		Z = c;
		W = d;
	}

	/// <summary>
	/// Constructs the quaternion.
	/// </summary>
	/// <param name="v">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="a">
	/// A <see cref="System.Double"/>
	/// </param>
	public Vector42(FloatPoint3 v, double a)
	{
		// Copies v's components, so later changes to v do not reach this object. a is stored as W.
		X = v.X;
		Y = v.Y;
		Z = v.Z;
		W = a;
	}

	/// <summary>
	/// Converts to a string.
	/// </summary>
	/// <returns>
	/// A <see cref="System.String"/>
	/// </returns>
	public override string ToString()
	{
		object[] oa = new object[]{X, Y, Z, W};
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0},{1},{2},{3})", oa);
	}

	/// <summary>
	/// A - B subtraction.
	/// </summary>
	/// <param name="q1">
	/// A <see cref="Vector42"/>
	/// </param>
	/// <param name="q2">
	/// A <see cref="Vector42"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector42"/>
	/// </returns>
	public static Vector42 operator - (Vector42 a, Vector42 q)
	{
		return new Vector42(a.X - q.X, a.Y - q.Y, a.Z - q.Z, a.W - q.W);
	}

    /// <summary>
    /// A + B addition.
    /// </summary>
    /// <param name="q1">
    /// A <see cref="Vector42"/>
    /// </param>
    /// <param name="q2">
    /// A <see cref="Vector42"/>
    /// </param>
    /// <returns>
    /// A <see cref="Vector42"/>
    /// </returns>
	public static Vector42 operator + (Vector42 a, Vector42 q)
	{
		return new Vector42(a.X + q.X, a.Y + q.Y, a.Z + q.Z, a.W + q.W);
	}

	/// <summary>
	/// Zeroes the quaternion.
	/// </summary>
	public void SetZero()
	{
		// Assigns right to left, so all four end up 0.
		W = Z = Y = X = 0;
	}

	/// <summary>
	/// Calculates the length of the quaternion.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public double Length()
	{
		return Math.Sqrt(X * X + Y * Y + Z*Z + W*W);
	}

	/// <summary>
	/// Calculates the squared length of the quaternion.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public double LengthSquared()
	{
		return X * X + Y * Y + Z*Z + W*W;
	}

	/// <summary>
	/// A * k product.
	/// </summary>
	/// <param name="a">
	/// A <see cref="Vector42"/>
	/// </param>
	/// <param name="k">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector42"/>
	/// </returns>
	public static Vector42 operator * (Vector42 a, double k)
	{
		return new Vector42(a.X*k, a.Y*k, a.Z*k, a.W*k);
	}

	/// <summary>
	/// A * k product.
	/// </summary>
	/// <param name="k">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="a">
	/// A <see cref="Vector42"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector42"/>
	/// </returns>
	public static Vector42 operator * (double k, Vector42 a)
	{
		return new Vector42(a.X*k, a.Y*k, a.Z*k, a.W*k);
	}

  	/// <summary>
  	/// A * B dot product.
  	/// </summary>
  	/// <param name="q1">
  	/// A <see cref="Vector42"/>
  	/// </param>
  	/// <param name="q2">
  	/// A <see cref="Vector42"/>
  	/// </param>
  	/// <returns>
  	/// A <see cref="System.Double"/>
  	/// </returns>
	public static double operator * (Vector42 a, Vector42 q)
	{
		return a.X*q.X + a.Y*q.Y + a.Z*q.Z + a.W*q.W;
	}

	/// <summary>
	/// Normalizes the quaternion.
	/// </summary>
	public void Normalize()
	{
		// No largest-component step and no zero check. The length must be non-zero: for (0,0,0,0)
		// the factor is infinite and every component becomes NaN.
		double length_r = 1.0 / Math.Sqrt(X*X + Y*Y + Z*Z + W*W);
		X *= length_r;
		Y *= length_r;
		Z *= length_r;
		W *= length_r;
	}

	/// <summary>
	/// Linear interpolation between two quaternions.
	/// </summary>
	/// <param name="k">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="from">
	/// A <see cref="Vector42"/>
	/// </param>
	/// <param name="to">
	/// A <see cref="Vector42"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector42"/>
	/// </returns>
	public Vector42 Lerp(double k, Vector42 a, Vector42 q)
	{
		// Component-wise blend that reads only the arguments, never this object's fields, and does
		// not re-normalize. k = 0.5 between (1,0,0,0) and (0,1,0,0) gives (0.5,0.5,0,0) with
		// length about 0.707, so call Normalize() when unit length is needed.
		return a * (1.0 - k) + q * k;
	}
}
