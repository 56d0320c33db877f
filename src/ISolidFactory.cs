/// <summary>
/// Creates a DrawContext from source and target color formats, dimensions, level and flag.
/// </summary>
internal interface ISolidFactory
{
    DrawContext Create(ColorFormat source, int width, int height, int depth, ColorFormat target, int level, bool flag);
}
