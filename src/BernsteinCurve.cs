/*
 * Evaluates a Bézier curve of any degree from a list of 2D control points, optionally shifted
 * sideways by a fixed offset. Instance methods pass the stored points and Offset to the static
 * helpers, so BlendPoint does all point evaluation and SampledLengthWithOffset approximates length
 * by sampling it. When the offset is nonzero, BlendPoint calls LowerOrderPoint to get a tangent
 * direction and moves the point along its perpendicular.
 */
using System.Collections.Generic;

[System.Serializable]
internal struct BernsteinCurve {
    /// <summary>
    /// Copies of the struct share this list, since copying the struct copies only the reference; a
    /// default value holds no list, so evaluating it throws.
    /// </summary>
    private List<TexCoord> points;
    public float Offset;

    /// <summary>
    /// Each constructor copies the input into a new list, so later changes to the caller's array or
    /// sequence do not reach the curve; Offset is zero unless given.
    /// </summary>
    public BernsteinCurve(IEnumerable<TexCoord> points) {
        if (points == null) {
            throw new System.ArgumentNullException(StringTable.Get(1491413471), StringTable.Get(1491413442));
        }
        this.points = new List<TexCoord>(points);
        Offset = 0f;
    }

    public BernsteinCurve(params TexCoord[] points) {
        if (points == null) {
            throw new System.ArgumentNullException(StringTable.Get(1491413471), StringTable.Get(1491413442));
        }
        this.points = new List<TexCoord>(points);
        Offset = 0f;
    }

    public BernsteinCurve(float offset, params TexCoord[] points) {
        if (points == null) {
            throw new System.ArgumentNullException(StringTable.Get(1491413471), StringTable.Get(1491413442));
        }
        Offset = offset;
        this.points = new List<TexCoord>(points);
    }

    public BernsteinCurve(float offset, IEnumerable<TexCoord> points) {
        if (points == null) {
            throw new System.ArgumentNullException(StringTable.Get(1491413471), StringTable.Get(1491413442));
        }
        Offset = offset;
        this.points = new List<TexCoord>(points);
    }

    /// <summary>
    /// Returns the held list itself, so edits through it change this curve and every copy of the
    /// struct.
    /// </summary>
    public IList<TexCoord> Points() {
        return points;
    }

    public TexCoord PointAt(float t) {
        return BlendPoint(points, t, Offset);
    }

    public float Length(float precision) {
        return SampledLengthWithOffset(points, precision, Offset);
    }

    public static float SampledLength(IList<TexCoord> points, float precision) {
        return SampledLengthWithOffset(points, precision, 0f);
    }

    public static float SampledLengthWithOffset(IList<TexCoord> points, float precision, float offset) {
        float length = 0f;
        TexCoord previous = BlendPoint(points, 0f, offset);
        // Chord sum: with precision 0.25, t runs 0.25, 0.5, 0.75 and 1.0, and four segment lengths
        // are added. The 1 + precision bound keeps the last sample at or near t = 1 under float
        // rounding. Precision must be positive for the loop to end.
        for (float t = precision; t < 1f + precision; t += precision) {
            TexCoord current = BlendPoint(points, t, offset);
            length += (current - previous).Length();
            previous = current;
        }
        return length;
    }

    public static TexCoord PointOnCurve(IList<TexCoord> points, float t) {
        return BlendPoint(points, t, 0f);
    }

    public static TexCoord BlendPoint(IList<TexCoord> points, float t, float offset) {
        TexCoord result = default(TexCoord);
        double inverse = 1d - t;
        float weight;
        int index = 0;
        foreach (TexCoord point in points) {
            // Bernstein weight C(n-1, i)·t^i·(1-t)^(n-1-i); with three points at t = 0.5 the
            // weights are 0.25, 0.5 and 0.25.
            weight = MathUtil.Combinations(points.Count - 1, index) * (float)(System.Math.Pow(t, index) * System.Math.Pow(inverse, points.Count - 1 - index));
            result.X = result.X + weight * point.X;
            result.Y = result.Y + weight * point.Y;
            index++;
        }
        if (offset == 0f) {
            return result;
        }
        // The point minus the degree n-2 curve on the first n-1 points equals t times a vector
        // along the tangent, so it gives the direction for t > 0. At t = 0 that difference is
        // zero, so the first control leg is used, which needs at least two points.
        TexCoord direction = default(TexCoord);
        if (t != 0f) {
            direction = result - LowerOrderPoint(points, t);
        } else {
            direction = points[1] - points[0];
        }
        // Shifts the point by offset units along the normalized vector that TexCoord.Perpendicular
        // gives for the direction.
        return result + TexCoord.Perpendicular(direction).Normalized() * offset;
    }

    /// <summary>
    /// Degree is n-2, so only the first n-1 points take part. The last point, whose index is
    /// past the degree, is skipped.
    /// </summary>
    private static TexCoord LowerOrderPoint(IList<TexCoord> points, float t) {
        TexCoord result = default(TexCoord);
        double inverse = 1d - t;
        float weight;
        int index = 0;
        foreach (TexCoord point in points) {
            if (index > points.Count - 2) {
                break;
            }
            weight = MathUtil.Combinations(points.Count - 2, index) * (float)(System.Math.Pow(t, index) * System.Math.Pow(inverse, points.Count - 2 - index));
            result.X = result.X + weight * point.X;
            result.Y = result.Y + weight * point.Y;
            index++;
        }
        return result;
    }
}
