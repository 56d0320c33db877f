/// <summary>
/// Header integers and a validity flag, followed by ClipVertex, OverlayVertex and uint index
/// arrays, which are null until assigned.
/// </summary>
internal struct TableHeader
{
    public int Version;
    public int Count;
    public int Offset;
    public int Size;
    public int Flags;
    public ahs Data;
    public bool IsValid;
    public int Extra;
    public ClipVertex[] Entries;
    public OverlayVertex[] Buckets;
    public uint[] Indices;
}
