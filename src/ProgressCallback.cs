/// <summary>
/// Reports the progress of a long job: value of max, a text and the kind of progress. The result
/// tells whether the job may go on.
/// </summary>
public delegate bool ProgressCallback(long value, long max, string text, int kind);
