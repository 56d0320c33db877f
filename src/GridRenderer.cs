using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// The floor grid of the 3D view: lines every step across the X/Y travel at height z; every
/// tenth line (counted from 0) in the major colour, the others in the minor colour.
/// </summary>
internal sealed class GridRenderer : RenderableBase
{
    public GridRenderer(RenderContext context)
    {
        this.Context = context;
    }

    public void Setup(float minX, float maxX, float minY, float maxY, float z, int step, Color minorColor, Color majorColor)
    {
        this.Reset();
        this.LightingEnabled = false;
        this.CullMode = CullMode.None;
        List<ClipVertex> vertices = new List<ClipVertex>();
        for (int i = (int)Math.Ceiling(minX / step); i * step <= maxX; i++)
        {
            Color color = i % 10 == 0 ? majorColor : minorColor;
            vertices.Add(new ClipVertex(new Vector3(i * step, minY, z), color));
            vertices.Add(new ClipVertex(new Vector3(i * step, maxY, z), color));
        }
        for (int i = (int)Math.Ceiling(minY / step); i * step <= maxY; i++)
        {
            Color color = i % 10 == 0 ? majorColor : minorColor;
            vertices.Add(new ClipVertex(new Vector3(minX, i * step, z), color));
            vertices.Add(new ClipVertex(new Vector3(maxX, i * step, z), color));
        }
        uint[] indices = new uint[vertices.Count];
        for (uint i = 0; i < indices.Length; i++) indices[i] = i;
        this.CreateBuffers<ClipVertex>(this.Context.GetDevice(), vertices.ToArray(), indices, null);
    }
}
