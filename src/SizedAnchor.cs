/// <summary>
/// Annotation anchored on an axis with a width and a height.
/// </summary>
internal sealed class SizedAnchor : Annotation
{
    /// <summary>
    /// The anchor axis, width and height are set by the constructor. The getters are public while
    /// the setters are internal, so only this assembly can change them.
    /// </summary>
    private AxisId anchor;
    private float width;
    private float height;

    /// <summary>
    /// Stores the values as given, with no range check, so zero or negative sizes are kept.
    /// </summary>
    public SizedAnchor(AxisId anchor, float width, float height)
    {
        this.anchor = anchor;
        this.width = width;
        this.height = height;
    }

    public AxisId GetAnchor()
    {
        return anchor;
    }

    internal void SetAnchor(AxisId value)
    {
        anchor = value;
    }

    public float GetWidth()
    {
        return width;
    }

    internal void SetWidth(float value)
    {
        width = value;
    }

    public float GetHeight()
    {
        return height;
    }

    internal void SetHeight(float value)
    {
        height = value;
    }
}
