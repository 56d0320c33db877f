/// <summary>
/// Three independent integer tallies: total, count and errors.
/// </summary>
public struct Counters
{
    public int Total;
    public int Count;
    public int Errors;
}
