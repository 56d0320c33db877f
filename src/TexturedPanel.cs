/*
 * A WinForms panel that paints itself: a solid fill, a tiled background image, a frame built from
 * eight slices of a skin image, and an outline, all inside the client area shrunk by Margin. The
 * Set* methods store colors and build TextureBrush objects up front, disposing any they replace,
 * and the private OnPaint(Graphics) reads those brushes on every paint. Painting goes straight to
 * the paint Graphics or, after SetBuffered(true), into an off-screen BufferedGraphics. OnResize
 * reallocates that buffer at the new size, and SetBuffered(false) or application exit releases it.
 * In the designer only the fill and outline are drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// ParentControlDesigner lets child controls be dropped onto this panel at design time.
/// </summary>
[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
public sealed class TexturedPanel : Panel
{
    /// <summary>
    /// Painting skips the outline only when this equals Color.Transparent exactly. A zero-alpha
    /// color made with FromArgb does not compare equal to it, so it is still drawn, invisibly.
    /// </summary>
    protected Color BorderColor = Color.Transparent;
    /// <summary>
    /// Same rule as BorderColor: the fill pass is skipped only for the exact Color.Transparent
    /// value.
    /// </summary>
    protected Color FillColor = Color.Transparent;
    /// <summary>
    /// Non-null means buffering is on. m_buffer can still be null here after a zero-size or failed
    /// resize, and painting then goes direct.
    /// </summary>
    private BufferedGraphicsContext m_context;
    private BufferedGraphics m_buffer;
    /// <summary>
    /// Tiled with TileFlipXY over the inset client rectangle, on top of the fill color.
    /// </summary>
    private TextureBrush m_backgroundBrush;
    /// <summary>
    /// The four edge brushes and the four corner brushes each hold one slice of the skin image
    /// passed to SetBorderImages, either all eight or none.
    /// </summary>
    private TextureBrush m_leftBrush;
    private TextureBrush m_topBrush;
    private TextureBrush m_rightBrush;
    private TextureBrush m_bottomBrush;

    private TextureBrush m_topLeftBrush;
    private TextureBrush m_topRightBrush;
    private TextureBrush m_bottomLeftBrush;
    private TextureBrush m_bottomRightBrush;
    /// <summary>
    /// Used twice: to cut the slices out of the skin image and to place them on the panel. It stays
    /// Padding.Empty while no skin image is set.
    /// </summary>
    private Padding m_backgroundImagePadding;

    /// <summary>
    /// ResizeRedraw is switched off, so a resize by itself does not invalidate the panel. OnResize
    /// only rebuilds the buffer.
    /// </summary>
    public TexturedPanel()
    {
        this.BackColor = Color.Transparent;
        this.SetFillColor(Color.FromArgb(160, 160, 160));

        this.SetBorderColor(Color.Transparent);

        // The handler drops the buffer at exit whether or not buffering was ever enabled.
        Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

        this.DoubleBuffered = true;
        this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        this.SetStyle(ControlStyles.ResizeRedraw, false);
        this.UpdateStyles();
    }

    public Color GetFillColor()
    {
        return this.FillColor;
    }

    public void SetFillColor(Color color)
    {
        this.FillColor = color;
    }

    public Image GetBackgroundImage()
    {
        if (m_backgroundBrush != null)
            return m_backgroundBrush.Image;
        else
            return null;
    }

    /// <summary>
    /// Any previous background brush is disposed first, so passing a null image simply removes the
    /// background.
    /// </summary>
    public void SetBackgroundImage(Image image, Rectangle sourceRect)
    {
        if (m_backgroundBrush != null)
        {
            m_backgroundBrush.Dispose();
            m_backgroundBrush = null;
        }

        if (image != null)
        {
            // Cropping happens only when sourceRect is non-empty and strictly smaller than the
            // image in both dimensions. For a 100x80 image, (10,10,50,40) crops to 50x40, while a
            // width of 100 ignores sourceRect and uses the whole image.
            if (sourceRect != Rectangle.Empty && sourceRect.Width < image.Width && sourceRect.Height < image.Height)
            {
                // The clamped brush only cuts out the region. Its Image is copied into a new
                // Bitmap, so the stored brush does not depend on the temporary brush that the
                // using block disposes.
                using (TextureBrush clipBrush = new TextureBrush(image, WrapMode.Clamp, sourceRect))
                {
                    m_backgroundBrush = new TextureBrush(new Bitmap(clipBrush.Image, clipBrush.Image.Size), WrapMode.TileFlipXY);
                    return;
                }
            }

            // The image is copied into a new Bitmap, so the caller may dispose its own image
            // afterwards.
            m_backgroundBrush = new TextureBrush(new Bitmap(image, image.Size), WrapMode.TileFlipXY);
        }
    }

    public Color GetBorderColor()
    {
        return this.BorderColor;
    }

    public void SetBorderColor(Color color)
    {
        this.BorderColor = color;
    }

    /// <summary>
    /// insideRect locates the skin within image, and drawOffset gives the thickness of each side.
    /// Every call first disposes all eight old brushes, so a null image clears the frame.
    /// </summary>
    public void SetBorderImages(Image image, Rectangle insideRect, Padding drawOffset)
    {
        // Reset fields
        this.m_backgroundImagePadding = Padding.Empty;

        if (this.m_leftBrush != null)
        {
            this.m_leftBrush.Dispose();
            this.m_leftBrush = null;
        }

        if (this.m_topBrush != null)
        {
            this.m_topBrush.Dispose();
            this.m_topBrush = null;
        }

        if (this.m_rightBrush != null)
        {
            this.m_rightBrush.Dispose();
            this.m_rightBrush = null;
        }

        if (this.m_bottomBrush != null)
        {
            this.m_bottomBrush.Dispose();
            this.m_bottomBrush = null;
        }

        if (this.m_topLeftBrush != null)
        {
            this.m_topLeftBrush.Dispose();
            this.m_topLeftBrush = null;
        }

        if (this.m_topRightBrush != null)
        {
            this.m_topRightBrush.Dispose();
            this.m_topRightBrush = null;
        }

        if (this.m_bottomLeftBrush != null)
        {
            this.m_bottomLeftBrush.Dispose();
            this.m_bottomLeftBrush = null;
        }

        if (this.m_bottomRightBrush != null)
        {
            this.m_bottomRightBrush.Dispose();
            this.m_bottomRightBrush = null;
        }

        // Create new brush
        if (image != null)
        {
            // The offset is stored before slicing because the slice rectangles below and the draw
            // positions in OnPaint both read it.
            this.m_backgroundImagePadding = drawOffset;

            // The size equals insideRect's own width and height, wherever its origin lies. Every
            // edge length below depends on this.
            Size isize = new Size(insideRect.Width, insideRect.Height);

            // Worked example: with insideRect (0,0,30,30) and 10 on every side, left is
            // (0,10,10,10), top is (10,0,10,10) and bottom-right is (20,20,10,10). The rectangles
            // must lie inside the image for the TextureBrush constructor to accept them.
            this.m_leftBrush = new TextureBrush(image, WrapMode.Tile,
                new Rectangle(insideRect.X, insideRect.Y + this.m_backgroundImagePadding.Top,
                this.m_backgroundImagePadding.Left, isize.Height - this.m_backgroundImagePadding.Top - this.m_backgroundImagePadding.Bottom));

            this.m_rightBrush = new TextureBrush(image, WrapMode.Tile,
                new Rectangle(insideRect.X + insideRect.Width - this.m_backgroundImagePadding.Right, insideRect.Y + this.m_backgroundImagePadding.Top,
                 this.m_backgroundImagePadding.Right, isize.Height - this.m_backgroundImagePadding.Top - this.m_backgroundImagePadding.Bottom));

            this.m_topBrush = new TextureBrush(image, WrapMode.Tile,
                new Rectangle(insideRect.X + this.m_backgroundImagePadding.Left, insideRect.Y,
                isize.Width - this.m_backgroundImagePadding.Right - this.m_backgroundImagePadding.Left, this.m_backgroundImagePadding.Top));

            this.m_bottomBrush = new TextureBrush(image, WrapMode.Tile,
                 new Rectangle(insideRect.X + this.m_backgroundImagePadding.Left, insideRect.Y + insideRect.Height - this.m_backgroundImagePadding.Bottom,
                 isize.Width - this.m_backgroundImagePadding.Right - this.m_backgroundImagePadding.Left, this.m_backgroundImagePadding.Bottom));

            this.m_topLeftBrush = new TextureBrush(image, WrapMode.Tile,
                 new Rectangle(insideRect.X, insideRect.Y, this.m_backgroundImagePadding.Left, this.m_backgroundImagePadding.Top));

            this.m_topRightBrush = new TextureBrush(image, WrapMode.Tile,
                 new Rectangle(insideRect.X + insideRect.Width - this.m_backgroundImagePadding.Right, insideRect.Y, this.m_backgroundImagePadding.Right, this.m_backgroundImagePadding.Top));

            this.m_bottomLeftBrush = new TextureBrush(image, WrapMode.Tile,
                 new Rectangle(insideRect.X, insideRect.Y + insideRect.Height - this.m_backgroundImagePadding.Bottom, this.m_backgroundImagePadding.Left, this.m_backgroundImagePadding.Bottom));

            this.m_bottomRightBrush = new TextureBrush(image, WrapMode.Tile,
                 new Rectangle(insideRect.X + insideRect.Width - this.m_backgroundImagePadding.Right, insideRect.Y + insideRect.Height - this.m_backgroundImagePadding.Bottom, this.m_backgroundImagePadding.Right, this.m_backgroundImagePadding.Bottom));
        }
    }

    public bool IsBuffered()
    {
        return this.m_context != null;
    }

    /// <summary>
    /// Enabling is ignored while a context already exists. Disabling drops the context reference
    /// and disposes the buffer.
    /// </summary>
    public void SetBuffered(bool enabled)
    {
        if (enabled)
        {
            if (this.m_context == null)
            {
                // BufferedGraphicsManager.Current is the application-wide context, so it is only
                // dereferenced here, never disposed.
                this.m_context = BufferedGraphicsManager.Current;
                // Setting the maximum one pixel above the control size keeps a full-client buffer
                // within the context's limit, so the context reuses its buffer instead of making a
                // temporary one.
                this.m_context.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
                using (Graphics target = this.CreateGraphics())
                    this.m_buffer = this.m_context.Allocate(target, new Rectangle(0, 0, this.Width, this.Height));
            }
        }
        else
        {
            this.m_context = null;

            if (this.m_buffer != null)
            {
                this.m_buffer.Dispose();
                this.m_buffer = null;
            }
        }
    }

    /// <summary>
    /// Does the same work as SetBuffered(false).
    /// </summary>
    private void Application_ApplicationExit(object sender, EventArgs e)
    {
        this.m_context = null;
        if (this.m_buffer != null)
        {
            this.m_buffer.Dispose();
            this.m_buffer = null;
        }
    }

    /// <summary>
    /// The old buffer no longer matches the client size, so it is freed and a new one is allocated
    /// for the new size.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        if (this.m_context != null)
        {
            // Any exception is swallowed. m_buffer may then stay null, and OnPaint draws directly
            // instead.
            try
            {
                this.m_context.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
                if (this.m_buffer != null)
                {
                    this.m_buffer.Dispose();
                    this.m_buffer = null;
                }
                // A zero width or height leaves m_buffer null, and painting falls back to the
                // screen Graphics.
                if (this.Width > 0 && this.Height > 0)
                {
                    using (Graphics target = this.CreateGraphics())
                        this.m_buffer = this.m_context.Allocate(target, new Rectangle(0, 0, this.Width, this.Height));
                }
            }
            catch { }
        }
        base.OnResize(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        // The designer gets only the fill and outline. Background and frame images are drawn at
        // run time only.
        if (this.DesignMode)
        {
            Rectangle rect = this.ClientRectangle;
            rect.X += this.Margin.Left;
            rect.Y += this.Margin.Top;
            // The extra 1 keeps the outline inside the margin, because DrawRectangle covers
            // Width+1 pixels.
            rect.Width -= (this.Margin.Left + this.Margin.Right + 1);
            rect.Height -= (this.Margin.Top + this.Margin.Bottom + 1);
            if (this.GetFillColor() != Color.Transparent)
            {
                e.Graphics.FillRectangle(new SolidBrush(this.GetFillColor()), rect);
            }
            if (this.GetBorderColor() != Color.Transparent)
            {
                // Draw border
                e.Graphics.DrawRectangle(new Pen(this.GetBorderColor()), rect);
            }
        }
        else
        {
            // A collapsed panel paints nothing.
            if (this.Width > 0 && this.Height > 0)
            {
                // Render buffered graphics
                if (this.m_buffer != null)
                {
                    // Every paint redraws the whole panel into the buffer and then copies it out,
                    // whatever the invalid region.
                    this.OnPaint(this.m_buffer.Graphics);
                    this.m_buffer.Render(e.Graphics);
                }
                else
                    this.OnPaint(e.Graphics);
            }
        }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        base.OnPaintBackground(e);
    }

    /// <summary>
    /// Layers are drawn in order: fill, background, edges, corners, outline. Each later layer
    /// overlays the ones before it.
    /// </summary>
    private void OnPaint(Graphics graphics)
    {
        // Example: a 200x100 panel with a Margin of 3 gives rect (3,3,193,93). The outline then
        // spans pixels 3 through 196 and leaves the last three columns clear.
        Rectangle rect = this.ClientRectangle;
        rect.X += this.Margin.Left;
        rect.Y += this.Margin.Top;
        rect.Width -= (this.Margin.Left + this.Margin.Right + 1);
        rect.Height -= (this.Margin.Top + this.Margin.Bottom + 1);

        if (this.GetFillColor() != Color.Transparent)
            graphics.FillRectangle(new SolidBrush(this.GetFillColor()), rect);

        // Background image
        if (this.m_backgroundBrush != null)
            graphics.FillRectangle(this.m_backgroundBrush, rect);

        Rectangle destination;
        // Edges are scaled to their destination, and the Tile wrap mode governs how pixels beyond
        // the slice border are sampled.
        ImageAttributes attributes = new ImageAttributes();
        attributes.SetWrapMode(WrapMode.Tile);

        // Brush stretches down...
        if (this.m_leftBrush != null)
        {
            // The left edge runs between the two left corners. With Height 100, top and bottom
            // offsets of 10 and a Margin of 3, it starts at y 13 and is 74 tall, ending at 87,
            // where the bottom-left corner starts.
            destination = new Rectangle(this.Margin.Left, this.m_backgroundImagePadding.Top + this.Margin.Top,
                this.m_backgroundImagePadding.Left, this.Height - this.m_backgroundImagePadding.Bottom - this.m_backgroundImagePadding.Top - this.Margin.Top - this.Margin.Bottom);
            using (Image image = this.m_leftBrush.Image)
                graphics.DrawImage(image, destination, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
        }

        if (this.m_rightBrush != null)
        {
            destination = new Rectangle(this.Width - this.m_backgroundImagePadding.Right - this.Margin.Right, this.m_backgroundImagePadding.Top + this.Margin.Top,
                this.m_backgroundImagePadding.Right, this.Height - this.m_backgroundImagePadding.Bottom - this.m_backgroundImagePadding.Top - this.Margin.Top - this.Margin.Bottom);
            using (Image image = this.m_rightBrush.Image)
                graphics.DrawImage(image, destination, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
        }

        if (this.m_topBrush != null)
        {
            destination = new Rectangle(this.m_backgroundImagePadding.Left + this.Margin.Left, this.Margin.Top,
                this.Width - this.m_backgroundImagePadding.Right - this.m_backgroundImagePadding.Left - this.Margin.Right - this.Margin.Left, this.m_backgroundImagePadding.Top);
            using (Image image = this.m_topBrush.Image)
                graphics.DrawImage(image, destination, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
        }

        // Bottom of client rect
        if (this.m_bottomBrush != null)
        {
            // Unlike rect, edge and corner positions use the full Width and Height without the
            // 1-pixel outline adjustment.
            destination = new Rectangle(this.m_backgroundImagePadding.Left + this.Margin.Left, this.Height - this.m_backgroundImagePadding.Bottom - this.Margin.Bottom,
                this.Width - this.m_backgroundImagePadding.Right - this.m_backgroundImagePadding.Left - this.Margin.Right - this.Margin.Left, this.m_backgroundImagePadding.Bottom);
            using (Image image = this.m_bottomBrush.Image)
                graphics.DrawImage(image, destination, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
        }

        // Corners are drawn at the slice's own size, unscaled, after the edges, so they cover the
        // edge ends.
        if (this.m_topLeftBrush != null)
            using (Image image = this.m_topLeftBrush.Image)
                graphics.DrawImage(image, new Rectangle(new Point(this.Margin.Left, this.Margin.Top), image.Size),
                    new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);

        if (this.m_topRightBrush != null)
            using (Image image = this.m_topRightBrush.Image)
                graphics.DrawImage(image, new Rectangle(new Point(this.Width - this.m_backgroundImagePadding.Right - this.Margin.Right, this.Margin.Top),
                     image.Size), new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);

        if (this.m_bottomLeftBrush != null)
            using (Image image = this.m_bottomLeftBrush.Image)
                graphics.DrawImage(image, new Rectangle(new Point(this.Margin.Left, this.Height - this.m_backgroundImagePadding.Bottom - this.Margin.Bottom),
                     image.Size), new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);

        if (this.m_bottomRightBrush != null)
            using (Image image = this.m_bottomRightBrush.Image)
                graphics.DrawImage(image, new Rectangle(new Point(this.Width - this.m_backgroundImagePadding.Right - this.Margin.Right, this.Height
                    - this.m_backgroundImagePadding.Bottom - this.Margin.Bottom), image.Size), new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);

        // Draw border
        if (this.GetBorderColor() != Color.Transparent)
        {
            // The outline comes last so it sits over the images.
            graphics.DrawRectangle(new Pen(this.GetBorderColor()), rect);
        }
    }

    /// <summary>
    /// Draws the image at (x, y) at its own size.
    /// </summary>
    private void DrawImage(Graphics g, Image i, int x, int y)
    {
        this.DrawImage(g, i, x, y, i.Width, i.Height);
    }

    /// <summary>
    /// The source and destination sizes match, so the top-left width-by-height part of the image is
    /// copied without scaling.
    /// </summary>
    private void DrawImage(Graphics g, Image i, int x, int y, int width, int height)
    {
        g.DrawImage(i, new Rectangle(x, y, width, height), 0, 0, width, height, GraphicsUnit.Pixel);
    }
}
