/// <summary>Called at the start of each pass with the pass number and the pass count.</summary>
internal delegate bool FinishedHandler(int pass, int passes);

/// <summary>Called once when a run has ended.</summary>
internal delegate void PlanOptions();

internal sealed partial class MotionSequencer
{
    /// <summary>
    /// Where a run starts: the whole program, from a line (rollback), or the partial starts at the
    /// cursor or at the first change. The menu handlers use the second set of names.
    /// </summary>
    public enum RunMode
    {
        Normal,
        Calculate,
        TO_CURSOR,
        TO_CURSOR_WITH_CHANGE,
        TO_FIRST_CHANGE,
        TO_FIRST_CHANGE_WITH_CHANGE,
        TO_PROGRAM_ROLLBACK,
        Line = Normal,
        TGeo = TO_PROGRAM_ROLLBACK,
        SingleIncLine = TO_CURSOR,
        SingleIncCircleInCenter = TO_CURSOR_WITH_CHANGE,
        SingleCircleInCenter = TO_FIRST_CHANGE,
        SingleIncLineCircle = TO_FIRST_CHANGE_WITH_CHANGE
    }
}
