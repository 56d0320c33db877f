using System.Globalization;

/// <summary>
/// Finds marker letters in a Gerber statement and reads the numbers that follow them. Positions
/// are indexes into the statement; a read moves the position past the number.
/// </summary>
public static class MarkerScanner {
    /// <summary>
    /// The index just after the first marker at or after start, or -1 when there is none.
    /// </summary>
    public static int FindMarker(string line, char marker, int start) {
        if (start < 0 || start >= line.Length) {
            return -1;
        }
        int index = line.IndexOf(marker, start);
        return index < 0 ? -1 : index + 1;
    }

    public static int FindNumber(string line, char marker, int start) { return FindMarker(line, marker, start); }


    /// <summary>
    /// Reads a signed decimal number at start. digits greater than zero pads a number without a
    /// point with trailing zeros to that many digits (trailing zeros omitted).
    /// </summary>
    public static bool ReadCoordinate(string line, int start, int digits, ref float value, out string text, ref int position) {
        text = null;
        int end = ScanNumber(line, start, true);
        if (end < 0) {
            return false;
        }
        text = line.Substring(start, end - start);
        if (digits > 0 && text.IndexOf('.') < 0) {
            int sign = text[0] == '-' || text[0] == '+' ? 1 : 0;
            text = text.Substring(0, sign) + text.Substring(sign).PadRight(digits, '0');
        }
        float number;
        if (!float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
            return false;
        }
        value = number;
        position = end;
        return true;
    }


    public static bool ReadFloat(string line, int start, ref float value, ref int position) {
        string text;
        return ReadCoordinate(line, start, 0, ref value, out text, ref position);
    }

    public static bool ParseFloatToken(string line, int start, ref float value, ref int position) { return ReadFloat(line, start, ref value, ref position); }


    /// <summary>Reads a signed whole number at start.</summary>
    public static bool ReadInt(string line, int start, ref int value, ref int position) {
        int end = ScanNumber(line, start, false);
        int number;
        if (end < 0 || !int.TryParse(line.Substring(start, end - start), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number)) {
            return false;
        }
        value = number;
        position = end;
        return true;
    }


    /// <summary>
    /// The end of the sign, digits and (when allowed) point at start, or -1 when no digit is there.
    /// </summary>
    private static int ScanNumber(string line, int start, bool allowPoint) {
        if (start < 0 || start >= line.Length) {
            return -1;
        }
        int index = start;
        if (line[index] == '-' || line[index] == '+') {
            index++;
        }
        bool digit = false;
        bool point = false;
        while (index < line.Length) {
            if (char.IsDigit(line[index])) {
                digit = true;
            } else if (allowPoint && !point && line[index] == '.') {
                point = true;
            } else {
                break;
            }
            index++;
        }
        return digit ? index : -1;
    }
}
