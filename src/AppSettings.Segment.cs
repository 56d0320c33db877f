/// <summary>The program segment the controller is working on, as status parsing reports it.</summary>
public static partial class AppSettings
{
    private static Segment3 currentSegment = new Segment3();

    public static Segment3 GetCurrentSegment() { return currentSegment; }
    public static void SetCurrentSegment(Segment3 segment) { currentSegment = segment; }
    public static Segment3 Progress() { return GetCurrentSegment(); }
}
