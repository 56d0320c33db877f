using System;
/// <summary>
/// A class for two-dimensional vectors.
/// </summary>
public sealed partial class Vector2 {
    /// <summary>
    /// Public mutable fields on a reference type, so copies of the reference share one vector. The
    /// static Zero, UnitX, UnitY and Origin are each one shared instance.
    /// </summary>
    public double X;
    public double Y;          	

    public Vector2(double x, double y) {
    	X = x;
    	Y = y;
	}

	public Vector2() {
	}

	/// <summary>
	/// Zero vector (0,0)
	/// </summary>
	public static Vector2 Zero = new Vector2();
	
	/// <summary>
	/// X directed unit vector (1,0)
	/// </summary>
	public static Vector2 UnitX = new Vector2(1.0, 0.0);

	/// <summary>
	/// Y directed unit vector (0,1)
	/// </summary>
	public static Vector2 UnitY = new Vector2(0.0, 1.0);

	/// <summary>
	/// Origin (0,0)
	/// </summary>
	public static Vector2 Origin = new Vector2(0.0, 0.0);

	/// <summary>
	/// Converts to string.
	/// </summary>
	/// <returns>
	/// A <see cref="System.String"/>
	/// </returns>
	public override string ToString()
	{
		object[] oa = new object[]{X, Y};
		// Invariant culture keeps '.' as the decimal mark on any locale.
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0},{1})", oa);
	}

	/// <summary>
	/// Sets both components of the vector to zero.
	/// </summary>
	public void SetZero()
	{
		Y = 0.0;
		X = 0.0;
	}

	/// <summary>
	/// Sets the vector to a=x, b=y.
	/// </summary>
	/// <param name="x">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="y">
	/// A <see cref="System.Double"/>
	/// </param>
	public void Set(double x, double y)
	{
		X = x;
		Y = y;
	}
	
	/// <summary>
	/// Returns the length of the vector.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public double Length()
	{
		Vector2 v = this;
		return Math.Sqrt(v.X * X + v.Y*Y);
	}

	/// <summary>
	/// Returns the squared length of the vector.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public double LengthSquared()
	{
		Vector2 v = this;
		return v.X * X + v.Y*Y;
	}

	/// <summary>
	/// Normalizes the vector by dividing it by its length.
	/// </summary>
	public void Normalize()
	{
		// Divides by the length directly, with no largest-component step. A zero vector is left
		// unchanged. Example: (3,4) becomes (0.6,0.8).
		double z;
		z = this.Length();
		if(z != 0)
		{
			double length_r;
			length_r = 1.0 / z;
			this.X *= length_r;
			this.Y *= length_r;
		}
	}

	/// <summary>
	/// Returns the vector divided by its length.
	/// </summary>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public Vector2 Normalized()
	{
		// Works on a copy, so a zero vector comes back as a new (0,0).
		Vector2 result = new Vector2(X, Y);
		double z = result.Length();
		if(z != 0)
		{
			double length_r = 1.0 / z;
			result.X *= length_r;
			result.Y *= length_r;
		}
		return result;
	}

	/// <summary>
	/// Returns vector which is perpendicular to this vector (clockwise).
	/// </summary>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public Vector2 PerpendicularClockwise()
	{
		Vector2 v = this;
		// (x, y) becomes (y, -x), so (1,0) turns to (0,-1), which is clockwise when Y points up.
		return new Vector2(v.Y, -v.X);
	}

	/// <summary>
	/// Returns vector which is perpendicular to this vector (counterclockwise).
	/// </summary>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public Vector2 PerpendicularCounterClockwise()
	{
		Vector2 v = this;
		// (x, y) becomes (-y, x), so (1,0) turns to (0,1).
		return new Vector2(-v.Y, v.X);
	}

	/// <summary>
	/// A + B addition.
	/// </summary>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public static Vector2 operator + (Vector2 a, Vector2 b)
	{
		return new Vector2(a.X + b.X, a.Y + b.Y);
	}

  	/// <summary>
	/// A - B subtraction.
	/// </summary>
	/// <param name="a">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public static Vector2 operator - (Vector2 a, Vector2 b)
	{
		return new Vector2(a.X - b.X, a.Y - b.Y);
	}

	/// <summary>
	/// -A negation.
	/// </summary>
	/// <param name="a">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public static Vector2 operator - (Vector2 a)
	{
		return new Vector2(-a.X,-a.Y);
	}

	/// <summary>
	/// A * k product.
	/// </summary>
	/// <param name="a">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public static Vector2 operator * (Vector2 a, double k)
	{
		return new Vector2(a.X*k, a.Y*k);
	}

	/// <summary>
	/// A * k product.
	/// </summary>
	/// <param name="a">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public static Vector2 operator * (double k, Vector2 a)
	{
		return new Vector2(a.X*k, a.Y*k);
	}
	
	/// <summary>
	/// A * B dot product.
	/// </summary>
	/// <param name="a">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <returns></returns>
	public static double operator * (Vector2 a, Vector2 b)
	{
		return a.X*b.X + a.Y*b.Y;
	}

	/// <summary>
	/// Cross product (the scalar z component).
	/// </summary>
	/// <param name="a">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <returns></returns>
	public static double Cross(Vector2 a, Vector2 b)
	{
		// Positive when b lies counterclockwise of a, negative when clockwise, and zero when they
		// are parallel. Cross(UnitX, UnitY) is 1.
		return a.X * b.Y - a.Y * b.X;
	}

	/// <summary>
	/// Linear interpolation between A and B by k.
	/// </summary>
	/// <param name="k">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="a">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="Vector2"/>
	/// </param>
	/// <returns>
	/// A <see cref="Vector2"/>
	/// </returns>
	public static Vector2 Lerp(double k, Vector2 a, Vector2 b)
	{
		// k = 0 gives a and k = 1 gives b. k = 0.5 between (0,0) and (2,4) gives (1,2).
		return new Vector2(a.X * (1.0 - k) + b.X * k, a.Y * (1.0 - k) + b.Y * k);
	}
}
