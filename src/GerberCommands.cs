/// <summary>
/// A Gerber statement that is recognised by its prefix and changes no state.
/// </summary>
public sealed class ApertureCommand : PrioritizedItem {
    public ApertureCommand(string name, string caption, int priority) : base(name, caption, priority) { }

    public override int ResolveValue(string line, GraphicsState state) {
        if (line == null) {
            return 100;
        }
        if (!line.StartsWith(StringTable.Get(1491439237))) {
            return 200;
        }
        return 0;
    }
}

/// <summary>
/// A Gerber object attribute statement: recognised by its prefix, changes no state.
/// </summary>
public sealed class ObjectAttributeCommand : PrioritizedItem {
    public ObjectAttributeCommand(string name, string caption, int priority) : base(name, caption, priority) { }

    public override int ResolveValue(string line, GraphicsState state) {
        if (line == null) {
            return 100;
        }
        if (!line.StartsWith(StringTable.Get(1491460531))) {
            return 200;
        }
        return 0;
    }
}

/// <summary>
/// Any other Gerber statement: it is skipped, so an unknown statement does not stop the import.
/// </summary>
public sealed class UnknownCommand : PrioritizedItem {
    public UnknownCommand(string name, string caption, int priority) : base(name, caption, priority) { }

    public override int ResolveValue(string line, GraphicsState state) {
        if (line == null) {
            return 100;
        }
        return 0;
    }
}
