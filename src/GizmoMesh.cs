/// <summary>
/// A cone or cylinder ring (TubeMesh) of the tool and position markers, lit and filled.
/// </summary>
internal sealed class GizmoMesh : RenderableBase
{
    public enum Axis
    {
        X,
        Y,
        Z
    }

    public GizmoMesh(RenderContext context)
    {
        this.Context = context;
    }

    /// <summary>
    /// Builds the ring from center along axis: height long, bottomRadius at the center end and
    /// radius at the far end, with segments slices round it. Both sides are drawn.
    /// </summary>
    public void BuildTube(Vector3 center, float height, float bottomRadius, float radius, Axis axis, uint segments)
    {
        this.Reset();
        this.FillMode = FillMode.Fill;
        this.CullMode = CullMode.None;
        this.UseMaterial = true;
        TubeMesh tube = new TubeMesh(center, height, bottomRadius, radius, segments, axis, 1);
        this.CreateBuffers<OverlayVertex>(this.Context.GetDevice(), tube.Vertices, tube.Indices, null);
    }
}
