/// <summary>
/// ScriptControlStates: Initialized lets added objects be called but not fire events; Connected
/// also connects their events.
/// </summary>
public enum ScriptControlState
{
    Initialized = 0,
    Connected = 1
}
