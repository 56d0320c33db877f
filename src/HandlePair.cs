/// <summary>
/// Holds two cnl values side by side as First and Second.
/// </summary>
internal struct HandlePair
{
    public cnl First;
    public cnl Second;
}
