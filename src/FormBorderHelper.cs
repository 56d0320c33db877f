/*
 * Static helpers that work out window frame metrics from a form's FormBorderStyle, its control-box
 * flags and SystemInformation. They keep no state, so they can be called in any order. The two
 * tool window styles are handled apart throughout: they report no maximize or minimize button and
 * use the smaller tool-window caption sizes.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

public static class FormBorderHelper
{
    /// <summary>
    /// True only when MaximizeBox is set and the style is neither tool window style; CanMinimize
    /// applies the same rule to MinimizeBox.
    /// </summary>
    public static bool CanMaximize(System.Windows.Forms.Form thisInstance)
    {
        if ((thisInstance.MaximizeBox == true) &&
            (thisInstance.FormBorderStyle != FormBorderStyle.SizableToolWindow) &&
            (thisInstance.FormBorderStyle != FormBorderStyle.FixedToolWindow))
            return true;
        return false;
    }

    public static bool CanMinimize(System.Windows.Forms.Form thisInstance)
    {
        if ((thisInstance.MinimizeBox == true) &&
            (thisInstance.FormBorderStyle != FormBorderStyle.SizableToolWindow) &&
            (thisInstance.FormBorderStyle != FormBorderStyle.FixedToolWindow))
            return true;
        return false;
    }

    /// <summary>
    /// Styles with no case below, such as None, keep the starting 0 by 0.
    /// </summary>
    public static Size GetBorderSize(System.Windows.Forms.Form thisInstance)
    {
        Size result = new Size(0, 0);

        int style = NativeMethods2.xan(thisInstance.Handle, NativeMethods2.WindowLongIndex.GWL_STYLE);
        // Any of the bits 0x00C00000 in the window style sets thick, which matters only for
        // sizable frames when dwm is false.
        bool thick = ((style & 0x00C00000) != 0);
        // One less than the system factor, so a factor of 1 adds nothing and a factor of 3 adds 2
        // by 2.
        int borderMultiplierFactor = SystemInformation.BorderMultiplierFactor - 1;
        OperatingSystem os = Environment.OSVersion;
        // With dwm set (OS major version 6 or higher and visual styles on), sizable frames use
        // FrameBorderSize directly.
        bool dwm = (os.Version.Major >= 6) && VisualStyleInformation.IsEnabledByUser;

        switch (thisInstance.FormBorderStyle)
        {
            case FormBorderStyle.FixedSingle:
            case FormBorderStyle.FixedDialog:
            case FormBorderStyle.FixedToolWindow:
                result = SystemInformation.FixedFrameBorderSize;
                break;

            case FormBorderStyle.Sizable:
            case FormBorderStyle.SizableToolWindow:
                result = dwm ? SystemInformation.FrameBorderSize : (SystemInformation.FixedFrameBorderSize + (thick ? (SystemInformation.BorderSize + new Size(borderMultiplierFactor, borderMultiplierFactor)) : new Size(borderMultiplierFactor, borderMultiplierFactor)));
                break;

            case FormBorderStyle.Fixed3D:
                result = SystemInformation.FixedFrameBorderSize + SystemInformation.Border3DSize;
                break;
        }

        return result;
    }

    public static Size GetCaptionButtonSize(System.Windows.Forms.Form thisInstance)
    {
        // The height is trimmed by one pixel for both button sizes.
        Size result = (thisInstance.FormBorderStyle == FormBorderStyle.SizableToolWindow || thisInstance.FormBorderStyle == FormBorderStyle.FixedToolWindow) ? SystemInformation.ToolWindowCaptionButtonSize : SystemInformation.CaptionButtonSize;
        result.Height -= 1;
        return result;
    }

    public static int GetCaptionHeight(System.Windows.Forms.Form thisInstance)
    {
        int result;
        if (thisInstance.FormBorderStyle == FormBorderStyle.SizableToolWindow || thisInstance.FormBorderStyle == FormBorderStyle.FixedToolWindow)
        {
            result = SystemInformation.ToolWindowCaptionHeight + 1;
        }
        else
        {
            result = SystemInformation.CaptionHeight + 2;
        }
        return result;
    }

    /// <summary>
    /// Every other style, including FixedDialog and both tool window styles, gives false.
    /// </summary>
    public static bool HasRaisedBorder(System.Windows.Forms.Form thisInstance)
    {
        if ((thisInstance.FormBorderStyle == FormBorderStyle.Sizable) ||
            (thisInstance.FormBorderStyle == FormBorderStyle.Fixed3D) ||
            (thisInstance.FormBorderStyle == FormBorderStyle.FixedSingle))
            return true;
        return false;
    }

    /// <summary>
    /// A child form's Bounds are relative to its parent, so they are mapped through the parent; a
    /// top-level form's Bounds are returned unchanged.
    /// </summary>
    public static Rectangle GetScreenBounds(System.Windows.Forms.Form thisInstance)
    {
        if (thisInstance.Parent == null)
            return thisInstance.Bounds;
        else
            return thisInstance.Parent.RectangleToScreen(thisInstance.Bounds);
    }
}
