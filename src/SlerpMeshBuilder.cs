/*
 * Builds two kinds of mesh for drawing. SlerpMeshBuilder takes a quarter arc between two axis
 * directions and slerps along it to get points on a circle of the given radius. It then pushes
 * each point out into a pair of vertices, one offset by vStart and one by vEnd, and joins each
 * pair to the next with two triangles. BoxSliceRenderer draws a box outline as thick line
 * segments: it builds a LineSegmentBuilder per edge and per optional grid line, packs them all
 * into one vertex array and one index array, and creates device buffers from those arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal sealed class SlerpMeshBuilder
{
    /// <summary>
    /// Twelve quarter arcs, four per axis: ArcX arcs lie in the YZ plane, ArcY in XZ and ArcZ in
    /// XY. Each arc covers a quarter of the U texture range.
    /// </summary>
    public enum CubeFace
    {
        None = 0,
        ArcX1 = 1,
        ArcX2 = 2,
        ArcX3 = 3,
        ArcX4 = 4,
        ArcY1 = 5,
        ArcY2 = 6,
        ArcY3 = 7,
        ArcY4 = 8,
        ArcZ1 = 9,
        ArcZ2 = 10,
        ArcZ3 = 11,
        ArcZ4 = 12
    }

    /// <summary>
    /// Two vertices per arc point: even slots sit at the arc point plus vStart with V = 0, odd
    /// slots at the arc point plus vEnd with V = 1.
    /// </summary>
    public MeshVertex[] Vertices;
    /// <summary>
    /// Six indices, making two triangles, for each gap between neighbouring arc points.
    /// </summary>
    public uint[] Indices;

    /// <summary>
    /// All the work happens here, so Vertices and Indices are ready once the constructor returns.
    /// segmentCount counts the inner points only; the arc always has both end points as well.
    /// </summary>
    public SlerpMeshBuilder(CubeFace face, uint segmentCount, float fRadius, Vector3 vStart, Vector3 vEnd, Color color)
    {
        Vector3 vFrom = Vector3.Zero;
        Vector3 vTo = Vector3.Zero;
        float fTexStart = 0f;
        float fTexEnd = 0f;

        // Each case picks two perpendicular unit axes and a U sub-range. The ArcZ ranges don't
        // follow case order: ArcZ2 takes 0.75 to 1 and ArcZ4 takes 0.25 to 0.5.
        switch (face)
        {
            case CubeFace.ArcX1:
                vFrom = -Vector3.UnitY;
                vTo = Vector3.UnitZ;
                fTexStart = 0f;
                fTexEnd = 0.25f;
                break;
            case CubeFace.ArcX2:
                vFrom = Vector3.UnitZ;
                vTo = Vector3.UnitY;
                fTexStart = 0.25f;
                fTexEnd = 0.5f;
                break;
            case CubeFace.ArcX3:
                vFrom = Vector3.UnitY;
                vTo = -Vector3.UnitZ;
                fTexStart = 0.5f;
                fTexEnd = 0.75f;
                break;
            case CubeFace.ArcX4:
                vFrom = -Vector3.UnitZ;
                vTo = -Vector3.UnitY;
                fTexStart = 0.75f;
                fTexEnd = 1f;
                break;
            case CubeFace.ArcY1:
                vFrom = Vector3.UnitX;
                vTo = Vector3.UnitZ;
                fTexStart = 0f;
                fTexEnd = 0.25f;
                break;
            case CubeFace.ArcY2:
                vFrom = Vector3.UnitZ;
                vTo = -Vector3.UnitX;
                fTexStart = 0.25f;
                fTexEnd = 0.5f;
                break;
            case CubeFace.ArcY3:
                vFrom = -Vector3.UnitX;
                vTo = -Vector3.UnitZ;
                fTexStart = 0.5f;
                fTexEnd = 0.75f;
                break;
            case CubeFace.ArcY4:
                vFrom = -Vector3.UnitZ;
                vTo = Vector3.UnitX;
                fTexStart = 0.75f;
                fTexEnd = 1f;
                break;
            case CubeFace.ArcZ1:
                vFrom = -Vector3.UnitY;
                vTo = Vector3.UnitX;
                fTexStart = 0f;
                fTexEnd = 0.25f;
                break;
            case CubeFace.ArcZ2:
                vFrom = -Vector3.UnitX;
                vTo = -Vector3.UnitY;
                fTexStart = 0.75f;
                fTexEnd = 1f;
                break;
            case CubeFace.ArcZ3:
                vFrom = Vector3.UnitY;
                vTo = -Vector3.UnitX;
                fTexStart = 0.5f;
                fTexEnd = 0.75f;
                break;
            case CubeFace.ArcZ4:
                vFrom = Vector3.UnitX;
                vTo = Vector3.UnitY;
                fTexStart = 0.25f;
                fTexEnd = 0.5f;
                break;
            default:
                break;
        }

        // segmentCount + 2 points. For example, segmentCount 2 gives 4 points, 8 vertices and 18
        // indices.
        MeshVertex[] arcPoints = new MeshVertex[(long)(2u + segmentCount)];
        // Spaces the weights evenly from 0 to 1. With segmentCount 0 there are two points and
        // fStep is 1.
        float fStep = 1f / (arcPoints.Length - 1);
        for (int i = 0; i < arcPoints.Length; i++)
        {
            float fAmount = i * fStep;
            // The texture weights follow the Slerp weights. The first point, which lies
            // at vFrom, gets fTexStart, and the last gets fTexEnd. For ArcX1, U goes from 0 at
            // i = 0 up to 0.25 at the end.
            arcPoints[i].TexCoord.U = fTexStart * (1f - fAmount) + fTexEnd * fAmount;
            Slerp(ref vFrom, ref vTo, fAmount, out arcPoints[i].Normal);
            // Slerp between perpendicular unit vectors already gives unit length; normalizing
            // removes the rounding drift.
            arcPoints[i].Normal.Normalize();
            arcPoints[i].Position = arcPoints[i].Normal;
            // The position is the unit direction scaled by fRadius, so the arc is centred on the
            // origin until vStart or vEnd is added.
            arcPoints[i].Position = arcPoints[i].Position * fRadius;
        }

        Vertices = new MeshVertex[arcPoints.Length * 2];
        Indices = new uint[(arcPoints.Length - 1) * 2 * 3];
        uint vertexIndex = 0u;
        uint indexIndex = 0u;
        uint baseVertex = 0u;
        for (int i = 0; i < arcPoints.Length; i++)
        {
            // U is stored negated, so the ArcX1 end becomes -0.25.
            Vertices[vertexIndex].TexCoord.U = -arcPoints[i].TexCoord.U;
            Vertices[vertexIndex].TexCoord.V = 0f;
            Vertices[vertexIndex].Normal = arcPoints[i].Normal;
            Vertices[vertexIndex].Position = arcPoints[i].Position + vStart;
            // Both vertices of a pair get the same packed colour, so the strip is one flat colour.
            Vertices[vertexIndex].Color = ColorConverter.ToPackedColor(color);

            Vertices[vertexIndex + 1u].TexCoord.U = -arcPoints[i].TexCoord.U;
            Vertices[vertexIndex + 1u].TexCoord.V = 1f;
            Vertices[vertexIndex + 1u].Normal = arcPoints[i].Normal;
            Vertices[vertexIndex + 1u].Position = arcPoints[i].Position + vEnd;
            Vertices[vertexIndex + 1u].Color = ColorConverter.ToPackedColor(color);
            vertexIndex += 2u;

            // The last pair has no next pair to join to, so it adds no triangles.
            if (i < arcPoints.Length - 1)
            {
                // Each quad uses the triangles (b, b+1, b+2) and (b+2, b+1, b+3). For b = 0 that
                // is 0,1,2 and 2,1,3.
                Indices[indexIndex] = baseVertex;
                Indices[indexIndex + 1u] = baseVertex + 1u;
                Indices[indexIndex + 2u] = baseVertex + 2u;
                Indices[indexIndex + 3u] = baseVertex + 2u;
                Indices[indexIndex + 4u] = baseVertex + 1u;
                Indices[indexIndex + 5u] = baseVertex + 3u;
                indexIndex += 6u;
                baseVertex += 2u;
            }
        }
    }

    /// <summary>
    /// Weights are sin((1-t)θ)/sinθ for vFrom and sin(tθ)/sinθ for vTo, with θ = acos of the dot
    /// product. For the perpendicular axes used here θ = π/2 and sinθ = 1, so at t = 0.5 both
    /// weights are sin(π/4) ≈ 0.707, which gives the unit vector halfway along the arc.
    /// </summary>
    private void Slerp(ref Vector3 vFrom, ref Vector3 vTo, float fAmount, out Vector3 vResult)
    {
        float fDot;
        Vector3.Dot(ref vFrom, ref vTo, out fDot);
        double angle = Math.Acos((double)fDot);
        float fInvSin = (float)(1d / Math.Sin(angle));
        float fFromWeight = (float)(Math.Sin((1d - fAmount) * angle) * fInvSin);
        float fToWeight = (float)(Math.Sin(fAmount * angle) * fInvSin);
        Vector3 vFromPart = Vector3.Multiply(vFrom, fFromWeight);
        Vector3 vToPart = Vector3.Multiply(vTo, fToWeight);
        vResult = Vector3.Add(vFromPart, vToPart);
    }
}

/// <summary>
/// Draws a box wireframe plus optional grid lines, all merged into one mesh.
/// </summary>
internal sealed class BoxSliceRenderer : RenderableBase
{
    public BoxSliceRenderer(RenderContext context)
    {
        m_renderContext = context;
    }

    /// <summary>
    /// Corners 1 to 4 go round the min-z face, starting at VMin, and corners 5 to 8 repeat them at
    /// max z. Point 1 is VMin and point 7 is VMax.
    /// </summary>
    public void DrawBoxOutline(Vector3 VMin, Vector3 VMax, float fThickness, Color frameColor, Color gridColor)
    {
        Vector3 vPoint1 = new Vector3(VMin.x, VMin.y, VMin.z);
        Vector3 vPoint2 = new Vector3(VMax.x, VMin.y, VMin.z);
        Vector3 vPoint3 = new Vector3(VMax.x, VMax.y, VMin.z);
        Vector3 vPoint4 = new Vector3(VMin.x, VMax.y, VMin.z);
        Vector3 vPoint5 = new Vector3(VMin.x, VMin.y, VMax.z);
        Vector3 vPoint6 = new Vector3(VMax.x, VMin.y, VMax.z);
        Vector3 vPoint7 = new Vector3(VMax.x, VMax.y, VMax.z);
        Vector3 vPoint8 = new Vector3(VMin.x, VMax.y, VMax.z);
        DrawBoxEdges(vPoint1, vPoint2, vPoint3, vPoint4, vPoint5, vPoint6, vPoint7, vPoint8, fThickness, frameColor, gridColor);
        return;
    }

    public void DrawBoxEdges(Vector3 vPoint1, Vector3 vPoint2, Vector3 vPoint3, Vector3 vPoint4, Vector3 vPoint5, Vector3 vPoint6, Vector3 vPoint7, Vector3 vPoint8, 
        float fThickness, Color frameColor, Color gridColor)
    {
        // Clears earlier state first, then turns off lighting and culling so the flat line strips
        // show from either side.
        Reset();
        m_lightingEnabled = false;
        m_cullMode = CullMode.None;
        List<ArrayPacker<ClipVertex>> segments = new List<ArrayPacker<ClipVertex>>();

        // Grid lines are added only when gridColor is not Color.Empty. They treat points 1 and 7
        // as opposite corners.
        if (gridColor != Color.Empty)
        {
            // These four segments outline the box's x/y extent in the z = 0 plane, whatever the
            // box's own z range.
            AddSegment(segments, new Vector3(vPoint1.x, vPoint1.y, 0f), new Vector3(vPoint7.x, vPoint1.y, 0f), fThickness, gridColor);
            AddSegment(segments, new Vector3(vPoint7.x, vPoint1.y, 0f), new Vector3(vPoint7.x, vPoint7.y, 0f), fThickness, gridColor);
            AddSegment(segments, new Vector3(vPoint7.x, vPoint7.y, 0f), new Vector3(vPoint1.x, vPoint7.y, 0f), fThickness, gridColor);
            AddSegment(segments, new Vector3(vPoint1.x, vPoint7.y, 0f), new Vector3(vPoint1.x, vPoint1.y, 0f), fThickness, gridColor);
            // Only when the box spans x = 0: two lines along z at x = 0, one at the min-y side and
            // one at the max-y side.
            if (vPoint1.x < 0f && vPoint7.x > 0f)
            {
                AddSegment(segments, new Vector3(0f, vPoint1.y, vPoint1.z), new Vector3(0f, vPoint1.y, vPoint7.z), fThickness, gridColor);
                AddSegment(segments, new Vector3(0f, vPoint7.y, vPoint1.z), new Vector3(0f, vPoint7.y, vPoint7.z), fThickness, gridColor);
            }
            // Same as above for a box spanning y = 0: lines along z at y = 0 on the min-x and
            // max-x sides.
            if (vPoint1.y < 0f && vPoint7.y > 0f)
            {
                AddSegment(segments, new Vector3(vPoint1.x, 0f, vPoint1.z), new Vector3(vPoint1.x, 0f, vPoint7.z), fThickness, gridColor);
                AddSegment(segments, new Vector3(vPoint7.x, 0f, vPoint1.z), new Vector3(vPoint7.x, 0f, vPoint7.z), fThickness, gridColor);
            }
        }

        // The twelve frame edges: four round the min-z face, four round the max-z face, then four
        // joining matching corners.
        AddSegment(segments, vPoint1, vPoint2, fThickness, frameColor);
        AddSegment(segments, vPoint2, vPoint3, fThickness, frameColor);
        AddSegment(segments, vPoint3, vPoint4, fThickness, frameColor);
        AddSegment(segments, vPoint4, vPoint1, fThickness, frameColor);
        AddSegment(segments, vPoint5, vPoint6, fThickness, frameColor);
        AddSegment(segments, vPoint6, vPoint7, fThickness, frameColor);
        AddSegment(segments, vPoint7, vPoint8, fThickness, frameColor);
        AddSegment(segments, vPoint8, vPoint5, fThickness, frameColor);
        AddSegment(segments, vPoint1, vPoint5, fThickness, frameColor);
        AddSegment(segments, vPoint2, vPoint6, fThickness, frameColor);
        AddSegment(segments, vPoint3, vPoint7, fThickness, frameColor);
        AddSegment(segments, vPoint4, vPoint8, fThickness, frameColor);

        ClipVertex[] vertices;
        uint[] indices;
        // Merges every per-segment array into one vertex array and one index array, so the box
        // draws as a single mesh.
        ArrayPacker<ClipVertex>.Pack(ref segments, out vertices, out indices);
        // Buffers are created on the context's device before the arrays are stored on m_mesh.
        CreateBuffers<ClipVertex>(m_renderContext.GetDevice(), vertices, indices, (string)null);
        m_mesh.Vertices = vertices;
        m_mesh.Indices = indices;
    }

    private static void AddSegment(List<ArrayPacker<ClipVertex>> segments, Vector3 vStart, Vector3 vEnd, float fThickness, Color color)
    {
        LineSegmentBuilder line = new LineSegmentBuilder(vStart, vEnd, fThickness, color);
        // A segment whose builder produced no points or no indices is left out rather than packed.
        if (line.Points != null && line.Indices != null)
        {
            segments.Add(new ArrayPacker<ClipVertex>(ref line.Points, ref line.Indices));
        }
    }

    /// <summary>
    /// Adds nothing to the base build step.
    /// </summary>
    public override void OnBuild()
    {
        base.OnBuild();
    }
}
