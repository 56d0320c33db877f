/// <summary>
/// Progress of the long Document operations (Sort) for the importers' progress bars.
/// </summary>
public sealed partial class Document
{
    private ProgressCallback statusCallback;

    public void SetStatusCallback(ProgressCallback callback)
    {
        statusCallback = callback;
    }

    partial void ReportProgress(int done, int total)
    {
        if (statusCallback != null)
        {
            statusCallback(done, total, string.Empty, 100);
        }
    }
}
