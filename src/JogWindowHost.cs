/*
 * Wraps one control in a fill-docked panel inside a user control that is paired with a borderless,
 * hidden Form owned by the DockPanelHost's form. The constructor picks a DockLayout for the
 * requested side and sets the dock position. Setting the dock position runs UpdateLayout, which
 * sizes the wrapped control and pads this control for either a narrow grip strip or a caption bar.
 * Painting, cursor feedback and mouse clicks all branch on the dock position: None shows a caption
 * with a close glyph, and the four sides show a dotted grip. Visibility and location changes of
 * the paired form are forwarded to placementChanged subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public sealed class JogWindowHost : System.Windows.Forms.UserControl
{
    private System.ComponentModel.Container components;
    private System.Windows.Forms.Control dockedControl;
    /// <summary>
    /// Chosen in the constructor from the host's layouts; any style other than Left, Right or
    /// Bottom, including None and Fill, maps to the top layout.
    /// </summary>
    private DockLayout layout;
    /// <summary>
    /// Created in InitializeComponent; HandleSizeChanged keeps its size equal to this control's,
    /// and its VisibleChanged and LocationChanged events raise placementChanged.
    /// </summary>
    private System.Windows.Forms.Form hostForm;
    private System.Windows.Forms.DockStyle dockPosition;
    private System.Windows.Forms.Panel contentPanel;
    private DockPanelHost manager;
    /// <summary>
    /// Size of the wrapped control at construction, reapplied by UpdateLayout to controls that are
    /// neither a ToolBar nor a ToolStrip.
    /// </summary>
    private Size originalSize;
    /// <summary>
    /// Static, so one measurement is shared by every instance; zero means DrawCaption has not
    /// measured it yet.
    /// </summary>
    private static int minCaptionWidth;
    private EventHandler placementChanged;
    private DockSideFlags sides = DockSideFlags.All;
    private System.Drawing.Point offset = new System.Drawing.Point(0, 0);
    private string caption = string.Empty;
    private bool showGrip = true;

    public JogWindowHost(DockPanelHost host, Control control, System.Windows.Forms.DockStyle dockStyle)
    {
        // Must run first: it creates contentPanel and hostForm, which the following lines use.
        InitializeComponent();
        // Double buffering with all painting in WM_PAINT matters because the mouse handlers
        // invalidate on every move.
        this.SetStyle(
            System.Windows.Forms.ControlStyles.UserPaint
            | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
            | System.Windows.Forms.ControlStyles.DoubleBuffer,
            true);
        // Captured before UpdateLayout changes the control's Dock, so later layouts can restore
        // this size.
        originalSize = control.Size;
        this.contentPanel.Controls.AddRange(
            new System.Windows.Forms.Control[] { control });
        SetManager(host);
        if (dockStyle == DockStyle.Left)
        {
            layout = host.GetLeftLayout();
        }
        else if (dockStyle == DockStyle.Right)
        {
            layout = host.GetRightLayout();
        }
        else if (dockStyle == DockStyle.Bottom)
        {
            layout = host.GetBottomLayout();
        }
        else
        {
            layout = host.GetTopLayout();
        }
        dockedControl = control;
        GetHostForm().Visible = false;
        GetHostForm().FormBorderStyle = FormBorderStyle.None;
        GetHostForm().MaximizeBox = false;
        GetHostForm().MinimizeBox = false;
        GetHostForm().ShowInTaskbar = false;
        // The form starts at a 10x10 client area; any later size change of this control overwrites
        // its Width and Height.
        GetHostForm().ClientSize = new System.Drawing.Size(10, 10);
        // As an owned form it stays in front of the manager's form and is minimized and closed
        // along with it.
        GetManager().GetForm().AddOwnedForm(GetHostForm());
        SetDockPosition(dockStyle);
        // The host form is hidden here, so SetCaption only stores the text without repainting.
        SetCaption(control.Text);
    }

    /// <summary>
    /// The SizeChanged handler is attached before any layout runs, so every resize done by
    /// UpdateLayout is copied to hostForm.
    /// </summary>
    private void InitializeComponent()
    {
        this.hostForm = new System.Windows.Forms.Form();
        this.hostForm.Visible = false;
        this.hostForm.VisibleChanged += new System.EventHandler(this.HandleHostVisibleChanged);
        this.hostForm.LocationChanged += new System.EventHandler(this.HandleHostLocationChanged);
        this.SizeChanged += new System.EventHandler(this.HandleSizeChanged);
        this.contentPanel = new System.Windows.Forms.Panel();
        this.SuspendLayout();
        // 
        // contentPanel
        // 
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Name = StringTable.Get(1491414265);
        this.contentPanel.Size = new Size(384, 40);
        this.contentPanel.TabIndex = 0;
        this.BackColor = System.Drawing.SystemColors.ControlLight;
        this.Controls.AddRange(
            new System.Windows.Forms.Control[]{
                                               this.contentPanel});
        this.Font = new Font(StringTable.Get(1491414252), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
        this.Name = StringTable.Get(1491414017);
        this.Size = new Size(384, 40);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleMouseUp);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.HandlePaint);
        this.MouseEnter += new System.EventHandler(this.HandleMouseEnter);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleMouseMove);
        this.MouseLeave += new System.EventHandler(this.HandleMouseLeave);
        this.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    public DockSideFlags GetSides()
    {
        return this.sides;
    }

    public void SetSides(DockSideFlags value)
    {
        this.sides = value;
    }

    /// <summary>
    /// Floating (None) is allowed whatever the flags are; Fill and unlisted values are refused;
    /// each side needs its own flag set. With sides = WindowLeft | WindowTop, Left gives true and
    /// Right gives false.
    /// </summary>
    public bool IsSideEnabled(System.Windows.Forms.DockStyle style)
    {
        switch (style)
        {
            case System.Windows.Forms.DockStyle.None:
                return true;
            case System.Windows.Forms.DockStyle.Top:
                return (GetSides() & DockSideFlags.WindowTop) == DockSideFlags.WindowTop;
            case System.Windows.Forms.DockStyle.Bottom:
                return (GetSides() & DockSideFlags.WindowBottom) == DockSideFlags.WindowBottom;
            case System.Windows.Forms.DockStyle.Left:
                return (GetSides() & DockSideFlags.WindowLeft) == DockSideFlags.WindowLeft;
            case System.Windows.Forms.DockStyle.Right:
                return (GetSides() & DockSideFlags.WindowRight) == DockSideFlags.WindowRight;
            case System.Windows.Forms.DockStyle.Fill:
                return false;
        }

        return false;
    }

    public System.Windows.Forms.Control GetDockedControl()
    {
        return this.dockedControl;
    }

    public System.Drawing.Point GetOffset()
    {
        return this.offset;
    }

    public void SetOffset(System.Drawing.Point value)
    {
        this.offset = value;
    }

    public DockLayout GetLayout()
    {
        return this.layout;
    }

    public void SetLayout(DockLayout value)
    {
        this.layout = value;
    }

    public System.Windows.Forms.Form GetHostForm()
    {
        return this.hostForm;
    }

    public string GetCaption()
    {
        return this.caption;
    }

    public void SetCaption(string value)
    {
        // Repaints only while the host form is visible; otherwise the new text appears on the next
        // paint.
        if (this.caption != value)
        {
            this.caption = value;
            if (this.GetHostForm().Visible)
            {
                this.Invalidate(false);
            }
        }
    }

    public bool GetShowGrip()
    {
        return this.showGrip;
    }

    public void SetShowGrip(bool value)
    {
        if (this.showGrip != value)
        {
            this.showGrip = value;
            this.Invalidate(false);
        }
    }

    public System.Windows.Forms.DockStyle GetDockPosition()
    {
        return this.dockPosition;
    }

    public void SetDockPosition(System.Windows.Forms.DockStyle value)
    {
        // Every call reruns UpdateLayout, even for an unchanged value, which resizes this control
        // and, through HandleSizeChanged, the host form.
        this.dockPosition = value;
        this.UpdateLayout();
    }

    public DockPanelHost GetManager()
    {
        return this.manager;
    }

    public void SetManager(DockPanelHost value)
    {
        this.manager = value;
    }

    /// <summary>
    /// Handles three kinds of wrapped control: a ToolBar is resized to fit its buttons, a ToolStrip
    /// only gets its Dock set, and any other control gets its original size back. The padding for
    /// the grip or caption bar is then set from the dock position.
    /// </summary>
    private void UpdateLayout()
    {
        int width = 0;
        int height = 0;
        // Feeds this control's own Size at the end; only the branch for other controls assigns it.
        var size = Size.Empty;
        if (this.dockedControl is System.Windows.Forms.ToolBar)
        {
            var toolBar = (ToolBar) this.dockedControl;
            width = 0;
            height = 0;
            // ToolBars lay out horizontally for Top, Bottom, None and Fill, and vertically only
            // for Left and Right.
            if (GetDockPosition() != DockStyle.Right && GetDockPosition() != DockStyle.Left)
            {
                this.dockedControl.Dock = System.Windows.Forms.DockStyle.Top;
                foreach (System.Windows.Forms.ToolBarButton toolBarButton in toolBar.Buttons)
                {
                    // Horizontal width is the sum of button widths: three 23-px buttons give 69.
                    width += toolBarButton.Rectangle.Width;
                }
                height = toolBar.ButtonSize.Height;
                toolBar.Size = new System.Drawing.Size(width, height);
            }
            else
            {
                this.dockedControl.Dock = System.Windows.Forms.DockStyle.Left;
                foreach (System.Windows.Forms.ToolBarButton toolBarButton2 in toolBar.Buttons)
                {
                    if (toolBarButton2.Style == System.Windows.Forms.ToolBarButtonStyle.Separator)
                    {
                        // In a vertical bar a separator adds twice its rectangle width to the
                        // height: an 8-px separator adds 16.
                        height += 2 * toolBarButton2.Rectangle.Width;
                    }
                    else
                    {
                        height += toolBarButton2.Rectangle.Height;
                    }
                }
                width = toolBar.ButtonSize.Width + 2;
                toolBar.Size = new System.Drawing.Size(width, height);
            }
            
            
        }
        else if (typeof(System.Windows.Forms.ToolStrip).IsAssignableFrom(this.dockedControl.GetType()))
        {
            var toolStrip =
                (System.Windows.Forms.ToolStrip) this.dockedControl;
            width = 0;
            height = 0;
            // Unlike the ToolBar branch, a floating or Fill position makes the strip fill the
            // panel.
            if (GetDockPosition() == DockStyle.Top || GetDockPosition() == DockStyle.Bottom)
            {
                this.dockedControl.Dock = System.Windows.Forms.DockStyle.Top;
                foreach (System.Windows.Forms.ToolStripItem toolStripItem in toolStrip.Items)
                {
                    width += toolStripItem.Height;
                }
                
                height = 32;
            }
            else if (GetDockPosition() == DockStyle.Right || GetDockPosition() == DockStyle.Left)
            {
                this.dockedControl.Dock = System.Windows.Forms.DockStyle.Left;
                foreach (System.Windows.Forms.ToolStripItem toolStripItem2 in toolStrip.Items)
                {
                    height += toolStripItem2.Width;
                }
                
                width = 32;
            }
            else
            {
                this.dockedControl.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }
        else
        {
            // Restores the size captured at construction before fill-docking into the content
            // panel.
            size = this.originalSize;
            this.dockedControl.Size = size;
            this.dockedControl.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        // Resets all four sides first, so sides not set below stay 0. Left/Right get an 8-px top
        // strip, Top/Bottom an 8-px left strip, and floating gets a 15-px caption band and 2 px
        // elsewhere. A 200x100 floating control yields 204x117.
        this.DockPadding.All = 0;
        if (GetDockPosition() == System.Windows.Forms.DockStyle.Right || GetDockPosition() == System.Windows.Forms.DockStyle.Left)
        {
            this.DockPadding.Left = 0;
            this.DockPadding.Top = 8;
            this.Size = new Size(size.Width, size.Height + this.DockPadding.Top);
        }
        else if (GetDockPosition() == System.Windows.Forms.DockStyle.Top || GetDockPosition() == System.Windows.Forms.DockStyle.Bottom)
        {
            this.DockPadding.Left = 8;
            this.DockPadding.Top = 0;
            this.Size = new Size(size.Width + this.DockPadding.Left, size.Height);
        }
        else
        {
            this.DockPadding.Left = 2;
            this.DockPadding.Top = 15;
            this.DockPadding.Right = 2;
            this.DockPadding.Bottom = 2;
            this.Size = new Size(
                size.Width + this.DockPadding.Left + this.DockPadding.Right,
                size.Height + this.DockPadding.Top + this.DockPadding.Bottom);
        }
    }

    /// <summary>
    /// Hit zones match UpdateLayout's padding. When floating, the handle is the top 16 px minus the
    /// rightmost 16 px kept for the close glyph: at width 204, X &lt; 188 and Y &lt; 16. Docked
    /// left or right, it is the top 8 px; otherwise it is the left 8 px.
    /// </summary>
    public bool IsPointInHandle(System.Drawing.Point point)
    {
        if (GetDockPosition() == System.Windows.Forms.DockStyle.None)
        {
            return point.Y < 16 && point.X < this.Width - 16;
        }

        if (GetDockPosition() == System.Windows.Forms.DockStyle.Right || GetDockPosition() == System.Windows.Forms.DockStyle.Left)
        {
            return point.Y < 8 && this.ClientRectangle.Contains(point);
        }

        if (point.X < 8)
        {
            var clientRectangle = this.ClientRectangle;
            return clientRectangle.Contains(point);
        }

        return false;
    }

    private void HandleSizeChanged(object sender, System.EventArgs e)
    {
        this.hostForm.Width = this.Width;
        this.hostForm.Height = this.Height;
    }

    private void HandlePaint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // Floating: fills with a fixed gray, draws the caption in the top 14 px with 16 px left
        // free, and draws the close glyph in a box from Width-15 to Width-5.
        if (GetDockPosition() == System.Windows.Forms.DockStyle.None)
        {
            var pen =
                new System.Drawing.Pen(
                    
                    System.Drawing.SystemColors.ControlText);
            e.Graphics.FillRectangle(
                
                (System.Drawing.Brush)
                new System.Drawing.SolidBrush(
                    System.Drawing.Color.FromArgb(95, 97, 100)), this.ClientRectangle);
            this.DrawCaption(e.Graphics, this.GetCaption(), new Rectangle(0, 0, this.Width - 16, 14),
                System.Drawing.SystemBrushes.ControlText);
            var rectangle = new Rectangle(this.Width - 15, 2, 10, 10);
            this.DrawCloseGlyph(e.Graphics, rectangle, pen);
            // Framing the glyph under the cursor gives a hover highlight, refreshed because the
            // mouse handlers invalidate on every move.
            if (
                rectangle.Contains(
                    this.PointToClient(System.Windows.Forms.Control.MousePosition)))
            {
                e.Graphics.DrawRectangle(pen, rectangle);
            }

            var clientRectangle = this.ClientRectangle;
            // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the right
            // and bottom border edges inside the client area.
            --clientRectangle.Width;
            --clientRectangle.Height;
            e.Graphics.DrawRectangle(
                new System.Drawing.Pen(
                    System.Drawing.SystemColors.ControlDarkDark), clientRectangle);
            return;
        }

        if (this.GetShowGrip())
        {
            e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Control, this.ClientRectangle);
            int gripOffset = 2;
            int dotSize = 1;
            int spacing = 5;
            var darkPen =
                new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark);
            var lightPen =
                new System.Drawing.Pen(
                    System.Drawing.SystemColors.ControlLightLight);
            // Dots run down the 8-px left strip, or across the 8-px top strip for Left/Right. They
            // are spaced 5 px apart from 3 up to size-3: a height of 30 gives dots at y = 3, 8,
            // 13, 18 and 23. Each dot is drawn light, then dark one pixel up and left.
            if (GetDockPosition() != DockStyle.Right && GetDockPosition() != DockStyle.Left)
            {
                for (int y = 3; y < this.Size.Height - 3; y += spacing)
                {
                    e.Graphics.DrawRectangle(lightPen, gripOffset + 1, y + 1, dotSize, dotSize);
                    e.Graphics.DrawRectangle(darkPen, gripOffset, y, dotSize, dotSize);
                }

                return;
            }

            for (int x = 3; x < this.Size.Width - 3; x += spacing)
            {
                e.Graphics.DrawRectangle(lightPen, x + 1, gripOffset + 1, dotSize, dotSize);
                e.Graphics.DrawRectangle(darkPen, x, gripOffset, dotSize, dotSize);
            }
        }
    }

    private void HandleMouseEnter(object sender, System.EventArgs e)
    {
        // The move cursor appears only when docked and over the handle; while floating the cursor
        // stays default.
        if (GetDockPosition() != DockStyle.None
            && IsPointInHandle(this.PointToClient(System.Windows.Forms.Control.MousePosition)))
        {
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
        }
        else
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        this.Invalidate(false);
    }

    private void HandleMouseLeave(object sender, System.EventArgs e)
    {
        this.Cursor = System.Windows.Forms.Cursors.Default;
        this.Invalidate(false);
    }

    private void HandleMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (GetDockPosition() != System.Windows.Forms.DockStyle.None
            && IsPointInHandle(new System.Drawing.Point(e.X, e.Y)))
        {
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
        }
        else
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        this.Invalidate(false);
    }

    private void HandleMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // A right click on the handle opens the bars menu at the screen point in any dock
        // position, floating included.
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            if (IsPointInHandle(new System.Drawing.Point(e.X, e.Y)))
            {
                this.GetManager().ShowBarsMenu(this.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
            }
        }

        // A left click in the close box hides the host form, which raises placementChanged through
        // VisibleChanged. At X == Width-16 the point is neither close box nor handle.
        if (e.Button == System.Windows.Forms.MouseButtons.Left && GetDockPosition() == System.Windows.Forms.DockStyle.None && e.Y < 16 &&
            e.X > this.Width - 16)
        {
            this.GetHostForm().Visible = false;
        }
    }

    private void DrawCaption(System.Drawing.Graphics graphics, string text, System.Drawing.Rectangle bounds, System.Drawing.Brush brush)
    {
        // Measured lazily with the first caller's Graphics and Font; captions are skipped whenever
        // the bounds are narrower than this width.
        if (JogWindowHost.minCaptionWidth == 0)
        {
            JogWindowHost.minCaptionWidth = (int) graphics.MeasureString(StringTable.Get(1491414073), this.Font).Width;
        }

        if (bounds.Width >= JogWindowHost.minCaptionWidth)
        {
            var format =
                new System.Drawing.StringFormat();
            format.FormatFlags = (System.Drawing.StringFormatFlags.FitBlackBox |
                                   System.Drawing.StringFormatFlags.NoWrap);
            format.Trimming = StringTrimming.EllipsisCharacter;
            // Moves the text down when it is shorter than the bounds. The cast truncates before
            // halving: 14 - 10.6 = 3.4 becomes 3, then 1. Only the top moves, so the bottom edge
            // stays put.
            var textSize = graphics.MeasureString(text, this.Font);
            if (textSize.Height < (float) bounds.Height)
            {
                int shift = (int) ((float) bounds.Height - textSize.Height) / 2;
                bounds.Y += shift;
                bounds.Height -= shift;
            }

            graphics.DrawString(text, this.Font, brush, bounds, format);
        }
    }

    private void DrawCloseGlyph(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, System.Drawing.Pen pen)
    {
        // Insets by 2 px, so (W-15, 2, 10, 10) becomes (W-13, 4, 6, 6). Each diagonal is then
        // drawn three times, once centered and once shifted a pixel to each side, giving a thicker
        // X.
        bounds.Inflate(-2, -2);
        graphics.DrawLine(pen, bounds.X, bounds.Y, bounds.Right, bounds.Bottom);
        graphics.DrawLine(pen, bounds.X + 1, bounds.Y, bounds.Right, bounds.Bottom - 1);
        graphics.DrawLine(pen, bounds.X, bounds.Y + 1, bounds.Right - 1, bounds.Bottom);
        graphics.DrawLine(pen, bounds.Right, bounds.Y, bounds.Left, bounds.Bottom);
        graphics.DrawLine(pen, bounds.Right - 1, bounds.Y, bounds.Left, bounds.Bottom - 1);
        graphics.DrawLine(pen, bounds.Right, bounds.Y + 1, bounds.Left + 1, bounds.Bottom);
    }

    /// <summary>
    /// Synchronized locks this instance, so adding and removing handlers are serialized against
    /// each other.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void AddPlacementChanged(System.EventHandler handler)
    {
        this.placementChanged += handler;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void RemovePlacementChanged(System.EventHandler handler)
    {
        this.placementChanged -= handler;
    }

    private void HandleHostVisibleChanged(object sender, System.EventArgs e)
    {
        // Visibility and location changes share one event with this control as sender, so
        // subscribers must read the state themselves to tell which changed.
        if (this.placementChanged != null)
        {
            this.placementChanged(this, e);
        }
    }

    private void HandleHostLocationChanged(object sender, System.EventArgs e)
    {
        if (this.placementChanged != null)
        {
            this.placementChanged(this, e);
        }
    }
}
