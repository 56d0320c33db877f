/// <summary>
/// Holds read state for one host: a current segment, a position within it, an active flag, a retry
/// count and a pending result. Setting a segment reactivates the cursor and resets position to
/// zero, while recording a retry deactivates it.
/// </summary>
public sealed class StreamCursor
{
	public StreamCursor(Host host)
	{
		source = host;
	}
	public PendingResult GetPendingResult()
	{
		return pendingResult;
	}
	public Host GetSource()
	{
		return source;
	}
	public Segment2 GetCurrentSegment()
	{
		return currentSegment;
	}
	public int GetRetryCount()
	{
		return retryCount;
	}
	public long GetPosition()
	{
		return position;
	}
	public bool IsActive()
	{
		return active;
	}
	internal void RecordRetry()
	{
		retryCount++;
		active = false;
	}
	internal void SetPendingResult(PendingResult result)
	{
		pendingResult = result;
	}
	internal void SetCurrentSegment(Segment2 segment)
	{
		currentSegment = segment;
		active = true;
		position = 0L;
	}
	internal void SetPosition(long l)
	{
		position = l;
	}

	private Host source;
	private Segment2 currentSegment;
	private bool active;
	private int retryCount;
	private long position;
	private PendingResult pendingResult;
}
