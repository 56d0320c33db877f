/*
 * Builds a skin from an embedded XML resource and paints a form's non-client area with it.
 * LoadFromResource reads colors, paddings, rectangles and bitmaps into the fields and builds the
 * border renderers and caption button image tiles; getter methods expose most values, and only the
 * two text colors have setters. PaintNonClient draws the caption bar, the icon, each caption
 * button, the caption text and finally the rest of the frame. ApplyRegion separately cuts the form
 * to a rounded rectangle. Only LoadFromResource sets the renderers, so painting needs a skin that
 * it returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

public sealed class FormSkin
{
    protected String SkinTitle;
    protected Color ActiveTextColorValue, InactiveTextColorValue;
    protected Padding CaptionPaddingValue;
    protected Color FrameColorValue;
    protected Bitmap FrameBitmapValue;
    protected Padding ContentPaddingValue;
    protected Padding BorderPaddingValue;
    protected Color PanelColorValue;
    protected Bitmap PanelBitmapValue;
    protected Color SecondaryPanelColorValue;
    protected Bitmap SecondaryPanelBitmapValue;
    protected Rectangle SecondaryPanelBoundsValue;
    protected Color TertiaryColorValue;
    protected Bitmap TertiaryBitmapValue;
    protected Rectangle TertiaryBoundsValue;
    protected Padding TertiaryPaddingValue;
    protected Color MenuItemColorAValue, MenuItemColorBValue;
    protected Bitmap MenuItemBitmapValue;
    protected Color HoverColorAValue, HoverColorBValue;
    protected Bitmap HoverBitmapValue;
    protected Color PressedColorAValue, PressedColorBValue;
    protected Bitmap PressedBitmapValue;
    protected Color DisabledColorAValue, DisabledColorBValue, DisabledColorCValue;
    protected Bitmap DisabledBitmapValue;
    protected Color CheckedColorAValue, CheckedColorBValue;
    protected Bitmap CheckedBitmapValue;
    /// <summary>
    /// PaintNonClient uses FrameRenderer for the caption bar and BackgroundRenderer for the rest of
    /// the frame. It uses ItemRenderer or ActiveItemRenderer, picked by the small-caption flag,
    /// behind pressed or hot buttons.
    /// </summary>
    protected BorderRenderer FrameRenderer, BackgroundRenderer, ItemRenderer, ActiveItemRenderer;
    /// <summary>
    /// The Hover set is read from a second XML block, and PaintNonClient draws it in place of the
    /// plain set when the context reports a small caption; hover state itself is chosen through the
    /// image index.
    /// </summary>
    protected ImageTile CloseImage, CloseHoverImage, MaximizeImage, MaximizeHoverImage, RestoreImage, RestoreHoverImage, MinimizeImage, MinimizeHoverImage;

    public String SkinName()
    {
        return this.SkinTitle;
    }

    public Color ActiveTextColor()
    {
        return this.ActiveTextColorValue;
    }

    /// <summary>
    /// The two text colors are the only values that can change after loading; LoadFromResource sets
    /// every other field once.
    /// </summary>
    public void ActiveTextColor(Color value)
    {
        this.ActiveTextColorValue = value;
    }

    public Color InactiveTextColor()
    {
        return this.InactiveTextColorValue;
    }

    public void InactiveTextColor(Color value)
    {
        this.InactiveTextColorValue = value;
    }

    public Padding CaptionPadding()
    {
        return this.CaptionPaddingValue;
    }

    public Color FrameColor()
    {
        return this.FrameColorValue;
    }

    public Bitmap FrameBitmap()
    {
        return this.FrameBitmapValue;
    }

    public Padding ContentPadding()
    {
        return this.ContentPaddingValue;
    }

    public Padding BorderPadding()
    {
        return this.BorderPaddingValue;
    }

    public Color PanelColor()
    {
        return this.PanelColorValue;
    }

    public Bitmap PanelBitmap()
    {
        return this.PanelBitmapValue;
    }

    public Color SecondaryPanelColor()
    {
        return this.SecondaryPanelColorValue;
    }

    public Bitmap SecondaryPanelBitmap()
    {
        return this.SecondaryPanelBitmapValue;
    }

    public Rectangle SecondaryPanelBounds()
    {
        return this.SecondaryPanelBoundsValue;
    }

    public Color TertiaryColor()
    {
        return this.TertiaryColorValue;
    }

    public Bitmap TertiaryBitmap()
    {
        return this.TertiaryBitmapValue;
    }

    public Rectangle TertiaryBounds()
    {
        return this.TertiaryBoundsValue;
    }

    public Padding TertiaryPadding()
    {
        return this.TertiaryPaddingValue;
    }

    public Color MenuItemColorA()
    {
        return this.MenuItemColorAValue;
    }

    public Color MenuItemColorB()
    {
        return this.MenuItemColorBValue;
    }

    public Bitmap MenuItemBitmap()
    {
        return this.MenuItemBitmapValue;
    }

    public Color HoverColorA()
    {
        return this.HoverColorAValue;
    }

    public Color HoverColorB()
    {
        return this.HoverColorBValue;
    }

    public Bitmap HoverBitmap()
    {
        return this.HoverBitmapValue;
    }

    public Color PressedColorA()
    {
        return this.PressedColorAValue;
    }

    public Color PressedColorB()
    {
        return this.PressedColorBValue;
    }

    public Bitmap PressedBitmap()
    {
        return this.PressedBitmapValue;
    }

    public Color DisabledColorA()
    {
        return this.DisabledColorAValue;
    }

    public Color DisabledColorB()
    {
        return this.DisabledColorBValue;
    }

    public Color DisabledColorC()
    {
        return this.DisabledColorCValue;
    }

    public Bitmap DisabledBitmap()
    {
        return this.DisabledBitmapValue;
    }

    public Color CheckedColorA()
    {
        return this.CheckedColorAValue;
    }

    public Color CheckedColorB()
    {
        return this.CheckedColorBValue;
    }

    public Bitmap CheckedBitmap()
    {
        return this.CheckedBitmapValue;
    }

    /// <summary>
    /// Returns null when the assembly has no manifest resource named name plus a fixed suffix, or
    /// when that resource's stream is null. Once the document has loaded, every element read below
    /// must exist: the XmlNode indexer returns null for a missing child, and the access that
    /// follows then throws NullReferenceException. The name becomes SkinName and is passed to every
    /// bitmap, tile and renderer load.
    /// </summary>
    public static FormSkin LoadFromResource(String name)
    {
        FormSkin skin = null;

        List<String> resourceNames = new List<String>(Assembly.GetExecutingAssembly().GetManifestResourceNames());

        // Checking the list first lets an unknown name fall straight through to the null return.
        if (resourceNames.Contains(name + StringTable.Get(1491411183)))
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name + StringTable.Get(1491411183)))
            {
                if (stream != null)
                {
                    XmlDocument document = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities that the
                    // document refers to.
                    document.XmlResolver = null;
                    document.Load(stream);

                    skin = new FormSkin
                    {
                        SkinTitle = name,
                    };

                    // The root has three sections, read in turn as background, initialized and
                    // uninitialized. Inside each section, sibling blocks with their own scope
                    // reuse the local name node for one child element.
                    XmlElement root = document.DocumentElement;

                    XmlNode background = root[StringTable.Get(1491410975)];
                    {
                        XmlNode node = background[StringTable.Get(1491409087)];
                        skin.CaptionPaddingValue = ValueParser.ParsePadding(node[StringTable.Get(1491410948)].InnerText);
                        skin.FrameColorValue = ValueParser.ParseColor(node[StringTable.Get(1491410998)].InnerText);
                        // The bitmap's file name is the element's text, loaded under the skin
                        // name.
                        skin.FrameBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                    }

                    {
                        XmlNode node = background[StringTable.Get(1491410990)];
                        skin.ActiveTextColorValue = ValueParser.ParseColor(node[StringTable.Get(1491411024)].InnerText);
                        skin.InactiveTextColorValue = ValueParser.ParseColor(node[StringTable.Get(1491411017)].InnerText);
                        // The same child supplies both text colors and the frame renderer, which
                        // receives the whole node as well as an image name.
                        skin.FrameRenderer = BorderRenderer.FromXml(node, name, node[StringTable.Get(1491411002)].InnerText);
                    }

                    {
                        XmlNode node = background[StringTable.Get(1491411040)];
                        skin.BackgroundRenderer = BorderRenderer.FromXml(node, name, node[StringTable.Get(1491411002)].InnerText);
                    }

                    {
                        // One tile size read here applies to all four button images of this set,
                        // and the same child also yields ItemRenderer.
                        XmlNode node = background[StringTable.Get(1491411347)];
                        Size tileSize = ValueParser.ParseSize(node[StringTable.Get(1491411328)].InnerText);
                        skin.CloseImage = ImageTile.CreateTile(true, tileSize, name, node[StringTable.Get(1491411377)].InnerText);
                        skin.MaximizeImage = ImageTile.CreateTile(true, tileSize, name, node[StringTable.Get(1491411360)].InnerText);
                        skin.RestoreImage = ImageTile.CreateTile(true, tileSize, name, node[StringTable.Get(1491411421)].InnerText);
                        skin.MinimizeImage = ImageTile.CreateTile(true, tileSize, name, node[StringTable.Get(1491411406)].InnerText);
                        skin.ItemRenderer = BorderRenderer.FromXml(node, name, node[StringTable.Get(1491411455)].InnerText);
                    }


                    {
                        // This block repeats the previous one with the same element names, filling
                        // the Hover tiles and ActiveItemRenderer.
                        XmlNode node = background[StringTable.Get(1491411437)];
                        Size tileSize = ValueParser.ParseSize(node[StringTable.Get(1491411328)].InnerText);
                        skin.CloseHoverImage = ImageTile.CreateTile(true, tileSize, name, node[StringTable.Get(1491411377)].InnerText);
                        skin.MaximizeHoverImage = ImageTile.CreateTile(true, tileSize, name, node[StringTable.Get(1491411360)].InnerText);
                        skin.RestoreHoverImage = ImageTile.CreateTile(true, tileSize, name, node[StringTable.Get(1491411421)].InnerText);
                        skin.MinimizeHoverImage = ImageTile.CreateTile(true, tileSize, name, node[StringTable.Get(1491411406)].InnerText);
                        skin.ActiveItemRenderer = BorderRenderer.FromXml(node, name, node[StringTable.Get(1491411455)].InnerText);
                    }


                    // This section reuses element names from the background section but maps them
                    // to the content and border paddings and to the main panel color and bitmap.
                    XmlNode initialized = root[StringTable.Get(1491411227)];
                    {
                        XmlNode node = initialized[StringTable.Get(1491409087)];
                        skin.ContentPaddingValue = ValueParser.ParsePadding(node[StringTable.Get(1491410948)].InnerText);
                        skin.BorderPaddingValue = ValueParser.ParsePadding(node[StringTable.Get(1491411215)].InnerText);
                        skin.PanelColorValue = ValueParser.ParseColor(node[StringTable.Get(1491410998)].InnerText);
                        skin.PanelBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                    }

                    {
                        // The secondary and tertiary panels add a bounds rectangle to their color
                        // and bitmap; only the tertiary panel also has its own padding.
                        XmlNode node = initialized[StringTable.Get(1491411250)];
                        skin.SecondaryPanelColorValue = ValueParser.ParseColor(node[StringTable.Get(1491410998)].InnerText);
                        skin.SecondaryPanelBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                        skin.SecondaryPanelBoundsValue = ValueParser.ParseRectangle(node[StringTable.Get(1491411233)].InnerText);
                    }

                    {
                        XmlNode node = initialized[StringTable.Get(1491411040)];
                        skin.TertiaryColorValue = ValueParser.ParseColor(node[StringTable.Get(1491410998)].InnerText);
                        skin.TertiaryBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                        skin.TertiaryBoundsValue = ValueParser.ParseRectangle(node[StringTable.Get(1491411233)].InnerText);
                        skin.TertiaryPaddingValue = ValueParser.ParsePadding(node[StringTable.Get(1491411731)].InnerText);
                    }

                    // Each state block here reads colors A and B under the same two element names
                    // plus a bitmap, so the menu item, hover, pressed, disabled and checked looks
                    // are all read the same way; only the disabled block adds a third color.
                    XmlNode uninitialized = root[StringTable.Get(1491411292)];
                    {
                        XmlNode node = uninitialized[StringTable.Get(1491411276)];
                        skin.MenuItemColorAValue = ValueParser.ParseColor(node[StringTable.Get(1491411313)].InnerText);
                        skin.MenuItemColorBValue = ValueParser.ParseColor(node[StringTable.Get(1491411300)].InnerText);
                        skin.MenuItemBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                    }

                    {
                        XmlNode node = uninitialized[StringTable.Get(1491414679)];
                        skin.HoverColorAValue = ValueParser.ParseColor(node[StringTable.Get(1491411313)].InnerText);
                        skin.HoverColorBValue = ValueParser.ParseColor(node[StringTable.Get(1491411300)].InnerText);
                        skin.HoverBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                    }

                    {
                        XmlNode node = uninitialized[StringTable.Get(1491414681)];
                        skin.PressedColorAValue = ValueParser.ParseColor(node[StringTable.Get(1491411313)].InnerText);
                        skin.PressedColorBValue = ValueParser.ParseColor(node[StringTable.Get(1491411300)].InnerText);
                        skin.PressedBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                    }

                    {
                        XmlNode node = uninitialized[StringTable.Get(1491414710)];
                        skin.DisabledColorAValue = ValueParser.ParseColor(node[StringTable.Get(1491411313)].InnerText);
                        skin.DisabledColorBValue = ValueParser.ParseColor(node[StringTable.Get(1491411300)].InnerText);
                        skin.DisabledColorCValue = ValueParser.ParseColor(node[StringTable.Get(1491414712)].InnerText);
                        skin.DisabledBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                    }

                    {
                        XmlNode node = uninitialized[StringTable.Get(1491414699)];
                        skin.CheckedColorAValue = ValueParser.ParseColor(node[StringTable.Get(1491411313)].InnerText);
                        skin.CheckedColorBValue = ValueParser.ParseColor(node[StringTable.Get(1491411300)].InnerText);
                        skin.CheckedBitmapValue = ImageTile.LoadBitmap(name, node[StringTable.Get(1491411002)].InnerText);
                    }
                }
            }
        }

        // skin stays null unless the resource was found and its stream opened.
        return skin;
    }

    /// <summary>
    /// Maps an item's flags to an image tile index and a background renderer index, where -1 means
    /// no background. An unchecked item gets image 4 and no background. For a checked item, pressed
    /// wins over hot. In an active window a pressed item gets image 2 and background 1, a hot item
    /// gets image 1 and background 0, and an idle item gets image 0 and no background. In an
    /// inactive window the image is 3, but the background still follows pressed or hot.
    /// </summary>
    private static void GetItemStates(PaintItem item, bool active, out Int32 imageIndex, out Int32 backgroundIndex)
    {
        if (!item.IsChecked())
        {
            backgroundIndex = -1;
            imageIndex = 4;
        }
        else
        {
            if (item.IsPressed())
            {
                imageIndex = active ? 2 : 3;
                backgroundIndex = 1;
            }
            else if (item.IsHot())
            {
                imageIndex = active ? 1 : 3;
                backgroundIndex = 0;
            }
            else
            {
                imageIndex = active ? 0 : 3;
                backgroundIndex = -1;
            }
        }
    }

    /// <summary>
    /// Does nothing for a null form. Otherwise it builds a round-rectangle region one pixel larger
    /// than size in each direction, with 9 by 9 corner ellipses. That region replaces form.Region
    /// rather than being combined with it.
    /// </summary>
    public void ApplyRegion(Form form, Size size)
    {
        if (form == null)
        {
            return;
        }
        Size cornerSize = new Size(9, 9);
        IntPtr ptr = NativeMethods2.CreateRoundRectRgn(0, 0, size.Width + 1, size.Height + 1, cornerSize.Width, cornerSize.Height);
        Region region = Region.FromHrgn(ptr);
        form.Region = region;
        region.ReleaseHrgn(ptr);
    }

    /// <summary>
    /// Returns false only for a null form, and true after painting in every other case. The order
    /// matters: the caption bar is drawn first, then the icon, buttons and text on top of it, and
    /// last the frame with the bar clipped out.
    /// </summary>
    public Boolean PaintNonClient(Form form, FramePaintContext context)
    {
        if (form == null)
        {
            return false;
        }

        Boolean isMaximized = form.WindowState == FormWindowState.Maximized;
        Boolean isMinimized = form.WindowState == FormWindowState.Minimized;

        Rectangle bounds = context.Bounds();
        // Only the size of context.Bounds() is kept; the origin moves to 0,0 so that the
        // rectangles below start at the window's corner.
        bounds.Location = Point.Empty;
        Rectangle bar = bounds;

        Size borderSize = context.BorderSize();
        // The bar spans the full width and covers the top border plus the caption; for example, a
        // border height of 4 and a caption height of 24 give a 28-pixel bar.
        bar.Height = borderSize.Height + context.CaptionHeight();

        Rectangle caption = bar;
        Rectangle target = bar;
        // target is the bar minus the side borders and the top border, and it is where the icon is
        // placed.
        target.Inflate(-borderSize.Width, 0);
        target.Y += borderSize.Height;
        target.Height -= borderSize.Height;

        Boolean active = context.IsActive();

        // Index 0 selects the active look and 1 the inactive look, here and for
        // BackgroundRenderer.
        FrameRenderer.Draw(context.GetGraphics(), bar, active ? 0 : 1);

        if (context.ShowIcon() && form.Icon != null)
        {
            target.Size = context.IconSize();
            Icon icon = new Icon(form.Icon, context.IconSize());
            // The icon is centered vertically in the bar, then moved 5 pixels right and 2 up: with
            // a 28-pixel bar and a 16-pixel icon, Y becomes (28 - 16) / 2 = 6 and then 4.
            target.Y = bar.Y + (bar.Height - target.Height)/2;
            target.X += 5;
            target.Y -= 2;
            context.GetGraphics().DrawIcon(icon, target);
            // Caption text starts 5 pixels past the icon's right edge; without an icon it starts
            // at the bar's left edge.
            caption.X = target.Right + 5;
            target.Width -= target.Right;
        }

        BorderRenderer renderer;
        {
            Int32 imageIndex;
            Int32 backgroundIndex;
            {
                ImageTile image;

                foreach (PaintItem item in context.Items())
                {
                    // With a small caption every item uses ActiveItemRenderer and the Hover tiles;
                    // otherwise it uses ItemRenderer and the plain tiles.
                    renderer = context.IsSmallCaption() ? this.ActiveItemRenderer : this.ItemRenderer;
                    GetItemStates(item, context.IsActive(), out imageIndex, out backgroundIndex);
                    switch (item.ButtonKind())
                    {
                        case NativeMethods2.CaptionButtonKind.PART_BUTTON_HIDE:
                            image = context.IsSmallCaption() ? this.CloseHoverImage : this.CloseImage;
                            break;
                        case NativeMethods2.CaptionButtonKind.PART_BUTTON_MAXIMIZE:
                            if (isMaximized)
                            {
                                image = context.IsSmallCaption() ? this.MaximizeHoverImage : this.MaximizeImage;
                            }
                            else
                            {
                                image = context.IsSmallCaption() ? this.RestoreHoverImage : this.RestoreImage;
                            }
                            break;
                        case NativeMethods2.CaptionButtonKind.PART_BUTTON_MINIMIZE:
                            if (isMinimized)
                            {
                                image = context.IsSmallCaption() ? this.MaximizeHoverImage : this.MaximizeImage;
                            }
                            else
                            {
                                image = context.IsSmallCaption() ? this.MinimizeHoverImage : this.MinimizeImage;
                            }
                            break;
                        // Items of any other kind are skipped entirely: nothing is drawn for them
                        // and the caption keeps their width.
                        default: continue;
                    }

                    // A negative index leaves the button's background as the caption bar drew it.
                    if (backgroundIndex >= 0)
                    {
                        renderer.Draw(context.GetGraphics(), item.Bounds(), backgroundIndex);
                    }
                    {
                        Rectangle imageBounds = item.Bounds();
                        imageBounds.Y += -1;

                        if (imageIndex >= 0)
                        {
                            image.DrawAligned(context.GetGraphics(), imageIndex, imageBounds, Rectangle.Empty, AlignmentMode.normal,
                                AlignmentMode.normal);
                        }
                    }

                    // Each drawn button takes its width off the caption rectangle's right end, so
                    // the text and its ellipsis stop short of the buttons.
                    caption.Width -= item.Bounds().Width;
                }
            }
        }

        {
            // Text is drawn only when there is some and the remaining caption rectangle is not
            // empty.
            if (!String.IsNullOrEmpty(context.Text()) && !caption.IsEmpty)
            {
                caption.Y -= 2;
                // EndEllipsis trims text that does not fit, and PreserveGraphicsClipping keeps
                // TextRenderer within the clip already set on the graphics.
                TextFormatFlags flags = TextFormatFlags.EndEllipsis
                    | TextFormatFlags.VerticalCenter
                    | TextFormatFlags.PreserveGraphicsClipping;
                if (context.CenterCaption())
                {
                    flags |= TextFormatFlags.HorizontalCenter;
                }
                Font font = context.IsSmallCaption() ? SystemFonts.SmallCaptionFont : SystemFonts.CaptionFont;
                TextRenderer.DrawText(context.GetGraphics(), context.Text(), font, caption,
                    context.IsActive() ? this.ActiveTextColorValue : this.InactiveTextColorValue, flags);
            }
        }

        {
            {
                Region clip = context.GetGraphics().Clip;
                // Excluding the bar from the clip keeps the frame drawing from covering the
                // caption just painted. ResetClip then clears clipping altogether instead of
                // restoring the clip that was there before.
                clip.Exclude(bar);
                context.GetGraphics().Clip = clip;
                BackgroundRenderer.DrawFrame(context.GetGraphics(), bounds, context.IsActive() ? 0 : 1);
                context.GetGraphics().ResetClip();
            }

            return true;
        }
    }
}
