/// <summary>
/// Any class meets this through its inherited public ToString method.
/// </summary>
internal interface IDescribable
{
    string ToString();
}
