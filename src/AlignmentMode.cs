/// <summary>
/// How an image cell is placed on one axis of its destination: at the start (Near), centred, at
/// the end (Far), stretched over it, or drawn over the destination as it is (normal).
/// </summary>
public enum AlignmentMode
{
    normal,
    Near,
    Center,
    Far,
    Stretch
}
