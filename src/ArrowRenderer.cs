using System.Drawing;

/// <summary>
/// Direction arrows at the view's reference position: a cone pointing along +X (red), +Y (green)
/// and +Z (blue), 5 sizes long and 1 size wide at the base.
/// </summary>
internal sealed class ArrowRenderer : RenderableBase
{
    private readonly GizmoMesh[] cones = new GizmoMesh[3];
    private static readonly Color[] colors = new Color[] { Color.Red, Color.Lime, Color.Blue };

    public ArrowRenderer(RenderContext context)
    {
        this.Context = context;
    }

    public void SetSize(float size)
    {
        GizmoMesh.Axis[] axes = new GizmoMesh.Axis[] { GizmoMesh.Axis.X, GizmoMesh.Axis.Y, GizmoMesh.Axis.Z };
        for (int i = 0; i < 3; i++)
        {
            if (this.cones[i] == null)
            {
                this.cones[i] = new GizmoMesh(this.Context);
            }
            this.cones[i].BuildTube(Vector3.Zero, 5f * size, size, 0f, axes[i], 18);
        }
    }

    public override void Draw()
    {
        for (int i = 0; i < 3; i++)
        {
            if (this.cones[i] != null)
            {
                this.cones[i].SetPosition(this.GetPosition());
                this.cones[i].Draw(colors[i], Color.Empty);
            }
        }
    }
}
