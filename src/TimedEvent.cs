/// <summary>
/// Pairs a TreeNode2 with an integer time.
/// </summary>
internal sealed class TimedEvent
{
    public TreeNode2 Event;
    public int Time;
}
