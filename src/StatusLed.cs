using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// A small lamp that shows one on/off flag: filled with the active colour when on, with the
/// inactive colour when off, round or square, on its base colour.
/// </summary>
public class StatusLed : Control
{
    public enum LedStyle
    {
        Round,
        Square
    }

    private bool active;
    private Color activeColor = Color.Red;
    private Color inactiveColor = Color.Green;
    private Color baseColor = SystemColors.Control;
    private LedStyle style = LedStyle.Round;

    public StatusLed()
    {
        SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
    }

    public bool IsActive()
    {
        return active;
    }

    public void SetActive(bool value)
    {
        if (active != value)
        {
            active = value;
            Invalidate();
        }
    }

    public void SetActiveColor(Color color)
    {
        activeColor = color;
        Invalidate();
    }

    public void SetInactiveColor(Color color)
    {
        inactiveColor = color;
        Invalidate();
    }

    public void SetBaseColor(Color color)
    {
        baseColor = color;
        Invalidate();
    }

    public void SetStyle(LedStyle value)
    {
        style = value;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Rectangle bounds = new Rectangle(1, 1, Width - 3, Height - 3);
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        using (SolidBrush back = new SolidBrush(baseColor))
        using (SolidBrush fill = new SolidBrush(active ? activeColor : inactiveColor))
        using (Pen border = new Pen(SystemColors.ControlDark))
        {
            if (style == LedStyle.Round)
            {
                e.Graphics.FillEllipse(back, bounds);
                e.Graphics.FillEllipse(fill, Rectangle.Inflate(bounds, -2, -2));
                e.Graphics.DrawEllipse(border, bounds);
            }
            else
            {
                e.Graphics.FillRectangle(back, bounds);
                e.Graphics.FillRectangle(fill, Rectangle.Inflate(bounds, -2, -2));
                e.Graphics.DrawRectangle(border, bounds);
            }
        }
    }
}
