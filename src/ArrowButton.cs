using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// One arm of the alignment cross drawn over the camera preview: a thin line, horizontal or
/// vertical, GetArrowSize() long. CalibrationDialog puts four of them around the preview centre.
/// </summary>
public sealed class ArrowButton : Control
{
    public enum Axis
    {
        Horizontal,
        Vertical
    }

    private const int ArrowSize = 40;

    public ArrowButton(Axis axis)
    {
        this.BackColor = Color.Red;
        this.TabStop = false;
        this.Size = axis == Axis.Horizontal ? new Size(ArrowSize, 1) : new Size(1, ArrowSize);
    }

    public int GetArrowSize()
    {
        return ArrowSize;
    }
}
