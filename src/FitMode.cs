/// <summary>
/// The corner or side of the image size dialog's placement choice.
/// </summary>
public enum FitMode
{
    NorthWest,
    West,
    North,
    SouthWest,
    East,
    South
}
