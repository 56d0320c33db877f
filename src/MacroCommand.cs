/*
 * Matches a line against a looked-up prefix and sets the state's color mode from one of two longer
 * prefixes; null gives 100, a non-match 200.
 */
using System;

public sealed class MacroCommand : PrioritizedItem
{
	public MacroCommand(string name, string caption, int priority) : base(name, caption, priority) { }
	public override int ResolveValue(string line, GraphicsState state)
	{
		if (line == null)
		{
			return 100;
		}
		if (!line.StartsWith(StringTable.Get(1491439283)))
		{
			return 200;
		}
		if (line.StartsWith(StringTable.Get(1491439349)))
		{
			state.SetMode(ColorMode.Dark);
		}
		else if (line.StartsWith(StringTable.Get(1491439353)))
		{
			state.SetMode(ColorMode.Clear);
		}
		else
		{
			// A line with the outer prefix but neither inner one throws rather than returning a
			// code.
			throw new NotImplementedException(StringTable.Get(1491439341));
		}
		return 0;
	}
}
