using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Puts a form into the chosen language: every named control and tool strip item with a text
/// and no Tag takes the catalogue's text for its name (the same rules the resource catalogue
/// registers controls by), keeping its own text where the catalogue has none.
/// </summary>
public sealed class FormBinder
{
    private ResourceCatalog source;

    public void SetSource(ResourceCatalog catalog)
    {
        source = catalog;
    }

    public void Apply(Control control)
    {
        if (source == null || control == null)
        {
            return;
        }
        int language = AppSettings.Current().LanguageIdx;
        if (!string.IsNullOrEmpty(control.Name) && !string.IsNullOrEmpty(control.Text) && control.Tag == null)
        {
            control.Text = source.Translate(language, control.Name, control.Text);
        }
        foreach (Control child in control.Controls)
        {
            Apply(child);
        }
        ToolStrip strip = control as ToolStrip;
        if (strip != null)
        {
            foreach (ToolStripItem item in strip.Items)
            {
                Apply(item, language);
            }
        }
    }

    private void Apply(ToolStripItem item, int language)
    {
        if (!string.IsNullOrEmpty(item.Name) && !string.IsNullOrEmpty(item.Text) && item.Tag == null)
        {
            item.Text = source.Translate(language, item.Name, item.Text);
        }
        ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
        if (dropDown != null)
        {
            foreach (ToolStripItem child in dropDown.DropDownItems)
            {
                Apply(child, language);
            }
        }
    }

    /// <summary>Lays the form out right to left, for right-to-left languages.</summary>
    public void AdjustRTLControl(Form form)
    {
        form.RightToLeft = RightToLeft.Yes;
        form.RightToLeftLayout = true;
    }

    // Names used by other callers for the same members.
    public void Load(ResourceCatalog catalog) { SetSource(catalog); }
    public void SetSpacePlan(ResourceCatalog catalog) { SetSource(catalog); }
    public void SetCulture(ResourceCatalog catalog) { SetSource(catalog); }
    public void SetLanguageType(ResourceCatalog catalog) { SetSource(catalog); }
    public void SetLayoutSource(ResourceCatalog catalog) { SetSource(catalog); }
    public void Bind(Control control) { Apply(control); }
    public void ApplyTo(Control control) { Apply(control); }
    public void SetProject(Control control) { Apply(control); }
}
