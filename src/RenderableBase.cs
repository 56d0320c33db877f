using System;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// How the faces of a renderable are filled.
/// </summary>
internal enum FillMode
{
    Point = 0,
    Wireframe = 1,
    Fill = 2
}

/// <summary>
/// Base of the objects drawn in the 3D view: one mesh (vertices of ClipVertex, OverlayVertex or
/// MeshVertex and the indices into them), held in a GL buffer when the context supports buffers
/// and drawn from a display list otherwise, with its render state (fill, face culling, lighting,
/// line width) and its place in the scene (position, rotation in degrees about X, Y and Z).
/// The subclasses reach the same members under several names; each is written once here and the
/// other names forward to it.
/// </summary>
internal abstract class RenderableBase : IDisposable
{
    /// <summary>
    /// The mesh of a renderable and the GL objects that hold it.
    /// </summary>
    internal sealed class Model
    {
        public Array Vertices;
        public uint[] Indices;
        public string Name;
        public int BufferId;
        public int ListId;

        public uint[] vbIndices { get { return this.Indices; } set { this.Indices = value; } }
        public int vbIndexCount { get { return this.Indices != null ? this.Indices.Length : 0; } }
        public int vboCount { get { return this.Vertices != null ? this.Vertices.Length : 0; } }
    }

    private CullMode? primitive;
    private Vector3 position;
    private Vector3 rotation;

    public RenderContext Context { get; set; }
    public bool IsVisible { get; set; } = true;
    public FillMode FillMode { get; set; } = FillMode.Fill;
    /// <summary>The face that is culled: None, Front or Back.</summary>
    public CullMode CullMode { get; set; } = CullMode.None;
    public bool LightingEnabled { get; set; } = true;
    public bool UseMaterial { get; set; }
    public float LineWidth { get; set; } = 1f;
    protected Model Mesh { get; set; }
    protected bool hasAppliedProperties;

    /// <summary>
    /// The primitive the indices describe. Unless set, line vertices (ClipVertex) are drawn as
    /// line pairs and every other mesh as triangles.
    /// </summary>
    public CullMode Primitive
    {
        get
        {
            if (this.primitive.HasValue) return this.primitive.Value;
            return this.Mesh != null && this.Mesh.Vertices is ClipVertex[] ? CullMode.Lines : CullMode.Triangles;
        }
        set { this.primitive = value; }
    }

    public Vector3 GetPosition() { return this.position; }
    public void SetPosition(Vector3 value) { this.position = value; }
    public Vector3 GetRotation() { return this.rotation; }
    public void SetRotation(Vector3 degrees) { this.rotation = degrees; }

    /// <summary>
    /// Frees the GL objects and drops the mesh; the place in the scene and the visibility stay.
    /// </summary>
    public void Reset()
    {
        if (this.Mesh != null)
        {
            if (this.Mesh.BufferId > 0)
            {
                GlApi.DeleteBuffers(1, ref this.Mesh.BufferId);
            }
            if (this.Mesh.ListId > 0)
            {
                GlApi.DeleteLists(this.Mesh.ListId, 1);
            }
        }
        this.Mesh = null;
        this.hasAppliedProperties = false;
    }

    /// <summary>
    /// Makes sure a (possibly empty) mesh exists.
    /// </summary>
    protected void EnsureMesh()
    {
        if (this.Mesh == null)
        {
            this.Mesh = new Model();
        }
    }

    /// <summary>
    /// Replaces the mesh with the given vertices and indices. With useBuffers they are copied into
    /// a GL buffer at once; otherwise a display list is compiled from them on the first draw.
    /// </summary>
    public void CreateBuffers<T>(bool useBuffers, T[] vertices, uint[] indices, string name) where T : struct
    {
        this.Reset();
        this.Mesh = new Model { Vertices = vertices, Indices = indices, Name = name };
        if (useBuffers && vertices != null && vertices.Length > 0)
        {
            GlApi.GenBuffers(1, out this.Mesh.BufferId);
            GlApi.voc(yc.ArrayBuffer, this.Mesh.BufferId);
            GlApi.voc<T>(yc.ArrayBuffer, (IntPtr)(vertices.Length * Marshal.SizeOf(typeof(T))), vertices, kd.StaticDraw);
        }
        this.OnBuild();
    }

    /// <summary>
    /// Called after a new mesh is made; the render state set before it goes with it.
    /// </summary>
    public virtual void OnBuild()
    {
        this.hasAppliedProperties = true;
    }

    public virtual void Draw()
    {
        this.DrawMesh(this.Mesh != null ? (this.Mesh.vbIndexCount > 0 ? this.Mesh.vbIndexCount : this.Mesh.vboCount) : 0, 0, false, Color.Transparent, Color.Transparent, this.LineWidth, 1f, 1f);
    }

    /// <summary>
    /// Draws the mesh filled in color and, unless altColor is empty, its wireframe in altColor.
    /// </summary>
    public void Draw(Color color, Color altColor)
    {
        if (this.Mesh == null) return;
        int count = this.Mesh.vbIndexCount > 0 ? this.Mesh.vbIndexCount : this.Mesh.vboCount;
        this.DrawMesh(count, 0, false, color, Color.Empty, this.LineWidth, 1f, 1f);
        if (altColor != Color.Empty)
        {
            FillMode fill = this.FillMode;
            this.FillMode = FillMode.Wireframe;
            this.DrawMesh(count, 0, false, altColor, Color.Empty, this.LineWidth, 1f, 1f);
            this.FillMode = fill;
        }
    }

    public virtual void Render()
    {
        this.Draw();
    }

    /// <summary>
    /// Draws count indices from first at the renderable's place, scaled by scaleXY in X and Y and
    /// by scaleZ in Z. A colour other than Transparent draws everything in that colour instead
    /// of the colours stored per vertex.
    /// </summary>
    protected void DrawMesh(int count, int first, bool picking, Color color, Color altColor, float lineWidth, float scaleXY, float scaleZ)
    {
        if (!this.IsVisible || this.Mesh == null || this.Mesh.Vertices == null || count <= 0)
        {
            return;
        }
        GlApi.PushMatrix();
        GlApi.Translate(this.position);
        GlApi.Rotate(this.rotation.X, 1f, 0f, 0f);
        GlApi.Rotate(this.rotation.Y, 0f, 1f, 0f);
        GlApi.Rotate(this.rotation.Z, 0f, 0f, 1f);
        GlApi.Scale(scaleXY, scaleXY, scaleZ);
        if (this.LightingEnabled && !(this.Mesh.Vertices is ClipVertex[]))
            GlApi.Enable(GlCapability.Lighting);
        else
            GlApi.Disable(GlCapability.Lighting);
        if (this.CullMode == CullMode.None)
        {
            GlApi.Disable(GlCapability.CullFace);
        }
        else
        {
            GlApi.Enable(GlCapability.CullFace);
            GlApi.CullFace((CullFaceMode)this.CullMode);
        }
        GlApi.voc(ags.FrontAndBack, this.FillMode == FillMode.Fill ? agx.Fill : agx.Line);
        GlApi.vog(lineWidth);
        bool vertexColors = color == Color.Transparent;
        if (!vertexColors)
        {
            GlApi.vod(color);
            if (this.UseMaterial)
            {
                GlApi.voc(ags.FrontAndBack, agt.Diffuse, new bii(color.R, color.G, color.B, color.A));
            }
        }
        uint[] indices = this.Mesh.Indices;
        if (indices == null || indices.Length == 0)
        {
            indices = new uint[this.Mesh.vboCount];
            for (uint i = 0; i < indices.Length; i++) indices[i] = i;
        }
        count = Math.Min(count, indices.Length - first);
        if (this.Mesh.BufferId > 0)
        {
            uint[] range = new uint[count];
            Array.Copy(indices, first, range, 0, count);
            int stride = Marshal.SizeOf(this.Mesh.Vertices.GetType().GetElementType());
            GlApi.vom();
            GlApi.voc(yc.ArrayBuffer, this.Mesh.BufferId);
            GlApi.vod(byx.VertexArray);
            GlApi.voc(3, cu.Float, stride, IntPtr.Zero);
            GlApi.voc(byx.TextureCoordArray);
            if (this.Mesh.Vertices is ClipVertex[])
            {
                GlApi.voc(byx.NormalArray);
            }
            else
            {
                GlApi.vod(byx.NormalArray);
                GlApi.voc(bgy.Float, stride, new IntPtr(12));
            }
            int colorOffset = this.Mesh.Vertices is ClipVertex[] ? 12 : this.Mesh.Vertices is MeshVertex[] ? 32 : -1;
            if (vertexColors && colorOffset >= 0)
            {
                GlApi.vod(byx.ColorArray);
                GlApi.voc(4, ya.UnsignedByte, stride, new IntPtr(colorOffset));
            }
            else
            {
                GlApi.voc(byx.ColorArray);
            }
            GlApi.DrawElements(this.Primitive, count, range);
            GlApi.vsb();
        }
        else if (first == 0 && count == indices.Length && vertexColors)
        {
            if (this.Mesh.ListId == 0)
            {
                this.Mesh.ListId = GlApi.GenLists(1);
                GlApi.voc(this.Mesh.ListId, agn.Compile);
                this.Emit(indices, 0, count, true);
                GlApi.vof();
            }
            GlApi.vof(this.Mesh.ListId);
        }
        else
        {
            this.Emit(indices, first, count, vertexColors);
        }
        GlApi.PopMatrix();
    }

    /// <summary>
    /// Sends the indexed vertices one by one between glBegin and glEnd.
    /// </summary>
    private void Emit(uint[] indices, int first, int count, bool vertexColors)
    {
        GlApi.voc(this.Primitive);
        for (int i = first; i < first + count; i++)
        {
            object vertex = this.Mesh.Vertices.GetValue((int)indices[i]);
            if (vertex is ClipVertex)
            {
                ClipVertex v = (ClipVertex)vertex;
                if (vertexColors) GlApi.vod(new ByteColor(v.Color));
                GlApi.vof(v.Position);
            }
            else if (vertex is OverlayVertex)
            {
                OverlayVertex v = (OverlayVertex)vertex;
                GlApi.Normal(v.Normal);
                GlApi.vof(v.Position);
            }
            else if (vertex is MeshVertex)
            {
                MeshVertex v = (MeshVertex)vertex;
                if (vertexColors) GlApi.vod(new ByteColor(v.Color));
                GlApi.Normal(v.Normal);
                GlApi.vof(v.Position);
            }
        }
        GlApi.zjm();
    }

    public void Dispose()
    {
        this.Reset();
    }

    // The names the subclasses and their users reach the same members under.
    protected RenderContext m_renderContext { get { return this.Context; } set { this.Context = value; } }
    protected RenderContext renderContext { get { return this.Context; } set { this.Context = value; } }
    protected RenderContext mScene { get { return this.Context; } set { this.Context = value; } }
    protected FillMode Fill { get { return this.FillMode; } set { this.FillMode = value; } }
    protected CullMode m_cullMode { get { return this.CullMode; } set { this.CullMode = value; } }
    protected CullMode cullMode { get { return this.CullMode; } set { this.CullMode = value; } }
    protected bool m_lightingEnabled { get { return this.LightingEnabled; } set { this.LightingEnabled = value; } }
    protected float possibleBoardSecondsBack { get { return this.LineWidth; } set { this.LineWidth = value; } }
    protected Model m_mesh { get { return this.Mesh; } }
    protected Model preservedModel { get { return this.Mesh; } }
    protected void BeginGeometry() { this.Reset(); }
    protected void ensureBoardExists() { this.EnsureMesh(); }
    protected void CreateMesh<T>(bool useBuffers, T[] vertices, uint[] indices, string name) where T : struct { this.CreateBuffers<T>(useBuffers, vertices, indices, name); }
    protected void createVBOModel<T>(bool useBuffers, T[] vertices, uint[] indices, string name) where T : struct { this.CreateBuffers<T>(useBuffers, vertices, indices, name); }
    protected void CompileObjects<T>(bool useBuffers, T[] vertices, uint[] indices, string name) where T : struct { this.CreateBuffers<T>(useBuffers, vertices, indices, name); }
    protected void drawVBO(int count, int first, bool picking, Color color, Color altColor, float lineWidth, float scaleXY, float scaleZ) { this.DrawMesh(count, first, picking, color, altColor, lineWidth, scaleXY, scaleZ); }
    public void SetLineWidth(float lineWidth) { this.LineWidth = lineWidth; }
    public void DrawInColor(Color color) { this.Draw(color, Color.Empty); }
}
