public sealed partial class AxisMapper {
    public partial struct AxisMotion : System.IEquatable<AxisMapper.AxisMotion>, System.IFormattable {
        /// <summary>
        /// Combines the MaxAbsComponent result of each of the three rows with NanAwareMax, nesting
        /// the second and third rows first and then the first row.
        /// </summary>
        public double ReduceRowsSum() {
            return NanAwareMax(first.MaxAbsComponent(), NanAwareMax(second.MaxAbsComponent(), third.MaxAbsComponent()));
        }
        /// <summary>
        /// Same nesting as above, but combining each row's MinAbsComponent with NanAwareMin.
        /// </summary>
        public double ReduceRowsMin() {
            return NanAwareMin(first.MinAbsComponent(), NanAwareMin(second.MinAbsComponent(), third.MinAbsComponent()));
        }
        /// <summary>
        /// Reduces the rows' LargestMagnitude values pairwise through AxisScalar.MaxAbsPair, third
        /// and second first, then first.
        /// </summary>
        public double ReduceRowsMax() {
            return AxisMapper.AxisScalar.MaxAbsPair(first.LargestMagnitude(), AxisMapper.AxisScalar.MaxAbsPair(second.LargestMagnitude(), third.LargestMagnitude()));
        }
        /// <summary>
        /// Reduces the rows' SmallestMagnitude values pairwise through AxisScalar.MinAbsPair, in
        /// the same nesting as the method above.
        /// </summary>
        public double ReduceRowsAverage() {
            return AxisMapper.AxisScalar.MinAbsPair(first.SmallestMagnitude(), AxisMapper.AxisScalar.MinAbsPair(second.SmallestMagnitude(), third.SmallestMagnitude()));
        }
        /// <summary>
        /// Row-wise maximum through AxisScalar.Max. The result takes value's units, and other's
        /// rows are compared as they stand, with no unit conversion.
        /// </summary>
        public static AxisMapper.AxisMotion Max(AxisMapper.AxisMotion value, AxisMapper.AxisMotion other) {
            return new AxisMapper.AxisMotion(AxisMapper.AxisScalar.Max(value.GetFirst(), other.GetFirst()), AxisMapper.AxisScalar.Max(value.GetSecond(), other.GetSecond()), AxisMapper.AxisScalar.Max(value.GetThird(), other.GetThird()), value.GetUnits());
        }
        /// <summary>
        /// Row-wise minimum with the same unit rule as Max: value's units are kept and other is not
        /// converted.
        /// </summary>
        public static AxisMapper.AxisMotion Min(AxisMapper.AxisMotion value, AxisMapper.AxisMotion other) {
            return new AxisMapper.AxisMotion(AxisMapper.AxisScalar.Min(value.GetFirst(), other.GetFirst()), AxisMapper.AxisScalar.Min(value.GetSecond(), other.GetSecond()), AxisMapper.AxisScalar.Min(value.GetThird(), other.GetThird()), value.GetUnits());
        }
        /// <summary>
        /// Takes the absolute value of each of the nine components separately and keeps value's
        /// units.
        /// </summary>
        public static AxisMapper.AxisMotion AbsoluteValue(AxisMapper.AxisMotion value) {
            return new AxisMapper.AxisMotion(System.Math.Abs(value.GetX()), System.Math.Abs(value.GetY()), System.Math.Abs(value.GetZ()), System.Math.Abs(value.GetA()), System.Math.Abs(value.GetB()), System.Math.Abs(value.GetC()), System.Math.Abs(value.GetU()), System.Math.Abs(value.GetV()), System.Math.Abs(value.GetW()), value.GetUnits());
        }
        /// <summary>
        /// Plain sum of all nine components, ignoring units; negative components cancel positive
        /// ones.
        /// </summary>
        public static double SumComponents(AxisMapper.AxisMotion value) {
            return value.GetX() + value.GetY() + value.GetZ() + value.GetA() + value.GetB() + value.GetC() + value.GetU() + value.GetV() + value.GetW();
        }
        public double ComponentSum() {
            return SumComponents(this);
        }
        /// <summary>
        /// Squares each component, then sums them: for (1, 2, 2, 0, ...) this gives 1 + 4 + 4 = 9.
        /// </summary>
        public static double TotalSquared(AxisMapper.AxisMotion value) {
            return Square(value).ComponentSum();
        }
        public double NormSquared() {
            return TotalSquared(this);
        }
        /// <summary>
        /// Applies Math.Pow to every component with the same exponent, so a fractional exponent
        /// gives NaN for negative components.
        /// </summary>
        public static AxisMapper.AxisMotion Power(AxisMapper.AxisMotion value, double exponent) {
            return new AxisMapper.AxisMotion(System.Math.Pow(value.GetX(), exponent), System.Math.Pow(value.GetY(), exponent), System.Math.Pow(value.GetZ(), exponent), System.Math.Pow(value.GetA(), exponent), System.Math.Pow(value.GetB(), exponent), System.Math.Pow(value.GetC(), exponent), System.Math.Pow(value.GetU(), exponent), System.Math.Pow(value.GetV(), exponent), System.Math.Pow(value.GetW(), exponent), value.GetUnits());
        }
        /// <summary>
        /// The in-place variants below each replace the whole struct with the result of their
        /// static counterpart.
        /// </summary>
        public void PowerInPlace(double exponent) {
            this = Power(this, exponent);
        }
        /// <summary>
        /// Math.Sqrt per component; negative components become NaN, and nothing here clears them.
        /// </summary>
        public static AxisMapper.AxisMotion SquareRoot(AxisMapper.AxisMotion value) {
            return new AxisMapper.AxisMotion(System.Math.Sqrt(value.GetX()), System.Math.Sqrt(value.GetY()), System.Math.Sqrt(value.GetZ()), System.Math.Sqrt(value.GetA()), System.Math.Sqrt(value.GetB()), System.Math.Sqrt(value.GetC()), System.Math.Sqrt(value.GetU()), System.Math.Sqrt(value.GetV()), System.Math.Sqrt(value.GetW()), value.GetUnits());
        }
        public void SquareRootInPlace() {
            this = SquareRoot(this);
        }
        public static AxisMapper.AxisMotion Square(AxisMapper.AxisMotion value) {
            return new AxisMapper.AxisMotion(value.GetX() * value.GetX(), value.GetY() * value.GetY(), value.GetZ() * value.GetZ(), value.GetA() * value.GetA(), value.GetB() * value.GetB(), value.GetC() * value.GetC(), value.GetU() * value.GetU(), value.GetV() * value.GetV(), value.GetW() * value.GetW(), value.GetUnits());
        }
        public void SquareInPlace() {
            this = Square(this);
        }
        /// <summary>
        /// Truncate, Round, Floor and Sign work row by row through the matching AxisScalar method
        /// and keep value's units.
        /// </summary>
        public static AxisMapper.AxisMotion Truncate(AxisMapper.AxisMotion value) {
            return new AxisMapper.AxisMotion(AxisMapper.AxisScalar.Truncate(value.GetFirst()), AxisMapper.AxisScalar.Truncate(value.GetSecond()), AxisMapper.AxisScalar.Truncate(value.GetThird()), value.GetUnits());
        }
        public void TruncateInPlace() {
            this = Truncate(this);
        }
        public static AxisMapper.AxisMotion Round(AxisMapper.AxisMotion value) {
            return new AxisMapper.AxisMotion(AxisMapper.AxisScalar.Round(value.GetFirst()), AxisMapper.AxisScalar.Round(value.GetSecond()), AxisMapper.AxisScalar.Round(value.GetThird()), value.GetUnits());
        }
        public void RoundInPlace() {
            this = Round(this);
        }
        public static AxisMapper.AxisMotion Floor(AxisMapper.AxisMotion value) {
            return new AxisMapper.AxisMotion(AxisMapper.AxisScalar.Floor(value.GetFirst()), AxisMapper.AxisScalar.Floor(value.GetSecond()), AxisMapper.AxisScalar.Floor(value.GetThird()), value.GetUnits());
        }
        public void FloorInPlace() {
            this = Floor(this);
        }
        public static AxisMapper.AxisMotion Sign(AxisMapper.AxisMotion value) {
            return new AxisMapper.AxisMotion(AxisMapper.AxisScalar.Sign(value.GetFirst()), AxisMapper.AxisScalar.Sign(value.GetSecond()), AxisMapper.AxisScalar.Sign(value.GetThird()), value.GetUnits());
        }
        public void SignInPlace() {
            this = Sign(this);
        }
        /// <summary>
        /// Vector length of start minus end. Outside foam mode all nine axes form one Euclidean
        /// length; in foam mode the XYZ and UVW lengths are taken separately and the larger wins,
        /// with A, B and C ignored.
        /// </summary>
        public static CncMachine.VALUE Distance(AxisMapper.AxisMotion start, AxisMapper.AxisMotion end, CncMachine.MachineTypeEnum machineType) {
            // end may be converted to start's units before subtracting. The result carries the
            // units both sides agree on, or whichever side is not the default.
            AxisMapper.UNITS commonUnits = UnifyUnits(start, ref end);
            // The subtraction's units are replaced by those chosen by UnifyUnits, so the returned
            // VALUE is labelled with the common units.
            AxisMapper.AxisMotion delta = (start - end).WithUnits(commonUnits);
            double distance = 0d;
            double xyzDistance,
            uvwDistance;
            // The branch is chosen from the application-wide setting read here. Example: a delta
            // of X=3, Y=4, U=6, V=8 gives sqrt(125) ≈ 11.18 in this branch.
            if (AppSettings.GetInstance().MachineType != CncMachine.MachineTypeEnum.Foam) {
                distance = System.Math.Sqrt(System.Math.Pow(delta.GetX(), 2d) + System.Math.Pow(delta.GetY(), 2d) + System.Math.Pow(delta.GetZ(), 2d) + System.Math.Pow(delta.GetA(), 2d) + System.Math.Pow(delta.GetB(), 2d) + System.Math.Pow(delta.GetC(), 2d) + System.Math.Pow(delta.GetU(), 2d) + System.Math.Pow(delta.GetV(), 2d) + System.Math.Pow(delta.GetW(), 2d));
            } else {
                // Foam mode, same delta: XYZ length is 5 and UVW length is 10, so the distance is
                // 10.
                xyzDistance = System.Math.Sqrt(System.Math.Pow(delta.GetX(), 2d) + System.Math.Pow(delta.GetY(), 2d) + System.Math.Pow(delta.GetZ(), 2d));
                uvwDistance = System.Math.Sqrt(System.Math.Pow(delta.GetU(), 2d) + System.Math.Pow(delta.GetV(), 2d) + System.Math.Pow(delta.GetW(), 2d));
                distance = System.Math.Max(xyzDistance, uvwDistance);
            }
            return new CncMachine.VALUE(distance, delta.GetUnits());
        }
        public static AxisMapper.AxisMotion Combine(AxisMapper.AxisMotion value, AxisMapper.AxisMotion other) {
            return value + other;
        }
        public static AxisMapper.AxisMotion AddToFirstRow(AxisMapper.AxisMotion value, AxisMapper.AxisScalar row) {
            return new AxisMapper.AxisMotion(value.GetFirst() + row, value.GetSecond(), value.GetThird(), value.GetUnits());
        }
        public static AxisMapper.AxisMotion AddToSecondRow(AxisMapper.AxisMotion value, AxisMapper.AxisScalar row) {
            return new AxisMapper.AxisMotion(value.GetFirst(), value.GetSecond() + row, value.GetThird(), value.GetUnits());
        }
        public static AxisMapper.AxisMotion AddToThirdRow(AxisMapper.AxisMotion value, AxisMapper.AxisScalar row) {
            return new AxisMapper.AxisMotion(value.GetFirst(), value.GetSecond(), value.GetThird() + row, value.GetUnits());
        }
        /// <summary>
        /// Multiplies component by component starting from a copy of value. A component whose
        /// factor is exactly zero keeps value's component unchanged, so (2, 5, ...) times (3, 0,
        /// ...) gives (6, 5, ...).
        /// </summary>
        public static AxisMapper.AxisMotion Multiply(AxisMapper.AxisMotion value, AxisMapper.AxisMotion factor) {
            AxisMapper.AxisMotion result = value;
            if (factor.GetX() != 0d) {
                result.SetX(result.GetX() * factor.GetX());
            }
            if (factor.GetY() != 0d) {
                result.SetY(result.GetY() * factor.GetY());
            }
            if (factor.GetZ() != 0d) {
                result.SetZ(result.GetZ() * factor.GetZ());
            }
            if (factor.GetA() != 0d) {
                result.SetA(result.GetA() * factor.GetA());
            }
            if (factor.GetB() != 0d) {
                result.SetB(result.GetB() * factor.GetB());
            }
            if (factor.GetC() != 0d) {
                result.SetC(result.GetC() * factor.GetC());
            }
            if (factor.GetU() != 0d) {
                result.SetU(result.GetU() * factor.GetU());
            }
            if (factor.GetV() != 0d) {
                result.SetV(result.GetV() * factor.GetV());
            }
            if (factor.GetW() != 0d) {
                result.SetW(result.GetW() * factor.GetW());
            }
            // Any NaN, whether already present in value or produced by the product, is set to 0;
            // infinities are kept.
            if (double.IsNaN(result.GetX())) {
                result.SetX(0d);
            }
            if (double.IsNaN(result.GetY())) {
                result.SetY(0d);
            }
            if (double.IsNaN(result.GetZ())) {
                result.SetZ(0d);
            }
            if (double.IsNaN(result.GetA())) {
                result.SetA(0d);
            }
            if (double.IsNaN(result.GetB())) {
                result.SetB(0d);
            }
            if (double.IsNaN(result.GetC())) {
                result.SetC(0d);
            }
            if (double.IsNaN(result.GetU())) {
                result.SetU(0d);
            }
            if (double.IsNaN(result.GetV())) {
                result.SetV(0d);
            }
            if (double.IsNaN(result.GetW())) {
                result.SetW(0d);
            }
            return result;
        }
        /// <summary>
        /// Divides component by component. A zero divisor component leaves value's component as it
        /// was rather than dividing, so 10 over 0 stays 10.
        /// </summary>
        public static AxisMapper.AxisMotion Divide(AxisMapper.AxisMotion value, AxisMapper.AxisMotion divisor) {
            AxisMapper.AxisMotion result = value;
            if (divisor.GetX() != 0d) {
                result.SetX(result.GetX() / divisor.GetX());
            }
            if (divisor.GetY() != 0d) {
                result.SetY(result.GetY() / divisor.GetY());
            }
            if (divisor.GetZ() != 0d) {
                result.SetZ(result.GetZ() / divisor.GetZ());
            }
            if (divisor.GetA() != 0d) {
                result.SetA(result.GetA() / divisor.GetA());
            }
            if (divisor.GetB() != 0d) {
                result.SetB(result.GetB() / divisor.GetB());
            }
            if (divisor.GetC() != 0d) {
                result.SetC(result.GetC() / divisor.GetC());
            }
            if (divisor.GetU() != 0d) {
                result.SetU(result.GetU() / divisor.GetU());
            }
            if (divisor.GetV() != 0d) {
                result.SetV(result.GetV() / divisor.GetV());
            }
            if (divisor.GetW() != 0d) {
                result.SetW(result.GetW() / divisor.GetW());
            }
            // A NaN left after the division, for example infinity over infinity, becomes 0.
            if (double.IsNaN(result.GetX())) {
                result.SetX(0d);
            }
            if (double.IsNaN(result.GetY())) {
                result.SetY(0d);
            }
            if (double.IsNaN(result.GetZ())) {
                result.SetZ(0d);
            }
            if (double.IsNaN(result.GetA())) {
                result.SetA(0d);
            }
            if (double.IsNaN(result.GetB())) {
                result.SetB(0d);
            }
            if (double.IsNaN(result.GetC())) {
                result.SetC(0d);
            }
            if (double.IsNaN(result.GetU())) {
                result.SetU(0d);
            }
            if (double.IsNaN(result.GetV())) {
                result.SetV(0d);
            }
            if (double.IsNaN(result.GetW())) {
                result.SetW(0d);
            }
            return result;
        }
        /// <summary>
        /// Relies on the division operator for every component, including zero divisors, and then
        /// clears any NaN it produced to 0. Unlike Divide, no component is skipped beforehand.
        /// </summary>
        public static AxisMapper.AxisMotion DivideSafe(AxisMapper.AxisMotion value, AxisMapper.AxisMotion divisor) {
            AxisMapper.AxisMotion result = value / divisor;
            if (double.IsNaN(result.GetX())) {
                result.SetX(0d);
            }
            if (double.IsNaN(result.GetY())) {
                result.SetY(0d);
            }
            if (double.IsNaN(result.GetZ())) {
                result.SetZ(0d);
            }
            if (double.IsNaN(result.GetA())) {
                result.SetA(0d);
            }
            if (double.IsNaN(result.GetB())) {
                result.SetB(0d);
            }
            if (double.IsNaN(result.GetC())) {
                result.SetC(0d);
            }
            if (double.IsNaN(result.GetU())) {
                result.SetU(0d);
            }
            if (double.IsNaN(result.GetV())) {
                result.SetV(0d);
            }
            if (double.IsNaN(result.GetW())) {
                result.SetW(0d);
            }
            return result;
        }
        /// <summary>
        /// Zeroes components exactly equal to double.MinValue or double.MaxValue. PositiveInfinity
        /// and NegativeInfinity compare unequal to both and pass through unchanged. Value is a
        /// struct copy, so the caller's instance is not modified.
        /// </summary>
        public static AxisMapper.AxisMotion ZeroInfinities(AxisMapper.AxisMotion value) {
            if (value.GetX() == double.MinValue || value.GetX() == double.MaxValue) {
                value.SetX(0d);
            }
            if (value.GetY() == double.MinValue || value.GetY() == double.MaxValue) {
                value.SetY(0d);
            }
            if (value.GetZ() == double.MinValue || value.GetZ() == double.MaxValue) {
                value.SetZ(0d);
            }
            if (value.GetA() == double.MinValue || value.GetA() == double.MaxValue) {
                value.SetA(0d);
            }
            if (value.GetB() == double.MinValue || value.GetB() == double.MaxValue) {
                value.SetB(0d);
            }
            if (value.GetC() == double.MinValue || value.GetC() == double.MaxValue) {
                value.SetC(0d);
            }
            if (value.GetU() == double.MinValue || value.GetU() == double.MaxValue) {
                value.SetU(0d);
            }
            if (value.GetV() == double.MinValue || value.GetV() == double.MaxValue) {
                value.SetV(0d);
            }
            if (value.GetW() == double.MinValue || value.GetW() == double.MaxValue) {
                value.SetW(0d);
            }
            return value;
        }
        /// <summary>
        /// Euclidean length over all nine components, e.g. (3, 4, 0, ...) gives 5; units play no
        /// part.
        /// </summary>
        public double Magnitude() {
            return System.Math.Sqrt(NormSquared());
        }
        /// <summary>
        /// Rescales this motion so its length equals length. A negative length throws. A length of
        /// 0 is accepted and yields an all-zero motion.
        /// </summary>
        public void Normalize(double length) {
            if (length < 0d) {
                throw new System.ArgumentOutOfRangeException(StringTable.Get(1491427924), length, StringTable.Get(1491406912));
            }
            // The zero check builds the comparison value with this motion's own units, so only the
            // component values decide it.
            if (this == new AxisMapper.AxisMotion(0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, GetUnits())) {
                throw new System.ArgumentException(StringTable.Get(1491407294), StringTable.Get(1491407357));
            }
            // Example: (3, 4, 0, ...) with length 10 has magnitude 5, so every component is
            // multiplied by 2, giving (6, 8, 0, ...).
            this = this * (length / Magnitude());
        }
        /// <summary>
        /// Sum of the nine pairwise products after other has been converted to value's units when
        /// both carry different non-default units.
        /// </summary>
        public static double DotProduct(AxisMapper.AxisMotion value, AxisMapper.AxisMotion other) {
            // The returned units are discarded. Only the ref conversion of other matters here.
            UnifyUnits(value, ref other);
            return value.GetX() * other.GetX() + value.GetY() * other.GetY() + value.GetZ() * other.GetZ() + value.GetA() * other.GetA() + value.GetB() * other.GetB() + value.GetC() * other.GetC() + value.GetU() * other.GetU() + value.GetV() * other.GetV() + value.GetW() * other.GetW();
        }
        public double DotWith(AxisMapper.AxisMotion other) {
            return DotProduct(this, other);
        }
        /// <summary>
        /// Returns a unit-length copy. A zero magnitude throws DivideByZeroException before any
        /// division happens. Example: (3, 4, 0, ...) becomes (0.6, 0.8, 0, ...).
        /// </summary>
        public static AxisMapper.AxisMotion Normalized(AxisMapper.AxisMotion value) {
            if (value.Magnitude() == 0d) {
                throw new System.DivideByZeroException(StringTable.Get(1491407330));
            }
            double scale = 1d / value.Magnitude();
            return new AxisMapper.AxisMotion(value.GetX() * scale, value.GetY() * scale, value.GetZ() * scale, value.GetA() * scale, value.GetB() * scale, value.GetC() * scale, value.GetU() * scale, value.GetV() * scale, value.GetW() * scale, value.GetUnits());
        }
        public void NormalizeInPlace() {
            this = Normalized(this);
        }
        /// <summary>
        /// If one side has default units it takes the other side's units and nothing is changed. On
        /// a real mismatch, other is converted to value's units.
        /// </summary>
        private static AxisMapper.UNITS UnifyUnits(AxisMapper.AxisMotion value, ref AxisMapper.AxisMotion other) {
            // When both sides have default units, this first check returns other's units, which
            // are default as well.
            if (value.GetUnits() == default(AxisMapper.UNITS)) {
                return other.GetUnits();
            }
            if (other.GetUnits() == default(AxisMapper.UNITS)) {
                return value.GetUnits();
            }
            if (value.GetUnits() == other.GetUnits()) {
                return value.GetUnits();
            }
            // Only the second argument is ever converted, so swapping the arguments changes which
            // side is rescaled and which units the result carries.
            other = other.ToUnits(value.GetUnits());
            return value.GetUnits();
        }
        /// <summary>
        /// Compares row by row with the same tolerance and stops at the first row that differs; all
        /// three rows must match.
        /// </summary>
        public static bool ApproximatelyEqual(AxisMapper.AxisMotion value, AxisMapper.AxisMotion other, double tolerance) {
            if (AxisMapper.AxisScalar.ApproximatelyEqual(value.first, other.first, tolerance)) {
                if (AxisMapper.AxisScalar.ApproximatelyEqual(value.second, other.second, tolerance)) {
                    return AxisMapper.AxisScalar.ApproximatelyEqual(value.third, other.third, tolerance);
                }
            }
            return false;
        }
        /// <summary>
        /// Returns this unchanged when the units already match. Otherwise it passes the existing
        /// rows to the constructor with the new units, without calling ToUnits.
        /// </summary>
        public AxisMapper.AxisMotion WithUnits(AxisMapper.UNITS newUnits) {
            return units != newUnits ? new AxisMapper.AxisMotion(GetFirst(), GetSecond(), GetThird(), newUnits) : this;
        }
        /// <summary>
        /// Lays the rows out in order: the first row's X, Y, Z in slots 0 to 2, then the second
        /// row, then the third.
        /// </summary>
        public double[] ToArray() {
            double[] values = new double[9];
            values[0] = first.X;
            values[1] = first.Y;
            values[2] = first.Z;
            values[3] = second.X;
            values[4] = second.Y;
            values[5] = second.Z;
            values[6] = third.X;
            values[7] = third.Y;
            values[8] = third.Z;
            return values;
        }
        public override string ToString() {
            return ToString(null, null);
        }
        /// <summary>
        /// An empty or null format uses the table pattern with invariant culture and ignores
        /// formatProvider. A lowercase axis letter selects one component and hands the rest of the
        /// string to that double, so "x0.00" formats only X with "0.00".
        /// </summary>
        public string ToString(string format, System.IFormatProvider formatProvider) {
            if (string.IsNullOrEmpty(format)) {
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, StringTable.Get(1491407141), new object[9] { GetX(), GetY(), GetZ(), GetA(), GetB(), GetC(), GetU(), GetV(), GetW() });
            }
            // The axis match is case-sensitive: "X2" or "F2" do not hit a case and fall through.
            char axis = format[0];
            string axisFormat = null;
            if (format.Length > 1) {
                axisFormat = format.Substring(1);
            }
            switch (axis) {
            case 'x':
                return GetX().ToString(axisFormat, formatProvider);
            case 'y':
                return GetY().ToString(axisFormat, formatProvider);
            case 'z':
                return GetZ().ToString(axisFormat, formatProvider);
            case 'a':
                return GetA().ToString(axisFormat, formatProvider);
            case 'b':
                return GetB().ToString(axisFormat, formatProvider);
            case 'c':
                return GetC().ToString(axisFormat, formatProvider);
            case 'u':
                return GetU().ToString(axisFormat, formatProvider);
            case 'v':
                return GetV().ToString(axisFormat, formatProvider);
            case 'w':
                return GetW().ToString(axisFormat, formatProvider);
            }
            // Fallback: the whole format string, for example "F2", is applied to each of the nine
            // components, and the pattern then joins the already formatted strings.
            string pattern = StringTable.Get(1491410618);
            object[] parts = new object[9];
            parts[0] = GetX().ToString(format, formatProvider);
            parts[1] = GetY().ToString(format, formatProvider);
            parts[2] = GetZ().ToString(format, formatProvider);
            parts[3] = GetA().ToString(format, formatProvider);
            parts[4] = GetB().ToString(format, formatProvider);
            parts[5] = GetC().ToString(format, formatProvider);
            parts[6] = GetU().ToString(format, formatProvider);
            parts[7] = GetV().ToString(format, formatProvider);
            parts[8] = GetW().ToString(format, formatProvider);
            return string.Format(pattern, parts);
        }
        /// <summary>
        /// Chooses between the nine-value and the three-value pattern. Any non-zero A, B, C, U, V
        /// or W, including NaN, forces all nine values. Example: (1, 2, 3) with every other axis at
        /// 0 prints only X, Y and Z.
        /// </summary>
        public string ToDisplayString() {
            bool hasExtraAxes = GetA() != 0d || GetB() != 0d || GetC() != 0d || GetU() != 0d || GetV() != 0d || !(GetW() == 0d);
            if (hasExtraAxes) {
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, StringTable.Get(1491407141), new object[9] { GetX(), GetY(), GetZ(), GetA(), GetB(), GetC(), GetU(), GetV(), GetW() });
            }
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, StringTable.Get(1491410632), new object[3] { GetX(), GetY(), GetZ() });
        }
    }
}
