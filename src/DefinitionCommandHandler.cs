/// <summary>
/// Registers a named definition from a line with the StringTable prefix: the text from index 2 up
/// to the first '*' is the name, and the rest from '*' on goes to ApertureDefinition. The first
/// definition under a name wins. Returns 100 for null, 200 for another prefix, and otherwise 0,
/// also when no '*' lies past index 1.
/// </summary>
public sealed class DefinitionCommandHandler : PrioritizedItem {
    public DefinitionCommandHandler(string name, string caption, int priority) : base(name, caption, priority) { }
    public override int ResolveValue(string line, GraphicsState state) {
        if (line == null) {
            return 100;
        }
        if (!line.StartsWith(StringTable.Get(1491435844))) {
            return 200;
        }
        int starIndex = line.IndexOf('*');
        if (starIndex > 1) {
            ApertureDefinition definition = new ApertureDefinition(line.Substring(2, starIndex - 2), line.Substring(starIndex));
            if (!state.GetMacros().ContainsKey(definition.name)) {
                state.GetMacros().Add(definition.name, definition);
            }
        }
        return 0;
    }
}
