/*
 * Holds a bitmap strip of equal-sized cells and draws one cell, or part of one, into a rectangle
 * with a chosen alignment. The instance owns its bitmap: SetBitmap disposes the one it replaces
 * and Dispose releases the current one. DrawAligned works out where to draw and which part of the
 * cell to take, then DrawTile offsets that region by the cell index, down the strip when
 * IsTransparent is true and across it otherwise.
 */
using System;
using System.Drawing;

public sealed class ImageTile : IDisposable
{
    // Private data
    private Bitmap image;
    /// <summary>
    /// Size of one cell, and the default source region when DrawAligned gets an empty clip.
    /// </summary>
    private Size cellSize;
    /// <summary>
    /// True means cells are stacked top to bottom; it is read through IsTransparent.
    /// </summary>
    private bool vertical;

    // Private methods
    private void DrawTile(Graphics graphic,
                 int item,
                 Rectangle dest,
                 Rectangle source)
    {
        // For item 2 with 16 by 16 cells, the source moves 32 pixels down when stacked, otherwise
        // 32 pixels right.
        Rectangle sourceRect;

        // Get source rectangle
        if (IsTransparent())
            sourceRect = new Rectangle(source.Left, item * GetTileSize().Height + source.Top, source.Width, source.Height);
        else
            sourceRect = new Rectangle(item * GetTileSize().Width + source.Left, source.Top, source.Width, source.Height);

        // Draw requested portion
        if (image != null)
            graphic.DrawImage(image, dest, sourceRect, GraphicsUnit.Pixel);
    }

    public Bitmap GetBitmap()
    {
        return image;
    }

    /// <summary>
    /// Passing the bitmap already held does nothing, so it is not disposed while still in use.
    /// </summary>
    public void SetBitmap(Bitmap value)
    {
        // Always release existing
        if (value != image)
        {
            if (image != null)
                image.Dispose();

            // Remember details
            image = value;
        }
    }

    public Size GetTileSize()
    {
        return cellSize;
    }

    public void SetTileSize(Size value)
    {
        cellSize = value;
    }

    public bool IsTransparent()
    {
        return vertical;
    }

    public void SetTransparent(bool value)
    {
        vertical = value;
    }

    // Finds a manifest resource and returns it, or null
    public static Bitmap LoadBitmap(string assemblyName, string resourceName)
    {
        // Cannot pass empty names
        if (string.IsNullOrEmpty(resourceName)) return null;

        Bitmap bitmap = null;

        // The resource name is assemblyName, a string from StringTable, then resourceName. The
        // image is copied into a new Bitmap before the stream is closed, and a missing resource
        // gives a null result.
        using (System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName + StringTable.Get(1491421952) + resourceName))
            if (stream != null)
                using (Image loaded = Image.FromStream(stream)) bitmap = new Bitmap(loaded);

        return bitmap;
    }

    public static ImageTile CreateTile(bool vertical, Size cellSize, string assemblyName, string resourceName)
    {
        ImageTile imageInfo = new ImageTile();

        using (System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName + StringTable.Get(1491421952) + resourceName))
        {
            imageInfo.SetTransparent(vertical);
            imageInfo.SetTileSize(cellSize);
            using (Image loaded = Image.FromStream(stream)) imageInfo.SetBitmap(new Bitmap(loaded));
            return imageInfo;
        }
    }

    public void Dispose()
    {
        if (this.image != null)
        {
            this.image.Dispose();
            this.image = null;
        }
    }

    /// <summary>
    /// Stretch leaves dest as it is on that axis, so DrawImage scales the clip to fit; Near, Center
    /// and Far size the drawing to the clip and place it inside dest.
    /// </summary>
    public void DrawAligned(Graphics graphic,
                        int item,
                        Rectangle dest,
                        Rectangle clip,
                        AlignmentMode horizontalAlign,
                        AlignmentMode verticalAlign)
    {
        // Use whole cell if nothing specified
        if (clip.IsEmpty)
            clip = new Rectangle(0, 0, cellSize.Width, cellSize.Height);

        // Still empty means the cell size is zero, so there is nothing to draw.
        if (clip.IsEmpty)
            return;

        // Buld draw location and size
        Rectangle drawAt = dest;

        if (verticalAlign != AlignmentMode.Stretch)
        {
            bool setSize = true;

            switch (verticalAlign)
            {
                case AlignmentMode.Near:
                    drawAt.Height = clip.Height;
                    break;
                case AlignmentMode.Center:
                    drawAt.Y += (drawAt.Height - clip.Height) / 2;
                    drawAt.Height = clip.Height;
                    break;
                case AlignmentMode.Far:
                    drawAt.Y = drawAt.Bottom - clip.Height;
                    break;
                default:
                    setSize = false;
                    break;
            }

            if (setSize)
            {
                // If clipping to dest cuts the drawing, the source is shifted and shortened by the
                // same amount. For example, with dest height 10 and clip height 16, Center gives Y
                // offset -3; after the intersect, Y moves down 3 and height is 10, so clip.Y grows
                // by 3 and the middle 10 rows are drawn.
                Rectangle oldRect = drawAt;
                drawAt.Intersect(dest);

                // If still got space then trim edge of image too
                if ((drawAt.Height > 0) && (drawAt.Height != clip.Height))
                {
                    clip.Y += drawAt.Y - oldRect.Y;
                    clip.Height = Math.Min(drawAt.Height, clip.Height);
                }
            }
        }

        if (horizontalAlign != AlignmentMode.Stretch)
        {
            bool setSize = true;

            switch (horizontalAlign)
            {
                case AlignmentMode.Near:
                    drawAt.Width = clip.Width;
                    break;
                case AlignmentMode.Center:
                    drawAt.X += (drawAt.Width - clip.Width) / 2;
                    drawAt.Width = clip.Width;
                    break;
                case AlignmentMode.Far:
                    drawAt.X = drawAt.Right - clip.Width;
                    drawAt.Width = clip.Width;
                    break;
                default:
                    setSize = false;
                    break;
            }

            if (setSize)
            {
                // This is the same trimming as on the vertical axis, applied to X and Width.
                Rectangle oldRect = drawAt;
                drawAt.Intersect(dest);

                // If still got space then trim edge of image too
                if ((drawAt.Width > 0) && (drawAt.Width != clip.Width))
                {
                    clip.X += drawAt.X - oldRect.X;
                    clip.Width = Math.Min(drawAt.Width, clip.Width);
                }
            }
        }

        // Still got something to draw?
        if (!clip.IsEmpty && !drawAt.IsEmpty)
            DrawTile(graphic, item, drawAt, clip);
    }
}
