/*
 * Professional renderer, built on a ColorScheme, that draws no border on status strips, context
 * menus or overflow drop-downs. It also fills a button that is both checked and selected with the
 * scheme's HighlightDark colour, painted over the base background.
 */
using System.Drawing;
using System.Windows.Forms;
using StatusStripSurface = System.Windows.Forms.StatusStrip;
using ContextMenuStripSurface = System.Windows.Forms.ContextMenuStrip;
using OverflowStripSurface = System.Windows.Forms.ToolStripOverflow;

public sealed class ToolStripFlatRenderer : ToolStripProfessionalRenderer
{
    public ToolStripFlatRenderer(ColorScheme scheme) : base(scheme)
    {
    }

    protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs g)
    {
        if (g.ToolStrip is StatusStripSurface) return;
        if (g.ToolStrip is ContextMenuStripSurface) return;
        if (g.ToolStrip is OverflowStripSurface) return;

        base.OnRenderToolStripBorder(g);
    }

    protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs g)
    {
        base.OnRenderButtonBackground(g);

        ToolStripButton ctsb = g.Item as ToolStripButton;

        if (ctsb != null)
        {
            // The cast below is valid only when the renderer's color table is a ColorScheme.
            if (ctsb.Checked && ctsb.Selected && (ColorTable is ColorScheme))
            {
                // The rectangle is in the item's own coordinates and is inset by one pixel on each
                // side.
                Rectangle rect = new Rectangle(Point.Empty, ctsb.Bounds.Size);
                rect.Inflate(-1, -1);

                using (Brush brush = new SolidBrush(((ColorScheme)ColorTable).HighlightDark))
                {
                    g.Graphics.FillRectangle(brush, rect);
                }
            }
        }
    }
}
