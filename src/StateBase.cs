/// <summary>
/// Two flags plus an overridable per-segment update hook that does nothing by default.
/// </summary>
public class StateBase{
	public bool IsActive;
	public bool IsLocked;

	public virtual void OnUpdate( Segment3 segment )
	{
	}
}
