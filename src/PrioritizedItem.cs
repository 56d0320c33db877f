/*
 * Abstract base that holds a name, a caption and an integer priority, all set at construction.
 * Only the name can be changed later, and subclasses supply ResolveValue from a string and a
 * GraphicsState.
 */
using CncMachine;

public abstract class PrioritizedItem {
    private string name = string.Empty;

    private string caption = string.Empty;

    private int priority;

    public PrioritizedItem(string name, string caption, int priority) {
        this.name = name;
        this.caption = caption;
        this.priority = priority;
    }

    public int GetPriority() {
        return this.priority;
    }

    public string GetName() {
        return this.name;
    }

    public void SetName(string name) {
        this.name = name;
    }

    public abstract int ResolveValue(string g, GraphicsState i);
}
