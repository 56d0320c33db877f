/// <summary>
/// Progress of a stream copy: what is copied, how many bytes so far and of how many (0 when
/// unknown). The receiver clears Continue to stop the copy.
/// </summary>
public sealed class CopyProgressArgs
{
    public CopyProgressArgs(string description, long position, long total)
    {
        this.Description = description;
        this.Position = position;
        this.Total = total;
        this.Continue = true;
    }

    public string Description { get; private set; }
    public long Position { get; private set; }
    public long Total { get; private set; }
    public bool Continue { get; set; }

    public bool ShouldContinue() { return this.Continue; }
}

/// <summary>
/// Receives the progress of a stream copy together with the caller's opaque argument.
/// </summary>
public delegate void ProgressCallback2(object arg, CopyProgressArgs args);
