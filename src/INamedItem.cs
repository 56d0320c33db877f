/// <summary>
/// Requires GetLabel, plus a ToString that any class's inherited method already satisfies.
/// </summary>
internal interface INamedItem
{
    string ToString();
    string GetLabel();
}
