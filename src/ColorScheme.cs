using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Tool strip colours of the theme: menus and strips take the background shades, selected and
/// pressed items the highlight shades.
/// </summary>
public sealed class ColorScheme : ProfessionalColorTable
{
	public Color Highlight;
	public Color HighlightDark;
	public Color Background;
	public Color BackgroundDark;
	public Color BackgroundDarker;

	/// <summary>
	/// Fill behind a checked button under the pointer (ToolStripFlatRenderer).
	/// </summary>

	public override Color ToolStripGradientBegin { get { return Background; } }
	public override Color ToolStripGradientMiddle { get { return Background; } }
	public override Color ToolStripGradientEnd { get { return BackgroundDark; } }
	public override Color MenuStripGradientBegin { get { return Background; } }
	public override Color MenuStripGradientEnd { get { return Background; } }
	public override Color ToolStripDropDownBackground { get { return Background; } }
	public override Color ImageMarginGradientBegin { get { return BackgroundDark; } }
	public override Color ImageMarginGradientMiddle { get { return BackgroundDark; } }
	public override Color ImageMarginGradientEnd { get { return BackgroundDarker; } }
	public override Color MenuItemSelected { get { return Highlight; } }
	public override Color MenuItemSelectedGradientBegin { get { return Highlight; } }
	public override Color MenuItemSelectedGradientEnd { get { return Highlight; } }
	public override Color MenuItemPressedGradientBegin { get { return HighlightDark; } }
	public override Color MenuItemPressedGradientEnd { get { return HighlightDark; } }
	public override Color ButtonSelectedHighlight { get { return Highlight; } }
	public override Color ButtonSelectedGradientBegin { get { return Highlight; } }
	public override Color ButtonSelectedGradientEnd { get { return Highlight; } }
	public override Color ButtonPressedGradientBegin { get { return HighlightDark; } }
	public override Color ButtonPressedGradientEnd { get { return HighlightDark; } }
	public override Color ButtonCheckedGradientBegin { get { return BackgroundDarker; } }
	public override Color ButtonCheckedGradientEnd { get { return BackgroundDarker; } }
}
