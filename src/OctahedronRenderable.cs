/*
 * Builds a back-culled wireframe octahedron mesh from radius, center, subdivision level, faces and
 * color, and uploads it as buffers on the context's device.
 */
using System.Drawing;

internal sealed class OctahedronRenderable : RenderableBase
{
	public OctahedronRenderable(RenderContext context)
	{
		this.Context = context;
	}
	public void Enqueue(float radius, Vector3 center, OctahedronMesh.SubdivisionLevel level, OctahedronMesh.FaceIndex[] faces, System.Drawing.Color color, string name)
	{
		// Clears earlier state so repeated calls replace the buffers instead of adding to them.
		this.Reset();
		this.IsVisible = true;
		this.FillMode = FillMode.Wireframe;
		this.CullMode = CullMode.Back;
		OctahedronMesh mesh = new OctahedronMesh(radius, center, level, faces, color);
		this.CreateBuffers<MeshVertex>(this.Context.GetDevice(), mesh.Vertices, mesh.Indices, name);
	}
}
