using System.Drawing;

/// <summary>
/// The three coordinate axes of the 3D view, drawn as lines from the axes' position (the work
/// origin) in one colour.
/// </summary>
internal sealed class AxesRenderer : RenderableBase
{
    public AxesRenderer(RenderContext context)
    {
        this.Context = context;
    }

    /// <summary>
    /// Each axis runs length times its direction (1 or -1) along X, Y and Z.
    /// </summary>
    public void Setup(float lengthX, float lengthY, float lengthZ, float directionX, float directionY, float directionZ, Color color)
    {
        this.Reset();
        this.LightingEnabled = false;
        this.CullMode = CullMode.None;
        ClipVertex[] vertices = new ClipVertex[]
        {
            new ClipVertex(Vector3.Zero, color), new ClipVertex(new Vector3(lengthX * directionX, 0f, 0f), color),
            new ClipVertex(Vector3.Zero, color), new ClipVertex(new Vector3(0f, lengthY * directionY, 0f), color),
            new ClipVertex(Vector3.Zero, color), new ClipVertex(new Vector3(0f, 0f, lengthZ * directionZ), color)
        };
        this.CreateBuffers<ClipVertex>(this.Context.GetDevice(), vertices, new uint[] { 0, 1, 2, 3, 4, 5 }, null);
    }
}
