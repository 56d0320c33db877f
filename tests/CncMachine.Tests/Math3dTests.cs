using System;
using System.Drawing;
using Xunit;

public class Math3dTests
{
    // A three-point Bernstein curve is the quadratic Bezier curve of the same points.
    [Fact]
    public void BernsteinCurveOfThreePointsMatchesQuadraticCurve()
    {
        var start = new TexCoord(0f, 0f);
        var control = new TexCoord(1f, 2f);
        var end = new TexCoord(2f, 0f);
        var quadratic = new QuadraticCurve(start, end, control);
        var bernstein = new BernsteinCurve(start, control, end);
        for (float t = 0f; t <= 1f; t += 0.25f)
        {
            Assert.Equal(quadratic.PointAt(t).X, bernstein.PointAt(t).X, 5);
            Assert.Equal(quadratic.PointAt(t).Y, bernstein.PointAt(t).Y, 5);
        }
        Assert.Equal(1f, quadratic.PointAt(0.5f).X, 5);
        Assert.Equal(1f, quadratic.PointAt(0.5f).Y, 5);
    }

    // The offset curve lies the offset distance from the curve, on the right of the direction of travel.
    [Fact]
    public void CubicOffsetPointLiesOffsetDistanceToTheRight()
    {
        var line = new CubicCurve(new TexCoord(0f, 0f), new TexCoord(3f, 0f), new TexCoord(1f, 0f), new TexCoord(2f, 0f));
        var offset = new CubicCurve(0.5f, new TexCoord(0f, 0f), new TexCoord(3f, 0f), new TexCoord(1f, 0f), new TexCoord(2f, 0f));
        TexCoord onCurve = line.PointAt(0.5f);
        TexCoord shifted = offset.PointAt(0.5f);
        Assert.Equal(1.5f, onCurve.X, 5);
        Assert.Equal(onCurve.X, shifted.X, 5);
        Assert.Equal(-0.5f, shifted.Y, 5);
        Assert.Equal(3f, line.Length(0.25f), 4);
    }

    // A line is split into steps no longer than the maximum distance, the end point always added last.
    [Fact]
    public void LineSegmentSplitsIntoStepsAndMarksAlternateVertex()
    {
        var builder = new LineSegmentBuilder(new Vector3(0f, 0f, 0f), new Vector3(10f, 0f, 0f), 3f, Color.Red, Color.Blue, 1);
        Assert.Equal(4, builder.Points.Length);
        Assert.Equal(new uint[] { 0, 1, 2, 3 }, builder.Indices);
        Assert.Equal(10f / 3f, builder.Points[1].Position.X, 4);
        Assert.Equal(10f, builder.Points[3].Position.X, 5);
        Assert.Equal(ColorConverter.ColorToUInt(Color.Blue), builder.Points[1].Color);
        Assert.Equal(ColorConverter.ColorToUInt(Color.Red), builder.Points[2].Color);
        Assert.Null(new LineSegmentBuilder(Vector3.UnitX, Vector3.UnitX, 3f, Color.Red, Color.Blue, 0).Points);
    }

    // Two quarter turns about Z compose to a half turn; the axis-angle read-back gives it again.
    [Fact]
    public void QuaternionQuarterTurnsComposeToHalfTurn()
    {
        Quaternion quarter = Quaternion.FromAxisAngle(Vector3.UnitZ, (float)(Math.PI / 2));
        Quaternion half = quarter * quarter;
        Vector3 axis;
        float angle;
        half.ToAxisAngle(out axis, out angle);
        Assert.Equal(Math.PI, angle, 3);
        Assert.Equal(1f, axis.Z, 4);
        Assert.Equal(Quaternion.Identity, quarter * Quaternion.Inverse(quarter));
    }

    // Packed vectors store each part as a 16-bit half float: 1.0 is 0x3C00, and values round to 11 bits.
    [Fact]
    public void PackedVectorBytesHoldHalfFloats()
    {
        byte[] bytes = PackedVector3.ToBytes(new PackedVector3(1f, -2.5f, 0.1f));
        Assert.Equal(new byte[] { 0x00, 0x3C, 0x00, 0xC1 }, new[] { bytes[0], bytes[1], bytes[2], bytes[3] });
        Vector3 back = (Vector3)PackedVector3.FromBytes(bytes, 0);
        Assert.Equal(1f, back.X);
        Assert.Equal(-2.5f, back.Y);
        Assert.Equal(0.0999755859375f, back.Z);
        Assert.Throws<ArithmeticException>(() => new PackedVector3(70000f, 0f, 0f, true));
    }

    // CenterOnTool undoes the view's X then Y rotation with Vector3.Rotate(v, -x, +y, 0) in degrees;
    // that must turn a point exactly as the view matrix's rotation factors do.
    [Fact]
    public void CenterOnToolRotationMatchesViewMatrixRotation()
    {
        float rx = (float)(-30 * Math.PI / 180), ry = (float)(-30 * Math.PI / 180);
        var point = new Vector3(10f, 20f, 5f);
        Vector3 byMatrix = Vector3.Transform(point, AxisAngle.CreateRotationX(rx) * AxisAngle.CreateRotationY(ry));
        Vector3 byVector = Vector3.Rotate(point, -rx * 180.0 / Math.PI, ry * 180.0 / Math.PI, 0.0);
        Assert.Equal(byMatrix.X, byVector.X, 4);
        Assert.Equal(byMatrix.Y, byVector.Y, 4);
        Assert.Equal(byMatrix.Z, byVector.Z, 4);
        Vector3 turned = Vector3.RotateZ(Vector3.UnitX, -90.0);
        Assert.Equal(Vector3.Transform(Vector3.UnitX, AxisAngle.CreateRotationZ((float)(Math.PI / 2))).Y, turned.Y, 5);
    }

    // The point (row vector, w = 1) through view and projection, divided by w: -1..1 across the view.
    private static float[] ToScreen(AxisAngle m, Vector3 p)
    {
        float w = p.X * m.M14 + p.Y * m.M24 + p.Z * m.M34 + m.M44;
        return new[] { (p.X * m.M11 + p.Y * m.M21 + p.Z * m.M31 + m.M41) / w, (p.X * m.M12 + p.Y * m.M22 + p.Z * m.M32 + m.M42) / w };
    }

    // Panning and double-click centring take ComputeViewHeight(FieldOfView) as the visible height at the
    // eye distance and height * aspect as the width: both projections must show exactly that, centred
    // on the camera offset.
    [Fact]
    public void BothProjectionsShowTheComputedViewAroundTheOffset()
    {
        var camera = new Camera(null);
        camera.AspectRatio(2f);
        camera.FieldOfView(camera.ComputeFieldOfView(100f));
        camera.Offset(new Vector3(10f, 20f, 0f));
        foreach (Projection projection in new[] { Projection.Perspective, Projection.Orthogonal })
        {
            camera.Projection(projection);
            AxisAngle m = camera.ViewMatrix() * camera.ProjectionMatrix();
            float[] centre = ToScreen(m, new Vector3(10f, 20f, 0f));
            float[] corner = ToScreen(m, new Vector3(10f + 100f, 20f + 50f, 0f));
            Assert.Equal(0f, centre[0], 4);
            Assert.Equal(0f, centre[1], 4);
            Assert.Equal(1f, corner[0], 4);
            Assert.Equal(1f, corner[1], 4);
        }
        // Mirroring X comes before the offset, so the offset stays in screen terms: x = -110 now lies
        // on the right edge.
        camera.PixelScaleX(-1f);
        Assert.Equal(1f, ToScreen(camera.ViewMatrix() * camera.ProjectionMatrix(), new Vector3(-110f, 20f, 0f))[0], 4);
    }
}
