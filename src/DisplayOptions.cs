/*
 * Packed display settings: an integer mode, four bool switches, zoom and rotation ints, then a bdh
 * theme.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=1), ComVisible(false)]
internal struct DisplayOptions
{
    public int Mode;
    public bool ShowGrid;
    public bool ShowAxes;
    public bool Snap;
    public bool Ortho;
    public int Zoom;
    public int Rotation;
    public bdh Theme;
}
