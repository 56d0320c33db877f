using System.Collections.Generic;

/// <summary>
/// The probed points the machine keeps, one set per probing direction (the direction the probe
/// moved when it touched: an edge side, or none for a centre). The alignment editors collect
/// them, and the point-set export writes them out.
/// </summary>
internal sealed partial class MachineController
{
    private readonly Dictionary<LayerMask, List<AxisMapper.Element>> pointSets = new Dictionary<LayerMask, List<AxisMapper.Element>>();

    /// <summary>Keeps a probed position in the set of its probing direction.</summary>
    public void AddProbePoint(LayerMask direction, AxisMapper.AxisMotion position)
    {
        List<AxisMapper.Element> set;
        if (!pointSets.TryGetValue(direction, out set))
        {
            set = new List<AxisMapper.Element>();
            pointSets[direction] = set;
        }
        set.Add(new AxisMapper.Element(position, set.Count));
    }

    public void ClearProbePoints()
    {
        pointSets.Clear();
    }

    public Dictionary<LayerMask, List<AxisMapper.Element>> GetPointSets()
    {
        return pointSets;
    }

    public int CountPoints(LayerMask direction)
    {
        List<AxisMapper.Element> set;
        return pointSets.TryGetValue(direction, out set) ? set.Count : 0;
    }

    /// <summary>The number of probed points kept over all directions.</summary>
    public int GetProbePointCount()
    {
        int count = 0;
        foreach (List<AxisMapper.Element> set in pointSets.Values)
        {
            count += set.Count;
        }
        return count;
    }

    /// <summary>
    /// Appends the probed points of one direction in millimetres, each moved by half the probe
    /// size along the probing direction (from the probe's centre to the touched surface) and by
    /// the offset.
    /// </summary>
    public void CollectProbePoints(LayerMask direction, List<AxisMapper.AxisScalar> points, CncMachine.VALUE probeSize, AxisMapper.AxisScalar offset)
    {
        List<AxisMapper.Element> set;
        if (!pointSets.TryGetValue(direction, out set))
        {
            return;
        }
        CncMachine.VALUE radius = new CncMachine.VALUE(probeSize.ToVALUE(AxisMapper.UNITS.Millimeters).Number / 2.0, AxisMapper.UNITS.Millimeters);
        AxisMapper.AxisScalar shift = AxisMapper.AxisMotion.FromButtons(direction, radius).ToScalar() + offset.ConvertTo(AxisMapper.UNITS.Millimeters);
        foreach (AxisMapper.Element element in set)
        {
            points.Add(element.Position.ConvertTo(AxisMapper.UNITS.Millimeters) + shift);
        }
    }

    // Names used by other callers for the same members.
    public int GetProfileIndex() { return GetProbePointCount(); }
    public int GetMachineNumber() { return GetProbePointCount(); }
    public void AddSectionPoints(LayerMask direction, List<AxisMapper.AxisScalar> points, CncMachine.VALUE probeSize, AxisMapper.AxisScalar offset) { CollectProbePoints(direction, points, probeSize, offset); }
}
