using System.Collections.Generic;
using Clipper2Lib;

/// <summary>
/// Polygon merging of the Gerber import, on the Clipper2 library: subject and clip paths are
/// collected, then one boolean operation writes its result paths.
/// </summary>
public sealed class IsolationClipper {
    private Clipper64 clipper = new Clipper64();

    public void reset() {
        clipper.Clear();
    }

    public void addPaths(List<List<ScaledPoint>> paths, PolygonRole role) {
        foreach (List<ScaledPoint> path in paths) {
            addPath(path, role);
        }
    }

    public void addPath(List<ScaledPoint> path, PolygonRole role) {
        Path64 points = new Path64(path.Count);
        foreach (ScaledPoint point in path) {
            points.Add(new Point64(point.GetX(), point.GetY()));
        }
        if (role == PolygonRole.Subject) {
            clipper.AddSubject(points);
        } else {
            clipper.AddClip(points);
        }
    }

    /// <summary>
    /// The solution list is cleared and filled with the result, so it may be one of the inputs.
    /// Clipper2 takes one fill rule for both kinds of path; the subject's is used.
    /// </summary>
    public bool execute(ClipOperation operation, List<List<ScaledPoint>> solution, FillType subjectFill, FillType clipFill) {
        Paths64 result = new Paths64();
        bool done = clipper.Execute(ToClipType(operation), ToFillRule(subjectFill), result);
        solution.Clear();
        foreach (Path64 path in result) {
            List<ScaledPoint> points = new List<ScaledPoint>(path.Count);
            foreach (Point64 point in path) {
                points.Add(new ScaledPoint(point.X, point.Y));
            }
            solution.Add(points);
        }
        return done;
    }

    private static ClipType ToClipType(ClipOperation operation) {
        switch (operation) {
        case ClipOperation.Intersection:
            return ClipType.Intersection;
        case ClipOperation.Difference:
            return ClipType.Difference;
        case ClipOperation.Xor:
            return ClipType.Xor;
        default:
            return ClipType.Union;
        }
    }

    private static FillRule ToFillRule(FillType fill) {
        switch (fill) {
        case FillType.NonZero:
            return FillRule.NonZero;
        case FillType.Positive:
            return FillRule.Positive;
        case FillType.Negative:
            return FillRule.Negative;
        default:
            return FillRule.EvenOdd;
        }
    }
}
