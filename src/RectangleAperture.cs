using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Gerber rectangle aperture: width, height and an optional hole.
/// </summary>
public sealed class RectangleAperture : Entity3 {
    private float width;
    private float height;
    private float holeX;
    private float holeY;

    public void SetWidth(float value) { width = value; }
    public void SetHeight(float value) { height = value; }
    public void SetHoleX(float value) { holeX = value; }
    public void SetHoleY(float value) { holeY = value; }

    /// <summary>The four corners, grown by offset on every side.</summary>
    public override void BuildOutline(List<PointF> points, float startAngle, int segmentCount, float offset) {
        float x = width / 2f + offset;
        float y = height / 2f + offset;
        points.Add(new PointF(-x, -y));
        points.Add(new PointF(x, -y));
        points.Add(new PointF(x, y));
        points.Add(new PointF(-x, y));
    }
}
