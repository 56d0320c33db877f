using System.Collections.Generic;

/// <summary>
/// A pen-down path (PD/PA/PR, EP, ER): its points scaled to millimetres.
/// </summary>
public class PolylineElement : MarkerBase
{
    protected List<AxisMapper.AxisScalar> Points = new List<AxisMapper.AxisScalar>();

    public PolylineElement(string layerName) : base(layerName)
    {
    }

    public void SetPoints(HpglParser.CommandState points, AxisMapper.AxisScalar scale)
    {
        Points.Clear();
        foreach (AxisMapper.AxisScalar point in points)
        {
            Points.Add(scale * point);
        }
        if (Points.Count > 0)
        {
            FirstPoint = Points[0];
            SecondPoint = Points[Points.Count - 1];
        }
    }

    public override DrawableEntity CreateDrawing()
    {
        Layer polyline = new Layer();
        polyline.Layer = Label;
        foreach (AxisMapper.AxisScalar point in Points)
        {
            VertexEntity vertex = new VertexEntity();
            vertex.Point = point;
            polyline.Vertices.Add(vertex);
        }
        return polyline;
    }
}

/// <summary>
/// A polygon (EP/FP of the polygon buffer): a closed path.
/// </summary>
public sealed class PolygonElement : PolylineElement
{
    public PolygonElement(string layerName) : base(layerName)
    {
    }

    public override DrawableEntity CreateDrawing()
    {
        Layer polyline = (Layer)base.CreateDrawing();
        polyline.Flags = CommandFlags.Closed;
        return polyline;
    }
}

/// <summary>
/// A circle (CI) around the pen position.
/// </summary>
public sealed class CircleElement : MarkerBase
{
    private double radius;

    public CircleElement(string layerName) : base(layerName)
    {
    }

    /// <summary>
    /// The radius takes the mean of the X and Y scales, as ArcMarker.Update does.
    /// </summary>
    public void SetCircle(AxisMapper.AxisScalar center, double radius, AxisMapper.AxisScalar scale)
    {
        FirstPoint = scale * center;
        SecondPoint = FirstPoint;
        this.radius = (scale.X + scale.Y) / 2.0 * radius;
    }

    public override DrawableEntity CreateDrawing()
    {
        CircleElement2 circle = new CircleElement2();
        circle.Layer = Label;
        circle.Position = FirstPoint;
        circle.Depth = radius;
        return circle;
    }
}

/// <summary>
/// A dot: pen down and up again without a move.
/// </summary>
public sealed class PlotSymbol : MarkerBase
{
    public PlotSymbol(AxisMapper.AxisScalar point, AxisMapper.AxisScalar scale) : base(string.Empty)
    {
        FirstPoint = scale * point;
        SecondPoint = FirstPoint;
    }

    public override DrawableEntity CreateDrawing()
    {
        PointMarker point = new PointMarker();
        point.Coord = FirstPoint;
        return point;
    }
}
