/// <summary>
/// Holds path nodes and keeps their combined bounding box and size along X, Y and Z. ComputeBounds
/// treats every element as a Layer and scans its vertices, so a non-Layer element throws
/// InvalidCastException. Transform passes the scalar to each layer's Move. Neither Transform nor
/// list changes refresh the bounds, so ComputeBounds must be called again after either.
/// </summary>
public sealed class ShapeCollection : System.Collections.Generic.List<PathNode> {
    public double SizeX;
    public double SizeY;
    public double SizeZ;
    public object Tag;
    public double MinX = double.MaxValue;
    public double MaxX = double.MinValue;
    public double MinY = double.MaxValue;
    public double MaxY = double.MinValue;
    public double MinZ = double.MaxValue;
    public double MaxZ = double.MinValue;

    public ShapeCollection() {
    }

    public void ComputeBounds() {
        // Resetting to inverted extremes lets the first vertex set both minimum and maximum. With
        // no vertices the extremes stay inverted and each size becomes negative infinity.
        MinX = double.MaxValue;
        MaxX = double.MinValue;
        MinY = double.MaxValue;
        MaxY = double.MinValue;
        MinZ = double.MaxValue;
        MaxZ = double.MinValue;
        foreach (Layer layer in this) {
            foreach (VertexEntity vertex in layer.Vertices) {
                MinX = System.Math.Min(MinX, vertex.Point.X);
                MinY = System.Math.Min(MinY, vertex.Point.Y);
                MinZ = System.Math.Min(MinZ, vertex.Point.Z);
                MaxX = System.Math.Max(MaxX, vertex.Point.X);
                MaxY = System.Math.Max(MaxY, vertex.Point.Y);
                MaxZ = System.Math.Max(MaxZ, vertex.Point.Z);
            }
        }
        SizeX = MaxX - MinX;
        SizeY = MaxY - MinY;
        SizeZ = MaxZ - MinZ;
    }

    public void Transform(AxisMapper.AxisScalar scalar) {
        foreach (Layer layer in this) {
            layer.Move(scalar);
        }
    }
}
