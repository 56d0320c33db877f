/// <summary>
/// Reports a flag state; its ToString is met by object's inherited method.
/// </summary>
internal interface IFlaggable
{
    bool IsFlagged();
    string ToString();
}
