using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The sides of the owner form a JogWindowHost may dock to (floating is always allowed).
/// </summary>
[Flags]
public enum DockSideFlags
{
    WindowTop = 1,
    WindowBottom = 2,
    WindowLeft = 4,
    WindowRight = 8,
    All = WindowTop | WindowBottom | WindowLeft | WindowRight
}

/// <summary>
/// One docking strip along a side of the owner form, holding JogWindowHost bars.
/// </summary>
public sealed class DockLayout : Panel
{
    public DockLayout(DockStyle side)
    {
        Dock = side;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
    }
}

/// <summary>
/// Owner of the dockable bars: the owner form (GetForm) and its four docking strips, left (GetLeftLayout), right (GetRightLayout),
/// bottom (GetBottomLayout) and top (GetTopLayout); ShowBarsMenu shows the bars' menu at a screen point.
/// </summary>
public sealed class DockPanelHost
{
    private Form form;
    private DockLayout left;
    private DockLayout right;
    private DockLayout bottom;
    private DockLayout top;

    public DockPanelHost(Form form)
    {
        this.form = form;
        left = new DockLayout(DockStyle.Left);
        right = new DockLayout(DockStyle.Right);
        bottom = new DockLayout(DockStyle.Bottom);
        top = new DockLayout(DockStyle.Top);
        form.Controls.AddRange(new Control[] { left, right, bottom, top });
    }

    public Form GetForm()
    {
        return form;
    }

    public DockLayout GetLeftLayout()
    {
        return left;
    }

    public DockLayout GetRightLayout()
    {
        return right;
    }

    public DockLayout GetBottomLayout()
    {
        return bottom;
    }

    public DockLayout GetTopLayout()
    {
        return top;
    }

    /// <summary>
    /// A menu of the bars docked in the four strips, each checked while shown; choosing one shows or hides it.
    /// </summary>
    public void ShowBarsMenu(Point screenPoint)
    {
        ContextMenuStrip menu = new ContextMenuStrip();
        foreach (DockLayout area in new DockLayout[] { top, bottom, left, right })
        {
            foreach (Control control in area.Controls)
            {
                JogWindowHost bar = control as JogWindowHost;
                if (bar != null)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(bar.GetCaption());
                    item.Checked = bar.Visible;
                    item.Click += delegate { bar.Visible = !bar.Visible; };
                    menu.Items.Add(item);
                }
            }
        }
        menu.Show(screenPoint);
    }
}
