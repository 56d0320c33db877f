/// <summary>
/// Reads X, Y and D values from lines that start with any of four StringTable prefixes into its own
/// current X, Y and D-code fields. Those fields are first seeded from the state's last position and
/// function code, so an axis missing from the line keeps the seeded value. Each coordinate is
/// scaled by the format's decimal digits, converted to millimetres when units are inches, and
/// offset in incremental mode. It then widens the state's min/max bounds.
/// </summary>
public sealed class BoundsCommandHandler : PrioritizedItem {
    public BoundsCommandHandler(string name, string caption, int priority) : base(name, caption, priority) { }
    private float currentX;
    private float currentY;
    private int dCode;

    public float CurrentX() {
        return currentX;
    }

    public void CurrentX(float value) {
        currentX = value;
    }

    public float CurrentY() {
        return currentY;
    }

    public void CurrentY(float value) {
        currentY = value;
    }

    public int DCode() {
        return dCode;
    }

    public void DCode(int value) {
        dCode = value;
    }

    /// <summary>
    /// Treats value as a count of the smallest unit, so 12345 with 3 decimal digits becomes 12.345;
    /// zero decimal digits leave it unchanged.
    /// </summary>
    private float ApplyDecimals(float value, int integerDigits, int decimalDigits) {
        if (decimalDigits == 0) {
            return value;
        }
        return value / (float)System.Math.Pow(10d, (double)decimalDigits);
    }

    /// <summary>
    /// Returns 100 for null, 200 for a foreign prefix, 133, 233 or 333 when an X, Y or D value
    /// can't be read, and otherwise 0; each of the three parts is optional.
    /// </summary>
    public override int ResolveValue(string line, GraphicsState state) {
        int intValue = -1;
        float value = 0f;
        int position = 0;
        if (line == null) {
            return 100;
        }
        if (!line.StartsWith(StringTable.Get(1491458133)) && !line.StartsWith(StringTable.Get(1491406872)) && !line.StartsWith(StringTable.Get(1491406848)) && !line.StartsWith(StringTable.Get(1491435863))) {
            return 200;
        }
        if (state != null) {
            currentX = state.getLast_X();
            currentY = state.Get_Last_Y();
            dCode = state.GetFunctionCode();
        }
        position = MarkerScanner.FindMarker(line, 'X', 0);
        if (position >= 0 && position <= line.Length) {
            string text;
            int digits = 0;
            // With trailing zeros omitted, the reader gets the full digit count (integer plus
            // decimal); otherwise 0 is passed.
            if (state.GetZeroMode() == CoordinateMode.TrailingZerosOmitted) {
                digits = state.GetXIntegerDigits() + state.GetXDecimalDigits();
            }
            if (!MarkerScanner.ReadCoordinate(line, position, digits, ref value, out text, ref position)) {
                return 133;
            }
            currentX = ApplyDecimals(value, state.GetXIntegerDigits(), state.GetXDecimalDigits());
            // Conversion to millimetres happens after the decimal scaling, so 0.5 inch becomes
            // 12.7.
            if (state.GetUnits() == AxisMapper.UNITS.Inches) {
                currentX *= 25.4f;
            }
            // The incremental offset is added after conversion, onto the last X taken from the
            // state.
            if (state.GetNotation() == Polarity.Incremental) {
                currentX += state.getLast_X();
            }
            // Bounds only grow; a value inside the current range changes nothing.
            if (currentX < state.get_minX()) {
                state.SetMinX(currentX);
            }
            if (currentX > state.get_maxX()) {
                state.SetMaxX(currentX);
            }
        }
        position = MarkerScanner.FindMarker(line, 'Y', 0);
        if (position >= 0 && position <= line.Length) {
            string text;
            int digits = 0;
            if (state.GetZeroMode() == CoordinateMode.TrailingZerosOmitted) {
                digits = state.GetYIntegerDigits() + state.GetYDecimalDigits();
            }
            if (!MarkerScanner.ReadCoordinate(line, position, digits, ref value, out text, ref position)) {
                return 233;
            }
            currentY = ApplyDecimals(value, state.GetYIntegerDigits(), state.GetYDecimalDigits());
            if (state.GetUnits() == AxisMapper.UNITS.Inches) {
                currentY *= 25.4f;
            }
            if (state.GetNotation() == Polarity.Incremental) {
                currentY += state.Get_Last_Y();
            }
            if (currentY < state.GetMinY()) {
                state.SetMinY(currentY);
            }
            if (currentY > state.GetMaxY()) {
                state.SetMaxY(currentY);
            }
        }
        // The D value replaces the seeded function code only when present.
        position = MarkerScanner.FindMarker(line, 'D', 0);
        if (position >= 0 && position <= line.Length) {
            if (!MarkerScanner.ReadInt(line, position, ref intValue, ref position)) {
                return 333;
            }
            dCode = intValue;
        }
        return 0;
    }
}
