/// <summary>
/// Holds an ordered list of axis positions and turns one path segment into the points along it, in
/// two styles. AddPathPoints sends arcs and lines to routines that take the segment's end
/// positions, optionally add the surface distance, and apply transformation and offset through
/// ApplyOffset. Lines are then split evenly at the given resolution, and arcs are sampled by angle
/// through ComputeArcPoint. AddEdgePoints instead builds integer-stepped points with NineSlotPacker
/// for lines, or hands arcs to SegmentWalker. Every builder clears the target collection first, so
/// each call replaces its contents rather than appending, and all settings are read through
/// AppSettings.GetSettings().
/// </summary>
public sealed class PointCollection {
    //
    // private fields
    //
    private System.Collections.Generic.List<AxisMapper.AxisMotion> points;
    //
    // constructor
    //
    public PointCollection() {
        points = new System.Collections.Generic.List<AxisMapper.AxisMotion>();
    }
    //
    // memberwise getters and setters
    //
    public int GetCount() {
        return points.Count;
    }
    //
    // miscellaneous members
    //
    public void Clear() {
        points.Clear();
    }
    public void Add(AxisMapper.AxisMotion point) {
        points.Add(point);
    }
    public AxisMapper.AxisMotion GetPoint(int index) {
        // The list indexer throws ArgumentOutOfRangeException when index is negative or not below
        // GetCount().
        return points[index];
    }
    public void SetPoint(int index, AxisMapper.AxisMotion point) {
        // This only replaces an existing entry and cannot append; use Add for that.
        points[index] = point;
    }
    //
    // static members
    //
    public static void AddPathPoints(Segment3 segment, double resolution, int minimumPoints, bool applyOffset, bool applyTransformation, bool applySurface, PointCollection points) {
        // The arc check runs first, so a segment that has both an arc and a linear move is sampled
        // as an arc.
        if (segment != null && segment.GetArc() != null) {
            AddArcPathPoints(segment, resolution, minimumPoints, applyOffset, applyTransformation, applySurface, points);
            return;
        }
        if (segment != null && segment.GetLinearMove() != null) {
            AddLinePathPoints(segment, resolution, applyOffset, applyTransformation, applySurface, points);
            return;
        }
        // A null segment, or one with neither an arc nor a linear move, leaves the collection
        // empty.
        points.Clear();
    }
    private static void AddLinePathPoints(Segment3 segment, double resolution, bool applyOffset, bool applyTransformation, bool applySurface, PointCollection points) {
        points.Clear();
        if (segment.GetLinearMove() == null) {
            return;
        }
        AxisMapper.AxisMotion start, end;
        // For lines, the segment's own CoordinateOffset() offset is added on top of the global axis offset.
        // Arcs use only the global offset.
        AxisMapper.AxisMotion offset = AppSettings.GetSettings().AxisOffset + segment.CoordinateOffset();
        // The surface distance goes onto the first row of both ends before any offset or
        // transformation, and only when surface mode is requested and the setting is non-zero.
        if (applySurface && AppSettings.GetSettings().SurfaceDistance != AxisMapper.AxisScalar.Zero) {
            start = AxisMapper.AxisMotion.AddToFirstRow(segment.GetLinearMove().GetStartPosition(), AppSettings.GetSettings().SurfaceDistance);
            end = AxisMapper.AxisMotion.AddToFirstRow(segment.GetLinearMove().GetEndPosition(), AppSettings.GetSettings().SurfaceDistance);
        } else {
            start = segment.GetLinearMove().GetStartPosition();
            end = segment.GetLinearMove().GetEndPosition();
        }
        // The start and end take different offsets depending on UseAxisMask and UseOffset. Where the shown
        // branches copy axes from the segment's start or end axis into a zero offset, only those
        // axes are offset and the transformation is skipped.
        if (!segment.UseAxisMask && segment.UseOffset) {
            start = ApplyOffset(start, offset, applyOffset, applyTransformation);
        } else if (segment.UseAxisMask && segment.UseOffset) {
            start = ApplyOffset(start, AxisMapper.AxisMotion.ZeroOffset.CopyAxes(segment.GetLinearMove().GetStartAxis(), offset), applyOffset, false);
        } else if (segment.UseAxisMask && !segment.UseOffset) {
            start = ApplyOffset(start, AxisMapper.AxisMotion.ZeroOffset.CopyAxes(segment.GetLinearMove().GetStartAxis(), offset), applyOffset, false);
        } else {
            start = ApplyOffset(start, offset, applyOffset, applyTransformation);
        }
        if (!segment.UseAxisMask && segment.UseOffset) {
            end = ApplyOffset(end, offset, applyOffset, applyTransformation);
        } else if (segment.UseAxisMask && segment.UseOffset) {
            end = ApplyOffset(end, AxisMapper.AxisMotion.ZeroOffset.CopyAxes(segment.GetLinearMove().GetEndAxis(), offset), applyOffset, false);
        } else if (segment.UseAxisMask && !segment.UseOffset) {
            end = ApplyOffset(end, offset, applyOffset, applyTransformation);
        } else {
            end = ApplyOffset(end, offset, applyOffset, applyTransformation);
        }
        // A zero or negative resolution means no subdivision, so the output is just the two offset
        // endpoints.
        if (resolution <= 0d) {
            points.Add(start);
            points.Add(end);
            return;
        }
        AddInterpolatedPoints(start, end, resolution, points);
    }
    private static void AddInterpolatedPoints(AxisMapper.AxisMotion start, AxisMapper.AxisMotion end, double resolution, PointCollection points) {
        // Both ends are converted to millimetres so that the distance below and the resolution are
        // compared in the same unit.
        start = start.WithUnits(AxisMapper.UNITS.Millimeters);
        end = end.WithUnits(AxisMapper.UNITS.Millimeters);
        CncMachine.VALUE distance;
        double distanceA = 0d;
        double distanceB = 0d;
        double distanceC = 0d;
        if (end.GetA() != start.GetA()) {
            // Each rotary term multiplies the angle change by the sum chosen by
            // MathHelpers.LargerMagnitude and by PI/360, which is PI/180 times one half. If the
            // rotary values are degrees and that sum is twice a radius, the term is the arc length
            // swept at the mean radius.
            distanceA = System.Math.Sqrt(System.Math.Pow(end.GetX() - start.GetX(), 2d) + System.Math.Pow(end.GetZ() - start.GetZ(), 2d) + System.Math.Pow(end.GetY() - start.GetY(), 2d) + System.Math.Pow((end.GetA() - start.GetA()) * MathHelpers.LargerMagnitude(end.GetZ() + start.GetZ(), end.GetY() + start.GetY()) * System.Math.PI / 360d, 2d));
        }
        if (end.GetB() != start.GetB()) {
            distanceB = System.Math.Sqrt(System.Math.Pow(end.GetY() - start.GetY(), 2d) + System.Math.Pow(end.GetX() - start.GetX(), 2d) + System.Math.Pow(end.GetZ() - start.GetZ(), 2d) + System.Math.Pow((end.GetB() - start.GetB()) * MathHelpers.LargerMagnitude(end.GetX() + start.GetX(), end.GetZ() + start.GetZ()) * System.Math.PI / 360d, 2d));
        }
        if (end.GetC() != start.GetC()) {
            distanceC = System.Math.Sqrt(System.Math.Pow(end.GetZ() - start.GetZ(), 2d) + System.Math.Pow(end.GetY() - start.GetY(), 2d) + System.Math.Pow(end.GetX() - start.GetX(), 2d) + System.Math.Pow((end.GetC() - start.GetC()) * MathHelpers.LargerMagnitude(end.GetY() + start.GetY(), end.GetX() + start.GetX()) * System.Math.PI / 360d, 2d));
        }
        // When no rotary axis changes, the machine-type aware AxisMotion.Distance is used.
        // Otherwise the largest of the three combined estimates decides the spacing.
        if (distanceA == 0d && distanceB == 0d && distanceC == 0d) {
            distance = AxisMapper.AxisMotion.Distance(start, end, AppSettings.GetSettings().MachineType);
        } else {
            distance = new CncMachine.VALUE(MathHelpers.MaxOfMany(distanceA, distanceB, distanceC), AxisMapper.UNITS.Millimeters);
        }
        // A move no longer than one resolution step needs no interior points.
        if ((double)distance <= resolution) {
            points.Add(start);
            points.Add(end);
            return;
        }
        // Count is the total number of points including both ends, so spacing is
        // distance/(count-1), no more than the resolution. Example: 10 mm at 3 mm resolution
        // gives count 5, so the step is 10/4 = 2.5 mm.
        int count = (int)System.Math.Ceiling((double)(distance / resolution)) + 1;
        // All axes, rotary ones included, advance by the same fraction per step, so every interior
        // point lies on the straight interpolation between the ends.
        AxisMapper.AxisMotion step = (end - start) / (double)(count - 1);
        points.Add(start);
        for (int index = 1; index < count - 1; index++) {
            AxisMapper.AxisMotion point = start + step * (double)index;
            points.Add(point);
        }
        // The end is added as given rather than as start plus count-1 steps, so floating-point
        // drift cannot move the last point.
        points.Add(end);
    }
    private static void AddArcPathPoints(Segment3 segment, double resolution, int minimumPoints, bool applyOffset, bool applyTransformation, bool applySurface, PointCollection points) {
        points.Clear();
        if (segment.GetArc() == null) {
            return;
        }
        AxisMapper.AxisMotion start, end;
        AxisMapper.AxisMotion offset = AppSettings.GetSettings().AxisOffset;
        if (applySurface && AppSettings.GetSettings().SurfaceDistance != AxisMapper.AxisScalar.Zero) {
            // Arc endpoints come from GetLinearMove, so an arc segment must also carry a linear
            // move for this to work.
            start = AxisMapper.AxisMotion.AddToFirstRow(segment.GetLinearMove().GetStartPosition(), AppSettings.GetSettings().SurfaceDistance);
            end = AxisMapper.AxisMotion.AddToFirstRow(segment.GetLinearMove().GetEndPosition(), AppSettings.GetSettings().SurfaceDistance);
        } else {
            start = segment.GetLinearMove().GetStartPosition();
            end = segment.GetLinearMove().GetEndPosition();
        }
        int count = 2;
        if (resolution > 0d) {
            // Unlike the line path, no one is added here, so count is the total number of points.
            // For example, an arc length of 10 mm at a 3 mm resolution gives ceil(3.33) = 4
            // points, which makes 3 intervals.
            count = (int)System.Math.Ceiling((double)(segment.GetArc().ArcLength().ToVALUE(AxisMapper.UNITS.Millimeters) / resolution));
            // A positive minimumPoints raises the count for short arcs, so small circles still get
            // enough points to look round.
            if (minimumPoints > 0 && count < minimumPoints) {
                count = minimumPoints;
            }
        }
        // With two points or fewer, only the offset endpoints are produced, whatever minimumPoints
        // asked for.
        if (count <= 2) {
            points.Add(ApplyOffset(start, offset, applyOffset, applyTransformation));
            points.Add(ApplyOffset(end, offset, applyOffset, applyTransformation));
            return;
        }
        // Dividing the sweep by count-1 intervals and signing it by the arc direction means the
        // last interior index stops one step short of the end angle.
        double angleStep = System.Math.Sign(segment.GetArc().Direction()) * (segment.GetArc().Sweep() / (count - 1));
        double heightStep = (double)((segment.GetArc().EndW() - segment.GetArc().StartW()) / (double)(count - 1));
        AxisMapper.AxisMotion axisStep = (end - start) / (double)(count - 1);
        // The endpoints use start and end as they stand, with the surface distance already added.
        // The interior points come from ComputeArcPoint, which adds the surface distance itself.
        points.Add(ApplyOffset(start, offset, applyOffset, applyTransformation));
        for (int index = 1; index < count - 1; index++) {
            points.Add(ComputeArcPoint(segment.GetArc(), (double)index, applyOffset, applyTransformation, applySurface, angleStep, heightStep, axisStep));
        }
        points.Add(ApplyOffset(end, offset, applyOffset, applyTransformation));
    }
    public static AxisMapper.AxisMotion ComputeArcPoint(ArcPath arc, double index, bool applyOffset, bool applyTransformation, bool applySurface, double angleStep, double heightStep, AxisMapper.AxisMotion axisStep) {
        if (arc == null) {
            return AxisMapper.AxisMotion.ZeroOffset;
        }
        AxisMapper.AxisMotion offset = AppSettings.GetSettings().AxisOffset;
        // first and second are the in-plane coordinates on the circle at angle StartAngle +
        // index*angleStep, and height moves linearly along the arc's W axis.
        double first = (double)(arc.OriginU() + arc.Radius() * System.Math.Cos(index * angleStep + arc.StartAngle()));
        double second = (double)(arc.OriginV() + arc.Radius() * System.Math.Sin(index * angleStep + arc.StartAngle()));
        double height = (double)(arc.StartW() + heightStep * index);
        // The A, B, C, U, V and W values are interpolated linearly from the arc's start position.
        // The X, Y and Z parts of axisStep are not used, because those axes come from the circle.
        double a = arc.GetStartPosition().GetA() + axisStep.GetA() * index;
        double b = arc.GetStartPosition().GetB() + axisStep.GetB() * index;
        double c = arc.GetStartPosition().GetC() + axisStep.GetC() * index;
        double u = arc.GetStartPosition().GetU() + axisStep.GetU() * index;
        double v = arc.GetStartPosition().GetV() + axisStep.GetV() * index;
        double w = arc.GetStartPosition().GetW() + axisStep.GetW() * index;
        AxisMapper.AxisMotion point;
        switch (arc.Plane()) {
        // A plane outside the three cases below falls through to the ZeroOffset return at the end.
        default:
            break;
        case AxisMapper.Plane.XY:
            point = new AxisMapper.AxisMotion(first, second, height, a, b, c, u, v, w, arc.OriginU().Units);
            if (applySurface && AppSettings.GetSettings().SurfaceDistance != AxisMapper.AxisScalar.Zero) {
                point = AxisMapper.AxisMotion.AddToFirstRow(point, +AppSettings.GetSettings().SurfaceDistance);
            }
            return ApplyOffset(point, offset, applyOffset, applyTransformation);
        case AxisMapper.Plane.YZ:
            // For YZ the linear height becomes X, and the in-plane pair becomes Y and Z.
            point = new AxisMapper.AxisMotion(height, first, second, a, b, c, u, v, w, arc.StartW().Units);
            if (applySurface && AppSettings.GetSettings().SurfaceDistance != AxisMapper.AxisScalar.Zero) {
                point = AxisMapper.AxisMotion.AddToFirstRow(point, AppSettings.GetSettings().SurfaceDistance);
            }
            return ApplyOffset(point, offset, applyOffset, applyTransformation);
        case AxisMapper.Plane.ZX:
            // For ZX the pair maps in reverse: second becomes X and first becomes Z, with height
            // on Y.
            point = new AxisMapper.AxisMotion(second, height, first, a, b, c, u, v, w, arc.OriginV().Units);
            if (applySurface && AppSettings.GetSettings().SurfaceDistance != AxisMapper.AxisScalar.Zero) {
                point = AxisMapper.AxisMotion.AddToFirstRow(point, AppSettings.GetSettings().SurfaceDistance);
            }
            return ApplyOffset(point, offset, applyOffset, applyTransformation);
        }
        return AxisMapper.AxisMotion.ZeroOffset;
    }
    public static AxisMapper.AxisMotion ApplyOffset(AxisMapper.AxisMotion point, AxisMapper.AxisMotion offset, bool applyOffset, bool applyTransformation) {
        // Transformation comes before the offset. It is skipped when the flag is off, when it is
        // disabled in settings, or when the device mode is MK1.
        if (applyTransformation && AppSettings.GetSettings().Transformation_Enabled && AppSettings.GetDeviceMode() != DeviceMode.MK1) {
            point = AppSettings.Transform(point);
        }
        if (applyOffset) {
            point += offset;
        }
        return point;
    }
    /// <summary>
    /// This undoes ApplyOffset in reverse order, subtracting the offset first and then
    /// inverse-transforming. With the same flags and offset, it returns the original point whenever
    /// InverseTransform exactly reverses Transform.
    /// </summary>
    public static AxisMapper.AxisMotion RemoveOffset(AxisMapper.AxisMotion point, AxisMapper.AxisMotion offset, bool applyOffset, bool applyTransformation) {
        if (applyOffset) {
            point -= offset;
        }
        if (applyTransformation && AppSettings.GetSettings().Transformation_Enabled && AppSettings.GetDeviceMode() != DeviceMode.MK1) {
            point = AppSettings.InverseTransform(point);
        }
        return point;
    }
    /// <summary>
    /// This uses the same dispatch order as AddPathPoints: arcs first, then linear moves, and
    /// otherwise an empty collection.
    /// </summary>
    public static void AddEdgePoints(Segment3 segment, double resolution, PointCollection points) {
        if (segment != null && segment.GetArc() != null) {
            AddDrawPoints(segment, resolution, points);
            return;
        }
        if (segment != null && segment.GetLinearMove() != null) {
            AddStepPoints(segment, resolution, points);
            return;
        }
        points.Clear();
    }
    public static void AddStepPoints(Segment3 segment, double resolution, PointCollection points) {
        points.Clear();
        if (segment == null) {
            return;
        }
        if (segment.GetLinearMove() == null) {
            return;
        }
        // The delta is taken in the segment's own units and then converted to millimetres, before
        // it is scaled to integer counts.
        AxisMapper.AxisMotion delta = (segment.GetLinearMove().GetEndPosition() - segment.GetLinearMove().GetStartPosition()).WithUnits(AxisMapper.UNITS.Millimeters);
        AxisMapper.AxisMotion first = segment.GetLinearMove().GetStartPosition();
        // The first point is the exact start in millimetres. Every point after it is snapped to
        // the integer grid, so the first step may also absorb the start's rounding.
        points.Add(first.WithUnits(AxisMapper.UNITS.Millimeters));
        NineSlotPacker packer = new NineSlotPacker();
        // The resolution is rounded to an integer count per millimetre. For example, a resolution
        // of 10 gives a 0.1 mm grid, and an X delta of 1.23 mm becomes 12 counts.
        int scale = (int)System.Math.Round(resolution);
        int deltaX = (int)System.Math.Round(scale * delta.GetX());
        int deltaY = (int)System.Math.Round(scale * delta.GetY());
        int deltaZ = (int)System.Math.Round(scale * delta.GetZ());
        int deltaA = (int)System.Math.Round(scale * delta.GetA());
        int deltaB = (int)System.Math.Round(scale * delta.GetB());
        int deltaC = (int)System.Math.Round(scale * delta.GetC());
        int deltaU = (int)System.Math.Round(scale * delta.GetU());
        int deltaV = (int)System.Math.Round(scale * delta.GetV());
        int deltaW = (int)System.Math.Round(scale * delta.GetW());
        // The nine deltas are passed in the fixed X, Y, Z, A, B, C, U, V, W order, and the Delta1
        // to Delta9 readings below depend on that order.
        packer.Initialize(deltaX, deltaY, deltaZ, deltaA, deltaB, deltaC, deltaU, deltaV, deltaW);
        AxisMapper.AxisMotion start = segment.GetLinearMove().GetStartPosition().WithUnits(AxisMapper.UNITS.Millimeters);
        // The start is rounded to the same grid, so the running counts and the packer's steps
        // share one integer space.
        int x = (int)System.Math.Round(scale * start.GetX());
        int y = (int)System.Math.Round(scale * start.GetY());
        int z = (int)System.Math.Round(scale * start.GetZ());
        int a = (int)System.Math.Round(scale * start.GetA());
        int b = (int)System.Math.Round(scale * start.GetB());
        int c = (int)System.Math.Round(scale * start.GetC());
        int u = (int)System.Math.Round(scale * start.GetU());
        int v = (int)System.Math.Round(scale * start.GetV());
        int w = (int)System.Math.Round(scale * start.GetW());
        // One point is added per packer step until IsFinished. Each point is converted back to
        // millimetres by dividing the accumulated counts by scale.
        while (!packer.IsFinished) {
            packer.Step();
            // Each axis takes its own delta, in the order the packer was initialised.
            x += packer.Delta1;
            y += packer.Delta2;
            z += packer.Delta3;
            a += packer.Delta4;
            b += packer.Delta5;
            c += packer.Delta6;
            u += packer.Delta7;
            v += packer.Delta8;
            w += packer.Delta9;
            AxisMapper.AxisMotion point = new AxisMapper.AxisMotion((double)x / scale, (double)y / scale, (double)z / scale, (double)a / scale, (double)b / scale, (double)c / scale, (double)u / scale, (double)v / scale, (double)w / scale, AxisMapper.UNITS.Millimeters);
            points.Add(point);
        }
    }
    public static void AddDrawPoints(Segment3 segment, double resolution, PointCollection points) {
        // The arc stepping is handed over entirely to SegmentWalker.FillArcStepPoints, which fills
        // the supplied collection.
        SegmentWalker.FillArcStepPoints(segment, resolution, points);
    }
}
