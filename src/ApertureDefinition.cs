using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

/// <summary>
/// A Gerber aperture macro: its name (name) and body as read from the definition. An aperture made
/// from it (CreateAperture) gets its parameters (SetParameters) and outlines the hull of the macro's primitives.
/// </summary>
public sealed class ApertureDefinition : Entity3 {
    public string name;
    private string body;
    private List<float> parameters = new List<float>();
    private float scale = 1f;

    public ApertureDefinition(string name, string body) {
        this.name = name;
        this.body = body;
    }

    /// <summary>A new aperture from this macro.</summary>
    public Entity3 CreateAperture() {
        return new ApertureDefinition(name, body);
    }

    /// <summary>
    /// Takes the X-separated parameter values ($1, $2, ...); in inch files the macro's lengths are
    /// scaled to millimetres.
    /// </summary>
    public void SetParameters(GraphicsState state, string values) {
        parameters.Clear();
        scale = state.GetUnits() == AxisMapper.UNITS.Inches ? 25.4f : 1f;
        if (values == null) {
            return;
        }
        foreach (string value in values.Split('X')) {
            float number;
            parameters.Add(float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0f);
        }
    }

    /// <summary>
    /// The convex hull of the circle (1), vector line (20), center line (21), outline (4), polygon
    /// (5) and thermal (7) primitives of the body; comments (0) are skipped and variables ($n=...)
    /// are set.
    /// </summary>
    public override void BuildOutline(List<PointF> points, float startAngle, int segmentCount, float offset) {
        Dictionary<int, double> variables = new Dictionary<int, double>();
        for (int index = 0; index < parameters.Count; index++) {
            variables[index + 1] = parameters[index];
        }
        List<PointF> all = new List<PointF>();
        foreach (string statement in body.Split(new char[] { '*', '%' }, StringSplitOptions.RemoveEmptyEntries)) {
            string text = statement.Trim();
            if (text.Length == 0 || text[0] == '0') {
                continue;
            }
            int equals = text.IndexOf('=');
            if (text[0] == '$' && equals > 0) {
                variables[int.Parse(text.Substring(1, equals - 1), CultureInfo.InvariantCulture)] = Evaluate(text.Substring(equals + 1), variables);
                continue;
            }
            string[] fields = text.Split(',');
            double[] v = new double[fields.Length];
            for (int index = 0; index < fields.Length; index++) {
                v[index] = Evaluate(fields[index], variables);
            }
            AddPrimitive(all, (int)v[0], v, segmentCount);
        }
        if (all.Count == 0) {
            return;
        }
        for (int index = 0; index < all.Count; index++) {
            all[index] = new PointF(all[index].X * scale, all[index].Y * scale);
        }
        foreach (PointF point in Hull(all)) {
            double length = Math.Sqrt(point.X * point.X + point.Y * point.Y);
            double grow = length > 0 ? (length + offset) / length : 1d;
            points.Add(new PointF((float)(point.X * grow), (float)(point.Y * grow)));
        }
    }

    private static double Get(double[] v, int index) {
        return index < v.Length ? v[index] : 0d;
    }

    private static void AddPrimitive(List<PointF> all, int code, double[] v, int segmentCount) {
        List<PointF> local = new List<PointF>();
        double rotation = 0d;
        switch (code) {
        case 1:
            AddCircle(local, Get(v, 3), Get(v, 4), Get(v, 2) / 2d, segmentCount);
            rotation = Get(v, 5);
            break;
        case 20: {
            double width = Get(v, 2) / 2d;
            double dx = Get(v, 5) - Get(v, 3);
            double dy = Get(v, 6) - Get(v, 4);
            double length = Math.Sqrt(dx * dx + dy * dy);
            double nx = length > 0 ? -dy / length * width : 0d;
            double ny = length > 0 ? dx / length * width : 0d;
            local.Add(new PointF((float)(Get(v, 3) + nx), (float)(Get(v, 4) + ny)));
            local.Add(new PointF((float)(Get(v, 5) + nx), (float)(Get(v, 6) + ny)));
            local.Add(new PointF((float)(Get(v, 5) - nx), (float)(Get(v, 6) - ny)));
            local.Add(new PointF((float)(Get(v, 3) - nx), (float)(Get(v, 4) - ny)));
            rotation = Get(v, 7);
            break;
        }
        case 21: {
            double x = Get(v, 2) / 2d;
            double y = Get(v, 3) / 2d;
            double cx = Get(v, 4);
            double cy = Get(v, 5);
            local.Add(new PointF((float)(cx - x), (float)(cy - y)));
            local.Add(new PointF((float)(cx + x), (float)(cy - y)));
            local.Add(new PointF((float)(cx + x), (float)(cy + y)));
            local.Add(new PointF((float)(cx - x), (float)(cy + y)));
            rotation = Get(v, 6);
            break;
        }
        case 4: {
            int count = (int)Get(v, 2);
            for (int index = 0; index <= count; index++) {
                local.Add(new PointF((float)Get(v, 3 + 2 * index), (float)Get(v, 4 + 2 * index)));
            }
            rotation = Get(v, 5 + 2 * count);
            break;
        }
        case 5: {
            int count = (int)Get(v, 2);
            for (int index = 0; index < count; index++) {
                double angle = 2 * Math.PI * index / Math.Max(count, 1);
                local.Add(new PointF((float)(Get(v, 3) + Get(v, 5) / 2d * Math.Cos(angle)), (float)(Get(v, 4) + Get(v, 5) / 2d * Math.Sin(angle))));
            }
            rotation = Get(v, 6);
            break;
        }
        case 7:
            AddCircle(local, Get(v, 1), Get(v, 2), Get(v, 3) / 2d, segmentCount);
            rotation = Get(v, 6);
            break;
        }
        double radians = rotation * Math.PI / 180d;
        foreach (PointF point in local) {
            all.Add(new PointF((float)(point.X * Math.Cos(radians) - point.Y * Math.Sin(radians)), (float)(point.X * Math.Sin(radians) + point.Y * Math.Cos(radians))));
        }
    }

    private static void AddCircle(List<PointF> points, double cx, double cy, double radius, int segmentCount) {
        for (int segment = 0; segment < segmentCount; segment++) {
            double angle = segment * (2 * Math.PI) / segmentCount;
            points.Add(new PointF((float)(cx + radius * Math.Cos(angle)), (float)(cy + radius * Math.Sin(angle))));
        }
    }

    /// <summary>Monotone chain hull, counter-clockwise.</summary>
    private static List<PointF> Hull(List<PointF> input) {
        List<PointF> sorted = new List<PointF>(input);
        sorted.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
        List<PointF> hull = new List<PointF>();
        for (int pass = 0; pass < 2; pass++) {
            int start = hull.Count;
            foreach (PointF point in sorted) {
                while (hull.Count >= start + 2 && (double)(hull[hull.Count - 1].X - hull[hull.Count - 2].X) * (point.Y - hull[hull.Count - 2].Y) - (double)(hull[hull.Count - 1].Y - hull[hull.Count - 2].Y) * (point.X - hull[hull.Count - 2].X) <= 0) {
                    hull.RemoveAt(hull.Count - 1);
                }
                hull.Add(point);
            }
            hull.RemoveAt(hull.Count - 1);
            sorted.Reverse();
        }
        return hull;
    }

    /// <summary>
    /// Evaluates a macro expression: numbers, $n, + - x / and brackets.
    /// </summary>
    private static double Evaluate(string text, Dictionary<int, double> variables) {
        int position = 0;
        return Sum(text.Replace(" ", string.Empty), ref position, variables);
    }

    private static double Sum(string text, ref int position, Dictionary<int, double> variables) {
        double value = Product(text, ref position, variables);
        while (position < text.Length && (text[position] == '+' || text[position] == '-')) {
            char op = text[position++];
            double right = Product(text, ref position, variables);
            value = op == '+' ? value + right : value - right;
        }
        return value;
    }

    private static double Product(string text, ref int position, Dictionary<int, double> variables) {
        double value = Factor(text, ref position, variables);
        while (position < text.Length && (text[position] == 'x' || text[position] == 'X' || text[position] == '/')) {
            char op = text[position++];
            double right = Factor(text, ref position, variables);
            value = op == '/' ? value / right : value * right;
        }
        return value;
    }

    private static double Factor(string text, ref int position, Dictionary<int, double> variables) {
        if (position >= text.Length) {
            return 0d;
        }
        if (text[position] == '-' || text[position] == '+') {
            char sign = text[position++];
            double value = Factor(text, ref position, variables);
            return sign == '-' ? -value : value;
        }
        if (text[position] == '(') {
            position++;
            double value = Sum(text, ref position, variables);
            if (position < text.Length && text[position] == ')') {
                position++;
            }
            return value;
        }
        bool variable = text[position] == '$';
        if (variable) {
            position++;
        }
        int start = position;
        while (position < text.Length && (char.IsDigit(text[position]) || text[position] == '.')) {
            position++;
        }
        double number;
        double.TryParse(text.Substring(start, position - start), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        if (variable) {
            double found;
            return variables.TryGetValue((int)number, out found) ? found : 0d;
        }
        return number;
    }
}
