/*
 * Extends the nested AxisMotion struct with per-axis setting and adding, axis-by-axis comparison,
 * masked copying, dominant-axis lookup, arithmetic operators and transforms on its stored parts.
 * The named-axis methods go through the struct's Get/Set accessors. They convert X, Y, Z, U, V and
 * W with the motion's units, and A, B and C with UNITS.Unknown or default(UNITS). The operators
 * and transforms work directly on the three stored parts first, second and third, and keep the
 * units of the left or only operand. AxisMotion is a struct, so the instance methods change the
 * variable they are called on and then return a copy of it.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Security.Permissions;

public sealed partial class AxisMapper {
	public partial struct AxisMotion : IEquatable<AxisMotion>, IFormattable {

		/// <summary>
		/// Overwrites one axis with value, converted through ToVALUE: linear axes use GetUnits()
		/// and A, B and C use UNITS.Unknown. The switch matches a single flag only, so a combined
		/// mask such as X|Y, or None, hits no case and the motion is returned unchanged.
		/// </summary>
		public AxisMotion SetAxes(CncMachine.VALUE value, AxisFlags axis) {
			switch (axis) {
			case AxisFlags.X:
				this.SetX(value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.Y:
				this.SetY(value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.Z:
				this.SetZ(value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.A:
				this.SetA(value.ToVALUE(UNITS.Unknown));
				break;
			case AxisFlags.B:
				this.SetB(value.ToVALUE(UNITS.Unknown));
				break;
			case AxisFlags.C:
				this.SetC(value.ToVALUE(UNITS.Unknown));
				break;
			case AxisFlags.U:
				this.SetU(value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.V:
				this.SetV(value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.W:
				this.SetW(value.ToVALUE(GetUnits()));
				break;
			}
			return this;
		}
		/// <summary>
		/// Translates the hardware axis with ToAxisFlags and then adds through AddAxes, so it
		/// follows the same single-flag matching.
		/// </summary>
		public AxisMotion AddHardwareAxis(CncMachine.VALUE value, CncMachine.HWAxis axis) { return this.AddAxes(value, ToAxisFlags(axis)); }
		/// <summary>
		/// Same conversion and single-flag matching as SetAxes, but the converted value is added to
		/// the current reading. For example, X at 5 plus a value that converts to 2 leaves X at 7.
		/// </summary>
		public AxisMotion AddAxes(CncMachine.VALUE value, AxisFlags axis) {
			switch (axis) {
			case AxisFlags.X:
				this.SetX(GetX() + value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.Y:
				this.SetY(GetY() + value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.Z:
				this.SetZ(GetZ() + value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.A:
				this.SetA(GetA() + value.ToVALUE(UNITS.Unknown));
				break;
			case AxisFlags.B:
				this.SetB(GetB() + value.ToVALUE(UNITS.Unknown));
				break;
			case AxisFlags.C:
				this.SetC(GetC() + value.ToVALUE(UNITS.Unknown));
				break;
			case AxisFlags.U:
				this.SetU(GetU() + value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.V:
				this.SetV(GetV() + value.ToVALUE(GetUnits()));
				break;
			case AxisFlags.W:
				this.SetW(GetW() + value.ToVALUE(GetUnits()));
				break;
			}
			return this;
		}
		/// <summary>
		/// right is a by-value struct parameter passed by ref, so UnifyUnits may change this local
		/// copy for the comparisons below while the caller's motion stays as it was.
		/// </summary>
		public static AxisFlags ChangedAxes(AxisMotion left, AxisMotion right) {
			UnifyUnits(left, ref right);
			// The comparisons are exact, with no tolerance, so any tiny rounding difference marks
			// an axis as changed. Because NaN != NaN, a NaN axis is always reported as changed.
			var changed = AxisFlags.None;
			if (left.GetX() != right.GetX()) changed |= AxisFlags.X;
			if (left.GetY() != right.GetY()) changed |= AxisFlags.Y;
			if (left.GetZ() != right.GetZ()) changed |= AxisFlags.Z;
			if (left.GetA() != right.GetA()) changed |= AxisFlags.A;
			if (left.GetB() != right.GetB()) changed |= AxisFlags.B;
			if (left.GetC() != right.GetC()) changed |= AxisFlags.C;
			if (left.GetU() != right.GetU()) changed |= AxisFlags.U;
			if (left.GetV() != right.GetV()) changed |= AxisFlags.V;
			if (left.GetW() != right.GetW()) changed |= AxisFlags.W;
			return changed;
		}
		/// <summary>
		/// Sets GT_ and LT_ bits per axis from left's point of view. An equal axis gets neither
		/// bit, and so does an axis where either side is NaN. For example, left X=3 and right X=1
		/// gives GT_X only.
		/// </summary>
		public static CompareFlags CompareAxes(AxisMotion left, AxisMotion right) {
			UnifyUnits(left, ref right);
			var result = default(CompareFlags);
			if (left.GetX() > right.GetX()) result |= CompareFlags.GT_X;
			if (left.GetY() > right.GetY()) result |= CompareFlags.GT_Y;
			if (left.GetZ() > right.GetZ()) result |= CompareFlags.GT_Z;
			if (left.GetA() > right.GetA()) result |= CompareFlags.GT_A;
			if (left.GetB() > right.GetB()) result |= CompareFlags.GT_B;
			if (left.GetC() > right.GetC()) result |= CompareFlags.GT_C;
			if (left.GetU() > right.GetU()) result |= CompareFlags.GT_U;
			if (left.GetV() > right.GetV()) result |= CompareFlags.GT_V;
			if (left.GetW() > right.GetW()) result |= CompareFlags.GT_W;
			if (left.GetX() < right.GetX()) result |= CompareFlags.LT_X;
			if (left.GetY() < right.GetY()) result |= CompareFlags.LT_Y;
			if (left.GetZ() < right.GetZ()) result |= CompareFlags.LT_Z;
			if (left.GetA() < right.GetA()) result |= CompareFlags.LT_A;
			if (left.GetB() < right.GetB()) result |= CompareFlags.LT_B;
			if (left.GetC() < right.GetC()) result |= CompareFlags.LT_C;
			if (left.GetU() < right.GetU()) result |= CompareFlags.LT_U;
			if (left.GetV() < right.GetV()) result |= CompareFlags.LT_V;
			if (left.GetW() < right.GetW()) result |= CompareFlags.LT_W;
			return result;
		}

		/// <summary>
		/// The mask names the axes to keep, and every axis whose bit is clear is copied from
		/// source. For example, mask X|Y copies Z, A, B, C, U, V and W and leaves X and Y alone.
		/// Linear axes are read in this motion's units field, and rotary axes with default(UNITS).
		/// </summary>
		public AxisMotion CopyAxes(AxisFlags mask, AxisMotion source) {
			if ((mask & AxisFlags.X) == 0x00) this.SetX(source.GetX(units));
			if ((mask & AxisFlags.Y) == 0x00) this.SetY(source.GetY(units));
			if ((mask & AxisFlags.Z) == 0x00) this.SetZ(source.GetZ(units));
			if ((mask & AxisFlags.A) == 0x00) this.SetA(source.GetA(default(UNITS)));
			if ((mask & AxisFlags.B) == 0x00) this.SetB(source.GetB(default(UNITS)));
			if ((mask & AxisFlags.C) == 0x00) this.SetC(source.GetC(default(UNITS)));
			if ((mask & AxisFlags.U) == 0x00) this.SetU(source.GetU(units));
			if ((mask & AxisFlags.V) == 0x00) this.SetV(source.GetV(units));
			if ((mask & AxisFlags.W) == 0x00) this.SetW(source.GetW(units));
			return this;
		}

		/// <summary>
		/// Returns the hardware axis whose absolute value is largest, mapping X to HWAxis.A, Y to B
		/// and so on through W to I. Because the test is &gt;=, a tie goes to the earlier axis in
		/// X..W order, so an all-zero motion yields HWAxis.A.
		/// </summary>
		public static CncMachine.HWAxis DominantAxis(AxisMotion motion) {
			// None survives only if every comparison fails. That can happen with NaN values, for
			// example when all nine are NaN.
			var result = CncMachine.HWAxis.None;
			var x = Math.Abs(motion.GetX());
			var y = Math.Abs(motion.GetY());
			var z = Math.Abs(motion.GetZ());
			var a = Math.Abs(motion.GetA());
			var b = Math.Abs(motion.GetB());
			var c = Math.Abs(motion.GetC());
			var u = Math.Abs(motion.GetU());
			var v = Math.Abs(motion.GetV());
			var w = Math.Abs(motion.GetW());
			// Example: x=1, y=3 (from -3) and the rest 0. x >= 3 fails, then y >= MaxOfEight(1, 0,
			// ...) = 1 succeeds, giving HWAxis.B.
			if (x >= MaxOfEight(y, z, a, b, c, u, v, w)) result = CncMachine.HWAxis.A;
			else if (y >= MaxOfEight(x, z, a, b, c, u, v, w)) result = CncMachine.HWAxis.B;
			else if (z >= MaxOfEight(x, y, a, b, c, u, v, w)) result = CncMachine.HWAxis.C;
			else if (a >= MaxOfEight(x, y, z, b, c, u, v, w)) result = CncMachine.HWAxis.D;
			else if (b >= MaxOfEight(x, y, z, a, c, u, v, w)) result = CncMachine.HWAxis.E;
			else if (c >= MaxOfEight(x, y, z, a, b, u, v, w)) result = CncMachine.HWAxis.F;
			else if (u >= MaxOfEight(x, y, z, a, b, c, v, w)) result = CncMachine.HWAxis.G;
			else if (v >= MaxOfEight(x, y, z, a, b, c, u, w)) result = CncMachine.HWAxis.H;
			else if (w >= MaxOfEight(x, y, z, a, b, c, u, v)) result = CncMachine.HWAxis.I;
			return result;
		}

		/// <summary>
		/// Returns right whenever left is not strictly greater, including when they are equal and
		/// when left is NaN. A NaN right is returned as NaN.
		/// </summary>
		private static double MaxOf(double left, double right) {
			if (left > right) return left;
			return right; 
		}
		/// <summary>
		/// Each of these folds MaxOf from the left, so the NaN handling of MaxOf carries through: a
		/// NaN in the last argument makes the result NaN.
		/// </summary>
		private static double MaxOfThree(double v1, double v2, double v3) { return MaxOf(MaxOf(v1, v2), v3); }
		private static double MaxOfFour(double v1, double v2, double v3, double v4) { return MaxOf(MaxOf(MaxOf(v1, v2), v3), v4); }
		private static double MaxOfFive(double v1, double v2, double v3, double v4, double v5) { return MaxOf(MaxOf(MaxOf(MaxOf(v1, v2), v3), v4), v5); }
		private static double MaxOfSix(double v1, double v2, double v3, double v4, double v5, double v6) { return MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(v1, v2), v3), v4), v5), v6); }
		private static double MaxOfSeven(double v1, double v2, double v3, double v4, double v5, double v6, double v7) { return MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(v1, v2), v3), v4), v5), v6), v7); }
		private static double MaxOfEight(double v1, double v2, double v3, double v4, double v5, double v6, double v7, double v8) { return MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(v1, v2), v3), v4), v5), v6), v7), v8); }
		private static double MaxOfNine(double v1, double v2, double v3, double v4, double v5, double v6, double v7, double v8, double v9) { return MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(MaxOf(v1, v2), v3), v4), v5), v6), v7), v8), v9); }

		/// <summary>
		/// All the arithmetic operators work part by part on first, second and third and take units
		/// from the left or only operand. The right operand's units are never converted, so mixing
		/// units here is not unified the way ChangedAxes and CompareAxes are.
		/// </summary>
		public static AxisMotion operator +(AxisMotion motion) { return new AxisMotion(+motion.first, +motion.second, +motion.third, motion.units); }
		public static AxisMotion operator +(AxisMotion left, AxisMotion right) { return new AxisMotion(left.first + right.first, left.second + right.second, left.third + right.third, left.units); }
		/// <summary>
		/// The scalar is applied to each of the three parts. For example, adding 1.0 shifts every
		/// part by 1.0.
		/// </summary>
		public static AxisMotion operator +(AxisMotion motion, double value) { return new AxisMotion(motion.first + value, motion.second + value, motion.third + value, motion.units); }
		public static AxisMotion operator -(AxisMotion motion) { return new AxisMotion(-motion.first, -motion.second, -motion.third, motion.units); }
		public static AxisMotion operator -(AxisMotion left, AxisMotion right) { return new AxisMotion(left.first - right.first, left.second - right.second, left.third - right.third, left.units); }
		public static AxisMotion operator -(AxisMotion motion, double value) { return new AxisMotion(motion.first - value, motion.second - value, motion.third - value, motion.units); }
		public static AxisMotion operator *(AxisMotion left, AxisMotion right) { return new AxisMotion(left.first * right.first, left.second * right.second, left.third * right.third, left.units); }
		public static AxisMotion operator *(AxisMotion motion, double value) { return new AxisMotion(motion.first * value, motion.second * value, motion.third * value, motion.units); }
		/// <summary>
		/// Division is part by part, so a zero in any part of right divides that part by zero.
		/// </summary>
		public static AxisMotion operator /(AxisMotion left, AxisMotion right) { return new AxisMotion(left.first / right.first, left.second / right.second, left.third / right.third, left.units); }
		public static AxisMotion operator /(AxisMotion motion, double value) { return new AxisMotion(motion.first / value, motion.second / value, motion.third / value, motion.units); }
		/// <summary>
		/// Equality goes through ApproximatelyEqual with a tolerance of 1e-100, which is far
		/// tighter than any rounding error, so only near-identical motions compare equal. != is
		/// defined as its exact negation.
		/// </summary>
		public static bool operator ==(AxisMotion left, AxisMotion right) { return ApproximatelyEqual(left, right, 1e-100); }
		public static bool operator !=(AxisMotion left, AxisMotion right) { return !(left == right); }

		public static AxisMotion TransformFirstAxisP(AxisMotion motion, double amount) { return new AxisMotion(AxisScalar.TransformP(motion.first, amount), motion.second, motion.third, motion.units); }
		public static AxisMotion TransformFirstAxisQ(AxisMotion motion, double amount) { return new AxisMotion(AxisScalar.TransformQ(motion.first, amount), motion.second, motion.third, motion.units); }
		public static AxisMotion TransformFirstAxisR(AxisMotion motion, double amount) { return new AxisMotion(AxisScalar.TransformR(motion.first, amount), motion.second, motion.third, motion.units); }
		public static AxisMotion TransformThirdAxisP(AxisMotion motion, double amount) { return new AxisMotion(motion.first, motion.second, AxisScalar.TransformP(motion.third, amount), motion.units); }
		public static AxisMotion TransformThirdAxisQ(AxisMotion motion, double amount) { return new AxisMotion(motion.first, motion.second, AxisScalar.TransformQ(motion.third, amount), motion.units); }
		public static AxisMotion TransformThirdAxisR(AxisMotion motion, double amount) { return new AxisMotion(motion.first, motion.second, AxisScalar.TransformR(motion.third, amount), motion.units); }
		/// <summary>
		/// Runs the six transforms in a fixed order, first-part P, Q, R and then third-part P, Q,
		/// R, with each step receiving the previous result. An amount of exactly 0.0 skips that
		/// step entirely instead of calling the transform with zero.
		/// </summary>
		public static AxisMotion ApplyAll(AxisMotion motion, double firstP, double firstQ, double firstR, double thirdP, double thirdQ, double thirdR) {
			if (firstP != 0.0) motion = TransformFirstAxisP(motion, firstP);
			if (firstQ != 0.0) motion = TransformFirstAxisQ(motion, firstQ);
			if (firstR != 0.0) motion = TransformFirstAxisR(motion, firstR);
			if (thirdP != 0.0) motion = TransformThirdAxisP(motion, thirdP);
			if (thirdQ != 0.0) motion = TransformThirdAxisQ(motion, thirdQ);
			if (thirdR != 0.0) motion = TransformThirdAxisR(motion, thirdR);
			return motion;
		}
		/// <summary>
		/// Instance form of ApplyAll. It returns the transformed motion and does not change this.
		/// </summary>
		public AxisMotion TransformBy(double firstP, double firstQ, double firstR, double thirdP, double thirdQ, double thirdR) { return ApplyAll(this, firstP, firstQ, firstR, thirdP, thirdQ, thirdR); }

		/// <summary>
		/// These return a new motion with AxisScalar.Negate, ApplyQ or ApplyR applied to the first
		/// part, the third part or both. The second part and the units are always kept.
		/// </summary>
		public static AxisMotion NegateFirst(AxisMotion motion) { return new AxisMotion(AxisScalar.Negate(motion.first), motion.second, motion.third, motion.units); }
		public static AxisMotion ApplyFirstQ(AxisMotion motion) { return new AxisMotion(AxisScalar.ApplyQ(motion.first), motion.second, motion.third, motion.units); }
		public static AxisMotion ApplyFirstR(AxisMotion motion) { return new AxisMotion(AxisScalar.ApplyR(motion.first), motion.second, motion.third, motion.units); }
		public static AxisMotion NegateThird(AxisMotion motion) { return new AxisMotion(motion.first, motion.second, AxisScalar.Negate(motion.third), motion.units); }
		public static AxisMotion ApplyThirdQ(AxisMotion motion) { return new AxisMotion(motion.first, motion.second, AxisScalar.ApplyQ(motion.third), motion.units); }
		public static AxisMotion ApplyThirdR(AxisMotion motion) { return new AxisMotion(motion.first, motion.second, AxisScalar.ApplyR(motion.third), motion.units); }
		public static AxisMotion NegateFirstAndThird(AxisMotion motion) { return new AxisMotion(AxisScalar.Negate(motion.first), motion.second, AxisScalar.Negate(motion.third), motion.units); }
		public static AxisMotion ApplyFirstAndThirdQ(AxisMotion motion) { return new AxisMotion(AxisScalar.ApplyQ(motion.first), motion.second, AxisScalar.ApplyQ(motion.third), motion.units); }
		public static AxisMotion ApplyFirstAndThirdR(AxisMotion motion) { return new AxisMotion(AxisScalar.ApplyR(motion.first), motion.second, AxisScalar.ApplyR(motion.third), motion.units); }
		/// <summary>
		/// The To* methods are instance wrappers over the static forms above and leave this
		/// untouched.
		/// </summary>
		public AxisMotion ToNegatedFirst() { return NegateFirst(this); }
		public AxisMotion ToAppliedFirstQ() { return ApplyFirstQ(this); }
		public AxisMotion ToAppliedFirstR() { return ApplyFirstR(this); }
		public AxisMotion ToNegatedThird() { return NegateThird(this); }
		public AxisMotion ToAppliedThirdQ() { return ApplyThirdQ(this); }
		public AxisMotion ToAppliedThirdR() { return ApplyThirdR(this); }
		public AxisMotion ToNegatedFirstAndThird() { return NegateFirstAndThird(this); }
		public AxisMotion ToAppliedFirstAndThirdQ() { return ApplyFirstAndThirdQ(this); }
		public AxisMotion ToAppliedFirstAndThirdR() { return ApplyFirstAndThirdR(this); }
		/// <summary>
		/// Exchanges the first and third parts and keeps the second part and the units as they are.
		/// </summary>
		public static AxisMotion SwapFirstAndThird(AxisMotion motion) { return new AxisMotion(motion.third, motion.second, motion.first, motion.units); }
		public AxisMotion ToSwappedFirstAndThird() { return SwapFirstAndThird(this); }

		/// <summary>
		/// Unlike Math.Max and Math.Min, which return NaN if either input is NaN, a NaN side is
		/// ignored here. For example, NanAwareMax(NaN, 2) is 2, and the result is NaN only when
		/// both sides are NaN.
		/// </summary>
		private static double NanAwareMax(double left, double right) { return !double.IsNaN(left) ? !double.IsNaN(right) ? Math.Max(left, right) : left : right; }
		private static double NanAwareMin(double left, double right) { return !double.IsNaN(left) ? !double.IsNaN(right) ? Math.Min(left, right) : left : right; }
		/// <summary>
		/// Takes the largest MaxComponent of the three parts and skips NaN parts through
		/// NanAwareMax. The result is NaN only if all three are NaN.
		/// </summary>
		public double MaxAxisValue() { return NanAwareMax(this.first.MaxComponent(), NanAwareMax(this.second.MaxComponent(), this.third.MaxComponent())); }
		/// <summary>
		/// Mirror of MaxAxisValue using MinComponent and NanAwareMin.
		/// </summary>
		public double MinAxisValue() { return NanAwareMin(this.first.MinComponent(), NanAwareMin(this.second.MinComponent(), this.third.MinComponent())); }
	};
}
