/// <summary>
/// One line of the loaded program text with its 1-based number and the marks the program list
/// shows: the user mark, a load error, whether the line holds a move.
/// </summary>
public sealed class LineEntry
{
    private int number;
    private string text;
    public bool Marked;
    public bool HasError;
    public bool HasMove;
    public bool IsLast;
    public bool FlagS;
    public bool FlagD;
    public bool FlagR;

    public LineEntry(int number, string text)
    {
        this.number = number;
        this.text = text;
    }

    public int GetNumber()
    {
        return number;
    }

    public string GetText()
    {
        return text;
    }

    public bool IsMarked()
    {
        return Marked;
    }

    public void SetMarked(bool value)
    {
        Marked = value;
    }

    public bool IsFlagged()
    {
        return HasError;
    }

    public bool IsMove()
    {
        return HasMove;
    }

    public bool IsLastLine() { return IsLast; }
    public bool HasFlagS() { return FlagS; }
    public bool HasFlagD() { return FlagD; }
    public bool HasFlagR() { return FlagR; }
}
