/// <summary>
/// Only checks the prefix: returns 100 for null, 200 when the StringTable prefix is missing, and
/// otherwise 0, without touching state.
/// </summary>
public sealed class PrefixValidator : PrioritizedItem {
    public PrefixValidator(string name, string caption, int priority) : base(name, caption, priority) { }
    public override int ResolveValue(string line, GraphicsState state) {
        if (line == null) {
            return 100;
        }
        if (!line.StartsWith(StringTable.Get(1491435851))) {
            return 200;
        }
        return 0;
    }
}
