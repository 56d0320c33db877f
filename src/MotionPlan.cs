using System;
using System.Collections;
using System.Collections.Generic;
using CncMachine;

/// <summary>
/// The loaded program as a list of blocks (Segment3), with the figures the summary and the view
/// read: extents of all moves and of feed moves only, total path length and the job time.
/// Recalculate works them out again after the list has changed.
/// </summary>
public sealed partial class MotionPlan
{
    private List<Segment3> moves;
    /// <summary>The program as loaded while interpolation is on.</summary>
    private List<Segment3> original;
    /// <summary>Blocks by line number; built when first asked for after a change.</summary>
    private Dictionary<int, List<Segment3>> byLine;
    private Segment3 current;
    private AxisMapper.AxisMotion minimum;
    private AxisMapper.AxisMotion maximum;
    private AxisMapper.AxisMotion workMinimum;
    private AxisMapper.AxisMotion workMaximum;
    private double totalDistance;
    private double feedMinutes;
    private double rapidMinutes;
    private double dwellMinutes;

    public MotionPlan()
    {
        moves = new List<Segment3>();
        Recalculate();
    }

    public MotionPlan(List<Segment3> segments)
    {
        moves = new List<Segment3>(segments);
        Recalculate();
    }

    public int Count()
    {
        return moves.Count;
    }

    public Segment3 GetMove(int index)
    {
        return moves[index];
    }

    /// <summary>The block at index, or null when the index is outside the program.</summary>
    public Segment3 TryGetMove(int index)
    {
        if (index < 0 || index >= moves.Count)
        {
            return null;
        }
        return moves[index];
    }

    public void SetMove(int index, Segment3 segment)
    {
        moves[index] = segment;
        byLine = null;
    }

    public void Add(Segment3 segment)
    {
        moves.Add(segment);
        byLine = null;
    }

    /// <summary>Empties the program.</summary>
    public void Reset()
    {
        moves.Clear();
        original = null;
        current = null;
        Recalculate();
    }

    /// <summary>All blocks that came from the given 1-based line.</summary>
    public List<Segment3> GetMovesForLine(int line)
    {
        if (byLine == null)
        {
            byLine = new Dictionary<int, List<Segment3>>();
            foreach (Segment3 segment in moves)
            {
                List<Segment3> blocks;
                if (!byLine.TryGetValue(segment.LineNumber, out blocks))
                {
                    blocks = new List<Segment3>();
                    byLine[segment.LineNumber] = blocks;
                }
                blocks.Add(segment);
            }
        }
        List<Segment3> found;
        return byLine.TryGetValue(line, out found) ? new List<Segment3>(found) : new List<Segment3>();
    }

    /// <summary>Blocks of the lines numbered by the list rows in indices plus offset.</summary>
    public List<Segment3> CollectMovesAtOffsets(ArrayList indices, int offset)
    {
        List<Segment3> result = new List<Segment3>();
        foreach (object index in indices)
        {
            result.AddRange(GetMovesForLine(Convert.ToInt32(index) + offset));
        }
        return result;
    }

    /// <summary>Number of the first line that holds a move, 0 when there is none.</summary>
    public int GetFirstLineNumber()
    {
        int first = 0;
        foreach (Segment3 segment in moves)
        {
            if (segment.GetLinearMove() != null && segment.LineNumber > 0 && (first == 0 || segment.LineNumber < first))
            {
                first = segment.LineNumber;
            }
        }
        return first;
    }

    public int GetMaxLineNumber()
    {
        int last = 0;
        foreach (Segment3 segment in moves)
        {
            last = Math.Max(last, segment.LineNumber);
        }
        return last;
    }

    /// <summary>Number of arc moves.</summary>
    public int GetPlanarMoveCount()
    {
        int count = 0;
        foreach (Segment3 segment in moves)
        {
            if (segment.GetArc() != null)
            {
                count++;
            }
        }
        return count;
    }

    public bool IsAllLinear()
    {
        return GetPlanarMoveCount() == 0;
    }

    /// <summary>
    /// Works out again, in millimetres, the index and start distance of every move, the extents
    /// of all moves and of feed moves, the path length and the feed and rapid times.
    /// </summary>
    public void Recalculate()
    {
        byLine = null;
        AxisMapper.AxisMotion min = InUnits(AxisMapper.AxisMotion.ZeroOffset, AxisMapper.UNITS.Millimeters);
        AxisMapper.AxisMotion max = min;
        AxisMapper.AxisMotion workMin = min;
        AxisMapper.AxisMotion workMax = min;
        bool any = false;
        bool anyWork = false;
        double distance = 0.0;
        double feedTime = 0.0;
        double rapidTime = 0.0;
        double dwellTime = 0.0;
        for (int index = 0; index < moves.Count; index++)
        {
            Segment3 segment = moves[index];
            segment.SegmentIndex = index;
            LinearMove move = segment.GetLinearMove();
            if (segment.GetCommand() == AxisMapper.MachineCommand.DWELL)
            {
                dwellTime += segment.Length.Number / 60.0;
            }
            if (move == null)
            {
                continue;
            }
            move.SetFeedRate(distance);
            double length = move.GetTravel().ToVALUE(AxisMapper.UNITS.Millimeters).Number;
            distance += length;
            AxisMapper.AxisMotion low = LowerOf(move.GetStartPosition(), move.GetEndPosition());
            AxisMapper.AxisMotion high = UpperOf(move.GetStartPosition(), move.GetEndPosition());
            ArcPath arc = segment.GetArc();
            if (arc != null)
            {
                low = LowerOf(low, arc.MinBox());
                high = UpperOf(high, arc.MaxBox());
            }
            min = any ? LowerOf(min, low) : low;
            max = any ? UpperOf(max, high) : high;
            any = true;
            if (segment.IsFeed())
            {
                workMin = anyWork ? LowerOf(workMin, low) : low;
                workMax = anyWork ? UpperOf(workMax, high) : high;
                anyWork = true;
                double feed = segment.FeedRate.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
                if (feed > 0.0)
                {
                    feedTime += length / feed;
                }
            }
            else
            {
                double rapid = segment.TraverseRate.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
                if (rapid > 0.0)
                {
                    rapidTime += length / rapid;
                }
            }
        }
        minimum = min;
        maximum = max;
        workMinimum = workMin;
        workMaximum = workMax;
        totalDistance = distance;
        feedMinutes = feedTime;
        rapidMinutes = rapidTime;
        dwellMinutes = dwellTime;
    }

    /// <summary>
    /// point with its length axes converted to units (A, B and C are angles and stay as they
    /// are); AxisMotion.WithUnits only relabels the numbers.
    /// </summary>
    internal static AxisMapper.AxisMotion InUnits(AxisMapper.AxisMotion point, AxisMapper.UNITS units)
    {
        return new AxisMapper.AxisMotion(point.GetX(units), point.GetY(units), point.GetZ(units), point.GetA(units), point.GetB(units), point.GetC(units), point.GetU(units), point.GetV(units), point.GetW(units), units);
    }

    private static AxisMapper.AxisMotion LowerOf(AxisMapper.AxisMotion a, AxisMapper.AxisMotion b)
    {
        a = InUnits(a, AxisMapper.UNITS.Millimeters);
        b = InUnits(b, AxisMapper.UNITS.Millimeters);
        return new AxisMapper.AxisMotion(Math.Min(a.GetX(), b.GetX()), Math.Min(a.GetY(), b.GetY()), Math.Min(a.GetZ(), b.GetZ()), Math.Min(a.GetA(), b.GetA()), Math.Min(a.GetB(), b.GetB()), Math.Min(a.GetC(), b.GetC()), Math.Min(a.GetU(), b.GetU()), Math.Min(a.GetV(), b.GetV()), Math.Min(a.GetW(), b.GetW()), AxisMapper.UNITS.Millimeters);
    }

    private static AxisMapper.AxisMotion UpperOf(AxisMapper.AxisMotion a, AxisMapper.AxisMotion b)
    {
        a = InUnits(a, AxisMapper.UNITS.Millimeters);
        b = InUnits(b, AxisMapper.UNITS.Millimeters);
        return new AxisMapper.AxisMotion(Math.Max(a.GetX(), b.GetX()), Math.Max(a.GetY(), b.GetY()), Math.Max(a.GetZ(), b.GetZ()), Math.Max(a.GetA(), b.GetA()), Math.Max(a.GetB(), b.GetB()), Math.Max(a.GetC(), b.GetC()), Math.Max(a.GetU(), b.GetU()), Math.Max(a.GetV(), b.GetV()), Math.Max(a.GetW(), b.GetW()), AxisMapper.UNITS.Millimeters);
    }

    public AxisMapper.AxisMotion GetMinimum()
    {
        return minimum;
    }

    public AxisMapper.AxisMotion GetMaximum()
    {
        return maximum;
    }

    /// <summary>Extents of the feed (cutting) moves only.</summary>
    public AxisMapper.AxisMotion GetWorkMinimum()
    {
        return workMinimum;
    }

    public AxisMapper.AxisMotion GetWorkMaximum()
    {
        return workMaximum;
    }

    /// <summary>Extents of the moves on marked lines; the whole program when none is marked.</summary>
    public AxisMapper.AxisMotion GetSelectionMinimum()
    {
        return new MotionPlan(GetMarkedMoves()).GetMinimum();
    }

    public AxisMapper.AxisMotion GetSelectionMaximum()
    {
        return new MotionPlan(GetMarkedMoves()).GetMaximum();
    }

    private List<Segment3> GetMarkedMoves()
    {
        List<Segment3> marked = moves.FindAll(segment => segment.LineInfo != null && segment.LineInfo.Marked);
        return marked.Count > 0 ? marked : moves;
    }

    /// <summary>Total path length of all moves in millimetres.</summary>
    public double GetTotalDistance()
    {
        return totalDistance;
    }

    public VALUE GetLength()
    {
        return new VALUE(totalDistance, AxisMapper.UNITS.Millimeters);
    }

    /// <summary>Minutes spent on feed moves at their programmed feed.</summary>
    public double GetTotalFeedTime()
    {
        return feedMinutes;
    }

    /// <summary>Minutes spent on rapid moves at the traverse rate.</summary>
    public double GetTotalRapidTime()
    {
        return rapidMinutes;
    }

    /// <summary>Minutes of the whole job: feed and rapid moves and dwells (P in seconds).</summary>
    public double GetJobMinutes()
    {
        return feedMinutes + rapidMinutes + dwellMinutes;
    }

    /// <summary>The move whose stretch of the path holds the given distance (mm) from the start.</summary>
    public Segment3 FindByLength(double length)
    {
        Segment3 found = null;
        foreach (Segment3 segment in moves)
        {
            LinearMove move = segment.GetLinearMove();
            if (move == null)
            {
                continue;
            }
            found = segment;
            if (length < move.GetFeedRate() + move.GetTravel().ToVALUE(AxisMapper.UNITS.Millimeters).Number)
            {
                break;
            }
        }
        if (found != null)
        {
            current = found;
        }
        return found;
    }

    /// <summary>The move last found by length, else the first move.</summary>
    public Segment3 GetCurrentSegment()
    {
        if (current != null)
        {
            return current;
        }
        foreach (Segment3 segment in moves)
        {
            if (segment.GetLinearMove() != null)
            {
                return segment;
            }
        }
        return null;
    }

    /// <summary>Moves the whole program by offset.</summary>
    public void TransformAll(AxisMapper.AxisMotion offset)
    {
        foreach (Segment3 segment in moves)
        {
            LinearMove move = segment.GetLinearMove();
            AxisMapper.AxisMotion delta = InUnits(offset, segment.Units);
            if (move != null)
            {
                if (segment.GetArc() != null)
                {
                    switch (segment.Plane)
                    {
                        case AxisMapper.Plane.XY:
                            segment.OriginU = segment.OriginU + delta.GetX();
                            segment.OriginV = segment.OriginV + delta.GetY();
                            break;
                        case AxisMapper.Plane.YZ:
                            segment.OriginU = segment.OriginU + delta.GetY();
                            segment.OriginV = segment.OriginV + delta.GetZ();
                            break;
                        case AxisMapper.Plane.ZX:
                            segment.OriginU = segment.OriginU + delta.GetZ();
                            segment.OriginV = segment.OriginV + delta.GetX();
                            break;
                    }
                }
                segment.SetMove(move, move.GetStartPosition() + delta, move.GetEndPosition() + delta, move.GetEndAxis());
            }
            else
            {
                segment.Position = segment.Position + delta;
            }
        }
        Recalculate();
    }

    /// <summary>
    /// Maps every point of the program through map and rebuilds the moves. Arc centres are mapped
    /// with their plane's third coordinate taken from the start; signs gives the sign each of X, Y
    /// and Z gets, so an arc whose plane is flipped once turns the other way.
    /// </summary>
    private void MapAll(Func<AxisMapper.AxisMotion, AxisMapper.AxisMotion> map, double signX, double signY, double signZ)
    {
        foreach (Segment3 segment in moves)
        {
            LinearMove move = segment.GetLinearMove();
            if (move == null)
            {
                segment.Position = map(segment.Position);
                continue;
            }
            ArcPath arc = segment.GetArc();
            if (arc != null)
            {
                AxisMapper.AxisMotion centre = move.GetStartPosition();
                SetInPlane(ref centre, segment.Plane, segment.OriginU.ToVALUE(centre.GetUnits()).Number, segment.OriginV.ToVALUE(centre.GetUnits()).Number);
                centre = map(centre);
                double u, v;
                GetInPlane(centre, segment.Plane, out u, out v);
                segment.OriginU = new VALUE(u, centre.GetUnits());
                segment.OriginV = new VALUE(v, centre.GetUnits());
                double flip = segment.Plane == AxisMapper.Plane.XY ? signX * signY : segment.Plane == AxisMapper.Plane.YZ ? signY * signZ : signZ * signX;
                if (flip < 0.0)
                {
                    segment.ArcDirection = -segment.ArcDirection;
                }
            }
            segment.SetMove(move, map(move.GetStartPosition()), map(move.GetEndPosition()), move.GetEndAxis());
            if (arc != null)
            {
                segment.Radius = arc.Radius();
                segment.ArcAngle = arc.SweepDegrees();
            }
        }
        Recalculate();
    }

    private static void SetInPlane(ref AxisMapper.AxisMotion point, AxisMapper.Plane plane, double u, double v)
    {
        switch (plane)
        {
            case AxisMapper.Plane.XY: point.SetX(u); point.SetY(v); break;
            case AxisMapper.Plane.YZ: point.SetY(u); point.SetZ(v); break;
            default: point.SetZ(u); point.SetX(v); break;
        }
    }

    private static void GetInPlane(AxisMapper.AxisMotion point, AxisMapper.Plane plane, out double u, out double v)
    {
        switch (plane)
        {
            case AxisMapper.Plane.XY: u = point.GetX(); v = point.GetY(); break;
            case AxisMapper.Plane.YZ: u = point.GetY(); v = point.GetZ(); break;
            default: u = point.GetZ(); v = point.GetX(); break;
        }
    }

    /// <summary>
    /// Mirrors the chosen axes, about the centre of the work extents when aroundCentre is set,
    /// else about zero.
    /// </summary>
    public void MirrorAll(bool mirrorX, bool mirrorY, bool mirrorZ, bool aroundCentre)
    {
        AxisMapper.AxisMotion centre = aroundCentre ? (GetWorkMinimum() + GetWorkMaximum()) / 2.0 : AxisMapper.AxisMotion.ZeroOffset;
        MapAll(point =>
        {
            AxisMapper.AxisMotion c = InUnits(centre, point.GetUnits());
            if (mirrorX) point.SetX(2.0 * c.GetX() - point.GetX());
            if (mirrorY) point.SetY(2.0 * c.GetY() - point.GetY());
            if (mirrorZ) point.SetZ(2.0 * c.GetZ() - point.GetZ());
            return point;
        }, mirrorX ? -1.0 : 1.0, mirrorY ? -1.0 : 1.0, mirrorZ ? -1.0 : 1.0);
    }

    /// <summary>Scales X and Y apart (about zero); meant for programs without arcs.</summary>
    public void ScaleXY(double factorX, double factorY)
    {
        MapAll(point =>
        {
            point.SetX(point.GetX() * factorX);
            point.SetY(point.GetY() * factorY);
            return point;
        }, Math.Sign(factorX), Math.Sign(factorY), 1.0);
    }

    /// <summary>Scales the linear axes X, Y, Z and U, V, W by one factor (about zero).</summary>
    public void ScaleUniform(double factor)
    {
        MapAll(point => new AxisMapper.AxisMotion(point.GetX() * factor, point.GetY() * factor, point.GetZ() * factor, point.GetA(), point.GetB(), point.GetC(), point.GetU() * factor, point.GetV() * factor, point.GetW() * factor, point.GetUnits()), Math.Sign(factor), Math.Sign(factor), Math.Sign(factor));
    }

    /// <summary>Multiplies every axis by its own factor (about zero).</summary>
    public void MultiplyAll(AxisMapper.AxisMotion factors)
    {
        MapAll(point => new AxisMapper.AxisMotion(point.GetX() * factors.GetX(), point.GetY() * factors.GetY(), point.GetZ() * factors.GetZ(), point.GetA() * factors.GetA(), point.GetB() * factors.GetB(), point.GetC() * factors.GetC(), point.GetU() * factors.GetU(), point.GetV() * factors.GetV(), point.GetW() * factors.GetW(), point.GetUnits()), Math.Sign(factors.GetX()), Math.Sign(factors.GetY()), Math.Sign(factors.GetZ()));
    }

    /// <summary>Turns the program about the Z axis through zero by degrees (counter-clockwise).</summary>
    public void RotateAll(double degrees)
    {
        double angle = degrees * Math.PI / 180.0;
        double cos = Math.Cos(angle), sin = Math.Sin(angle);
        MapAll(point =>
        {
            double x = point.GetX(), y = point.GetY();
            point.SetX(x * cos - y * sin);
            point.SetY(x * sin + y * cos);
            return point;
        }, 1.0, 1.0, 1.0);
    }

    /// <summary>
    /// Replaces each arc (and each straight move too when splitLines is set) by straight moves
    /// through its path points at resolution; the new moves keep the block's data and name the
    /// replaced block as their source.
    /// </summary>
    public void RebuildMoves(bool applyTransformation, VALUE resolution, bool splitLines)
    {
        double step = resolution.ToVALUE(AxisMapper.UNITS.Millimeters).Number;
        List<Segment3> rebuilt = new List<Segment3>();
        foreach (Segment3 segment in moves)
        {
            LinearMove move = segment.GetLinearMove();
            if (move == null || (segment.GetArc() == null && !splitLines))
            {
                rebuilt.Add(segment);
                continue;
            }
            PointCollection points = new PointCollection();
            PointCollection.AddPathPoints(segment, step, 0, false, applyTransformation, false, points);
            for (int index = 1; index < points.GetCount(); index++)
            {
                Segment3 piece = segment.Clone();
                piece.Source = segment.GetSource() ?? segment;
                piece.State = new StateBase();
                piece.CenterFormat = false;
                if (segment.GetArc() != null)
                {
                    piece.SetCommand(AxisMapper.MachineCommand.FEED_STRAIGHT);
                    piece.MotionMode = 1;
                }
                AxisMapper.AxisMotion from = InUnits(points.GetPoint(index - 1), segment.Units);
                AxisMapper.AxisMotion to = InUnits(points.GetPoint(index), segment.Units);
                piece.SetMove(new LinearMove(), from, to, move.GetEndAxis());
                rebuilt.Add(piece);
            }
        }
        moves = rebuilt;
        Recalculate();
    }

    /// <summary>
    /// Switches interpolation on (arcs become straight moves at resolution; the program as loaded
    /// is kept) or off (the program as loaded comes back).
    /// </summary>
    public void Interpolate(bool on, VALUE resolution, bool layered)
    {
        if (on)
        {
            if (original == null)
            {
                original = new List<Segment3>(moves);
            }
            moves = new List<Segment3>(original);
            RebuildMoves(false, resolution, false);
            return;
        }
        if (original != null)
        {
            moves = original;
            original = null;
            Recalculate();
        }
    }

    /// <summary>
    /// Interpolation as above (layer-wise interpolation takes the same path), then, when
    /// transform is set, the affine XY map fitted from three point pairs:
    /// x' = x0·x + x1·y + x2 and y' = y0·x + y1·y + y2 (millimetres).
    /// </summary>
    public void Interpolate(bool on, VALUE resolution, bool layered, bool transform, double x0, double x1, double x2, double y0, double y1, double y2)
    {
        Interpolate(on || layered, resolution, layered);
        if (!transform)
        {
            return;
        }
        MapAll(point =>
        {
            double x = point.GetX(AxisMapper.UNITS.Millimeters), y = point.GetY(AxisMapper.UNITS.Millimeters);
            point.SetX(new VALUE(x0 * x + x1 * y + x2, AxisMapper.UNITS.Millimeters).ToVALUE(point.GetUnits()).Number);
            point.SetY(new VALUE(y0 * x + y1 * y + y2, AxisMapper.UNITS.Millimeters).ToVALUE(point.GetUnits()).Number);
            return point;
        }, 1.0, x0 * y1 - x1 * y0 < 0.0 ? -1.0 : 1.0, 1.0);
    }

    /// <summary>
    /// Copies the X, Y, Z path of every move onto U, V, W, so both ends of a four-axis (foam)
    /// machine follow the imported drawing. Meant for programs without arcs.
    /// </summary>
    public void ConvertFlagsToHighBits()
    {
        MapAll(point =>
        {
            point.SetU(point.GetX());
            point.SetV(point.GetY());
            point.SetW(point.GetZ());
            return point;
        }, 1.0, 1.0, 1.0);
    }

    /// <summary>
    /// Arcs can go to the board as one helix command when the setting allows it, no
    /// transformation is applied and only X, Y and Z change.
    /// </summary>
    public static bool CanUseHelix(Segment3 segment)
    {
        ArcPath arc = segment.GetArc();
        if (arc == null || !AppSettings.Current().HelixEnabled || AppSettings.Current().Transformation_Enabled)
        {
            return false;
        }
        AxisMapper.AxisMotion start = arc.GetStartPosition();
        AxisMapper.AxisMotion end = arc.GetEndPosition();
        return start.GetA() == end.GetA() && start.GetB() == end.GetB() && start.GetC() == end.GetC() && start.GetU() == end.GetU() && start.GetV() == end.GetV() && start.GetW() == end.GetW();
    }

    // Names used by other callers for the same members.
    public Segment3 GetSegment(int index) { return GetMove(index); }
    public void SetSegment(int index, Segment3 segment) { SetMove(index, segment); }
    public int SegmentCount() { return Count(); }
    public int GetSegmentCount() { return Count(); }
    public int GetLineCount() { return GetMaxLineNumber(); }
    public List<Segment3> GetSegmentsAtLine(int line) { return GetMovesForLine(line); }
    public int ActiveJobCount() { return GetPlanarMoveCount(); }
    public AxisMapper.AxisMotion Min() { return GetMinimum(); }
    public AxisMapper.AxisMotion Max() { return GetMaximum(); }
    public AxisMapper.AxisMotion GetMinAllBound() { return GetMinimum(); }
    public AxisMapper.AxisMotion GetMaxAllBound() { return GetMaximum(); }
    public AxisMapper.AxisMotion GetMinFeedBound() { return GetWorkMinimum(); }
    public AxisMapper.AxisMotion GetMaxFeedBound() { return GetWorkMaximum(); }
    public VALUE GetTotalLengthAndTime() { return GetLength(); }
}
