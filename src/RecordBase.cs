using System.IO;

/// <summary>
/// Base of a DXF table record (STYLE, VPORT...): the shared codes 2 (name), 5 (handle) and 70
/// (flags) are read and written here, the record's own codes by the subclass.
/// </summary>
public abstract class RecordBase
{
    protected TableKind EntityType;
    public string Name;
    public string Handle;
    public int Flags;

    public virtual bool ReadRecord(int groupCode, string value)
    {
        switch (groupCode)
        {
            case 2:
                Name = value;
                return true;
            case 5:
                Handle = value;
                return true;
            case 70:
                Flags = int.Parse(value);
                return true;
        }
        return false;
    }

    public virtual void WriteRecord(TextWriter writer)
    {
        Document.WritePair(writer, 0, EntityType.ToString());
        if (!string.IsNullOrEmpty(Handle))
        {
            Document.WritePair(writer, 5, Handle);
        }
        Document.WritePair(writer, 2, Name);
        Document.WritePair(writer, 70, Flags);
    }
}
