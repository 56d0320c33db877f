/*
 * A user control that draws a pad from a start image and repeated middle images, splits it into
 * rectangular hit zones, and tells registered handlers which zone the mouse pressed and when it
 * was released. Callers first supply images through the setters, then call RebuildLayout. That
 * method uses the margins, ColumnWidth, RowHeight and the joystick settings (machine type, axis
 * count) to build the BackgroundImage bitmap and every zone rectangle. MouseDown passes the
 * pointer to HitTestZone over those rectangles and raises the result through ButtonPressed. Paint
 * only adds axis labels on top of the bitmap. The zone rectangles and CurrentZone are the state
 * the layout, hit-test and mouse handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CncMachine;

public partial class JoystickPad : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Multicast delegate that holds the subscribers added through AddZoneHandler; it is null while
    /// nobody is subscribed, and both mouse handlers then skip building event arguments.
    /// </summary>
    private ViewChangedHandler ButtonPressed;

    /// <summary>
    /// Width in pixels of the background bitmap, recomputed by RebuildLayout as two left margins
    /// plus a column count times ColumnWidth; it is a float because a three-axis layout uses 3.5
    /// columns.
    /// </summary>
    protected float imgWidth;
    /// <summary>
    /// Height of the background bitmap: two top margins plus two rows, so 10 + 10 + 2 * 100 = 220
    /// for a RowHeight of 100.
    /// </summary>
    protected float ControlHeight;

    /// <summary>
    /// Pixel width of one pad column; every zone offset is a multiple of half of it, so a value of
    /// zero leaves all zones empty.
    /// </summary>
    protected int ColumnWidth;
    /// <summary>
    /// Pixel height of one pad row; the pad is always two rows tall, and zone heights are multiples
    /// of half of it.
    /// </summary>
    protected int RowHeight;
    /// <summary>
    /// Gap left of the pad; the first axis label is right-aligned against it, so a label wider than
    /// this starts at a negative x and is clipped.
    /// </summary>
    protected int MarginLeft = 10;
    protected int MarginTop  = 10;

    /// <summary>
    /// Outer hit zones, two per letter. For the first pad, A1 is the left strip, A2 the right
    /// strip, B1 the bottom strip and B2 the top strip. Extra axes use 1 for the bottom and 2 for
    /// the top. A zero-size rectangle never contains a point, so cleared zones simply never match.
    /// </summary>
    protected RectangleF ZoneA1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneA2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneB1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneB2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneC1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneC2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneD1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneD2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneE1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneE2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneF1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneF2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneG1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneG2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneH1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneH2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneI1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneI2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    /// <summary>
    /// Inner hit zones, tested after the outer ones; a hit here reports the same letter as the
    /// outer zone but with the flag set to true.
    /// </summary>
    protected RectangleF ZoneA1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneA2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneB1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneB2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneC1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneC2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneD1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneD2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneE1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneE2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneF1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneF2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneG1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneG2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneH1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneH2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneI1InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneI2InnerBounds = new RectangleF(0f, 0f, 0f, 0f);
    /// <summary>
    /// Corner squares of each pad; a hit reports the two neighbouring zones combined, for example
    /// A1 | B2 for the top-left corner.
    /// </summary>
    protected RectangleF ZoneA1B1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneA1B2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneA2B1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneA2B2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneC1D1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneC1D2Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneC2D1Bounds = new RectangleF(0f, 0f, 0f, 0f);
    protected RectangleF ZoneC2D2Bounds = new RectangleF(0f, 0f, 0f, 0f);

    /// <summary>
    /// Tiling brush built from TextureImage; RebuildLayout paints it into the background bitmap, so
    /// a new texture shows only after the next rebuild.
    /// </summary>
    protected TextureBrush BackgroundBrush = null;

    /// <summary>
    /// The control takes ownership of this image: SetTextureImage disposes the previous one before
    /// storing a new one.
    /// </summary>
    protected Image TextureImage = null;
    /// <summary>
    /// Image for the first pad, drawn at the margin with its own pixel size. Its width also decides
    /// where the middle images go.
    /// </summary>
    protected Image StartImage = null;
    /// <summary>
    /// Image drawn once per extra axis to the right of the start image; a foam layout draws the
    /// start image a second time instead.
    /// </summary>
    protected Image MiddleImage = null;

    /// <summary>
    /// Zone reported by the last press, sent as OldView on the next event and reset to None on
    /// release; it only changes while a subscriber exists.
    /// </summary>
    protected LayerMask CurrentZone = LayerMask.None;
    /// <summary>
    /// Pointer position at the last press, kept so the release handler can compute the drag
    /// distance for the debug text.
    /// </summary>
    protected Point MouseDownLocation = new Point();
    protected Point MouseUpLocation = new Point();
    protected Point MouseMoveLocation = new Point();

    /// <summary>
    /// Debug text built on release from the press position and the drag offset, for example a press
    /// at (50,80) and a release at (70,60) gives "50 - 80 - 20 - -20".
    /// </summary>
    protected string PositionText;

    /*
     * Component designer variables
     */
    private System.ComponentModel.IContainer components;

    /*
     * Create the control
     */
    public JoystickPad()
    {
        // This call is required by the Windows.Forms Form Designer.
        InitializeComponent();
    }

    /*
     * Methods for removing and adding listeners to this object
     */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void AddZoneHandler(ViewChangedHandler value)
    {
        // Synchronized locks on this control instance, so concurrent add and remove calls cannot
        // lose a delegate while the multicast list is recombined.
        ButtonPressed += value;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void RemoveZoneHandler(ViewChangedHandler value)
    {
        // Removing a handler that was never added leaves the list unchanged; removing the last one
        // sets the field back to null.
        ButtonPressed -= value;
    }

    public Image GetTextureImage()
    {
        // Returns the instance the control owns; the caller must not dispose it, because the next
        // SetTextureImage disposes it.
        return TextureImage;
    }

    public void SetTextureImage(Image newBackImg)
    {
        // First, get rid of the existing back image
        if (TextureImage != null)
        {
            // The old image is disposed before the new reference is stored, so callers must not
            // keep using an image they handed in earlier.
            TextureImage.Dispose();
            TextureImage = null;
        }

        // Assign new back image
        TextureImage = newBackImg;

        // Passing null clears the image but builds no brush, so the previous BackgroundBrush stays
        // in use.
        if (TextureImage != null)
        {
            // Tile wrap mode repeats the texture across the area filled in RebuildLayout instead
            // of stretching it.
            BackgroundBrush = new TextureBrush(TextureImage, System.Drawing.Drawing2D.WrapMode.Tile);
        }
    }

    public Image GetStartImage()
    {
        return StartImage;
    }

    public void SetStartImage(Image newBFImg)
    {
        // Stored as given, with no dispose of the old image; it takes effect at the next
        // RebuildLayout, which reads its width and height.
        StartImage = newBFImg;
    }

    public Image GetMiddleImage()
    {
        return MiddleImage;
    }

    public void SetMiddleImage(Image newSTRImg)
    {
        // Stored as given; RebuildLayout draws it once per axis beyond two (non-foam), so it must
        // be set before a rebuild with three or more axes.
        MiddleImage = newSTRImg;
    }

    /// <summary>
    /// Returns the first zone containing p, checking outer zones, then inner zones, then corners,
    /// and reports through flag whether an inner zone matched and through rect the matched
    /// rectangle. Order settles overlaps: with ColumnWidth and RowHeight of 100, inner A1 spans x
    /// 60 to 97.5 and inner B2 spans y 60 to 97.5, so the point (90,90) lies in both and is
    /// reported as A1. The exact centre (100,100) lies in no zone and returns None.
    /// </summary>
    protected virtual LayerMask HitTestZone(Point p, out Boolean flag, out RectangleF rect)
    {
        // Defaults returned when no rectangle contains the point: None, flag false, and an empty
        // rectangle.
        LayerMask tBtn = LayerMask.None;
        flag = false;
        rect = Rectangle.Empty;

        if (ZoneA1Bounds.Contains(p))
        {
            tBtn = LayerMask.A1;
            flag = false;
            rect = ZoneA1Bounds;
        }
        else if (ZoneA2Bounds.Contains(p))
        {
            tBtn = LayerMask.A2;
            flag = false;
            rect = ZoneA2Bounds;
        }
        else if (ZoneB1Bounds.Contains(p))
        {
            tBtn = LayerMask.B1;
            flag = false;
            rect = ZoneB1Bounds;
        }
        else if (ZoneB2Bounds.Contains(p))
        {
            tBtn = LayerMask.B2;
            flag = false;
            rect = ZoneB2Bounds;
        }
        else if (ZoneC1Bounds.Contains(p))
        {
            tBtn = LayerMask.C1;
            flag = false;
            rect = ZoneC1Bounds;
        }
        else if (ZoneC2Bounds.Contains(p))
        {
            tBtn = LayerMask.C2;
            flag = false;
            rect = ZoneC2Bounds;
        }
        else if (ZoneD1Bounds.Contains(p))
        {
            tBtn = LayerMask.D1;
            flag = false;
            rect = ZoneD1Bounds;
        }
        else if (ZoneD2Bounds.Contains(p))
        {
            tBtn = LayerMask.D2;
            flag = false;
            rect = ZoneD2Bounds;
        }
        else if (ZoneE1Bounds.Contains(p))
        {
            tBtn = LayerMask.E1;
            flag = false;
            rect = ZoneE1Bounds;
        }
        else if (ZoneE2Bounds.Contains(p))
        {
            tBtn = LayerMask.E2;
            flag = false;
            rect = ZoneE2Bounds;
        }
        else if (ZoneF1Bounds.Contains(p))
        {
            tBtn = LayerMask.F1;
            flag = false;
            rect = ZoneF1Bounds;
        }
        else if (ZoneF2Bounds.Contains(p))
        {
            tBtn = LayerMask.F2;
            flag = false;
            rect = ZoneF2Bounds;
        }
        else if (ZoneG1Bounds.Contains(p))
        {
            tBtn = LayerMask.G1;
            flag = false;
            rect = ZoneG1Bounds;
        }
        else if (ZoneG2Bounds.Contains(p))
        {
            tBtn = LayerMask.G2;
            flag = false;
            rect = ZoneG2Bounds;
        }
        else if (ZoneH1Bounds.Contains(p))
        {
            tBtn = LayerMask.H1;
            flag = false;
            rect = ZoneH1Bounds;
        }
        else if (ZoneH2Bounds.Contains(p))
        {
            tBtn = LayerMask.H2;
            flag = false;
            rect = ZoneH2Bounds;
        }
        else if (ZoneI1Bounds.Contains(p))
        {
            tBtn = LayerMask.I1;
            flag = false;
            rect = ZoneI1Bounds;
        }
        else if (ZoneI2Bounds.Contains(p))
        {
            tBtn = LayerMask.I2;
            flag = false;
            rect = ZoneI2Bounds;
        }

        /*
         *  Inner zones
         */
        else if (ZoneA1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.A1;
            // Inner zones are the only ones that set the flag; the caller passes it on to
            // subscribers as IsVisible.
            flag = true;
            rect = ZoneA1InnerBounds;
        }
        else if (ZoneA2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.A2;
            flag = true;
            rect = ZoneA2InnerBounds;
        }
        else if (ZoneB1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.B1;
            flag = true;
            rect = ZoneB1InnerBounds;
        }
        else if (ZoneB2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.B2;
            flag = true;
            rect = ZoneB2InnerBounds;
        }
        else if (ZoneC1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.C1;
            flag = true;
            rect = ZoneC1InnerBounds;
        }
        else if (ZoneC2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.C2;
            flag = true;
            rect = ZoneC2InnerBounds;
        }
        else if (ZoneD1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.D1;
            flag = true;
            rect = ZoneD1InnerBounds;
        }
        else if (ZoneD2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.D2;
            flag = true;
            rect = ZoneD2InnerBounds;
        }
        else if (ZoneE1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.E1;
            flag = true;
            rect = ZoneE1InnerBounds;
        }
        else if (ZoneE2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.E2;
            flag = true;
            rect = ZoneE2InnerBounds;
        }
        else if (ZoneF1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.F1;
            flag = true;
            rect = ZoneF1InnerBounds;
        }
        else if (ZoneF2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.F2;
            flag = true;
            rect = ZoneF2InnerBounds;
        }
        else if (ZoneG1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.G1;
            flag = true;
            rect = ZoneG1InnerBounds;
        }
        else if (ZoneG2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.G2;
            flag = true;
            rect = ZoneG2InnerBounds;
        }
        else if (ZoneH1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.H1;
            flag = true;
            rect = ZoneH1InnerBounds;
        }
        else if (ZoneH2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.H2;
            flag = true;
            rect = ZoneH2InnerBounds;
        }
        else if (ZoneI1InnerBounds.Contains(p))
        {
            tBtn = LayerMask.I1;
            flag = true;
            rect = ZoneI1InnerBounds;
        }
        else if (ZoneI2InnerBounds.Contains(p))
        {
            tBtn = LayerMask.I2;
            flag = true;
            rect = ZoneI2InnerBounds;
        }

        /*
         *  Corner zones
         */
        else if (ZoneA1B1Bounds.Contains(p))
        {
            // A corner belongs to two strips at once, so it reports both zone values combined
            // rather than choosing one.
            tBtn = LayerMask.A1 | LayerMask.B1;
            flag = false;
            rect = ZoneA1B1Bounds;
        }
        else if (ZoneA1B2Bounds.Contains(p))
        {
            tBtn = LayerMask.A1 | LayerMask.B2;
            flag = false;
            rect = ZoneA1B2Bounds;
        }
        else if (ZoneA2B1Bounds.Contains(p))
        {
            tBtn = LayerMask.A2 | LayerMask.B1;
            flag = false;
            rect = ZoneA2B1Bounds;
        }
        else if (ZoneA2B2Bounds.Contains(p))
        {
            tBtn = LayerMask.A2 | LayerMask.B2;
            flag = false;
            rect = ZoneA2B2Bounds;
        }
        else if (ZoneC1D1Bounds.Contains(p))
        {
            tBtn = LayerMask.C1 | LayerMask.D1;
            flag = false;
            rect = ZoneC1D1Bounds;
        }
        else if (ZoneC1D2Bounds.Contains(p))
        {
            tBtn = LayerMask.C1 | LayerMask.D2;
            flag = false;
            rect = ZoneC1D2Bounds;
        }
        else if (ZoneC2D1Bounds.Contains(p))
        {
            tBtn = LayerMask.C2 | LayerMask.D1;
            flag = false;
            rect = ZoneC2D1Bounds;
        }
        else if (ZoneC2D2Bounds.Contains(p))
        {
            tBtn = LayerMask.C2 | LayerMask.D2;
            flag = false;
            rect = ZoneC2D2Bounds;
        }

        return tBtn;
    }

    /*
     * Event Handlers
     */

    // Event handler for the MouseDown event
    private void MouseDownHandler(object sender, MouseEventArgs me)
    {
        // Recorded before the subscriber check, so the debug text on release always has a press
        // position even with no subscribers.
        MouseDownLocation = me.Location;

        // If an event handler exists, call it
        if (ButtonPressed != null)
        {
            ViewChangedEventArgs eInfo = new ViewChangedEventArgs();

            // IsChanged separates a press (true) from a release (false) for subscribers that share
            // one handler.
            eInfo.IsChanged = true;
            // Width and Height carry the pointer's X and Y here, not a size.
            eInfo.Width = me.X;
            eInfo.Height = me.Y;
            eInfo.OldView = CurrentZone;

            // The hit test fills IsVisible and Bounds directly through out arguments on the event
            // object, so a miss sends an empty rectangle and false.
            eInfo.NewView = HitTestZone(me.Location, out eInfo.IsVisible, out eInfo.Bounds);

            // Update the last zone pressed
            CurrentZone = eInfo.NewView;

            // CurrentZone is already updated when handlers run, so it holds the new zone, while
            // OldView in the arguments holds the previous one.
            ButtonPressed.Invoke(this, eInfo);
        }
    }

    // Event handler for the MouseUp event
    private void MouseUpHandler(object sender, MouseEventArgs me)
    {
        // Only the release position is recorded; the zone is not tested again, so dragging from
        // one zone into another still ends the zone chosen at press time.
        MouseUpLocation = me.Location;

        if (AppContext.IsDebug())
        {
            // Drag offset is release minus press on each axis, so a leftward or upward drag gives
            // a negative number.
            PositionText = MouseDownLocation.X + " - " + MouseDownLocation.Y + " - " + (MouseUpLocation.X - MouseDownLocation.X) + " - " + (MouseUpLocation.Y - MouseDownLocation.Y);
            // Invalidate queues a repaint so the new debug text can appear.
            this.Invalidate();
        }

        // If an event handler exists, call it
        if (ButtonPressed != null)
        {
            ViewChangedEventArgs eInfo = new ViewChangedEventArgs();

            // A release always reports None as the new zone, and the zone from the press as
            // OldView, so each press event is paired with a release event.
            eInfo.IsChanged = false;
            eInfo.Width = me.X;
            eInfo.Height = me.Y;
            eInfo.OldView = CurrentZone;

            eInfo.NewView = LayerMask.None;
            CurrentZone = eInfo.NewView;

            ButtonPressed.Invoke(this, eInfo);
        }
    }

    // Repaint while debugging
    private void MouseMoveHandler(object sender, MouseEventArgs me)
    {
        // Movement only records the position and, in debug mode, triggers a repaint; it raises no
        // event and does not hit-test.
        MouseMoveLocation = me.Location;

        if (AppContext.IsDebug())
        {
            this.Invalidate();
        }
    }

    // Event handler for painting the pad
    private void PaintHandler(object sender, PaintEventArgs pe)
    {
        // The pad graphic itself comes from BackgroundImage, which the base control paints, so
        // this handler only adds the axis names on top.
        DrawAxisLabels(pe.Graphics);
    }

    /// <summary>
    /// Draws each axis name beside its part of the pad. Axis 1 goes to the left of the first pad,
    /// centred on its middle height, and axis 2 is centred under the first pad. The rest follow the
    /// same column layout that RebuildLayout gives the zones. The -3 in each y coordinate lifts the
    /// text a few pixels.
    /// </summary>
    protected virtual void DrawAxisLabels(Graphics g)
    {
        // A new font is created on every paint and released in the finally block, so an exception
        // while drawing does not leak it.
        Font f = new Font("Verdana", 8.25f, FontStyle.Bold);
        try
        {
            // Brushes.Black is a shared stock brush, so it is not disposed here.
            Brush txtBrush = Brushes.Black;

            String str = AppSettings.Joystick().Axis1Name.ToString();
            SizeF sizeF = g.MeasureString(str, f);

            // The x coordinate subtracts the full text width so the label ends at the pad's left
            // edge; the y coordinate subtracts half the text height to centre it on MarginTop +
            // RowHeight, the pad's middle row line.
            PointF strPnt = new PointF(this.MarginLeft - sizeF.Width, -3 + this.MarginTop + RowHeight - sizeF.Height / 2f);
            g.DrawString(str, f, txtBrush, strPnt, StringFormat.GenericDefault);

            str = AppSettings.Joystick().Axis2Name.ToString();
            sizeF = g.MeasureString(str, f);
            // Centred on MarginLeft + ColumnWidth, the horizontal middle of the first two-column
            // pad, and placed at the pad's bottom edge.
            strPnt = new PointF(this.MarginLeft + ColumnWidth - sizeF.Width / 2f, -3 + this.MarginTop + 2 * RowHeight);

            g.DrawString(str, f, txtBrush, strPnt, StringFormat.GenericDefault);

            if (AppSettings.Joystick().MachineType == MachineTypeEnum.Foam)
            {
                str = AppSettings.Joystick().Axis3Name.ToString();
                sizeF = g.MeasureString(str, f);
                // Foam axis 3 starts at four columns, the right edge of the second pad, and is not
                // shifted by its width, so it reads rightward from that edge.
                strPnt = new PointF(this.MarginLeft + 4 * ColumnWidth, -3 + MarginTop + RowHeight - sizeF.Height / 2f);
                g.DrawString(str, f, txtBrush, strPnt, StringFormat.GenericDefault);

                str = AppSettings.Joystick().Axis4Name.ToString();
                sizeF = g.MeasureString(str, f);
                // Foam axis 4 is centred at three columns, the middle of the second pad spanning
                // columns 2 to 4.
                strPnt = new PointF(this.MarginLeft + 3 * ColumnWidth - sizeF.Width / 2f, -3 + MarginTop + 2 * RowHeight);
                g.DrawString(str, f, txtBrush, strPnt, StringFormat.GenericDefault);
            }
            else
            {
                if (AppSettings.Joystick().NumberOfAxes != 2)
                {
                    if (AppSettings.Joystick().NumberOfAxes == 3)
                    {
                        str = AppSettings.Joystick().Axis3Name.ToString();
                        sizeF = g.MeasureString(str, f);
                        // With three axes the single extra strip spans columns 2.5 to 3.5, so its
                        // label is centred at 3 columns; with ColumnWidth 100 that is x 310.
                        strPnt = new PointF(this.MarginLeft + 3 * ColumnWidth - sizeF.Width / 2f, -3 + MarginTop + 2 * RowHeight);
                        g.DrawString(str, f, txtBrush, strPnt, StringFormat.GenericDefault);
                    }
                    else
                    {
                        // With four or more axes each strip is one column wide starting at column
                        // 2, so axis n is centred at 2.5 + (n - 3) columns; axis 4 with
                        // ColumnWidth 100 is centred at 10 + 350 = 360.
                        for (int axisNum = 3; axisNum <= AppSettings.Joystick().NumberOfAxes; axisNum++)
                        {
                            str = AppSettings.Joystick().GetAxisName(axisNum).ToString();
                            sizeF = g.MeasureString(str, f);
                            strPnt = new PointF(this.MarginLeft + 2.5f * ColumnWidth + (axisNum - 3) * ColumnWidth - sizeF.Width / 2f, -3 + MarginTop + 2 * RowHeight);
                            g.DrawString(str, f, txtBrush, strPnt, StringFormat.GenericDefault);
                        }
                    }
                }
            }
        }
        finally
        {
            f.Dispose();
        }
    }

    /// <summary>
    /// Rebuilds the background bitmap and every zone rectangle from the current settings, images
    /// and sizes; call it after changing any of them, because hit-testing and painting use only
    /// what it last stored. It reads StartImage's size unconditionally, so a start image must be
    /// set first.
    /// </summary>
    public virtual void RebuildLayout()
    {
        // The control owns its background bitmap and disposes it on every rebuild, so any outside
        // reference to the old BackgroundImage becomes unusable.
        if (this.BackgroundImage != null)
        {
            this.BackgroundImage.Dispose();
            this.BackgroundImage = null;
        }

        float numofaxis;

        numofaxis = AppSettings.Joystick().NumberOfAxes;

        // Column count for the bitmap width: foam uses 4 for two full pads, and three axes uses
        // 3.5 because the single extra strip starts half a column past the pad. Other counts use
        // the axis count itself, except one axis.
        if (AppSettings.Joystick().MachineType == MachineTypeEnum.Foam)
        {
            numofaxis = 4;
        }
        else
        {
            if (AppSettings.Joystick().NumberOfAxes == 3)
            {
                numofaxis = 3.5f;
            }
            else if (AppSettings.Joystick().NumberOfAxes == 1)
            {
                // A single axis still uses the full pad, which needs two columns of width.
                numofaxis = 2;
            }
        }

        // For example, four axes with ColumnWidth 100 give 2 * 10 + 4 * 100 = 420 pixels, and
        // three axes give 20 + 350 = 370.
        this.imgWidth = 2 * this.MarginLeft + numofaxis * this.ColumnWidth;

        this.ControlHeight = 2 * this.MarginTop + 2 * this.RowHeight;
        // The cast truncates, so 3.5 columns of 101 pixels gives 373.5 and a 373-pixel-wide
        // bitmap.
        this.BackgroundImage = new Bitmap((int)this.imgWidth, (int)this.ControlHeight);

        Graphics imgG = Graphics.FromImage(this.BackgroundImage);
        if (this.BackgroundBrush != null)
        {
            // The texture is tiled over a rectangle the size of the control's client area;
            // anything beyond the bitmap is clipped.
            imgG.FillRectangle(this.BackgroundBrush, this.ClientRectangle);
        }

        // Images are placed by their own pixel sizes while zones are placed by ColumnWidth, so the
        // two only line up when StartImage is two columns wide and MiddleImage one.
        imgG.DrawImage(StartImage, this.MarginLeft, this.MarginTop, StartImage.Width, StartImage.Height);

        if (AppSettings.Joystick().MachineType == MachineTypeEnum.Foam)
        {
            // Foam draws the start image again right after the first one, to form the second pad.
            imgG.DrawImage(StartImage, this.MarginLeft + StartImage.Width, this.MarginTop, StartImage.Width, StartImage.Height);
        }
        else
        {
            if (AppSettings.Joystick().NumberOfAxes == 3)
            {
                // The half-width offset puts the single middle image at 2.5 columns, matching the
                // C zones built for three axes at 5 half-columns.
                imgG.DrawImage(MiddleImage, this.MarginLeft + StartImage.Width + MiddleImage.Width / 2, this.MarginTop, MiddleImage.Width, MiddleImage.Height);
            }
            else
            {
                // One middle image per axis from 3 upward; with one or two axes the loop body
                // never runs, and with four axes it draws at columns 2 and 3, matching the C and D
                // zones.
                for (int a = 3; a <= AppSettings.Joystick().NumberOfAxes; a++)
                {
                    imgG.DrawImage(MiddleImage, this.MarginLeft + StartImage.Width + (a - 3) * MiddleImage.Width, this.MarginTop, MiddleImage.Width, MiddleImage.Height);
                }
            }
        }

        // Half-column and half-row units with integer division, so ColumnWidth 101 gives X = 50;
        // every zone below is a multiple of these.
        int X = ColumnWidth / 2;
        int Y = RowHeight / 2;

        // With ColumnWidth and RowHeight of 100, X and Y are 50: A1 is x 10 to 60 and y 60 to 160,
        // A2 is x 160 to 210, B1 is y 160 to 210, and B2 is y 10 to 60, all around the 100-pixel
        // centre square.
        this.ZoneA1Bounds = new Rectangle(this.MarginLeft, this.MarginTop + Y, X, 2 * Y);
        this.ZoneA2Bounds = new Rectangle(this.MarginLeft + 3 * X, this.MarginTop + Y, X, 2 * Y);
        this.ZoneB1Bounds = new Rectangle(this.MarginLeft + X, this.MarginTop + 3 * Y, 2 * X, Y);
        this.ZoneB2Bounds = new Rectangle(this.MarginLeft + X, this.MarginTop, 2 * X, Y);

        // Inner zones sit inside the centre square against its edges; with X and Y of 50, inner A1
        // is x 60 to 97.5 and y 85 to 135, and inner B1 is x 85 to 135 and y 122.5 to 160.
        // Neighbouring ones overlap near the middle, and the hit-test order settles this.
        this.ZoneA1InnerBounds = new RectangleF(MarginLeft + 1.0f * X, MarginTop + 1.5f * Y, 0.75f * X, 1.0f * Y);
        this.ZoneA2InnerBounds = new RectangleF(MarginLeft + 2.25f * X, MarginTop + 1.5f * Y, 0.75f * X, 1.0f * Y);
        this.ZoneB1InnerBounds = new RectangleF(MarginLeft + 1.5f * X, MarginTop + 2.25f * Y, 1.0f * X, 0.75f * Y);
        this.ZoneB2InnerBounds = new RectangleF(MarginLeft + 1.5f * X, MarginTop + 1.0f * Y, 1.0f * X, 0.75f * Y);

        // Corners fill the four half-column by half-row squares the strips leave uncovered, for
        // example A1B2 spanning x 10 to 60 and y 10 to 60.
        this.ZoneA1B1Bounds = new Rectangle(this.MarginLeft, this.MarginTop + 3 * Y, X, Y);
        this.ZoneA1B2Bounds = new Rectangle(this.MarginLeft, this.MarginTop, X, Y);
        this.ZoneA2B1Bounds = new Rectangle(this.MarginLeft + 3 * X, this.MarginTop + 3 * Y, X, Y);
        this.ZoneA2B2Bounds = new Rectangle(this.MarginLeft + 3 * X, this.MarginTop, X, Y);

        // A foam machine uses a second full pad; the other zones stay empty
        if (AppSettings.Joystick().MachineType == MachineTypeEnum.Foam)
        {
            // The second pad copies the first pad's geometry moved right by 4X, two columns, with
            // C playing the role of A and D the role of B.
            this.ZoneC1Bounds = new Rectangle(this.MarginLeft + 4 * X, this.MarginTop + Y, X, 2 * Y);
            this.ZoneC2Bounds = new Rectangle(this.MarginLeft + 7 * X, this.MarginTop + Y, X, 2 * Y);

            this.ZoneD1Bounds = new Rectangle(this.MarginLeft + 5 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneD2Bounds = new Rectangle(this.MarginLeft + 5 * X, this.MarginTop, 2 * X, Y);
            this.ZoneC1InnerBounds = new RectangleF(MarginLeft + 5.0f * X, MarginTop + 1.5f * Y, 0.75f * X, 1.0f * Y);
            this.ZoneC2InnerBounds = new RectangleF(MarginLeft + 6.25f * X, MarginTop + 1.5f * Y, 0.75f * X, 1.0f * Y);
            this.ZoneD1InnerBounds = new RectangleF(MarginLeft + 5.5f * X, MarginTop + 2.25f * Y, 1.0f * X, 0.75f * Y);
            this.ZoneD2InnerBounds = new RectangleF(MarginLeft + 5.5f * X, MarginTop + 1.0f * Y, 1.0f * X, 0.75f * Y);

            this.ZoneC1D1Bounds = new Rectangle(this.MarginLeft + 4 * X, this.MarginTop + 3 * Y, X, Y);
            this.ZoneC1D2Bounds = new Rectangle(this.MarginLeft + 4 * X, this.MarginTop, X, Y);
            this.ZoneC2D1Bounds = new Rectangle(this.MarginLeft + 7 * X, this.MarginTop + 3 * Y, X, Y);
            this.ZoneC2D2Bounds = new Rectangle(this.MarginLeft + 7 * X, this.MarginTop, X, Y);

            this.ZoneE1Bounds = new Rectangle();
            this.ZoneE2Bounds = new Rectangle();
            this.ZoneE1InnerBounds = new Rectangle();
            this.ZoneE2InnerBounds = new Rectangle();
            this.ZoneF1Bounds = new Rectangle();
            this.ZoneF2Bounds = new Rectangle();
            this.ZoneF1InnerBounds = new Rectangle();
            this.ZoneF2InnerBounds = new Rectangle();
            this.ZoneG1Bounds = new Rectangle();
            this.ZoneG2Bounds = new Rectangle();
            this.ZoneG1InnerBounds = new Rectangle();
            this.ZoneG2InnerBounds = new Rectangle();
            this.ZoneH1Bounds = new Rectangle();
            this.ZoneH2Bounds = new Rectangle();
            this.ZoneH1InnerBounds = new Rectangle();
            this.ZoneH2InnerBounds = new Rectangle();
            this.ZoneI1Bounds = new Rectangle();
            this.ZoneI2Bounds = new Rectangle();
            this.ZoneI1InnerBounds = new Rectangle();
            this.ZoneI2InnerBounds = new Rectangle();
            return;
        }

        // Resetting these before the axis-count branches keeps a rebuild with fewer axes, or one
        // after a foam layout, from holding on to earlier rectangles for these zones.
        this.ZoneC1D1Bounds = new Rectangle();
        this.ZoneC1D2Bounds = new Rectangle();
        this.ZoneC2D1Bounds = new Rectangle();
        this.ZoneC2D2Bounds = new Rectangle();
        this.ZoneD1Bounds = new Rectangle();
        this.ZoneD2Bounds = new Rectangle();
        this.ZoneD1InnerBounds = new Rectangle();
        this.ZoneD2InnerBounds = new Rectangle();
        this.ZoneE1Bounds = new Rectangle();
        this.ZoneE2Bounds = new Rectangle();
        this.ZoneE1InnerBounds = new Rectangle();
        this.ZoneE2InnerBounds = new Rectangle();
        this.ZoneF1Bounds = new Rectangle();
        this.ZoneF2Bounds = new Rectangle();
        this.ZoneF1InnerBounds = new Rectangle();
        this.ZoneF2InnerBounds = new Rectangle();
        this.ZoneG1Bounds = new Rectangle();
        this.ZoneG2Bounds = new Rectangle();
        this.ZoneG1InnerBounds = new Rectangle();
        this.ZoneG2InnerBounds = new Rectangle();
        this.ZoneH1Bounds = new Rectangle();
        this.ZoneH2Bounds = new Rectangle();
        this.ZoneH1InnerBounds = new Rectangle();
        this.ZoneH2InnerBounds = new Rectangle();
        this.ZoneI1Bounds = new Rectangle();
        this.ZoneI2Bounds = new Rectangle();
        this.ZoneI1InnerBounds = new Rectangle();
        this.ZoneI2InnerBounds = new Rectangle();

        // Create the rectangles for any other available axes
        if (AppSettings.Joystick().NumberOfAxes == 1)
        {
            // One and two axes use only the first pad's A and B zones.
            return;
        }
        else if (AppSettings.Joystick().NumberOfAxes == 2)
        {
            return;
        }
        else if (AppSettings.Joystick().NumberOfAxes == 3)
        {
            // Three axes get one vertical strip from 5X to 7X. With X and Y of 50 that is x 260 to
            // 360: C2 at the top (y 10 to 60), C2 inner (60 to 110), C1 inner (110 to 160), C1 at
            // the bottom (160 to 210).
            this.ZoneC1Bounds = new Rectangle(this.MarginLeft + 5 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneC2Bounds = new Rectangle(this.MarginLeft + 5 * X, this.MarginTop, 2 * X, Y);
            this.ZoneC1InnerBounds = new Rectangle(this.MarginLeft + 5 * X, this.MarginTop + 2 * Y, 2 * X, Y);
            this.ZoneC2InnerBounds = new Rectangle(this.MarginLeft + 5 * X, this.MarginTop + Y, 2 * X, Y);
            return;
        }
        else if (AppSettings.Joystick().NumberOfAxes >= 4)
        {
            // From four axes on, the strips start right after the pad at 4X, and each further axis
            // moves one column (2X) to the right; D therefore covers x 310 to 410 when X is 50.
            this.ZoneC1Bounds = new Rectangle(this.MarginLeft + 4 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneC2Bounds = new Rectangle(this.MarginLeft + 4 * X, this.MarginTop, 2 * X, Y);
            this.ZoneC1InnerBounds = new Rectangle(this.MarginLeft + 4 * X, this.MarginTop + 2 * Y, 2 * X, Y);
            this.ZoneC2InnerBounds = new Rectangle(this.MarginLeft + 4 * X, this.MarginTop + Y, 2 * X, Y);

            this.ZoneD1Bounds = new Rectangle(this.MarginLeft + 6 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneD2Bounds = new Rectangle(this.MarginLeft + 6 * X, this.MarginTop, 2 * X, Y);
            this.ZoneD1InnerBounds = new Rectangle(this.MarginLeft + 6 * X, this.MarginTop + 2 * Y, 2 * X, Y);
            this.ZoneD2InnerBounds = new Rectangle(this.MarginLeft + 6 * X, this.MarginTop + Y, 2 * X, Y);
        }

        if (AppSettings.Joystick().NumberOfAxes >= 5)
        {
            this.ZoneE1Bounds = new Rectangle(this.MarginLeft + 8 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneE2Bounds = new Rectangle(this.MarginLeft + 8 * X, this.MarginTop, 2 * X, Y);
            this.ZoneE1InnerBounds = new Rectangle(this.MarginLeft + 8 * X, this.MarginTop + 2 * Y, 2 * X, Y);
            this.ZoneE2InnerBounds = new Rectangle(this.MarginLeft + 8 * X, this.MarginTop + Y, 2 * X, Y);
        }

        if (AppSettings.Joystick().NumberOfAxes >= 6)
        {
            this.ZoneF1Bounds = new Rectangle(this.MarginLeft + 10 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneF2Bounds = new Rectangle(this.MarginLeft + 10 * X, this.MarginTop, 2 * X, Y);
            this.ZoneF1InnerBounds = new Rectangle(this.MarginLeft + 10 * X, this.MarginTop + 2 * Y, 2 * X, Y);
            this.ZoneF2InnerBounds = new Rectangle(this.MarginLeft + 10 * X, this.MarginTop + Y, 2 * X, Y);
        }

        if (AppSettings.Joystick().NumberOfAxes >= 7)
        {
            this.ZoneG1Bounds = new Rectangle(this.MarginLeft + 12 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneG2Bounds = new Rectangle(this.MarginLeft + 12 * X, this.MarginTop, 2 * X, Y);
            this.ZoneG1InnerBounds = new Rectangle(this.MarginLeft + 12 * X, this.MarginTop + 2 * Y, 2 * X, Y);
            this.ZoneG2InnerBounds = new Rectangle(this.MarginLeft + 12 * X, this.MarginTop + Y, 2 * X, Y);
        }

        if (AppSettings.Joystick().NumberOfAxes >= 8)
        {
            this.ZoneH1Bounds = new Rectangle(this.MarginLeft + 14 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneH2Bounds = new Rectangle(this.MarginLeft + 14 * X, this.MarginTop, 2 * X, Y);
            this.ZoneH1InnerBounds = new Rectangle(this.MarginLeft + 14 * X, this.MarginTop + 2 * Y, 2 * X, Y);
            this.ZoneH2InnerBounds = new Rectangle(this.MarginLeft + 14 * X, this.MarginTop + Y, 2 * X, Y);
        }

        if (AppSettings.Joystick().NumberOfAxes >= 9)
        {
            this.ZoneI1Bounds = new Rectangle(this.MarginLeft + 16 * X, this.MarginTop + 3 * Y, 2 * X, Y);
            this.ZoneI2Bounds = new Rectangle(this.MarginLeft + 16 * X, this.MarginTop, 2 * X, Y);
            this.ZoneI1InnerBounds = new Rectangle(this.MarginLeft + 16 * X, this.MarginTop + 2 * Y, 2 * X, Y);
            this.ZoneI2InnerBounds = new Rectangle(this.MarginLeft + 16 * X, this.MarginTop + Y, 2 * X, Y);
        }
    }

    /*
     * Indirectly called destructor
     */
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        // The base call must run for both the disposing and finalizer paths, so it sits outside
        // the if.
        base.Dispose(disposing);
    }
    #region Component Designer generated code

    /*
     * REQUIRED METHOD for Designer support.  Don't modify!
     */
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // JoystickPad
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.DoubleBuffered = true;
        this.Name = "WinCAForm";
        this.Size = new System.Drawing.Size(200, 100);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintHandler);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMoveHandler);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownHandler);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUpHandler);
        this.ResumeLayout(false);
    }
    #endregion
}
