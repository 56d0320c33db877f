public partial class JoystickPad
{
    /// <summary>
    /// The pad is switched off while keyboard jogging is on.
    /// </summary>
    public void SetEnabled(bool value)
    {
        this.Enabled = value;
    }

    public void UpdateLayout() { RebuildLayout(); }

    /// <summary>
    /// The size of one axis column and one row of the zone grid, which RebuildLayout needs.
    /// </summary>
    public void SetCellSize(int columnWidth, int rowHeight)
    {
        this.ColumnWidth = columnWidth;
        this.RowHeight = rowHeight;
    }
}
