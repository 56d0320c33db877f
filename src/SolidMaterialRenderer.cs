using System.Drawing;

/// <summary>
/// The workpiece (material) as a solid, lit box from its eight corners: 1-4 the lower face
/// (min, +X, +X+Y, +Y), 5-8 the upper face in the same order.
/// </summary>
internal sealed class SolidMaterialRenderer : RenderableBase
{
    private string texture;

    public SolidMaterialRenderer(RenderContext context)
    {
        this.Context = context;
    }

    /// <summary>
    /// The name of the material's texture. The view keeps it; no texture image is loaded.
    /// </summary>
    public string GetTexture()
    {
        return this.texture;
    }

    public void Build(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, Vector3 p5, Vector3 p6, Vector3 p7, Vector3 p8, Color color, string texture)
    {
        this.Reset();
        this.texture = texture;
        this.FillMode = FillMode.Fill;
        this.CullMode = CullMode.Back;
        this.UseMaterial = true;
        // Each face is listed counter-clockwise seen from outside the box.
        Vector3[][] faces = new Vector3[][]
        {
            new Vector3[] { p1, p4, p3, p2 },
            new Vector3[] { p5, p6, p7, p8 },
            new Vector3[] { p1, p2, p6, p5 },
            new Vector3[] { p3, p4, p8, p7 },
            new Vector3[] { p4, p1, p5, p8 },
            new Vector3[] { p2, p3, p7, p6 }
        };
        TexCoord[] uv = new TexCoord[] { new TexCoord(0f, 0f), new TexCoord(1f, 0f), new TexCoord(1f, 1f), new TexCoord(0f, 1f) };
        MeshVertex[] vertices = new MeshVertex[24];
        uint[] indices = new uint[36];
        for (int f = 0; f < 6; f++)
        {
            Vector3 normal = Vector3.Cross(faces[f][1] - faces[f][0], faces[f][2] - faces[f][0]);
            normal.Normalize();
            for (int k = 0; k < 4; k++)
            {
                vertices[4 * f + k] = new MeshVertex(faces[f][k], normal, uv[k], color);
            }
            uint b = (uint)(4 * f);
            uint[] quad = new uint[] { b, b + 1, b + 2, b, b + 2, b + 3 };
            quad.CopyTo(indices, 6 * f);
        }
        this.CreateBuffers<MeshVertex>(this.Context.GetDevice(), vertices, indices, null);
    }

    /// <summary>
    /// Gives every triangle of a Triangles list its face normal (counter-clockwise winding); other
    /// primitives are left as they are.
    /// </summary>
    public static void ComputeFaceNormals(CullMode mode, OverlayVertex[] vertices)
    {
        if (mode != CullMode.Triangles)
        {
            return;
        }
        for (int i = 0; i + 2 < vertices.Length; i += 3)
        {
            Vector3 normal = Vector3.Cross(vertices[i + 1].Position - vertices[i].Position, vertices[i + 2].Position - vertices[i].Position);
            if (normal.Length() > 0f)
            {
                normal.Normalize();
            }
            vertices[i].Normal = normal;
            vertices[i + 1].Normal = normal;
            vertices[i + 2].Normal = normal;
        }
    }
}
