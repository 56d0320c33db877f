/// <summary>
/// Returns 100 for a null line, 200 when it lacks the looked-up prefix, and 0 otherwise, leaving
/// state untouched.
/// </summary>
public sealed class ImagePolarityCommand : PrioritizedItem
{
	public ImagePolarityCommand(string name, string caption, int priority) : base(name, caption, priority) { }
	public override int ResolveValue(string line, GraphicsState state)
	{
		if (line == null)
		{
			return 100;
		}
		if (!line.StartsWith(StringTable.Get(1491455968)))
		{
			return 200;
		}
		return 0;
	}
}
