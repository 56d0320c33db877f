/*
 * Holds the pressed, hot and checked flags and the caption button kind of one item; PaintNonClient
 * reads them to choose its image and background. Unlike CaptionButton's setters, these raise no
 * change notification.
 */
using System;

public sealed class PaintItem : ItemBase
{
    private Boolean isPressed;
    private Boolean isHot;
    private Boolean isChecked;
    private NativeMethods2.CaptionButtonKind buttonKind;

    public Boolean IsPressed()
    {
        return this.isPressed;
    }

    public void IsPressed(Boolean value)
    {
        this.isPressed = value;
    }

    public Boolean IsHot()
    {
        return this.isHot;
    }

    public void IsHot(Boolean value)
    {
        this.isHot = value;
    }

    public Boolean IsChecked()
    {
        return this.isChecked;
    }

    public void IsChecked(Boolean value)
    {
        this.isChecked = value;
    }

    public NativeMethods2.CaptionButtonKind ButtonKind()
    {
        return this.buttonKind;
    }

    public void ButtonKind(NativeMethods2.CaptionButtonKind value)
    {
        this.buttonKind = value;
    }
}
