/// <summary>
/// The kind of a traced point; Default until ApplyPointType spreads another kind.
/// </summary>
public enum PointType
{
    Default,
}
