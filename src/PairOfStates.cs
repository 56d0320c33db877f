/// <summary>
/// Two ccf values kept together as First and Second.
/// </summary>
internal struct PairOfStates
{
    public ccf First;
    public ccf Second;
}
