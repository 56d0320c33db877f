using System;

/// <summary>
/// A class for three-dimensional vectors
/// </summary>
public sealed partial class FloatPoint3
{
    /// <summary>
    /// Public mutable fields on a reference type: assigning one variable to another shares the same
    /// point, and changes show through both. The static Zero, UnitX, UnitY and Origin are each one
    /// shared instance, so Clone() them before changing their fields.
    /// </summary>
    public double X;
    public double Y;
    public double Z;
	/// <summary>
	/// Three-dimensional vector constructor.
	/// </summary>
	/// <param name="src">
	/// A <see cref="FloatPoint3"/>
	/// </param>								
	public FloatPoint3(FloatPoint3 src) {
	// Copies the three values, so later changes to src do not reach this vector.
	X = src.X;
	Y = src.Y;
	Z = src.Z;
	}
	
	/// <summary> 
	/// Three-dimensional vector constructor.
	/// </summary>
	/// <param name="x">
	/// A <see cref="System.Double"/>
	/// </param>
	public FloatPoint3(double x, double y, double z) {
	X = x;
	Y = y;
	Z = z;
	}							

	public FloatPoint3() {
	}

	/// <summary>
	/// Zero vector (0,0,0)
	/// </summary>			
	public static FloatPoint3 Zero = new FloatPoint3();
	
	/// <summary>
	/// Unit X-directed vector (1,0,0)
	/// </summary>						
	public static FloatPoint3 UnitX = new FloatPoint3(1.0, 0.0, 0.0);

	/// <summary>
	/// Unit Y-directed vector (0,1,0)
	/// </summary>						
	public static FloatPoint3 UnitY = new FloatPoint3(0.0, 1.0, 0.0);
	
	/// <summary>
	/// Origin (0,0,0)
	/// </summary>						
	public static FloatPoint3 Origin = new FloatPoint3(0.0, 0.0, 0.0);

	/// <summary>
	/// Converts to string.
	/// </summary>
	/// <returns>
	/// A <see cref="System.String"/>
	/// </returns>
	public override string ToString()
	{
		object[] oa = new object[]{X, Y, Z};
		// Invariant culture keeps '.' as the decimal mark on any locale, e.g. "(1.5,2,0)".
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0},{1},{2})", oa);
	}	

	/// <summary>
	/// Returns a copy of this vector.
	/// </summary>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public FloatPoint3 Clone()
	{
		return new FloatPoint3(X, Y, Z);
	}       

	/// <summary>
	/// Sets all components of this vector to zero.
	/// </summary>
	public void Clear()
	{
		Z = 0.0;
		Y = 0.0;
		X = 0.0;
	}   
			
	/// <summary>
	/// Sets the vector to a=x, b=y, c=z.
	/// </summary>
	/// <param name="x">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="y">
	/// A <see cref="System.Double"/>
	/// </param>
	public void Set(double x, double y, double z)
	{
		X = x;
		Y = y;
		Z = z;
	}

	/// <summary>
	/// Returns the length of this vector.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public double Length()
	{
		FloatPoint3 v = this;
		return Math.Sqrt(v.X * X + v.Y * Y + Z * Z);
	}

	/// <summary>
	/// Returns the squared length of this vector.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public double LengthSquared()
	{
		FloatPoint3 v = this;
		return v.X * X + v.Y * Y + Z * Z;
	}	

	/// <summary>
	/// Normalizes this vector: divides it by the greatest component, then by the length of the result.
	/// </summary>
	public void Normalize()
	{
		// Dividing by the largest absolute component first keeps the squares in Length() from
		// overflowing or underflowing for very large or very small components. Example: (3,4,0) →
		// max 4 → (0.75,1,0), length 1.25 → (0.6,0.8,0).
		double maxComp = 0.0;
		if(Math.Abs(X) > maxComp)maxComp = Math.Abs(X);
		if(Math.Abs(Y) > maxComp)maxComp = Math.Abs(Y);
		if(Math.Abs(Z) > maxComp)maxComp = Math.Abs(Z);
		
		// A zero vector is left unchanged rather than turned into NaN.
		if(maxComp == 0)return;
		else{
		X = X/maxComp;
		Y = Y/maxComp;
		Z = Z/maxComp;
		double xLen = Length();
		if(xLen==0)return;
		double xlen_r = 1.0/xLen;
		X *= xlen_r;
		Y *= xlen_r;
		Z *= xlen_r;
		}
	}
			
	/// <summary>
	/// Calculates the greatest component, divides the vector by it, calculates the length of the resulted vector and returns
	/// the resulted vector divided by the length.
	/// </summary>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public FloatPoint3 Normalized()
	{
		// Same steps as Normalize() on a copy. This vector is never changed, and a zero vector
		// comes back as a new (0,0,0).
		FloatPoint3 result = new FloatPoint3(X, Y, Z);
		double maxComp = 0.0;
		if(Math.Abs(result.X) > maxComp) maxComp = Math.Abs(result.X);
		if(Math.Abs(result.Y) > maxComp) maxComp = Math.Abs(result.Y);
		if(Math.Abs(result.Z) > maxComp) maxComp = Math.Abs(result.Z);
		
		if(maxComp == 0)return new FloatPoint3(X, Y, Z);
		else{
		result.X = result.X/maxComp;
		result.Y = result.Y/maxComp;
		result.Z = result.Z/maxComp;
		double xLen = result.Length();
		if(xLen==0)return new FloatPoint3(X, Y, Z);
		double xlen_r = 1.0/xLen;
		result.X *= xlen_r;
		result.Y *= xlen_r;
		result.Z *= xlen_r;
		}
		return result;		
	}

	/// <summary>
	/// A + B addition.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 operator + (FloatPoint3 a, FloatPoint3 b)
	{
		return new FloatPoint3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
	}
	
	/// <summary>
	/// A - B subtraction.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 operator - (FloatPoint3 a, FloatPoint3 b)
	{
		return new FloatPoint3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
	}

	/// <summary>
	///  -A negation.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 operator - (FloatPoint3 a)
	{
		return new FloatPoint3(-a.X, -a.Y, -a.Z);
	}

	/// <summary>
	/// A * B dot product.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public static double operator * (FloatPoint3 a, FloatPoint3 b)
	{
		return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
	}

	/// <summary>
	/// Dot product.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public static double Dot(FloatPoint3 a, FloatPoint3 b)
	{
		return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
	}

	/// <summary>
	/// A * k prodact.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="k">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 operator * (FloatPoint3 a, double k)
	{
		return new FloatPoint3(a.X * k, a.Y * k, a.Z * k);
	}

	/// <summary>
	/// A * k product.
	/// </summary>
	/// <param name="k">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 operator * (double k, FloatPoint3 a)
	{
		return new FloatPoint3(a.X * k, a.Y * k, a.Z * k);
	}

	/// <summary>
	/// x cross product.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 Cross(FloatPoint3 a, FloatPoint3 b)
	{
		// Right-handed: Cross(UnitX, UnitY) is (0,0,1), and swapping the arguments flips the sign.
		return new FloatPoint3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
	}
	
	/// <summary>
	/// Returns a vector whose components are the products of each component of vector A and its counterpart of vector B.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 Multiply(FloatPoint3 a, FloatPoint3 b)
	{
		// Copy first so that a is not scaled in place.
		FloatPoint3 result = new FloatPoint3(a);
		result.Scale(b);
		return result;
	}

	/// <summary>
	/// Multiplies each component of the vector by its counterpart of the given vector.
	/// </summary>
	/// <param name="v">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	public void Scale(FloatPoint3 v)
	{
		X *= v.X;
		Y *= v.Y; 
		Z *= v.Z;
	}
	
	/// <summary>
	/// Summation of each pari of vectors components.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 Sum(FloatPoint3 a, FloatPoint3 b)
	{
		// Copy first so that a is not changed in place.
		FloatPoint3 result = new FloatPoint3(a);
		result.Add(b);
		return result;
	}

	/// <summary>
	/// Summation vector components.
	/// </summary>
	/// <param name="v">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	public void Add(FloatPoint3 v)
	{
		X += v.X;
		Y += v.Y;
		Z += v.Z;
	}

	/// <summary>
	/// Returns a vector resulting from interpolating 2 vectors and k value.
	/// </summary>
	/// <param name="k">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 Lerp(double k, FloatPoint3 a, FloatPoint3 b)
	{
		// k = 0 gives a and k = 1 gives b; values outside 0..1 extrapolate. k = 0.25 from (0,0,0)
		// to (4,8,0) gives (1,2,0).
		return a * (1.0 - k) + b * k;
	}
	
	/// <summary>
	/// Returns the length of a vector determined by two points by subtracting them.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="System.Double"/>
	/// </returns>
	public static double Distance(FloatPoint3 b, FloatPoint3 a)
	{
		// Argument order does not change the result.
		FloatPoint3 c = b - a;
		return c.Length();
	}
	 
	/// <summary>
	/// Returns vector B rotated with angle about the axis through A and the given point.
	/// </summary>
	/// <param name="angle">
	/// A <see cref="System.Double"/>
	/// </param>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="b">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="FloatPoint3"/>
	/// </returns>
	public static FloatPoint3 Rotated(FloatPoint3 b, FloatPoint3 a, FloatPoint3 vectorAbout, double angle)
	{
		// The axis runs from a to vectorAbout, which is used as a second point on the axis, not as
		// a direction. The rotation works on a copy, so b is unchanged.
		FloatPoint3 result = new FloatPoint3(b);
		result.RotateAround(a, vectorAbout, angle);
		return result;
	}

	/// <summary>
	/// Rotates this vector about the axis through two points.
	/// </summary>
	/// <param name="p">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <param name="angle">
	/// A <see cref="System.Double"/>
	/// </param>
	public void RotateAround(FloatPoint3 p, FloatPoint3 a, double angle)
	{
		FloatPoint3 result = new FloatPoint3();		
		FloatPoint3 x = new FloatPoint3();		
		
		// prev is this object, not a copy. The subtractions below shift this vector into
		// p-relative coordinates in place, and the final assignments overwrite it.
		FloatPoint3 prev = this;
		// The axis points from p to a. By the right-hand rule, a positive angle turns
		// counterclockwise when looking from a toward p.
		x.X = a.X - p.X;
		x.Y = a.Y - p.Y;
		x.Z = a.Z - p.Z;
		
		prev.X -= p.X;
		prev.Y -= p.Y;
		prev.Z -= p.Z;
		
		// The rotation terms below assume a unit axis.
		x.Normalize();    

		// angle is in radians, as Math.Cos and Math.Sin expect.
		Double cosAngle = Math.Cos(angle);  
		Double sinAngle = Math.Sin(angle);   

		// Rodrigues rotation matrix applied to prev. Example: (1,0,0) about p = (0,0,0), a =
		// (0,0,1) by π/2 becomes (0,1,0).
		result.X += (cosAngle + (1.0 - cosAngle) * x.X * x.X) * prev.X;   
		result.X += ((1.0 - cosAngle) * x.X * x.Y - x.Z * sinAngle) * prev.Y; 
		result.X += ((1.0 - cosAngle) * x.X * x.Z + x.Y * sinAngle) * prev.Z;  

		result.Y += ((1.0 - cosAngle) * x.X * x.Y + x.Z * sinAngle) * prev.X;
		result.Y += (cosAngle + (1.0 - cosAngle) * x.Y * x.Y) * prev.Y;  
		result.Y += ((1.0 - cosAngle) * x.Y * x.Z - x.X * sinAngle) * prev.Z; 
		
		result.Z += ((1.0 - cosAngle) * x.X * x.Z - x.Y * sinAngle) * prev.X;   
		result.Z += ((1.0 - cosAngle) * x.Y * x.Z + x.X * sinAngle) * prev.Y;   
		result.Z += (cosAngle + (1.0 - cosAngle) * x.Z * x.Z) * prev.Z;  

		// Shift back from p-relative coordinates.
		result.X += p.X;
		result.Y += p.Y;
		result.Z += p.Z;

		X = result.X;
		Y = result.Y;
		Z = result.Z;   
	}

	/// <summary>
	/// Checks the equality of two vectors by each pair of components.
	/// </summary>
	/// <param name="a">
	/// A <see cref="FloatPoint3"/>
	/// </param>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	public bool IsEqualTo(FloatPoint3 a)
	{
		// Exact comparison with no tolerance: values that differ only by rounding are unequal, and
		// a NaN component makes a vector unequal even to itself.
		if(Math.Abs(this.X - a.X) != 0)return false;
		if(Math.Abs(this.Y - a.Y) != 0)return false;
		if(Math.Abs(Z - a.Z) != 0)return false;
		return true;
	} 
}
