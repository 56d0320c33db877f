/*
 * Builds a tube mesh around a closed curve and hands it to the render system. BuildMesh samples
 * the curve's centre points, measures the loop length for texture mapping, then places a ring of
 * slices vertices around each centre point. It connects neighbouring rings with indices, wrapping
 * the last ring back to the first, and passes vertices and indices to CompileObjects with the
 * scene's current material.
 */
using System;

internal sealed class ParametricSurface : RenderableBase
{
    public ParametricSurface(RenderContext scene)
    {
        mScene = scene;
    }

    /// <summary>
    /// sides must be at least 1 because sides - 1 is unsigned; with fewer than 3 sides a point's
    /// prior and next neighbours are the same point, so its tangent is a zero vector.
    /// </summary>
    public void BuildMesh(uint sides, uint slices, float radius, int freq_sides, int freq_rungs,
        float rungScale, int rungs, System.Drawing.Color c, string op)
    {
        BeginGeometry();
        UseMaterial = true;
        Fill = FillMode.Fill;
        Primitive = CullMode.TriangleStrip;
        Vector3[] ptsr = new Vector3[sides];
        for (int iSide = 0; iSide < sides; iSide++)
        {
            //need an angle for each direction
            double angle_front = iSide / (double)sides * (float)(Math.PI * 2);
            double angle_back = angle_front * freq_sides;
            double angle_rungs = angle_front * freq_rungs;
            // height runs from 0.5 to 1.5 as the rung angle turns, scaling the point's distance
            // from the origin.
            double height = 0.5*(2.0 + Math.Sin(angle_rungs));

            ptsr[iSide] = new Vector3((float)(height * Math.Cos(angle_back)), (float)(height * Math.Cos(angle_rungs)),
                (float)(height * Math.Sin(angle_back)));
        }

        Vector3 diff;
        // Starting with the segment from the last point back to the first makes dist the length of
        // the closed loop.
        Vector3.Sub(ref ptsr[sides - 1], ref ptsr[0], out diff);
        double dist = diff.Length();
        for (int iSide = 1; iSide < sides; iSide++)
        {
            Vector3.Sub(ref ptsr[iSide - 1], ref ptsr[iSide], out diff);
            dist += diff.Length();
        }
        //generate geometry at each slice
        MeshVertex[] pbs = new MeshVertex[sides * slices];
        uint[] mi = new uint[sides * (slices * 2 + 2)];
        float sliceAngle = (float)(Math.PI * 2) / slices;
        for (uint iSide = 0; iSide < sides; iSide++)
        {
            Vector3 ptNext, ptPrior;
            if (iSide == sides - 1)
            {
                ptNext = ptsr[0];
            }
            else
            {
                ptNext = ptsr[iSide + 1];
            }
            if (iSide == 0)
            {
                ptPrior = ptsr[sides - 1];
            }
            else
            {
                ptPrior = ptsr[iSide - 1];
            }

            // Using both neighbours gives a centred tangent at each point; the first and last
            // points wrap to each other.
            Vector3 dir;
            //first we generate the direction towards the center of the next slice
            Vector3.Sub(ref ptNext, ref ptPrior, out dir);
            dir.Normalize();

            //then we generate the offset from the tube centre
            Vector3 ofs;
            // The sum of the neighbours points from the origin toward their midpoint; normalised
            // and scaled by radius, it is the starting offset each ring rotates.
            Vector3.Add(ref ptNext, ref ptPrior, out ofs);
            ofs.Normalize();
            Vector3.Scale(ref ofs, radius, out ofs);

            // Each vertex also gets u = iSide * dist / (8 * sides) and v = iSlice / (slices - 1),
            // so the last slice has v 1. Example: dist 16, sides 4, iSide 2 gives u 1.
            for (uint iSlice = 0; iSlice < slices; iSlice++)
            {
                uint idx = (iSide * slices + iSlice);

                //rotate around direction
                AxisAngle quat = AxisAngle.CreateFromAxisAngle(dir, -(iSlice * sliceAngle));

                // Slice k is rotated by -k * 2π / slices about the tangent, spacing the ring's
                // vertices evenly.
                Vector3 temp = Vector3.Transform(ofs, quat);
                Vector3.Add(ref ptsr[iSide], ref temp, out pbs[idx].Position);
                Vector3.Sub(ref pbs[idx].Position, ref ptsr[iSide], out pbs[idx].Normal);

                // Scaling comes after the normal was taken from the unscaled centre and vertex, so
                // rungScale does not change normals.
                pbs[idx].Position *= rungScale;

                //vertex color
                pbs[idx].Color = ColorConverter.FromColor(c);

                //normal
                pbs[idx].Normal.Normalize();

                //UVs - x is along the tube sides, y is around the tube sides
                pbs[idx].Uv = new TexCoord((float)(iSide / ((double)sides / (dist / 8))), iSlice / ((float)slices - 1f));
            }
        }

        // Primitive was set to TriangleStrip above, so the strip case runs; it gives each side 2 *
        // slices + 2 indices, e.g. 30 for sides 3 and slices 4.
        switch (Primitive)
        {
            case CullMode.LineLoop:
            case CullMode.LineStrip:
            case CullMode.TriangleStrip:
            case CullMode.QuadStrip:
            {
                uint iIndex = 0;
                mi = new uint[sides*(slices*2 + 2)];
                for (uint iSide = 0; iSide < sides; iSide++)
                {
                    uint rung_current = iSide*slices;
                    uint rung_next;
                    if (iSide == sides - 1)
                    {
                        // The last side joins back to ring 0, closing the tube.
                        rung_next = 0u;
                    }
                    else
                    {
                        rung_next = (iSide + 1)*slices;
                    }
                    for (uint iSlice = 0; iSlice < slices; iSlice++)
                    {
                        mi[iIndex++] = rung_current + iSlice;
                        mi[iIndex++] = rung_next + iSlice;
                    }
                    // Repeating the first pair closes the ring so the strip seals its seam before
                    // moving to the next side.
                    mi[iIndex++] = rung_current;
                    mi[iIndex++] = rung_next;
                }
                break;
            }
            case CullMode.Triangles:
            {
                uint iIndex = 0;
                // Six indices per quad form two triangles between the current ring and the next,
                // with the slice index also wrapping to 0.
                mi = new uint[sides*(slices*3*2)];
                for (uint iSide = 0; iSide < sides; iSide++)
                {
                    uint rung_current = iSide*slices;
                    uint rung_next;
                    if (iSide == sides - 1)
                    {
                        rung_next = 0u;
                    }
                    else
                    {
                        rung_next = (iSide + 1)*slices;
                    }
                    for (uint iSlice = 0; iSlice < slices; iSlice++)
                    {
                        uint iSlice_next;
                        if (iSlice == slices - 1)
                        {
                            iSlice_next = 0u;
                        }
                        else
                        {
                            iSlice_next = iSlice + 1u;
                        }

                        mi[iIndex++] = rung_current + iSlice_next;
                        mi[iIndex++] = rung_current + iSlice;
                        mi[iIndex++] = rung_next + iSlice;

                        mi[iIndex++] = rung_current + iSlice_next;
                        mi[iIndex++] = rung_next + iSlice;
                        mi[iIndex++] = rung_next + iSlice_next;
                    }
                }
                break;
            }
                
            default:
                // Any other primitive mode has no index layout here and throws.
                throw new ApplicationException("Invalid Cylinder Type");
        }
            

        //have our render system actually send the generated data to the GPU
        CompileObjects<MeshVertex>(mScene.GetCurrentMaterial(), pbs, mi, op);
    }
}
