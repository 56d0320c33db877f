using System;
using System.Drawing;

/// <summary>
/// Colour helpers for the theme, the gauges and the colour buttons.
/// </summary>
public static class ColorUtil
{
	/// <summary>
	/// Scales the red, green and blue parts by factor, so 0.85 gives a darker shade and 1 keeps
	/// the colour; the alpha stays.
	/// </summary>
	public static Color Darken(Color color, double factor)
	{
		return Color.FromArgb(color.A, Scale(color.R, factor), Scale(color.G, factor), Scale(color.B, factor));
	}

	/// <summary>
	/// A factor below 1 darkens like Darken; above 1 it moves each part towards white by the
	/// excess, so 1.5 goes half way to white.
	/// </summary>
	public static Color ChangeColorBrightness(Color color, double factor)
	{
		if (factor <= 1.0)
			return Darken(color, factor);
		double toWhite = Math.Min(factor - 1.0, 1.0);
		return Color.FromArgb(color.A, Lighten(color.R, toWhite), Lighten(color.G, toWhite), Lighten(color.B, toWhite));
	}

	/// <summary>
	/// Black on light colours and white on dark ones, by perceived brightness, so a caption stays
	/// readable on the colour.
	/// </summary>
	public static Color ContrastColor(Color color)
	{
		double luminance = (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255.0;
		return luminance > 0.5 ? Color.Black : Color.White;
	}



	private static int Scale(int part, double factor)
	{
		return Math.Max(0, Math.Min(255, (int)Math.Round(part * factor)));
	}

	private static int Lighten(int part, double amount)
	{
		return Math.Max(0, Math.Min(255, (int)Math.Round(part + (255 - part) * amount)));
	}
}
