/*
 * Circle aperture holding a diameter and hole offsets. Size gives the diameter, BuildOutline
 * appends evenly spaced points on the edge, and BuildHole keeps the base no-op.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

public sealed class CircleAperture : Entity3 {
    private float diameter;
    private float holeX;
    private float holeY;

    public float Diameter() {
        return diameter;
    }

    public void Diameter(float value) {
        diameter = value;
    }

    public float HoleX() {
        return holeX;
    }

    public void HoleX(float value) {
        holeX = value;
    }

    public float HoleY() {
        return holeY;
    }

    public void HoleY(float value) {
        holeY = value;
    }

    public override float Size() {
        return diameter;
    }

    public override void BuildOutline(List<PointF> points, float startAngle, int segmentCount, float offset) {
        for (int segment = 0; segment < segmentCount; segment++) {
            // Steps 2π/segmentCount radians from startAngle at radius diameter/2 + offset;
            // diameter 2, offset 0.5 and 4 segments give about (0,1.5), (-1.5,0), (0,-1.5),
            // (1.5,0), and 0 segments add nothing.
            double angle = segment * (2 * Math.PI) / segmentCount + startAngle;
            double radius = diameter / 2d + offset;
            points.Add(new PointF((float)(radius * Math.Sin(-angle)), (float)(radius * Math.Cos(-angle))));
        }
    }
}
