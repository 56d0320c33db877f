using System;
using System.Globalization;
using CncMachine;

/// <summary>
/// The core of AxisScalar (a 3-vector with a unit) and AxisMotion (nine axes in three rows X/Y/Z,
/// A/B/C and U/V/W with one unit), written from their callers. Unit conversion follows VALUE:
/// inches and millimetres convert into each other, any other change only relabels.
/// </summary>
public sealed partial class AxisMapper
{
	private static double ConvertUnits(double value, UNITS from, UNITS to)
	{
		return new VALUE(value, from).ToVALUE(to).Number;
	}

	public partial struct AxisScalar
	{
		public double X;
		public double Y;
		public double Z;
		private UNITS units;

		public static readonly AxisScalar Zero = new AxisScalar(0.0, 0.0, 0.0);
		public static readonly AxisScalar One = new AxisScalar(1.0, 1.0, 1.0);
		public static readonly AxisScalar UnitX = new AxisScalar(1.0, 0.0, 0.0);
		public static readonly AxisScalar MaxValue = new AxisScalar(double.MaxValue, double.MaxValue, double.MaxValue);
		public static readonly AxisScalar MinValue = new AxisScalar(double.MinValue, double.MinValue, double.MinValue);

		public AxisScalar(double x, double y, double z) : this(x, y, z, UNITS.None)
		{
		}

		public AxisScalar(double x, double y, double z, UNITS units)
		{
			X = x;
			Y = y;
			Z = z;
			this.units = units;
		}

		public UNITS GetUnits()
		{
			return units;
		}

		public UNITS Units() { return GetUnits(); }

		public double GetX() { return X; }
		public double GetY() { return Y; }
		public double GetZ() { return Z; }
		public double GetX(UNITS u) { return ConvertUnits(X, units, u); }
		public double GetY(UNITS u) { return ConvertUnits(Y, units, u); }
		public double GetZ(UNITS u) { return ConvertUnits(Z, units, u); }
		public double ToDouble(UNITS u) { return GetZ(u); }

		/// <summary>
		/// Component by index 0..2; any other index reads Z.
		/// </summary>
		public double GetComponent(int index)
		{
			return index == 0 ? X : index == 1 ? Y : Z;
		}

		public void SetComponent(int index, double value)
		{
			if (index == 0) X = value;
			else if (index == 1) Y = value;
			else Z = value;
		}

		public AxisScalar ToUnits(UNITS u)
		{
			return new AxisScalar(GetX(u), GetY(u), GetZ(u), u);
		}

		public AxisScalar ConvertTo(UNITS u) { return ToUnits(u); }

		internal Vector3 ToVector()
		{
			return new Vector3(X, Y, Z);
		}


		/// <summary>
		/// Like VALUE: the result unit is A's unless A has none. Only B is converted, and only when
		/// both units are real and differ.
		/// </summary>
		public static UNITS MatchUnits(AxisScalar A, ref AxisScalar B)
		{
			if (A.units == UNITS.None)
			{
				return B.units;
			}
			if (B.units == UNITS.None)
			{
				return A.units;
			}
			if (A.units == B.units)
			{
				return A.units;
			}
			B = B.ToUnits(A.units);
			return A.units;
		}

		public static bool AlmostEquals(AxisScalar A, AxisScalar B, double tolerance)
		{
			MatchUnits(A, ref B);
			return Math.Abs(A.X - B.X) <= tolerance && Math.Abs(A.Y - B.Y) <= tolerance && Math.Abs(A.Z - B.Z) <= tolerance;
		}

		public static bool ApproximatelyEqual(AxisScalar A, AxisScalar B, double tolerance) { return AlmostEquals(A, B, tolerance); }

		public double Length()
		{
			return Math.Sqrt(SquaredMagnitude());
		}

		public static AxisScalar operator +(AxisScalar A, AxisScalar B)
		{
			UNITS u = MatchUnits(A, ref B);
			return new AxisScalar(A.X + B.X, A.Y + B.Y, A.Z + B.Z, u);
		}

		public static AxisScalar operator -(AxisScalar A, AxisScalar B)
		{
			UNITS u = MatchUnits(A, ref B);
			return new AxisScalar(A.X - B.X, A.Y - B.Y, A.Z - B.Z, u);
		}

		public static AxisScalar operator +(AxisScalar A, double B)
		{
			return new AxisScalar(A.X + B, A.Y + B, A.Z + B, A.units);
		}

		public static AxisScalar operator -(AxisScalar A, double B)
		{
			return new AxisScalar(A.X - B, A.Y - B, A.Z - B, A.units);
		}

		public static AxisScalar operator *(AxisScalar A, AxisScalar B)
		{
			return Multiply(A, B);
		}

		public static AxisScalar operator *(AxisScalar A, double B)
		{
			return new AxisScalar(A.X * B, A.Y * B, A.Z * B, A.units);
		}

		public static AxisScalar operator *(double A, AxisScalar B)
		{
			return B * A;
		}

		public static AxisScalar Round(AxisScalar A)
		{
			return new AxisScalar(Math.Round(A.X), Math.Round(A.Y), Math.Round(A.Z), A.units);
		}

		public static AxisScalar Floor(AxisScalar A)
		{
			return new AxisScalar(Math.Floor(A.X), Math.Floor(A.Y), Math.Floor(A.Z), A.units);
		}

		public static AxisScalar Sign(AxisScalar A)
		{
			return new AxisScalar(Math.Sign(A.X), Math.Sign(A.Y), Math.Sign(A.Z), A.units);
		}

		/// <summary>
		/// Angles in degrees, applied about X, then Y, then Z.
		/// </summary>
		public static AxisScalar RotateXYZ(AxisScalar A, double x, double y, double z)
		{
			return RotateZ(RotateY(RotateX(A, x * Math.PI / 180.0), y * Math.PI / 180.0), z * Math.PI / 180.0);
		}

		public AxisScalar Rotate(double x, double y, double z)
		{
			return RotateXYZ(this, x, y, z);
		}

		/// <summary>
		/// Turns a point by the rotary axis angles (degrees): A about X, B about Y, C about Z.
		/// </summary>
		public static AxisScalar RotateA(AxisScalar A, double a) { return RotateXYZ(A, a, 0.0, 0.0); }

		/// <summary>
		/// The P, Q and R transforms turn about X, Y and Z by an angle in radians; the plain forms
		/// mirror one component.
		/// </summary>
		public static AxisScalar TransformP(AxisScalar A, double amount) { return RotateX(A, amount); }
		public static AxisScalar TransformQ(AxisScalar A, double amount) { return RotateY(A, amount); }
		public static AxisScalar TransformR(AxisScalar A, double amount) { return RotateZ(A, amount); }
		public static AxisScalar Negate(AxisScalar A) { return new AxisScalar(-A.X, A.Y, A.Z, A.units); }
		public static AxisScalar ApplyQ(AxisScalar A) { return new AxisScalar(A.X, -A.Y, A.Z, A.units); }
		public static AxisScalar ApplyR(AxisScalar A) { return new AxisScalar(A.X, A.Y, -A.Z, A.units); }

		public int CompareTo(AxisScalar other)
		{
			MatchUnits(this, ref other);
			return SquaredMagnitude().CompareTo(other.SquaredMagnitude());
		}

		public int CompareTo(object other)
		{
			if (other == null)
			{
				return 1;
			}
			return CompareTo((AxisScalar)other);
		}

		public bool Equals(AxisScalar other)
		{
			return this == other;
		}

		public override bool Equals(object other)
		{
			return other is AxisScalar && Equals((AxisScalar)other);
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
		}

		public override string ToString()
		{
			return ToString(null, null);
		}

		/// <summary>
		/// An empty format prints the three components with the invariant culture; otherwise the
		/// format is applied to each component.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			if (string.IsNullOrEmpty(format))
			{
				return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
			}
			return "(" + X.ToString(format, formatProvider) + ", " + Y.ToString(format, formatProvider) + ", " + Z.ToString(format, formatProvider) + ")";
		}
	}

	public partial struct AxisMotion
	{
		// The rows hold the numbers only; units is the one unit of all nine axes.
		private AxisScalar first;
		private AxisScalar second;
		private AxisScalar third;
		private UNITS units;

		public static readonly AxisMotion ZeroOffset = new AxisMotion(UNITS.None);

		public AxisMotion(UNITS units) : this(0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, units)
		{
		}

		public AxisMotion(double x, double y, double z, double a, double b, double c, double u, double v, double w, UNITS units)
		{
			first = new AxisScalar(x, y, z);
			second = new AxisScalar(a, b, c);
			third = new AxisScalar(u, v, w);
			this.units = units;
		}

		/// <summary>
		/// The rows' own units are dropped, not converted: the motion takes the given unit.
		/// </summary>
		public AxisMotion(AxisScalar first, AxisScalar second, AxisScalar third, UNITS units) : this(first.X, first.Y, first.Z, second.X, second.Y, second.Z, third.X, third.Y, third.Z, units)
		{
		}

		public UNITS GetUnits()
		{
			return units;
		}

		public bool Equals(AxisMotion other)
		{
			return this == other;
		}

		public override bool Equals(object other)
		{
			return other is AxisMotion && Equals((AxisMotion)other);
		}

		public override int GetHashCode()
		{
			return first.GetHashCode() ^ second.GetHashCode() ^ third.GetHashCode();
		}

		public AxisScalar GetFirst() { return new AxisScalar(first.X, first.Y, first.Z, units); }
		public AxisScalar GetSecond() { return new AxisScalar(second.X, second.Y, second.Z, units); }
		public AxisScalar GetThird() { return new AxisScalar(third.X, third.Y, third.Z, units); }
		/// <summary>
		/// RenderContext's name for AddToFirstRow: the first row moved by an offset.
		/// </summary>
		public static AxisMotion TransformFirstAxisP(AxisMotion motion, AxisScalar offset) { return AddToFirstRow(motion, offset); }

		public AxisScalar ToScalar() { return GetFirst(); }
		public AxisScalar ToAxisScalar() { return GetFirst(); }
		public AxisScalar XComponent() { return GetFirst(); }
		public AxisScalar ZComponent() { return GetThird(); }

		public double GetX() { return first.X; }
		public double GetY() { return first.Y; }
		public double GetZ() { return first.Z; }
		public double GetA() { return second.X; }
		public double GetB() { return second.Y; }
		public double GetC() { return second.Z; }
		public double GetU() { return third.X; }
		public double GetV() { return third.Y; }
		public double GetW() { return third.Z; }

		/// <summary>
		/// Linear axes are converted to the asked unit. The rotary axes A, B and C are angles and
		/// are returned as stored whatever the unit.
		/// </summary>
		public double GetX(UNITS u) { return ConvertUnits(first.X, units, u); }
		public double GetY(UNITS u) { return ConvertUnits(first.Y, units, u); }
		public double GetZ(UNITS u) { return ConvertUnits(first.Z, units, u); }
		public double GetA(UNITS u) { return second.X; }
		public double GetB(UNITS u) { return second.Y; }
		public double GetC(UNITS u) { return second.Z; }
		public double GetU(UNITS u) { return ConvertUnits(third.X, units, u); }
		public double GetV(UNITS u) { return ConvertUnits(third.Y, units, u); }
		public double GetW(UNITS u) { return ConvertUnits(third.Z, units, u); }

		public void SetX(double value) { first.X = value; }
		public void SetY(double value) { first.Y = value; }
		public void SetZ(double value) { first.Z = value; }
		public void SetA(double value) { second.X = value; }
		public void SetB(double value) { second.Y = value; }
		public void SetC(double value) { second.Z = value; }
		public void SetU(double value) { third.X = value; }
		public void SetV(double value) { third.Y = value; }
		public void SetW(double value) { third.Z = value; }

		/// <summary>
		/// A copy in the given unit: the linear axes are converted, the rotary axes kept.
		/// </summary>
		public AxisMotion ToUnits(UNITS u)
		{
			return new AxisMotion(GetX(u), GetY(u), GetZ(u), GetA(), GetB(), GetC(), GetU(u), GetV(u), GetW(u), u);
		}

		public VALUE GetValue(AxisFlags axis) { return AxisFlagsToValue(axis); }
		public double CalculateValue(UNITS u) { return GetX(u); }
		public double X() { return GetX(); }
		public double Y() { return GetY(); }
		public double Z() { return GetZ(); }
		public double X(UNITS u) { return GetX(u); }
		public double Y(UNITS u) { return GetY(u); }
		public double Z(UNITS u) { return GetZ(u); }
		public double GetAxis1(UNITS u) { return GetX(u); }
		public double GetAxis2(UNITS u) { return GetY(u); }
		public double GetAxis3(UNITS u) { return GetZ(u); }
		public double GetAxis4(UNITS u) { return GetA(u); }
		public double GetAxis5(UNITS u) { return GetB(u); }
		public double GetAxis6(UNITS u) { return GetC(u); }
		public double GetAxis7(UNITS u) { return GetU(u); }
		public double GetAxis8(UNITS u) { return GetV(u); }
		public double GetAxis9(UNITS u) { return GetW(u); }
		public double XValue() { return GetX(); }
		public double YValue() { return GetY(); }
		public double ZValue() { return GetZ(); }
		public double GetXIn(UNITS u) { return GetX(u); }
		public double GetYIn(UNITS u) { return GetY(u); }
		public double GetZIn(UNITS u) { return GetZ(u); }
	}
}
