/// <summary>
/// Evaluates a quadratic Bézier curve through Start, Control and End, optionally shifted sideways
/// by Offset. PointAt builds the point from the three Bernstein weights and, for a nonzero offset,
/// takes the vector from LinearPoint to the point as the tangent direction. Length samples PointAt
/// and sums the chords.
/// </summary>
[System.Serializable]
internal struct QuadraticCurve {
    public TexCoord Start;
    public TexCoord End;
    public TexCoord Control;
    public float Offset;

    public QuadraticCurve(TexCoord start, TexCoord end, TexCoord control) {
        Start = start;
        End = end;
        Control = control;
        Offset = 0f;
    }

    public QuadraticCurve(float offset, TexCoord start, TexCoord end, TexCoord control) {
        Offset = offset;
        Start = start;
        End = end;
        Control = control;
    }

    public TexCoord PointAt(float t) {
        TexCoord result = default(TexCoord);
        float inverse = 1f - t;
        // The weights are (1-t)², 2t(1-t) and t²; at t = 0.5 they are 0.25, 0.5 and 0.25.
        result.X = inverse * inverse * Start.X + 2f * t * inverse * Control.X + t * t * End.X;
        result.Y = inverse * inverse * Start.Y + 2f * t * inverse * Control.Y + t * t * End.Y;
        if (Offset == 0f) {
            return result;
        }
        TexCoord direction = default(TexCoord);
        // The point minus lerp(Start, Control) is t times a vector along the tangent. At t = 0 it
        // vanishes, so Control - Start is used instead.
        if (t == 0f) {
            direction = Control - Start;
        } else {
            direction = result - LinearPoint(t);
        }
        return result + TexCoord.Perpendicular(direction).Normalized() * Offset;
    }

    private TexCoord LinearPoint(float t) {
        return new TexCoord() { X = (1f - t) * Start.X + t * Control.X, Y = (1f - t) * Start.Y + t * Control.Y };
    }

    public float Length(float precision) {
        float length = 0f;
        TexCoord previous = PointAt(0f);
        // Precision must be positive for the loop to end; the 1 + precision bound includes a
        // sample at or near t = 1.
        for (float t = precision; t < 1f + precision; t += precision) {
            TexCoord current = PointAt(t);
            length += (current - previous).Length();
            previous = current;
        }
        return length;
    }
}
