/// <summary>
/// Bundles an id, start and end NativeHandles, a cnl handle, a ccf color, depth, mask, flags, index
/// and code.
/// </summary>
internal struct RecordState
{
    public int Id;
    public NativeHandle Start;
    public NativeHandle End;
    public cnl Handle;
    public ccf Color;
    public int Depth;
    public uint Mask;
    public uint Flags;
    public int Index;
    public short Code;
}
