/// <summary>
/// Edge holding start and right indexes plus left, right, start and end ScaledPoints.
/// </summary>
internal sealed class EdgeRecord
{
    public int StartIndex;
    public ScaledPoint Left;
    public ScaledPoint Right;
    public int RightIndex;
    public ScaledPoint Start;
    public ScaledPoint End;
}
