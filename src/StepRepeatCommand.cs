/// <summary>
/// After the looked-up prefix matches, reads a float after each A and B marker into offsets A and
/// B, multiplying by 25.4 in inch units, so 2 becomes 50.8. A failed A read returns 0 before B is
/// tried; null gives 100, a non-match 200.
/// </summary>
public sealed class StepRepeatCommand : PrioritizedItem
{
	public StepRepeatCommand(string name, string caption, int priority) : base(name, caption, priority) { }
	public override int ResolveValue(string line, GraphicsState state)
	{
		float value = 0f;
		int index = 0;
		if (line == null)
		{
			return 100;
		}
		if (!line.StartsWith(StringTable.Get(1491439244)))
		{
			return 200;
		}
		bool parsed;
		index = MarkerScanner.FindMarker(line, 'A', 0);
		if (index >= 0 && index <= line.Length)
		{
			parsed = MarkerScanner.ReadFloat(line, index, ref value, ref index);
			if (!parsed)
			{
				return 0;
			}
			state.SetOffsetA(state.GetUnits() == AxisMapper.UNITS.Inches ? value * 25.4f : value);
		}
		index = MarkerScanner.FindMarker(line, 'B', 0);
		if (index >= 0 && index <= line.Length)
		{
			parsed = MarkerScanner.ReadFloat(line, index, ref value, ref index);
			if (!parsed)
			{
				return 0;
			}
			state.SetOffsetB(state.GetUnits() == AxisMapper.UNITS.Inches ? value * 25.4f : value);
		}
		return 0;
	}
}
