/*
 * Builds a triangle mesh that approximates a sphere of the given radius from octahedron faces. The
 * constructor asks BuildFace for one triangle per requested face. It then runs Subdivide once per
 * level over every current triangle and merges the pieces with ArrayPacker.Pack, which replaces
 * Vertices and Indices each time. Only after the last level does it set each vertex color and add
 * center, because Subdivide projects midpoints onto a sphere around the origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

internal sealed partial class OctahedronMesh
{
    /// <summary>
    /// Hold the finished mesh; the constructor reassigns both arrays at each subdivision level, so
    /// only the arrays present after construction are final.
    /// </summary>
    public MeshVertex[] Vertices;
    public UInt32[] Indices;

    /// <summary>
    /// Initializes a new instance of the <see cref="OctahedronMesh"/> class.
    /// </summary>
    /// <param name="radius">The radius.</param>
    /// <param name="center">The offset added to every vertex.</param>
    /// <param name="depth">The subdevision depth (the higher the smoother).</param>
    /// <param name="types">The faces to build.</param>
    /// <param name="color">The vertex color.</param>
    public OctahedronMesh(float radius, Vector3 center, SubdivisionLevel depth, FaceIndex[] types, Color color)
    {
        // types must hold at least one element, since its first entry is read; a first entry of
        // Null replaces the array with all eight faces, which cover each octant once and so close
        // the octahedron.
        if(types[0] == FaceIndex.Null)
        {
            types = new FaceIndex[]{FaceIndex.Fourside_Bottom, FaceIndex.Fourside_Top, FaceIndex.X_Left, FaceIndex.X_Right, FaceIndex.Y_Left, FaceIndex.Y_Right, FaceIndex.Z_Left, FaceIndex.Z_Right};
        }
        // Before subdivision each face owns three unshared vertices, so the index buffer is simply
        // 0, 1, 2, ... with the same length.
        Vertices = new MeshVertex[types.Length * 3];

        Indices = new UInt32[Vertices.Length];


        UInt32 cnt = 0;
        foreach (FaceIndex type in types)
        {
            BuildFace(type, radius, out Vertices[cnt + 0], out Vertices[cnt + 1], out Vertices[cnt + 2], color);

            Indices[cnt + 0] = cnt + 0;
            Indices[cnt + 1] = cnt + 1;
            Indices[cnt + 2] = cnt + 2;

            cnt += 3;
        }

        if (depth != SubdivisionLevel.None)
        {
            // The enum's integer value is the number of passes, and each pass turns every triangle
            // into a part of four triangles.
            for (int level = 0; level < (int)depth; level++)
            {
                List<ArrayPacker<MeshVertex>> parts = new List<ArrayPacker<MeshVertex>>();
                // Triangles are read in index triples from the previous pass; the new arrays are
                // assigned only by Pack after this loop, so the loop never reads a half-built
                // mesh.
                for (UInt32 t = 0; t < Indices.Length; t += 3)
                {
                    ArrayPacker<MeshVertex> part;
                    Subdivide(radius, ref Vertices[Indices[t]], ref Vertices[Indices[t + 1]], ref Vertices[Indices[t + 2]], out part);
                    parts.Add(part);
                }
                ArrayPacker<MeshVertex>.Pack(ref parts, out Vertices, out Indices);
                parts.Clear();
            }
        }

        for (int v = 0; v < Vertices.Length; v++)
        {
            // Subdivide sets only normal, position and texture coordinate on the midpoints it
            // creates, so the color is applied here to every vertex after the last level.
            Vertices[v].Color = ColorConverter.Convert(color);
            Vector3.Add(ref Vertices[v].Position, ref center, out Vertices[v].Position);
        }
    }

    /// <summary>
    /// Builds the three vertices of the specified face.
    /// </summary>
    private void BuildFace(FaceIndex type, float radius, out MeshVertex v0, out MeshVertex v1, out MeshVertex v2, Color color)
    {
        // Any type without a case, Null included, takes the default branch and yields three
        // vertices at the origin, which form a zero-area triangle.
        MeshVertex a = new MeshVertex(Vector3.Zero, Vector3.Zero, TexCoord.Zero, color);
        MeshVertex b = new MeshVertex(Vector3.Zero, Vector3.Zero, TexCoord.Zero, color);
        MeshVertex c = new MeshVertex(Vector3.Zero, Vector3.Zero, TexCoord.Zero, color);

        switch (type)
        {
            default:
                break;
            // Each case picks three of the six points ±X, ±Y, ±Z scaled by radius, and the normal
            // is the unit direction of that point.
            case FaceIndex.Fourside_Bottom:
                a = new MeshVertex(+Vector3.UnitY * radius, +Vector3.UnitY, new TexCoord(0.5f, 1), color);
                b = new MeshVertex(+Vector3.UnitZ * radius, +Vector3.UnitZ, new TexCoord(0, 0), color);
                c = new MeshVertex(+Vector3.UnitX * radius, +Vector3.UnitX, new TexCoord(0.5f, 0), color);
                break;
            case FaceIndex.Fourside_Top:
                a = new MeshVertex(+Vector3.UnitX * radius, +Vector3.UnitX, new TexCoord(0.5f, 0), color);
                b = new MeshVertex(+Vector3.UnitZ * radius, +Vector3.UnitZ, new TexCoord(0, 0), color);
                c = new MeshVertex(-Vector3.UnitY * radius, -Vector3.UnitY, new TexCoord(0.5f, 1), color);
                break;
            case FaceIndex.X_Left:
                a = new MeshVertex(+Vector3.UnitX * radius, +Vector3.UnitX, new TexCoord(0.5f, 0), color);
                b = new MeshVertex(-Vector3.UnitY * radius, -Vector3.UnitY, new TexCoord(0.5f, 1), color);
                c = new MeshVertex(-Vector3.UnitZ * radius, -Vector3.UnitZ, new TexCoord(1, 0), color);
                break;
            case FaceIndex.X_Right:
                a = new MeshVertex(-Vector3.UnitZ * radius, -Vector3.UnitZ, new TexCoord(1, 0), color);
                b = new MeshVertex(+Vector3.UnitY * radius, +Vector3.UnitY, new TexCoord(0.5f, 1), color);
                c = new MeshVertex(+Vector3.UnitX * radius, +Vector3.UnitX, new TexCoord(0.5f, 0), color);
                break;
            case FaceIndex.Y_Left:
                a = new MeshVertex(+Vector3.UnitY * radius, +Vector3.UnitY, new TexCoord(0.5f, 1), color);
                b = new MeshVertex(-Vector3.UnitX * radius, -Vector3.UnitX, new TexCoord(0, 1), color);
                c = new MeshVertex(+Vector3.UnitZ * radius, +Vector3.UnitZ, new TexCoord(0, 0), color);
                break;
            case FaceIndex.Y_Right:
                a = new MeshVertex(-Vector3.UnitY * radius, -Vector3.UnitY, new TexCoord(0.5f, 1), color);
                b = new MeshVertex(+Vector3.UnitZ * radius, +Vector3.UnitZ, new TexCoord(0, 0), color);
                c = new MeshVertex(-Vector3.UnitX * radius, -Vector3.UnitX, new TexCoord(0, 1), color);
                break;
            case FaceIndex.Z_Left:
                a = new MeshVertex(-Vector3.UnitY * radius, -Vector3.UnitY, new TexCoord(0.5f, 1), color);
                b = new MeshVertex(-Vector3.UnitX * radius, -Vector3.UnitX, new TexCoord(1, 1), color);
                c = new MeshVertex(-Vector3.UnitZ * radius, -Vector3.UnitZ, new TexCoord(1, 0), color);
                break;
            case FaceIndex.Z_Right:
                a = new MeshVertex(+Vector3.UnitY * radius, +Vector3.UnitY, new TexCoord(0.5f, 1), color);
                b = new MeshVertex(-Vector3.UnitZ * radius, -Vector3.UnitZ, new TexCoord(1, 0), color);
                c = new MeshVertex(-Vector3.UnitX * radius, -Vector3.UnitX, new TexCoord(1, 1), color);
                break;
        }

        v0 = a;
        v1 = b;
        v2 = c;
    }

    /// <summary>
    /// Subdivides the specified triangle into four, pushing the new vertices onto the sphere.
    /// </summary>
    private void Subdivide(float radius, ref MeshVertex v0, ref MeshVertex v1, ref MeshVertex v2, out ArrayPacker<MeshVertex> result)
    {
        // Each part holds six vertices and twelve indices: corners at Items 0, 3 and 5, edge
        // midpoints at 1, 2 and 4.
        result = new ArrayPacker<MeshVertex>(6, 12);

        result.Items[0] = v0;

        // The chord midpoint lies inside the sphere, so it is normalized to give the normal and
        // then scaled by radius. With radius 2, v0 (0, 2, 0) and v1 (0, 0, 2), the lerp gives (0,
        // 1, 1), the normal is about (0, 0.707, 0.707) and the position is about (0, 1.414,
        // 1.414).
        Vector3.Lerp(ref v0.Position, ref v1.Position, 0.5f, out result.Items[1].Normal);
        result.Items[1].Normal.Normalize();
        result.Items[1].Position = result.Items[1].Normal * radius;
        // Texture coordinates are averaged linearly and are not corrected for the projection.
        TexCoord.Lerp(ref v0.TexCoord, ref v1.TexCoord, 0.5f, out result.Items[1].TexCoord);

        Vector3.Lerp(ref v2.Position, ref v0.Position, 0.5f, out result.Items[2].Normal);
        result.Items[2].Normal.Normalize();
        result.Items[2].Position = result.Items[2].Normal * radius;
        TexCoord.Lerp(ref v2.TexCoord, ref v0.TexCoord, 0.5f, out result.Items[2].TexCoord);

        result.Items[3] = v1;

        Vector3.Lerp(ref v1.Position, ref v2.Position, 0.5f, out result.Items[4].Normal);
        result.Items[4].Normal.Normalize();
        result.Items[4].Position = result.Items[4].Normal * radius;
        TexCoord.Lerp(ref v1.TexCoord, ref v2.TexCoord, 0.5f, out result.Items[4].TexCoord);

        result.Items[5] = v2;

        // The four triangles are the v0 corner, the middle triangle of the three midpoints, the v1
        // corner and the v2 corner, each in the same rotational order as v0, v1, v2 so the
        // parent's winding is kept. Midpoints on a shared edge are copied into both neighbouring
        // parts, not shared.
        result.Indices[0] = 0;
        result.Indices[1] = 1;
        result.Indices[2] = 2;
        result.Indices[3] = 2;
        result.Indices[4] = 1;
        result.Indices[5] = 4;
        result.Indices[6] = 1;
        result.Indices[7] = 3;
        result.Indices[8] = 4;
        result.Indices[9] = 2;
        result.Indices[10] = 4;
        result.Indices[11] = 5;
    }
}
