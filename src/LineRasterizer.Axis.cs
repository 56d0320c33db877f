public sealed partial class LineRasterizer
{
    /// <summary>
    /// The axis with the largest travel, which steps on every move of the line.
    /// </summary>
    private enum Axis
    {
        X,
        Y,
        Z,
    }
}
