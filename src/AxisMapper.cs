/*
 * Provides unit-carrying three-component arithmetic and geometry: operators, per-component and
 * magnitude-based min/max, cross and dot products, normalization, interpolation, distances, path
 * length, angles, rotations and powers. Most operations on two AxisScalar values first pass the
 * second operand to MatchUnits by reference, so B's components are read only after that call, and
 * results that carry units take the ones it returns. Single-operand operations keep the operand's
 * own units. Static methods do the work, and instance forms such as DotWith or RotateXBy forward
 * to them; the ...By and ...InPlace forms overwrite the struct itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CncMachine;

public sealed partial class AxisMapper
{
	public partial struct AxisScalar : IComparable<AxisScalar>, IEquatable<AxisScalar>, IComparable, IFormattable
	{
		public static AxisScalar operator /(AxisScalar A, double B)
		{
			return new AxisScalar(A.X / B, A.Y / B, A.Z / B, A.GetUnits());
		}

		/// <summary>
		/// Divides the scalar by each component, so a zero component gives an infinity under IEEE
		/// rules: 1 / (2,4,0) gives (0.5, 0.25, +∞).
		/// </summary>
		public static AxisScalar operator /(double A, AxisScalar B)
		{
			return new AxisScalar(A / B.X, A / B.Y, A / B.Z, B.GetUnits());
		}

		public static AxisScalar operator /(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return new AxisScalar(A.X / B.X, A.Y / B.Y, A.Z / B.Z, units);
		}

		public static AxisScalar operator -(AxisScalar A)
		{
			return new AxisScalar(-A.X, -A.Y, -A.Z, A.GetUnits());
		}

		public static AxisScalar operator +(AxisScalar A)
		{
			return new AxisScalar(A.X, A.Y, A.Z, A.GetUnits());
		}

		/// <summary>
		/// Orders by squared length, not per component: (3,0,0) &lt; (0,0,-4) because 9 &lt; 16.
		/// Using squared lengths avoids a square root without changing the order.
		/// </summary>
		public static bool operator <(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return A.SquaredMagnitude() < B.SquaredMagnitude();
		}

		public static bool operator >(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return A.SquaredMagnitude() > B.SquaredMagnitude();
		}

		public static bool operator <=(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return A.SquaredMagnitude() <= B.SquaredMagnitude();
		}

		public static bool operator >=(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return A.SquaredMagnitude() >= B.SquaredMagnitude();
		}

		public static bool operator ==(AxisScalar A, AxisScalar B)
		{
			// Equality goes through AlmostEquals with a tolerance of 1E-100, not exact component
			// comparison.
			return AlmostEquals(A, B, 1E-100);
		}

		public static bool operator !=(AxisScalar A, AxisScalar B)
		{
			return !(A == B);
		}

		/// <summary>
		/// NaN counts as a missing value, so the other operand wins; if both are NaN, B (a NaN) is
		/// returned.
		/// </summary>
		private static double MaxIgnoreNaN(double A, double B)
		{
			if (double.IsNaN(A))
			{
				return B;
			}
			if (double.IsNaN(B))
			{
				return A;
			}
			return Math.Max(A, B);
		}

		private static double MinIgnoreNaN(double A, double B)
		{
			if (double.IsNaN(A))
			{
				return B;
			}
			if (double.IsNaN(B))
			{
				return A;
			}
			return Math.Min(A, B);
		}

		public double MaxComponent()
		{
			return MaxIgnoreNaN(X, MaxIgnoreNaN(Y, Z));
		}

		public double MinComponent()
		{
			return MinIgnoreNaN(X, MinIgnoreNaN(Y, Z));
		}

		public double MaxAbsComponent()
		{
			return MaxIgnoreNaN(Math.Abs(X), MaxIgnoreNaN(Math.Abs(Y), Math.Abs(Z)));
		}

		public double MinAbsComponent()
		{
			return MinIgnoreNaN(Math.Abs(X), MinIgnoreNaN(Math.Abs(Y), Math.Abs(Z)));
		}

		/// <summary>
		/// Zero is treated like NaN, as a missing value, so MaxAbsPair(0, -3) is 3 and
		/// MinAbsPair(0, -3) is also 3.
		/// </summary>
		public static double MaxAbsPair(double A, double B)
		{
			if (A == 0.0)
			{
				return Math.Abs(B);
			}
			if (B == 0.0)
			{
				return Math.Abs(A);
			}
			if (double.IsNaN(A))
			{
				return Math.Abs(B);
			}
			if (double.IsNaN(B))
			{
				return Math.Abs(A);
			}
			return Math.Max(Math.Abs(A), Math.Abs(B));
		}

		public static double MinAbsPair(double A, double B)
		{
			if (A == 0.0)
			{
				return Math.Abs(B);
			}
			if (B == 0.0)
			{
				return Math.Abs(A);
			}
			if (double.IsNaN(A))
			{
				return Math.Abs(B);
			}
			if (double.IsNaN(B))
			{
				return Math.Abs(A);
			}
			return Math.Min(Math.Abs(A), Math.Abs(B));
		}

		/// <summary>
		/// Chains the pair helper over Y, Z and then X, so a zero or NaN component is skipped
		/// rather than winning.
		/// </summary>
		public double LargestMagnitude()
		{
			return MaxAbsPair(X, MaxAbsPair(Y, Z));
		}

		/// <summary>
		/// Zeros are skipped: for (0, 2, -5), MinAbsPair(2, -5) is 2, and MinAbsPair(0, 2) is then
		/// also 2, not 0.
		/// </summary>
		public double SmallestMagnitude()
		{
			return MinAbsPair(X, MinAbsPair(Y, Z));
		}

		/// <summary>
		/// Picks per component, so the result can mix the two inputs: Max((1,5,0), (3,2,0)) is
		/// (3,5,0).
		/// </summary>
		public static AxisScalar Max(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return new AxisScalar(MaxIgnoreNaN(A.X, B.X), MaxIgnoreNaN(A.Y, B.Y), MaxIgnoreNaN(A.Z, B.Z), units);
		}

		public static AxisScalar Min(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return new AxisScalar(MinIgnoreNaN(A.X, B.X), MinIgnoreNaN(A.Y, B.Y), MinIgnoreNaN(A.Z, B.Z), units);
		}

		public static AxisScalar Cross(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			// Right-handed cross product: (1,0,0) × (0,1,0) gives (0,0,1).
			return new AxisScalar(A.Y * B.Z - A.Z * B.Y, A.Z * B.X - A.X * B.Z, A.X * B.Y - A.Y * B.X, units);
		}

		public AxisScalar CrossWith(AxisScalar B)
		{
			return Cross(this, B);
		}

		public static double Dot(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return A.X * B.X + A.Y * B.Y + A.Z * B.Z;
		}

		public double DotWith(AxisScalar B)
		{
			return Dot(this, B);
		}

		public static double TripleProduct(AxisScalar A, AxisScalar B, AxisScalar C)
		{
			return Dot(Cross(A, B), C);
		}

		public double TripleProductWith(AxisScalar B, AxisScalar C)
		{
			return TripleProduct(this, B, C);
		}

		/// <summary>
		/// Throws for a zero-length vector instead of returning NaN components. The
		/// multiply-by-reciprocal then scales each axis by the same factor.
		/// </summary>
		public static AxisScalar Normalized(AxisScalar A)
		{
			if (A.Length() == 0.0)
			{
				throw new DivideByZeroException(StringTable.Decode(1491407330));
			}
			double num = 1.0 / A.Length();
			return new AxisScalar(A.X * num, A.Y * num, A.Z * num, A.GetUnits());
		}

		public void Normalize()
		{
			this = Normalized(this);
		}

		/// <summary>
		/// With skip_check false, t must lie in [0, 1]. For example, A=(0,0,0), B=(4,8,0) and
		/// t=0.25 give (1,2,0). With skip_check true, values outside that range extrapolate along
		/// the line.
		/// </summary>
		public static AxisScalar LerpChecked(AxisScalar A, AxisScalar B, double t, bool skip_check)
		{
			UNITS units = MatchUnits(A, ref B);
			if (!skip_check && (t > 1.0 || t < 0.0))
			{
				throw new ArgumentOutOfRangeException(StringTable.Decode(1491410908), t, StringTable.Decode(1491410894) + t);
			}
			return new AxisScalar(A.X * (1.0 - t) + B.X * t, A.Y * (1.0 - t) + B.Y * t, A.Z * (1.0 - t) + B.Z * t, units);
		}

		public static AxisScalar Lerp(AxisScalar A, AxisScalar B, double t)
		{
			return LerpChecked(A, B, t, skip_check: false);
		}

		public AxisScalar LerpTo(AxisScalar T, double t)
		{
			return Lerp(this, T, t);
		}

		public AxisScalar LerpToward(AxisScalar B, double t, bool skip_check)
		{
			return LerpChecked(this, B, t, skip_check);
		}

		/// <summary>
		/// Treats A and B as points in the XY plane, converts X to the shared units, and evaluates
		/// the line through them at that X. For example, A=(0,0), B=(2,4) and X=1 give Y=2. The
		/// returned Z is always 0. Equal A.X and B.X make the slope divide by zero.
		/// </summary>
		public static AxisScalar InterpolateAt(AxisScalar A, AxisScalar B, VALUE X)
		{
			UNITS units = MatchUnits(A, ref B);
			X = X.ToVALUE(units);
			double num = A.Y + (X.Number - A.X) * ((B.Y - A.Y) / (B.X - A.X));
			return new AxisScalar(X.Number, num, 0.0, units);
		}

		public static VALUE MagnitudeValue(AxisScalar A)
		{
			return new VALUE(Math.Sqrt(Math.Pow(A.X, 2.0) + Math.Pow(A.Y, 2.0) + Math.Pow(A.Z, 2.0)), A.GetUnits());
		}

		/// <summary>
		/// A NaN in any coordinate of either point makes the distance zero instead of propagating
		/// NaN.
		/// </summary>
		public static VALUE Distance(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			if (double.IsNaN(A.X))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(A.Y))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(A.Z))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(B.X))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(B.Y))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(B.Z))
			{
				return new VALUE(0.0, units);
			}
			return new VALUE(Math.Sqrt(Math.Pow(B.X - A.X, 2.0) + Math.Pow(B.Y - A.Y, 2.0) + Math.Pow(B.Z - A.Z, 2.0)), units);
		}

		/// <summary>
		/// Measures only X and Y, but a NaN in either Z still forces the zero result.
		/// </summary>
		public static VALUE DistanceXY(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			if (double.IsNaN(A.X))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(A.Y))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(A.Z))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(B.X))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(B.Y))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(B.Z))
			{
				return new VALUE(0.0, units);
			}
			return new VALUE(Math.Sqrt(Math.Pow(B.X - A.X, 2.0) + Math.Pow(B.Y - A.Y, 2.0)), units);
		}

		public VALUE DistanceTo(AxisScalar B)
		{
			return Distance(this, B);
		}

		public VALUE DistanceXYTo(AxisScalar B)
		{
			return DistanceXY(this, B);
		}

		/// <summary>
		/// Sums straight segment lengths in the first point's units, converting each later point
		/// before measuring. For example, (0,0,0), (3,4,0), (3,4,12) gives 5 + 12 = 17. An empty
		/// list yields an empty value with unknown units; a single point yields 0.
		/// </summary>
		public static VALUE PathLength(List<AxisScalar> L)
		{
			if (L.Count == 0)
			{
				return VALUE.Empty(UNITS.Unknown);
			}
			UNITS units = L[0].GetUnits();
			VALUE result = new VALUE(0.0, units);
			AxisScalar previous = L[0];
			if (double.IsNaN(previous.X))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(previous.Y))
			{
				return new VALUE(0.0, units);
			}
			if (double.IsNaN(previous.Z))
			{
				return new VALUE(0.0, units);
			}
			for (int i = 1; i < L.Count; i++)
			{
				AxisScalar current = L[i].ToUnits(units);
				if (double.IsNaN(current.X))
				{
					return new VALUE(0.0, units);
				}
				if (double.IsNaN(current.Y))
				{
					return new VALUE(0.0, units);
				}
				if (double.IsNaN(current.Z))
				{
					return new VALUE(0.0, units);
				}
				// Any NaN coordinate met in the loop returns zero, discarding the partial sum
				// rather than returning it.
				result += Math.Sqrt(Math.Pow(current.X - previous.X, 2.0) + Math.Pow(current.Y - previous.Y, 2.0) + Math.Pow(current.Z - previous.Z, 2.0));
				previous = current;
			}
			return result;
		}

		public static double AngleBetween(AxisScalar A, AxisScalar B)
		{
			MatchUnits(A, ref B);
			// A zero vector is left unnormalized to avoid the divide-by-zero throw. Its dot
			// product is then 0, so the angle comes out as π/2.
			if (A != Zero)
			{
				A = Normalized(A);
			}
			if (B != Zero)
			{
				B = Normalized(B);
			}
			double val = Dot(A, B);
			// Rounding can push the dot product of unit vectors slightly past ±1, where Math.Acos
			// returns NaN, so the value is clamped first.
			if (val > 1.0)
			{
				val = 1.0;
			}
			if (val < -1.0)
			{
				val = -1.0;
			}
			return Math.Acos(val);
		}

		public double AngleTo(AxisScalar B)
		{
			return AngleBetween(this, B);
		}

		public static AxisScalar Minimum(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			// Ordering is by length, not by component: A is kept when it is no longer than B,
			// and a tie also returns A.
			if (A <= B)
			{
				return A;
			}
			return B;
		}

		public AxisScalar MinimumWith(AxisScalar B)
		{
			return Minimum(this, B);
		}

		public static AxisScalar Maximum(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			// Returns A on a tie, as Minimum does, because the comparison is inclusive.
			if (A >= B)
			{
				return A;
			}
			return B;
		}

		public AxisScalar MaximumWith(AxisScalar B)
		{
			return Maximum(this, B);
		}

		public static AxisScalar RotateY(AxisScalar A, double theta)
		{
			// Rotation about Y by theta radians: (1,0,0) turned by π/2 becomes about (0,0,-1).
			double num = A.Z * Math.Sin(theta) + A.X * Math.Cos(theta);
			double num2 = A.Y;
			double item = A.Z * Math.Cos(theta) - A.X * Math.Sin(theta);
			return new AxisScalar(num, num2, item, A.GetUnits());
		}

		public void RotateYBy(double theta)
		{
			this = RotateY(this, theta);
		}

		public static AxisScalar RotateX(AxisScalar A, double theta)
		{
			double num = A.X;
			// Rotation about X: (0,1,0) turned by π/2 becomes about (0,0,1).
			double num2 = A.Y * Math.Cos(theta) - A.Z * Math.Sin(theta);
			double item = A.Y * Math.Sin(theta) + A.Z * Math.Cos(theta);
			return new AxisScalar(num, num2, item, A.GetUnits());
		}

		public void RotateXBy(double theta)
		{
			this = RotateX(this, theta);
		}

		public static AxisScalar RotateZ(AxisScalar A, double theta)
		{
			// Rotation about Z: (1,0,0) turned by π/2 becomes about (0,1,0).
			double num = A.X * Math.Cos(theta) - A.Y * Math.Sin(theta);
			double num2 = A.X * Math.Sin(theta) + A.Y * Math.Cos(theta);
			double item = A.Z;
			return new AxisScalar(num, num2, item, A.GetUnits());
		}

		public void RotateZBy(double theta)
		{
			this = RotateZ(this, theta);
		}

		public static double GetMagnitude(AxisScalar A)
		{
			return A.Length();
		}

		public double Magnitude()
		{
			return Length();
		}

		public static AxisScalar Add(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			return new AxisScalar(A.X + B.X, A.Y + B.Y, A.Z + B.Z, units);
		}

		public static AxisScalar Multiply(AxisScalar A, AxisScalar B)
		{
			UNITS units = MatchUnits(A, ref B);
			// Component-wise (Hadamard) product, not a dot or cross product.
			return new AxisScalar(A.X * B.X, A.Y * B.Y, A.Z * B.Z, units);
		}

		public static AxisScalar Abs(AxisScalar A)
		{
			return new AxisScalar(Math.Abs(A.X), Math.Abs(A.Y), Math.Abs(A.Z), A.GetUnits());
		}

		public static double SumComponents(AxisScalar A)
		{
			return A.X + A.Y + A.Z;
		}

		public double ComponentSum()
		{
			return SumComponents(this);
		}

		public static double SumOfSquares(AxisScalar A)
		{
			// Squares each component and adds them, giving the squared length that the ordering
			// operators compare.
			return Square(A).ComponentSum();
		}

		public double SquaredMagnitude()
		{
			return SumOfSquares(this);
		}

		public static AxisScalar Power(AxisScalar A, double s)
		{
			return new AxisScalar(Math.Pow(A.X, s), Math.Pow(A.Y, s), Math.Pow(A.Z, s), A.GetUnits());
		}

		public void PowerBy(double s)
		{
			this = Power(this, s);
		}

		public static AxisScalar Sqrt(AxisScalar A)
		{
			// A negative component becomes NaN under Math.Sqrt, and the other components are
			// unaffected.
			return new AxisScalar(Math.Sqrt(A.X), Math.Sqrt(A.Y), Math.Sqrt(A.Z), A.GetUnits());
		}

		public void SquareRootInPlace()
		{
			this = Sqrt(this);
		}

		public static AxisScalar Square(AxisScalar A)
		{
			return new AxisScalar(A.X * A.X, A.Y * A.Y, A.Z * A.Z, A.GetUnits());
		}

		public void SquareInPlace()
		{
			this = Square(this);
		}

		public static AxisScalar Truncate(AxisScalar A)
		{
			// Each component is truncated toward zero and cast to int before being widened back:
			// -2.7 becomes -2.
			return new AxisScalar((int)Math.Truncate(A.X), (int)Math.Truncate(A.Y), (int)Math.Truncate(A.Z), A.GetUnits());
		}
	}
}
