internal sealed partial class CubeMeshBuilder
{
    /// <summary>
    /// Subdivision of the rounded corners and edges: Corner_0 is flat, Corner_4 the smoothest.
    /// </summary>
    public enum DetailLevel
    {
        Corner_0 = 0,
        Corner_1 = 1,
        Corner_2 = 2,
        Corner_3 = 3,
        Corner_4 = 4
    }
}
