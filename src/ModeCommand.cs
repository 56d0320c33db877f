/// <summary>
/// After the looked-up prefix matches, reads a float from index 2 into the state's mode value; null
/// gives 100, a non-match 200, and a failed read still returns 0.
/// </summary>
public sealed class ModeCommand : PrioritizedItem
{
	public ModeCommand(string name, string caption, int priority) : base(name, caption, priority) { }
	public override int ResolveValue(string line, GraphicsState state)
	{
		float value = 0f;
		int index = 0;
		if (line == null)
		{
			return 100;
		}
		if (!line.StartsWith(StringTable.Get(1491439290)))
		{
			return 200;
		}
		index = 2;
		bool parsed = MarkerScanner.ReadFloat(line, index, ref value, ref index);
		if (!parsed)
		{
			return 0;
		}
		state.SetModeValue(value);
		return 0;
	}
}
