using System.Collections.Generic;

/// <summary>
/// Text catalogue of the vector types: Locale.LANG.GetText(key) gives the format for a key.
/// </summary>
internal sealed class Locale
{
	public enum Strings
	{
		AXIS_angle_degree
	}

	public static readonly Locale LANG = new Locale();

	private readonly Dictionary<Strings, string> texts = new Dictionary<Strings, string>
	{
		{ Strings.AXIS_angle_degree, "Axis {0}, scalar {1}" }
	};

	public string GetText(Strings key)
	{
		return this.texts[key];
	}
}
