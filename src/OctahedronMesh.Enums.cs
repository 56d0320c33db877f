internal sealed partial class OctahedronMesh
{
    /// <summary>
    /// How often each face is split into four (None keeps the plain octahedron).
    /// </summary>
    public enum SubdivisionLevel
    {
        None = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4
    }

    /// <summary>
    /// One of the eight faces (one per octant); Null as the first entry asks for all eight.
    /// </summary>
    public enum FaceIndex
    {
        Null = 0,
        Fourside_Bottom = 1,
        Fourside_Top = 2,
        X_Left = 3,
        X_Right = 4,
        Y_Left = 5,
        Y_Right = 6,
        Z_Left = 7,
        Z_Right = 8
    }
}
