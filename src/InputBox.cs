using System;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// A number box: Enter takes the typed number and reports it through ValueChanged.
/// </summary>
public sealed class InputBox : TextBox
{
	public delegate void ValueChangedHandler(object sender, double value);

	public event ValueChangedHandler ValueChanged;

	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);
		double value;
		if (e.KeyCode == Keys.Enter && double.TryParse(this.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
		{
			e.SuppressKeyPress = true;
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, value);
			}
		}
	}
}
