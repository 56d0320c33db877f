public sealed partial class CodeStateParser : PrioritizedItem {
    public CodeStateParser(string name, string caption, int priority) : base(name, caption, priority) { }
    /// <summary>
    /// Applies format settings to state, letter by letter, from a line with the StringTable prefix.
    /// Returns 100 for null, 200 for another prefix, 400 under two characters, and otherwise 0,
    /// even when letters are unknown.
    /// </summary>
    public override int ResolveValue(string line, GraphicsState state) {
        ParseState parseState = ParseState.None;
        if (line == null) {
            return 100;
        }
        if (!line.StartsWith(StringTable.Get(1491435890))) {
            return 200;
        }
        char[] chars = line.ToCharArray();
        if (chars.Length < 2) {
            return 400;
        }
        // Scanning skips the first two characters; parseState records which X/Y digit count the
        // next character sets, and every handled letter other than X or Y clears it.
        for (int index = 2; index < chars.Length; index++) {
            switch (chars[index]) {
            case 'L':
                state.SetZeroMode(CoordinateMode.LeadingZerosOmitted);
                parseState = ParseState.None;
                break;
            case 'T':
                state.SetZeroMode(CoordinateMode.TrailingZerosOmitted);
                parseState = ParseState.None;
                break;
            case 'A':
                state.SetNotation(Polarity.Absolute);
                parseState = ParseState.None;
                break;
            case 'I':
                state.SetNotation(Polarity.Incremental);
                parseState = ParseState.None;
                break;
            // N, G, D and M take their count from the following character. The loop then visits
            // that character again with parseState cleared, so a digit there has no further
            // effect; an overrun at the end of the line is caught and ignored.
            case 'N':
                try {
                    state.SetNDigits((int)char.GetNumericValue(chars[index + 1]));
                } catch {
                }
                parseState = ParseState.None;
                break;
            case 'G':
                try {
                    state.SetGDigits((int)char.GetNumericValue(chars[index + 1]));
                } catch {
                }
                parseState = ParseState.None;
                break;
            case 'D':
                try {
                    state.SetDDigits((int)char.GetNumericValue(chars[index + 1]));
                } catch {
                }
                parseState = ParseState.None;
                break;
            case 'M':
                try {
                    state.SetMDigits((int)char.GetNumericValue(chars[index + 1]));
                } catch {
                }
                parseState = ParseState.None;
                break;
            // X and Y take the next two characters as integer then decimal digit counts, so X25
            // sets 2 integer and 5 decimal digits; BoundsCommandHandler uses these counts to scale
            // coordinates.
            case 'X':
                parseState = ParseState.XInteger;
                break;
            case 'Y':
                parseState = ParseState.YInteger;
                break;
            default:
                if (parseState == ParseState.XInteger) {
                    try {
                        // char.GetNumericValue returns -1 for a non-digit, so a stray '.' here
                        // stores -1 rather than throwing.
                        state.SetXIntegerDigits((int)char.GetNumericValue(chars[index]));
                    } catch {
                    }
                    parseState = ParseState.XDecimal;
                } else if (parseState == ParseState.XDecimal) {
                    try {
                        state.SetXDecimalDigits((int)char.GetNumericValue(chars[index]));
                    } catch {
                    }
                    parseState = ParseState.None;
                } else if (parseState == ParseState.YInteger) {
                    try {
                        state.SetYIntegerDigits((int)char.GetNumericValue(chars[index]));
                    } catch {
                    }
                    parseState = ParseState.YDecimal;
                } else if (parseState == ParseState.YDecimal) {
                    try {
                        state.SetYDecimalDigits((int)char.GetNumericValue(chars[index]));
                    } catch {
                    }
                    parseState = ParseState.None;
                } else {
                    // Characters outside a pending X/Y count are ignored.
                    parseState = ParseState.None;
                }
                break;
            }
        }
        return 0;
    }
}
