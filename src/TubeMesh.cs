/*
 * Builds the side of a tube, cone or flat ring around one axis as an indexed triangle list. The
 * constructor places vertGrid vertex pairs around the axis: a top vertex at radius, lifted by
 * height, and a bottom vertex at bottomRadius in center's plane. It then joins neighbouring pairs
 * into two triangles each, wrapping the last pair back to the first. Normals point radially,
 * except along the axis for a flat ring or a collapsed ring.
 */
using System;

internal sealed class TubeMesh
{
    public OverlayVertex[] Vertices;
    public UInt32[] Indices;

    public TubeMesh(Vector3 center, float height, float bottomRadius, float radius, UInt32 vertGrid, GizmoMesh.Axis type, int Direction)
    {
        // The rings are interleaved, with top at 2i and bottom at 2i + 1; six indices per segment
        // form two triangles.
        Vertices = new OverlayVertex[vertGrid * 2];
        Indices = new UInt32[vertGrid * (2 * 3)];

        Vector3 top = default(Vector3);
        Vector3 bottom = default(Vector3);
        Vector3 topnrm = default(Vector3);
        Vector3 bottomnrm = default(Vector3);

        // The step is a full turn divided by vertGrid, so vertGrid 4 places vertices at 0, 90, 180
        // and 270 degrees.
        double angle = 2f * Math.PI / vertGrid;
        double actAngle = 0f;
        for (UInt32 i = 0; i < vertGrid; i++)
        {
            switch (type)
            {
                // An unlisted axis leaves positions and normals at their previous values, which
                // are zero on the first pass.
                default:
                    break;
                case GizmoMesh.Axis.X:
                    top = new Vector3(center.X + height, center.Y + (float)(radius * Math.Sin(actAngle)), center.Z + (float)(radius * Math.Cos(actAngle)));
                    bottom = new Vector3(center.X + 0, center.Y + (float)(bottomRadius * Math.Sin(actAngle)), center.Z + (float)(bottomRadius * Math.Cos(actAngle)));
                    // With zero height both rings lie in one plane, so both normals point along
                    // the axis with Direction's sign.
                    if (height == 0)
                    {
                        topnrm = new Vector3((float)Direction, 0, 0);
                        bottomnrm = new Vector3((float)Direction, 0, 0);
                    }
                    else
                    {
                        // A top radius of 0 or less collapses that ring to a point whose normal is
                        // the negative axis; a bottom ring in the same case takes the positive
                        // axis.
                        if (radius > 0)
                            topnrm = new Vector3((float)0, (float)Math.Sin(actAngle), (float)Math.Cos(actAngle));
                        else
                            topnrm = new Vector3(-1, 0, 0);
                        if (bottomRadius > 0)
                            bottomnrm = new Vector3((float)0, (float)Math.Sin(actAngle), (float)Math.Cos(actAngle));
                        else
                            bottomnrm = new Vector3(1, 0, 0);
                    }
                    break;
                case GizmoMesh.Axis.Y:
                    top = new Vector3(center.X + (float)(radius * Math.Cos(actAngle)), center.Y + height, center.Z + (float)(radius * Math.Sin(actAngle)));
                    bottom = new Vector3(center.X + (float)(bottomRadius * Math.Cos(actAngle)), center.Y + 0, center.Z + (float)(bottomRadius * Math.Sin(actAngle)));
                    if (height == 0)
                    {
                        topnrm = new Vector3(0, (float)Direction, 0);
                        bottomnrm = new Vector3(0, (float)Direction, 0);
                    }
                    else
                    {
                        if (radius > 0)
                            topnrm = new Vector3((float)Math.Cos(actAngle), 0, (float)Math.Sin(actAngle));
                        else
                            topnrm = new Vector3(0, -1, 0);
                        if (bottomRadius > 0)
                            bottomnrm = new Vector3((float)Math.Cos(actAngle), 0, (float)Math.Sin(actAngle));
                        else
                            bottomnrm = new Vector3(0, 1, 0);
                    }
                    break;
                case GizmoMesh.Axis.Z:
                    top = new Vector3(center.X + (float)(radius * Math.Sin(actAngle)), center.Y + (float)(radius * Math.Cos(actAngle)), center.Z + height);
                    bottom = new Vector3(center.X + (float)(bottomRadius * Math.Sin(actAngle)), center.Y + (float)(bottomRadius * Math.Cos(actAngle)), center.Z + 0);
                    if (height == 0)
                    {
                        topnrm = new Vector3(0, 0, (float)Direction);
                        bottomnrm = new Vector3(0, 0, (float)Direction);
                    }
                    else
                    {
                        if (radius > 0)
                            topnrm = new Vector3((float)Math.Sin(actAngle), (float)Math.Cos(actAngle), (float)0);
                        else
                            topnrm = new Vector3((float)0, (float)0, (float)-1);
                        if (bottomRadius > 0)
                            bottomnrm = new Vector3((float)Math.Sin(actAngle), (float)Math.Cos(actAngle), (float)0);
                        else
                            bottomnrm = new Vector3((float)0, (float)0, (float)1);
                    }
                    break;
            }

            Vertices[2 * i] = new OverlayVertex(top, topnrm);
            Vertices[2 * i + 1] = new OverlayVertex(bottom, bottomnrm);

            actAngle += angle;
        }

        for (UInt32 i = 0; i < vertGrid; i++)
        {
            // Segment i forms triangles (2i, 2i+2, 2i+1) and (2i+2, 2i+3, 2i+1), and the slot
            // order 0, 2, 1 sets this winding.
            if(i < vertGrid - 1)
            {
                Indices[6 * i + 0] = 2 * i;
                Indices[6 * i + 2] = 2 * i + 1;
                Indices[6 * i + 1] = 2 * (i + 1);
                Indices[6 * i + 3] = 2 * (i + 1);
                Indices[6 * i + 5] = 2 * i + 1;
                Indices[6 * i + 4] = 2 * (i + 1) + 1;
            }
            else
            {
                // Wraps to vertices 0 and 1 to close the strip; vertGrid 4 gives (6, 0, 7) and (0,
                // 1, 7). With vertGrid 1 both triangles are degenerate, and with vertGrid 0
                // neither loop runs.
                Indices[6 * i + 0] = 2 * i;
                Indices[6 * i + 2] = 2 * i + 1;
                Indices[6 * i + 1] = (UInt32)(0);
                Indices[6 * i + 3] = (UInt32)(0);
                Indices[6 * i + 5] = 2 * i + 1;
                Indices[6 * i + 4] = (UInt32)(1);

            }

        }
    }

    /// <summary>
    /// Slerps between start and end, factor t along an imaginary circle.
    /// </summary>
    private void Slerp(ref Vector3 start, ref Vector3 end, float t, out Vector3 result)
    {
        float dot;
        Vector3.Dot(ref start, ref end, out dot);

        // start and end must be unit length and not parallel, because the dot product is taken as
        // the cosine and sin(theta) is a divisor.
        double theta = Math.Acos((double)dot);
        float sin_inv = (float)(1.0 / Math.Sin(theta));

        // For start X, end Y and t 0.5, theta is π/2 and both weights are about 0.707, giving
        // (0.707, 0.707, 0).
        float r1 = (float)(Math.Sin((1.0 - t) * theta) * sin_inv);
        float r2 = (float)(Math.Sin(t * theta) * sin_inv);

        Vector3 v1 = Vector3.Multiply(start, r1);
        Vector3 v2 = Vector3.Multiply(end, r2);

        result = Vector3.Add(v1, v2);
    }
}
