/// <summary>
/// Evaluates a cubic Bézier curve from a start point, an end point and two control points,
/// optionally shifted sideways by Offset. For a nonzero offset, PointAt uses TangentBasePoint to
/// get a tangent direction. Length sums chords between samples of PointAt, so an offset curve is
/// measured along its shifted path.
/// </summary>
[System.Serializable]
internal struct CubicCurve {
    public TexCoord Start;
    public TexCoord End;
    public TexCoord ControlStart;
    public TexCoord ControlEnd;
    public float Offset;

    public CubicCurve(TexCoord start, TexCoord end, TexCoord controlStart, TexCoord controlEnd) {
        Start = start;
        End = end;
        ControlStart = controlStart;
        ControlEnd = controlEnd;
        Offset = 0f;
    }

    public CubicCurve(float offset, TexCoord start, TexCoord end, TexCoord controlStart, TexCoord controlEnd) {
        Offset = offset;
        Start = start;
        End = end;
        ControlStart = controlStart;
        ControlEnd = controlEnd;
    }

    public TexCoord PointAt(float t) {
        TexCoord result = default(TexCoord);
        float inverse = 1f - t;
        // The cubic Bernstein weights are (1-t)³, 3t(1-t)², 3t²(1-t) and t³; at t = 0.5 they are
        // 0.125, 0.375, 0.375 and 0.125.
        result.X = Start.X * inverse * inverse * inverse + ControlStart.X * 3f * t * inverse * inverse + ControlEnd.X * 3f * t * t * inverse + End.X * t * t * t;
        result.Y = Start.Y * inverse * inverse * inverse + ControlStart.Y * 3f * t * inverse * inverse + ControlEnd.Y * 3f * t * t * inverse + End.Y * t * t * t;
        if (Offset == 0f) {
            return result;
        }
        TexCoord direction = default(TexCoord);
        // At t = 0 the point minus the base point is zero, so the first control leg gives the
        // direction.
        if (t == 0f) {
            direction = ControlStart - Start;
        } else {
            direction = result - TangentBasePoint(t);
        }
        return result + TexCoord.Perpendicular(direction).Normalized() * Offset;
    }

    /// <summary>
    /// Quadratic curve on Start, ControlStart and ControlEnd; the cubic point minus this equals t
    /// times a tangent-parallel vector.
    /// </summary>
    private TexCoord TangentBasePoint(float t) {
        TexCoord result = default(TexCoord);
        float inverse = 1f - t;
        result.X = inverse * inverse * Start.X + 2f * t * inverse * ControlStart.X + t * t * ControlEnd.X;
        result.Y = inverse * inverse * Start.Y + 2f * t * inverse * ControlStart.Y + t * t * ControlEnd.Y;
        return result;
    }

    public float Length(float precision) {
        float length = 0f;
        TexCoord previous = PointAt(0f);
        // Precision must be positive. With 0.5, the samples are t = 0.5 and 1.0, giving two
        // chords.
        for (float t = precision; t < 1f + precision; t += precision) {
            TexCoord current = PointAt(t);
            length += (current - previous).Length();
            previous = current;
        }
        return length;
    }
}
