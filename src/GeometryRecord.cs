/// <summary>
/// Positioned, sized character Symbol with its TextShape, TextStyle, AxisScalar layer and a label
/// string.
/// </summary>
public sealed class GeometryRecord
{
    public double X;
    public double Y;
    public double Width;
    public double Height;
    public char Symbol;
    public TextShape Shape;
    public TextStyle Style;
    public AxisMapper.AxisScalar Layer;
    public string Label;
}
