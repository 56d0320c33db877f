/// <summary>
/// Holds a short left/top position, an extent and a pointer-sized rotation, formatted through
/// StringTable.
/// </summary>
internal struct CoordinateValue {
    internal short Left;
    internal short Top;
    internal CoordinateBox Extent;
    internal System.IntPtr Rotation;

    public override string ToString() {
        return string.Format(StringTable.Get(1491418569), Left, Top, Extent, Rotation);
    }
}
