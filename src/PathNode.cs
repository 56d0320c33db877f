using System;
using System.Collections.Generic;

/// <summary>
/// An entity made of a run of vertices (polyline, spline); scale and move act on every vertex.
/// </summary>
public abstract class PathNode : DrawableEntity
{
    public List<VertexEntity> Vertices = new List<VertexEntity>();

    public virtual bool IsClosed
    {
        get { return false; }
    }

    public override void Scale(double factor)
    {
        foreach (VertexEntity vertex in Vertices)
        {
            vertex.Scale(factor);
        }
    }

    public override void Scale(AxisMapper.AxisScalar factor)
    {
        foreach (VertexEntity vertex in Vertices)
        {
            vertex.Scale(factor);
        }
    }

    public override void Move(AxisMapper.AxisScalar offset)
    {
        foreach (VertexEntity vertex in Vertices)
        {
            vertex.Move(offset);
        }
    }

    public override AxisMapper.AxisScalar StartPoint()
    {
        return Vertices.Count > 0 ? Vertices[0].Point : base.StartPoint();
    }

    public override AxisMapper.AxisScalar EndPoint()
    {
        return Vertices.Count > 0 ? Vertices[Vertices.Count - 1].Point : base.EndPoint();
    }
}
