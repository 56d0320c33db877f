/*
 * Hosts a FontComboBox in a tool strip and re-raises its selection changes to handlers attached
 * through the add and remove methods. SetFontFamily unhooks the combo box handler around its
 * change, so setting the font from code notifies no subscribers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed class FontFamilyPicker : ToolStripControlHost
{
	private EventHandler selectedFontChanged;
	public FontFamilyPicker() : 
		base(new FontComboBox())
	{
		// Control returns the combo box passed to the base constructor, so this cast yields that
		// instance.
		FontComboBox fontComboBox = (Control as FontComboBox);
		comboBox = fontComboBox;
		comboBox.FlatStyle = FlatStyle.Popup;
		comboBox.SelectedIndexChanged += OnComboBoxSelectedIndexChanged;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddSelectedFontChanged(EventHandler handler)
	{
		selectedFontChanged += handler;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveSelectedFontChanged(EventHandler handler)
	{
		selectedFontChanged -= handler;
	}
	private void OnComboBoxSelectedIndexChanged(object obj, EventArgs args)
	{
		if (selectedFontChanged != null)
		{
			selectedFontChanged(this, args);
		}
	}
	public System.Drawing.FontFamily GetFontFamily()
	{
		return comboBox.GetSelectedFontFamily();
	}
	public void SetFontFamily(System.Drawing.FontFamily fontFamily)
	{
		comboBox.SelectedIndexChanged -= OnComboBoxSelectedIndexChanged;
		comboBox.SetSelectedFontFamily(fontFamily);
		comboBox.SelectedIndexChanged += OnComboBoxSelectedIndexChanged;
	}

	private FontComboBox comboBox;
}
