/// <summary>
/// Takes width, height and depth for a three-dimensional target.
/// </summary>
internal interface ISolidFactory
{
    DrawContext Create(bik source, int width, int height, int depth, bik target, int level, bool flag);
}
