/// <summary>
/// Parses aperture lines: after the StringTable prefix and a 'D' at index 2 it reads the aperture
/// id, then the shape name up to ',', '*' or '%'. A name CreateShape knows yields a circle, oval,
/// rectangle or polygon, whose values are read in order and multiplied by 25.4 when units are
/// inches. Any other name is looked up in the state's macro definitions. Either way the shape gets
/// the id and goes into the state's aperture registry, which keeps the first entry per id.
/// ResolveValue wraps ApplyCommand and folds every deeper error into 101.
/// </summary>
public sealed class ShapeCommandParser : PrioritizedItem {
    public ShapeCommandParser(string name, string caption, int priority) : base(name, caption, priority) { }
    /// <summary>
    /// Each failing step returns its own code: 100 for null, 200 for a wrong prefix or no 'D', 400
    /// for under five characters, 322 to 722 for id, name and separator layout, the 13x to 16xx
    /// codes for required shape values, and 173 for a shape of another type; 0 means a shape was
    /// registered.
    /// </summary>
    public int ApplyCommand(string line, GraphicsState state) {
        int intValue = -1;
        float value = 0f;
        int position = -1;
        if (line == null) {
            return 100;
        }
        if (!line.StartsWith(StringTable.Get(1491435869))) {
            return 200;
        }
        char[] chars = line.ToCharArray();
        if (chars.Length < 5) {
            return 400;
        }
        if (chars[2] != 'D') {
            return 200;
        }
        // The id is read from index 3, just after 'D'; position should end on the first character
        // after the digits, where the name starts.
        if (!MarkerScanner.ReadInt(line, 3, ref intValue, ref position)) {
            return 322;
        }
        int apertureId = intValue;
        if (position < 0 || position > line.Length) {
            return 422;
        }
        // IndexOfAny returns -1 when no delimiter follows, which the end < 2 check rejects; the
        // name spans position up to, but not including, end.
        int end = line.IndexOfAny(new char[] { ',', '*', '%' }, position);
        if (end < 2) {
            return 522;
        }
        string shapeName = line.Substring(position, end - position);
        Entity3 shape = CreateShape(shapeName);
        // position now sits on the delimiter, so later reads start there.
        position = end;

        // An unknown built-in name must be a registered macro, or the line fails with 522.
        if (shape == null) {
            if (!state.GetMacros().ContainsKey(shapeName)) {
                return 522;
            }
            ApertureDefinition definition = state.GetMacros()[shapeName];
            if (definition == null) {
                return 522;
            }
            shape = definition.CreateAperture();
            shape.EntityId(apertureId);
            // Parameters are everything after the delimiter with '*' trimmed from both ends, so
            // ",1.5X2*" gives "1.5X2", or null when the delimiter is the last character. The shape
            // from CreateAperture must be an ApertureDefinition at runtime, or the cast below
            // throws.
            string parameters = null;
            if (line.Length > position + 1) {
                parameters = line.Substring(position + 1).Trim('*');
            }
            ((ApertureDefinition)(object)shape).SetParameters(state, parameters);
            state.get_apertures().AddAperture(shape);
            return 0;
        }

        if (position < 0 || position > line.Length) {
            return 622;
        }
        // Built-in shapes need a ',' at or after the delimiter, else 722.
        position = MarkerScanner.FindMarker(line, ',', position);
        if (position < 0 || position > line.Length) {
            return 722;
        }
        // The shape is registered before its values are read, so a later failure leaves it
        // registered with only the fields set so far.
        shape.EntityId(apertureId);
        state.get_apertures().AddAperture(shape);
        // The units are checked once; every length below is multiplied by 25.4 when they are
        // inches, so 0.05 becomes 1.27.
        bool inches = state.GetUnits() == AxisMapper.UNITS.Inches;

        // The diameter is required (133). Hole X and Y are optional, each after an 'X'. Running
        // out of markers returns 0; an unreadable hole X gives 135, but an unreadable hole Y still
        // returns 0.
        CircleAperture circle = shape as CircleAperture;
        if (circle != null) {
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 133;
            }
            circle.Diameter(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 135;
            }
            circle.HoleX(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 0;
            }
            circle.HoleY(inches ? value * 25.4f : value);
            return 0;
        }

        // Width and height are required (143, 1431, 144), while hole X (145) and hole Y are
        // optional in the same way as for the circle.
        OvalAperture oval = shape as OvalAperture;
        if (oval != null) {
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 143;
            }
            oval.SetWidth(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 1431;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 1431;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 144;
            }
            oval.SetHeight(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 145;
            }
            oval.SetHoleX(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 0;
            }
            oval.SetHoleY(inches ? value * 25.4f : value);
            return 0;
        }

        // Same sequence as the oval, with codes 163, 1631, 164 and 165.
        RectangleAperture rectangle = shape as RectangleAperture;
        if (rectangle != null) {
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 163;
            }
            rectangle.SetWidth(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 1631;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 1631;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 164;
            }
            rectangle.SetHeight(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 165;
            }
            rectangle.SetHoleX(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 0;
            }
            rectangle.SetHoleY(inches ? value * 25.4f : value);
            return 0;
        }

        // The polygon reuses the rectangle's codes; after the rotation, hole X and Y are optional
        // and an unreadable value there still returns 0.
        PolygonAperture polygon = shape as PolygonAperture;
        if (polygon != null) {
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 163;
            }
            polygon.SetDiameter(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 1631;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 1631;
            }
            // The second polygon value, the vertex count, is read as an integer (SetVertexCount(int)), and the
            // third, the rotation in degrees, is not scaled for inches.
            if (!MarkerScanner.ReadInt(line, position, ref intValue, ref position)) {
                return 164;
            }
            polygon.SetVertexCount(intValue);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 165;
            }
            polygon.SetRotation(value);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 0;
            }
            polygon.SetHoleX(inches ? value * 25.4f : value);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            position = MarkerScanner.FindMarker(line, 'X', position);
            if (position < 0 || position > line.Length) {
                return 0;
            }
            if (!MarkerScanner.ReadFloat(line, position, ref value, ref position)) {
                return 0;
            }
            polygon.SetHoleY(inches ? value * 25.4f : value);
            return 0;
        }
        return 173;
    }

    /// <summary>
    /// Compares the name exactly against four StringTable names and returns null for anything else,
    /// which sends ApplyCommand to the macro table.
    /// </summary>
    public Entity3 CreateShape(string name) {
        if (name.Equals(StringTable.Get(1491406880))) {
            return new CircleAperture();
        }
        if (name.Equals(StringTable.Get(1491461356))) {
            return new OvalAperture();
        }
        if (name.Equals(StringTable.Get(1491439309))) {
            return new RectangleAperture();
        }
        if (name.Equals(StringTable.Get(1491461937))) {
            return new PolygonAperture();
        }
        return null;
    }

    /// <summary>
    /// Repeats the prefix, length and 'D' checks so those cases keep 100, 200 and 400; any other
    /// nonzero code from ApplyCommand is reported only as 101.
    /// </summary>
    public override int ResolveValue(string line, GraphicsState state) {
        if (line == null) {
            return 100;
        }
        if (!line.StartsWith(StringTable.Get(1491435869))) {
            return 200;
        }
        char[] chars = line.ToCharArray();
        if (chars.Length < 5) {
            return 400;
        }
        if (chars[2] != 'D') {
            return 200;
        }
        int result = ApplyCommand(line, state);
        if (result != 0) {
            return 101;
        }
        return 0;
    }
}
