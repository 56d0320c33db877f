/// <summary>
/// Turns a helix segment into a queued motion command carrying an arc step count, the Z travel, and
/// the start and end positions relative to the arc center. The constructor derives the step count
/// from the octants swept between start and end, as classified by SegmentWalker. GetPrimaryAxis
/// picks the leading axis from that count and the Z travel. ToBytes packs the values into the
/// shared command buffer after the base fields, and FromBytes reads part of that layout back to
/// print the step count, Z travel and radius.
/// </summary>
public sealed class CncHelixCommand : CommandBase {
    private sbyte direction;
    private double turns;
    private double feed;
    private int radius;
    private int startX;
    private int startY;
    private int startZ;
    private int endX;
    private int endY;
    private int endZ;
    private int centerX;
    private int centerY;
    private int startDX;
    private int startDY;
    private int endDX;
    private int endDY;
    private int deltaZ;
    private double octantStep;
    private int endOctant;
    private int startOctant;
    private int octants;
    private int steps;

    public CncHelixCommand(Segment3 segment) : base(segment, CncCommand.CNCHelix, true) {
        IsMotion = true;
        IsQueued = true;
        SourceLine = segment.LineNumber;
        direction = segment.Helix().Direction();
        turns = segment.Helix().Turns();
        feed = (double)segment.Helix().Feed().ToVALUE(AxisMapper.UNITS.Millimeters);
        radius = segment.Helix().Radius();
        startX = segment.Helix().StartX();
        startY = segment.Helix().StartY();
        startZ = segment.Helix().StartZ();
        endX = segment.Helix().EndX();
        endY = segment.Helix().EndY();
        endZ = segment.Helix().EndZ();
        centerX = segment.Helix().CenterX();
        centerY = segment.Helix().CenterY();
        // The octant classification and the packet both use these offsets from the center rather
        // than absolute positions.
        startDX = startX - centerX;
        startDY = startY - centerY;
        endDX = endX - centerX;
        endDY = endY - centerY;
        deltaZ = endZ - startZ;
        // Steps credited per octant are radius·√2/2, so a radius of 100 gives about 70.71.
        octantStep = radius * System.Math.Sqrt(2d) / 2d;
        SegmentWalker.Mode startMode, endMode;
        double startPartialX, startPartialY;
        startOctant = SegmentWalker.ClassifySegment(octantStep, startDX, startDY, radius, (int)direction, out startMode, out startPartialX, out startPartialY);
        double endPartialX, endPartialY;
        endOctant = SegmentWalker.ClassifySegment(octantStep, endDX, endDY, radius, (int)direction, out endMode, out endPartialX, out endPartialY);
        // Octants swept, wrapped into 0..7: start octant 6 and end octant 1 give -5, then 3. For a
        // negative direction a nonzero count is mirrored, so 3 becomes 5.
        octants = endOctant - startOctant;
        if (octants < 0) {
            octants += 8;
        }
        if (octants > 0 && direction < 0) {
            octants = 8 - octants;
        }
        // Identical start and end offsets with more than one turn count as a full circle of 8
        // octants rather than zero.
        if (startDX == endDX && startDY == endDY && radius > 1 && turns > 1d) {
            octants = 8;
        }
        // Whole octants come first: 3 octants at radius 100 give round(212.13) = 212. The partial
        // distances from SegmentWalker then add the start's share and remove the end's share,
        // using the axis each mode names.
        steps = (int)System.Math.Round(octants * octantStep);
        if (startMode == SegmentWalker.Mode.EdgeX) {
            steps += (int)System.Math.Round(startPartialX);
        } else if (startMode == SegmentWalker.Mode.EdgeY) {
            steps += (int)System.Math.Round(startPartialY);
        }
        if (endMode == SegmentWalker.Mode.EdgeX) {
            steps -= (int)System.Math.Round(endPartialX);
        } else if (endMode == SegmentWalker.Mode.EdgeY) {
            steps -= (int)System.Math.Round(endPartialY);
        }
        // A negative count means the corrections overshot, so a full circle's worth of steps is
        // added and octants is set to 8.
        if (steps < 0) {
            octants = 8;
            steps += (int)System.Math.Round(octants * octantStep);
        }
    }

    protected override AxisMapper.AxisFlags GetPrimaryAxis(out int axisIndex, out double speed) {
        // axisIndex is always 0 here, and speed is the feed converted to millimeters.
        axisIndex = 0;
        speed = feed;
        // When Z travel exceeds the arc step count, the axis outside the plane leads. Travel in
        // either direction counts.
        if (System.Math.Abs(deltaZ) > steps) {
            switch (GetPlane()) {
            case AxisMapper.Plane.XY:
                return AxisMapper.AxisFlags.Z;
            case AxisMapper.Plane.YZ:
                return AxisMapper.AxisFlags.X;
            case AxisMapper.Plane.ZX:
                return AxisMapper.AxisFlags.Y;
            default:
                return AxisMapper.AxisFlags.X;
            }
        }
        // Without a Z lead, the in-plane axis with more steps per inch leads; a tie goes to the
        // plane's first axis.
        AxisMapper.AxisMotion stepsPerUnit = AppSettings.Current().AxisStepsPerUnit.WithUnits(AxisMapper.UNITS.Inches);
        switch (GetPlane()) {
        case AxisMapper.Plane.XY:
            if (!(System.Math.Abs(stepsPerUnit.GetX()) >= System.Math.Abs(stepsPerUnit.GetY()))) {
                return AxisMapper.AxisFlags.Y;
            }
            return AxisMapper.AxisFlags.X;
        case AxisMapper.Plane.YZ:
            if (!(System.Math.Abs(stepsPerUnit.GetY()) >= System.Math.Abs(stepsPerUnit.GetZ()))) {
                return AxisMapper.AxisFlags.Z;
            }
            return AxisMapper.AxisFlags.Y;
        case AxisMapper.Plane.ZX:
            if (!(System.Math.Abs(stepsPerUnit.GetZ()) >= System.Math.Abs(stepsPerUnit.GetX()))) {
                return AxisMapper.AxisFlags.X;
            }
            return AxisMapper.AxisFlags.Z;
        }
        return AxisMapper.AxisFlags.X;
    }

    public override byte[] ToBytes() {
        base.ToBytes();
        if (CommandType == CncCommand.CNCHelix) {
            // Bit 3 of byte 5 carries the direction. It is cleared first and then set only for a
            // positive direction, so a reused buffer cannot keep a stale flag.
            Buffer[5] &= 247;
            if (direction > 0) {
                Buffer[5] |= 8;
            }
            // Seven 32-bit fields start at offset 6: step count, Z travel, diameter (twice the
            // radius), then the start and end offsets from the center.
            Command.WriteInt32(ref Buffer, 6, steps);
            Command.WriteInt32(ref Buffer, 10, deltaZ);
            Command.WriteInt32(ref Buffer, 14, 2 * radius);
            Command.WriteInt32(ref Buffer, 18, startDX);
            Command.WriteInt32(ref Buffer, 22, startDY);
            Command.WriteInt32(ref Buffer, 26, endDX);
            Command.WriteInt32(ref Buffer, 30, endDY);
        }
        return Buffer;
    }

    public override string FromBytes(byte[] data) {
        System.Text.StringBuilder text = new System.Text.StringBuilder(base.FromBytes(data));
        if (CommandType == CncCommand.CNCHelix) {
            // Reads the first three fields back with BitConverter in the machine's byte order, and
            // halves the third to show the radius.
            int value = System.BitConverter.ToInt32(data, 6);
            text.Append(StringTable.Get(1491439909));
            text.AppendLine(value.ToString() + StringTable.Get(1491440518));
            value = System.BitConverter.ToInt32(data, 10);
            text.Append(StringTable.Get(1491439955));
            text.AppendLine(value.ToString() + StringTable.Get(1491440518));
            value = System.BitConverter.ToInt32(data, 14);
            text.Append(StringTable.Get(1491439939));
            text.AppendLine((value / 2d).ToString(StringTable.Get(1491439988), System.Globalization.CultureInfo.InvariantCulture) + StringTable.Get(1491440518));
        }
        return text.ToString();
    }
}
