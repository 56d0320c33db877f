/*
 * Matches a line against a looked-up prefix and sets the state's media kind from one of two longer
 * prefixes; null gives 100, a non-match 200.
 */
using System;

public sealed class IncludeCommand : PrioritizedItem
{
	public IncludeCommand(string name, string caption, int priority) : base(name, caption, priority) { }
	public override int ResolveValue(string line, GraphicsState state)
	{
		if (line == null)
		{
			return 100;
		}
		if (!line.StartsWith(StringTable.Get(1491439327)))
		{
			return 200;
		}
		if (line.StartsWith(StringTable.Get(1491439110)))
		{
			state.SetMode(MediaKind.Negative);
		}
		else if (line.StartsWith(StringTable.Get(1491439116)))
		{
			state.SetMode(MediaKind.Positive);
		}
		else
		{
			// A line with the outer prefix but neither inner one throws instead of returning a
			// code.
			throw new NotImplementedException(StringTable.Get(1491439154));
		}
		return 0;
	}
}
