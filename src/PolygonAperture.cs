using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Gerber regular polygon aperture: outer diameter, number of vertices, rotation in degrees and
/// an optional hole.
/// </summary>
public sealed class PolygonAperture : Entity3 {
    private float diameter;
    private int vertices;
    private float rotation;
    private float holeX;
    private float holeY;

    public void SetDiameter(float value) { diameter = value; }
    public void SetVertexCount(int value) { vertices = value; }
    public void SetRotation(float value) { rotation = value; }
    public void SetHoleX(float value) { holeX = value; }
    public void SetHoleY(float value) { holeY = value; }

    /// <summary>The vertices on the outer circle, the first at the rotation angle.</summary>
    public override void BuildOutline(List<PointF> points, float startAngle, int segmentCount, float offset) {
        double radius = diameter / 2d + offset;
        for (int vertex = 0; vertex < vertices; vertex++) {
            double angle = rotation * Math.PI / 180d + vertex * (2 * Math.PI) / vertices + startAngle;
            points.Add(new PointF((float)(radius * Math.Cos(angle)), (float)(radius * Math.Sin(angle))));
        }
    }
}
