using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Gerber oval (obround) aperture: width, height and an optional hole; the shorter side is
/// rounded.
/// </summary>
public sealed class OvalAperture : Entity3 {
    private float width;
    private float height;
    private float holeX;
    private float holeY;

    public void SetWidth(float value) { width = value; }
    public void SetHeight(float value) { height = value; }
    public void SetHoleX(float value) { holeX = value; }
    public void SetHoleY(float value) { holeY = value; }

    /// <summary>
    /// Two half circles joined along the longer side, segmentCount points in all.
    /// </summary>
    public override void BuildOutline(List<PointF> points, float startAngle, int segmentCount, float offset) {
        double radius = Math.Min(width, height) / 2d + offset;
        double half = Math.Abs(width - height) / 2d;
        bool wide = width >= height;
        for (int segment = 0; segment < segmentCount; segment++) {
            double angle = segment * (2 * Math.PI) / segmentCount + startAngle;
            double x = radius * Math.Cos(angle);
            double y = radius * Math.Sin(angle);
            if (wide) {
                x += x >= 0 ? half : -half;
            } else {
                y += y >= 0 ? half : -half;
            }
            points.Add(new PointF((float)x, (float)y));
        }
    }
}
