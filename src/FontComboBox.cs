using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Drop-down list of the installed font families, for FontFamilyPicker; GetSelectedFontFamily reads and SetSelectedFontFamily sets the chosen one.
/// </summary>
public sealed class FontComboBox : ComboBox
{
	public FontComboBox()
	{
		DropDownStyle = ComboBoxStyle.DropDownList;
		DisplayMember = "Name";
		Items.AddRange(FontFamily.Families);
	}

	public FontFamily GetSelectedFontFamily()
	{
		return SelectedItem as FontFamily;
	}

	public void SetSelectedFontFamily(FontFamily fontFamily)
	{
		for (int i = 0; i < Items.Count; i++)
		{
			if (((FontFamily)Items[i]).Name == fontFamily.Name)
			{
				SelectedIndex = i;
				return;
			}
		}
		SelectedIndex = -1;
	}
}
