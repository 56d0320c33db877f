internal sealed partial class CubeMeshBuilder : RenderableBase
{
    /// <summary>
    /// Keeps the render context so that BuildBoxMesh can ask it, as its last step, whether vertex
    /// buffer objects are supported; a null context is accepted here but makes the build throw when
    /// that query runs.
    /// </summary>
    public CubeMeshBuilder(RenderContext context)
    {
        Context = context;
    }
    /// <summary>
    /// Builds a rounded box centred on the origin out of 26 parts, all in one colour: 8 rounded
    /// corners, 12 edge strips between them and 6 flat face quads, packed into a single vertex and
    /// index array. The half extents are measured to the outer surface, and radius is the rounding
    /// of every corner and edge.
    /// </summary>
    public void BuildBoxMesh(float halfWidth, float halfHeight, float halfDepth, CubeMeshBuilder.DetailLevel detail, float radius, System.Drawing.Color color, string name)
    {
        // Reset runs before the visibility and render modes are set, so each build starts from the
        // state Reset leaves and then applies its own settings.
        Reset();
        IsVisible = true;
        FillMode = ((FillMode)(2));
        CullMode = ((CullMode)(4));
        // The detail level sets two matching densities: a subdivision level for the corners and a
        // count of divisions along each edge strip.
        OctahedronMesh.SubdivisionLevel subdivision = ((OctahedronMesh.SubdivisionLevel)(0));
        uint edgeDivisions = 0;
        // Edge divisions follow 2^level - 1 (levels 0 to 4 give 0, 1, 3, 7 and 15). A detail value
        // outside the five cases keeps the defaults above, which match Corner_0.
        switch (detail)
        {
        case CubeMeshBuilder.DetailLevel.@Corner_0:
            subdivision = ((OctahedronMesh.SubdivisionLevel)(0));
            edgeDivisions = 0;
            break;
        case CubeMeshBuilder.DetailLevel.@Corner_1:
            subdivision = ((OctahedronMesh.SubdivisionLevel)(1));
            edgeDivisions = 1;
            break;
        case CubeMeshBuilder.DetailLevel.@Corner_2:
            subdivision = ((OctahedronMesh.SubdivisionLevel)(2));
            edgeDivisions = 3;
            break;
        case CubeMeshBuilder.DetailLevel.@Corner_3:
            subdivision = ((OctahedronMesh.SubdivisionLevel)(3));
            edgeDivisions = 7;
            break;
        case CubeMeshBuilder.DetailLevel.@Corner_4:
            subdivision = ((OctahedronMesh.SubdivisionLevel)(4));
            edgeDivisions = 15;
            break;
        }
        // Collects every part in order (corners, then edges, then faces) so that the single Pack
        // call at the end can merge them.
        System.Collections.Generic.List<ArrayPacker<MeshVertex>> parts = new System.Collections.Generic.List<ArrayPacker<MeshVertex>>();
        // Each corner centre is moved inward from the box corner by radius on all three axes. For
        // example, halfWidth 2 with radius 0.5 puts the positive x centres at 1.5, and radius 0
        // puts every centre on the box corner itself. The names give the sign of x, y and z in
        // that order (P is positive, N is negative).
        Vector3 cornerPPP = new Vector3((halfWidth - radius), (halfHeight - radius), (halfDepth - radius));
        Vector3 cornerPPN = new Vector3((halfWidth - radius), (halfHeight - radius), ((-halfDepth) + radius));
        Vector3 cornerPNP = new Vector3((halfWidth - radius), ((-halfHeight) + radius), (halfDepth - radius));
        Vector3 cornerPNN = new Vector3((halfWidth - radius), ((-halfHeight) + radius), ((-halfDepth) + radius));
        Vector3 cornerNPP = new Vector3(((-halfWidth) + radius), (halfHeight - radius), (halfDepth - radius));
        Vector3 cornerNPN = new Vector3(((-halfWidth) + radius), (halfHeight - radius), ((-halfDepth) + radius));
        Vector3 cornerNNP = new Vector3(((-halfWidth) + radius), ((-halfHeight) + radius), (halfDepth - radius));
        Vector3 cornerNNN = new Vector3(((-halfWidth) + radius), ((-halfHeight) + radius), ((-halfDepth) + radius));
        Vector3 cornerCenter = Vector3.Zero;
        // This placeholder array is replaced on every pass of the loop below, so its single
        // default entry is never used.
        OctahedronMesh.FaceIndex[] faces = new OctahedronMesh.FaceIndex[1];
        // Each of the eight corners gets its own centre and exactly one face index of the corner
        // mesh. That index picks which part of the rounded mesh is produced at that corner.
        for (int cornerIndex = 0; cornerIndex < 8; ++cornerIndex)
        {
            switch (cornerIndex)
            {
            case 0:
                cornerCenter = cornerPPP;
                faces = new OctahedronMesh.FaceIndex[] {
                    ((OctahedronMesh.FaceIndex)(1))
                };
                break;
            case 1:
                cornerCenter = cornerPPN;
                faces = new OctahedronMesh.FaceIndex[] {
                    ((OctahedronMesh.FaceIndex)(4))
                };
                break;
            case 2:
                cornerCenter = cornerPNP;
                faces = new OctahedronMesh.FaceIndex[] {
                    ((OctahedronMesh.FaceIndex)(2))
                };
                break;
            case 3:
                cornerCenter = cornerPNN;
                faces = new OctahedronMesh.FaceIndex[] {
                    ((OctahedronMesh.FaceIndex)(3))
                };
                break;
            case 4:
                cornerCenter = cornerNNP;
                faces = new OctahedronMesh.FaceIndex[] {
                    ((OctahedronMesh.FaceIndex)(6))
                };
                break;
            case 5:
                cornerCenter = cornerNNN;
                faces = new OctahedronMesh.FaceIndex[] {
                    ((OctahedronMesh.FaceIndex)(7))
                };
                break;
            case 6:
                cornerCenter = cornerNPP;
                faces = new OctahedronMesh.FaceIndex[] {
                    ((OctahedronMesh.FaceIndex)(5))
                };
                break;
            case 7:
                cornerCenter = cornerNPN;
                faces = new OctahedronMesh.FaceIndex[] {
                    ((OctahedronMesh.FaceIndex)(8))
                };
                break;
            }
            OctahedronMesh cornerMesh = new OctahedronMesh(radius, cornerCenter, subdivision, faces, color);
            // The corner mesh's vertex and index arrays are handed to a packer entry to be merged
            // later.
            parts.Add(new ArrayPacker<MeshVertex>(ref cornerMesh.Vertices, ref cornerMesh.Indices));
        }
        // The starting value is overwritten in all twelve cases, because the loop covers indices 0
        // to 11.
        SlerpMeshBuilder.CubeFace edgeFace = ((SlerpMeshBuilder.CubeFace)(10));
        Vector3 edgeStart = Vector3.Zero;
        Vector3 edgeEnd = Vector3.Zero;
        // The twelve edges run between pairs of corner centres: cases 0 to 3 run along x, cases 4
        // to 7 along y, and cases 8 to 11 along z. Each edge gets its own face value and shares
        // the radius and division count with the others, so its ends meet the corner meshes built
        // above.
        for (int edgeIndex = 0; edgeIndex < 12; ++edgeIndex)
        {
            switch (edgeIndex)
            {
            case 0:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(1));
                edgeStart = cornerNNP;
                edgeEnd = cornerPNP;
                break;
            case 1:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(2));
                edgeStart = cornerNPP;
                edgeEnd = cornerPPP;
                break;
            case 2:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(3));
                edgeStart = cornerNPN;
                edgeEnd = cornerPPN;
                break;
            case 3:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(4));
                edgeStart = cornerNNN;
                edgeEnd = cornerPNN;
                break;
            case 4:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(5));
                edgeStart = cornerPNP;
                edgeEnd = cornerPPP;
                break;
            case 5:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(6));
                edgeStart = cornerNNP;
                edgeEnd = cornerNPP;
                break;
            case 6:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(7));
                edgeStart = cornerNNN;
                edgeEnd = cornerNPN;
                break;
            case 7:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(8));
                edgeStart = cornerPNN;
                edgeEnd = cornerPPN;
                break;
            case 8:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(12));
                edgeStart = cornerPPP;
                edgeEnd = cornerPPN;
                break;
            case 9:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(11));
                edgeStart = cornerNPP;
                edgeEnd = cornerNPN;
                break;
            case 10:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(10));
                edgeStart = cornerNNP;
                edgeEnd = cornerNNN;
                break;
            case 11:
                edgeFace = ((SlerpMeshBuilder.CubeFace)(9));
                edgeStart = cornerPNP;
                edgeEnd = cornerPNN;
                break;
            }
            SlerpMeshBuilder edgeMesh = new SlerpMeshBuilder(edgeFace, edgeDivisions, radius, edgeStart, edgeEnd, color);
            parts.Add(new ArrayPacker<MeshVertex>(ref edgeMesh.Vertices, ref edgeMesh.Indices));
        }
        // One four-vertex quad, split into triangles 0-1-2 and 0-2-3, is reused for all six flat
        // faces. Only its normals and positions are rewritten before each Add.
        MeshVertex[] quad = new MeshVertex[4];
        uint[] quadIndices = new uint[] {
            0,
            1,
            2,
            0,
            2,
            3
        };
        // Colour and texture coordinates are set once and stay the same for all six faces.
        quad[0].Color = ColorConverter.ColorToUInt(color);
        quad[1].Color = ColorConverter.ColorToUInt(color);
        quad[2].Color = ColorConverter.ColorToUInt(color);
        quad[3].Color = ColorConverter.ColorToUInt(color);
        quad[0].TexCoord = new TexCoord(0f, 1f);
        quad[1].TexCoord = new TexCoord(0f, 0f);
        quad[2].TexCoord = new TexCoord(-1f, 0f);
        quad[3].TexCoord = new TexCoord(-1f, 1f);
        // On the +X face, the four positive x corner centres are pushed out by radius along x,
        // which places the face at x = halfWidth. With halfWidth 2 and radius 0.5, that is 1.5 +
        // 0.5 = 2. The other axes stay inset, so the face fills only the area inside the edge
        // strips.
        quad[0].Normal = quad[1].Normal = quad[2].Normal = quad[3].Normal = Vector3.UnitX;
        quad[0].Position = cornerPPP + new Vector3(radius, 0f, 0f);
        quad[1].Position = cornerPNP + new Vector3(radius, 0f, 0f);
        quad[2].Position = cornerPNN + new Vector3(radius, 0f, 0f);
        quad[3].Position = cornerPPN + new Vector3(radius, 0f, 0f);
        parts.Add(new ArrayPacker<MeshVertex>(ref quad, ref quadIndices));
        // The -X face subtracts radius and lists its corners in a different order, so the vertex
        // order matches its flipped normal.
        quad[0].Normal = quad[1].Normal = quad[2].Normal = quad[3].Normal = -Vector3.UnitX;
        quad[0].Position = cornerNPN - new Vector3(radius, 0f, 0f);
        quad[1].Position = cornerNNN - new Vector3(radius, 0f, 0f);
        quad[2].Position = cornerNNP - new Vector3(radius, 0f, 0f);
        quad[3].Position = cornerNPP - new Vector3(radius, 0f, 0f);
        parts.Add(new ArrayPacker<MeshVertex>(ref quad, ref quadIndices));
        // The Y and Z faces follow the same pattern: positive faces add radius along their axis
        // and negative faces subtract it.
        quad[0].Normal = quad[1].Normal = quad[2].Normal = quad[3].Normal = Vector3.UnitY;
        quad[0].Position = cornerNPP + new Vector3(0f, radius, 0f);
        quad[1].Position = cornerPPP + new Vector3(0f, radius, 0f);
        quad[2].Position = cornerPPN + new Vector3(0f, radius, 0f);
        quad[3].Position = cornerNPN + new Vector3(0f, radius, 0f);
        parts.Add(new ArrayPacker<MeshVertex>(ref quad, ref quadIndices));
        quad[0].Normal = quad[1].Normal = quad[2].Normal = quad[3].Normal = -Vector3.UnitY;
        quad[0].Position = cornerNNN - new Vector3(0f, radius, 0f);
        quad[1].Position = cornerPNN - new Vector3(0f, radius, 0f);
        quad[2].Position = cornerPNP - new Vector3(0f, radius, 0f);
        quad[3].Position = cornerNNP - new Vector3(0f, radius, 0f);
        parts.Add(new ArrayPacker<MeshVertex>(ref quad, ref quadIndices));
        quad[0].Normal = quad[1].Normal = quad[2].Normal = quad[3].Normal = Vector3.UnitZ;
        quad[0].Position = cornerNPP + new Vector3(0f, 0f, radius);
        quad[1].Position = cornerNNP + new Vector3(0f, 0f, radius);
        quad[2].Position = cornerPNP + new Vector3(0f, 0f, radius);
        quad[3].Position = cornerPPP + new Vector3(0f, 0f, radius);
        parts.Add(new ArrayPacker<MeshVertex>(ref quad, ref quadIndices));
        quad[0].Normal = quad[1].Normal = quad[2].Normal = quad[3].Normal = -Vector3.UnitZ;
        quad[0].Position = cornerPPN - new Vector3(0f, 0f, radius);
        quad[1].Position = cornerPNN - new Vector3(0f, 0f, radius);
        quad[2].Position = cornerNNN - new Vector3(0f, 0f, radius);
        quad[3].Position = cornerNPN - new Vector3(0f, 0f, radius);
        parts.Add(new ArrayPacker<MeshVertex>(ref quad, ref quadIndices));
        MeshVertex[] vertices; uint[] indices;
        // Merges all 26 parts into one vertex array and one index array.
        ArrayPacker<MeshVertex>.Pack(ref parts, out vertices, out indices);
        // Creates the mesh under the given name, passing on whether the context reports vertex
        // buffer object support.
        CreateMesh<MeshVertex>(Context.IsVboSupported(), vertices, indices, name);
    }
}
