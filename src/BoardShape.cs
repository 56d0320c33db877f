using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// One element of a Gerber board: the points drawn or flashed with one aperture. A single point is
/// a pad, several points are a track, or a region outline when region mode is on.
/// </summary>
public sealed class BoardShape {
    /// <summary>Points on the outline of a round aperture.</summary>
    private const int OutlineSegments = 32;

    private Entity3 aperture;
    private List<PointF> points = new List<PointF>();
    private bool region;

    public BoardShape(Entity3 aperture) {
        this.aperture = aperture;
    }

    public Entity3 GetAperture() {
        return aperture;
    }

    public void setRegion(bool value) {
        region = value;
    }

    public void storeDataPoint(float x, float y) {
        points.Add(new PointF(x, y));
    }

    /// <summary>
    /// The distance from the last stored point, so 0 for a repeat of it; an empty shape gives
    /// float.MaxValue.
    /// </summary>
    public float hasPoint(float x, float y) {
        if (points.Count == 0) {
            return float.MaxValue;
        }
        PointF last = points[points.Count - 1];
        return (float)Math.Sqrt((x - last.X) * (x - last.X) + (y - last.Y) * (y - last.Y));
    }

    /// <summary>Ends the shape; a region outline is closed back to its first point.</summary>
    public void CompleteLine() {
        if (region && points.Count > 2 && points[0] != points[points.Count - 1]) {
            points.Add(points[0]);
        }
    }

    public List<PointF> GetPoints() {
        return points;
    }

    /// <summary>Mirrors every point about x = sum / 2.</summary>
    public void MirrorX(float sum) {
        for (int index = 0; index < points.Count; index++) {
            points[index] = new PointF(sum - points[index].X, points[index].Y);
        }
    }

    /// <summary>
    /// The copper outlines of the shape: the region itself, the aperture at a pad, or for a track
    /// one outline per segment, the hull of the aperture at both ends. An aperture with no outline
    /// gives the bare segment.
    /// </summary>
    public List<List<PointF>> GetPointArray() {
        List<List<PointF>> outlines = new List<List<PointF>>();
        if (region) {
            outlines.Add(new List<PointF>(points));
            return outlines;
        }
        List<PointF> outline = new List<PointF>();
        aperture.BuildOutline(outline, 0f, OutlineSegments, 0f);
        if (points.Count == 1) {
            outlines.Add(Translate(outline, points[0]));
            return outlines;
        }
        for (int index = 1; index < points.Count; index++) {
            List<PointF> segment = Translate(outline, points[index - 1]);
            segment.AddRange(Translate(outline, points[index]));
            if (segment.Count == 0) {
                segment.Add(points[index - 1]);
                segment.Add(points[index]);
                outlines.Add(segment);
            } else {
                outlines.Add(ConvexHull(segment));
            }
        }
        return outlines;
    }

    private static List<PointF> Translate(List<PointF> outline, PointF at) {
        List<PointF> moved = new List<PointF>(outline.Count);
        foreach (PointF point in outline) {
            moved.Add(new PointF(point.X + at.X, point.Y + at.Y));
        }
        return moved;
    }

    /// <summary>Monotone chain hull, counter-clockwise.</summary>
    private static List<PointF> ConvexHull(List<PointF> input) {
        List<PointF> sorted = new List<PointF>(input);
        sorted.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
        PointF[] hull = new PointF[2 * sorted.Count];
        int count = 0;
        for (int index = 0; index < sorted.Count; index++) {
            while (count >= 2 && Cross(hull[count - 2], hull[count - 1], sorted[index]) <= 0) {
                count--;
            }
            hull[count++] = sorted[index];
        }
        for (int index = sorted.Count - 2, lower = count + 1; index >= 0; index--) {
            while (count >= lower && Cross(hull[count - 2], hull[count - 1], sorted[index]) <= 0) {
                count--;
            }
            hull[count++] = sorted[index];
        }
        List<PointF> result = new List<PointF>(hull);
        result.RemoveRange(Math.Max(count - 1, 0), result.Count - Math.Max(count - 1, 0));
        return result;
    }

    private static double Cross(PointF o, PointF a, PointF b) {
        return (double)(a.X - o.X) * (b.Y - o.Y) - (double)(a.Y - o.Y) * (b.X - o.X);
    }
}
