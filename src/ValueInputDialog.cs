using System;
using System.Windows.Forms;

/// <summary>
/// Asks for an X, Y, Z value (such as the surface distance) through the three-number dialog,
/// keeping the units the value was given in.
/// </summary>
public sealed class ValueInputDialog : IDisposable
{
	private readonly ThreeNumberDialog dialog = new ThreeNumberDialog();
	private AxisMapper.AxisScalar value;

	public void SetValue(AxisMapper.AxisScalar scalar)
	{
		value = scalar;
	}

	public AxisMapper.AxisScalar GetValue()
	{
		return value;
	}

	public DialogResult Prompt(Form owner, string title)
	{
		DialogResult result = dialog.Prompt(owner, title, "X", value.X, "Y", value.Y, "Z", value.Z);
		if (result == DialogResult.OK)
		{
			value = new AxisMapper.AxisScalar(dialog.GetFirstValue(), dialog.GetSecondValue(), dialog.GetThirdValue(), value.GetUnits());
		}
		return result;
	}

	public void Dispose()
	{
		dialog.Dispose();
	}
}
