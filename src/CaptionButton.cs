/*
 * Keeps the kind, bounds and visible, enabled and active flags of one caption button, and raises
 * PropertyChanged whenever a setter actually changes a value. The kind is fixed at construction;
 * the other values change through overloaded getter and setter method pairs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[ToolboxItem(false)]
[DesignTimeVisible(false)]
internal sealed class CaptionButton : Component, INotifyPropertyChanged
{
    private Rectangle bounds;
    private Boolean active;
    private Boolean visible;
    private Boolean enabled;
    private PropertyChangedEventHandler propertyChanged;
    private NativeMethods2.CaptionButtonKind kind;

    /// <summary>
    /// A new button starts hidden, enabled and inactive, with an empty Rectangle as its bounds.
    /// </summary>
    public CaptionButton(NativeMethods2.CaptionButtonKind kind)
    {
        this.SetKind(kind);
        this.visible = false;
        this.enabled = true;
        this.active = false;
    }

    public NativeMethods2.CaptionButtonKind Kind()
    {
        return this.kind;
    }

    private void SetKind(NativeMethods2.CaptionButtonKind kind)
    {
        this.kind = kind;
    }

    public Rectangle Bounds()
    {
        return this.bounds;
    }

    public void Bounds(Rectangle newbounds)
    {
        // Comparing first means that assigning the same bounds twice raises no event, so listeners
        // see only real changes; the visible, active and enabled setters follow the same rule.
        if (newbounds == this.bounds)
        {
            return;
        }

        this.bounds = newbounds;

        // The property name passed to listeners comes from StringTable, not from a literal.
        PropertyChangedEventArgs e = new PropertyChangedEventArgs(StringTable.Get(1491414750));
        this.OnPropertyChanged(e);
    }

    public Boolean Visible()
    {
        return this.visible;
    }

    public void Visible(Boolean value)
    {
        if (value == this.visible)
        {
            return;
        }
        this.visible = value;

        PropertyChangedEventArgs e = new PropertyChangedEventArgs(StringTable.Get(1491414721));
        this.OnPropertyChanged(e);
    }

    public Boolean Active()
    {
        return this.active;
    }

    public void Active(Boolean value)
    {
        if (value == this.active)
        {
            return;
        }
        this.active = value;

        PropertyChangedEventArgs e = new PropertyChangedEventArgs(StringTable.Get(1491414771));
        this.OnPropertyChanged(e);
    }

    public Boolean Enabled()
    {
        return this.enabled;
    }

    public void Enabled(Boolean value)
    {
        if (value == this.enabled)
        {
            return;
        }

        this.enabled = value;

        PropertyChangedEventArgs e = new PropertyChangedEventArgs(StringTable.Get(1491414757));
        this.OnPropertyChanged(e);
    }

    /// <summary>
    /// Explicit accessors keep the handlers in the private propertyChanged delegate, which
    /// OnPropertyChanged invokes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged
    {
        add
        {
            this.propertyChanged += value;
        }
        remove
        {
            this.propertyChanged -= value;
        }
    }

    private void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        // With no subscribers the delegate is null, so this check stops a change from throwing.
        if (this.propertyChanged != null)
        {
            this.propertyChanged(this, e);
        }
    }
}
