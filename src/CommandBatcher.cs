/// <summary>
/// Groups outgoing commands into batches before sending them through AppContext, falling back to
/// single sends. warmup starts at 0, so the first Enqueue sends its command alone and sets a budget
/// of 25. Each Flush spends one, and once the budget reaches 0 the next command again goes alone. A
/// command whose mode differs from the pending batch, or that the batch refuses, flushes the batch
/// and is sent alone.
/// </summary>
public sealed class CommandBatcher {
    private int warmup;
    private bool enabled = true;
    private CommandBatch batch = new CommandBatch();

    public CommandBatcher() {
    }

    public void ResetBatch() {
        batch = new CommandBatch();
    }

    public void Flush() {
        if (!enabled) {
            return;
        }
        if (warmup > 0) {
            warmup--;
        }
        if (batch.Count() > 0) {
            AppContext.Instance().Send(batch);
            ResetBatch();
        }
    }

    public void Enqueue(CommandBase command, bool mode) {
        if (warmup == 0 || !enabled || batch.Count() > 0 && batch.GetMode() != mode) {
            Flush();
            AppContext.Instance().Send(command);
            warmup = 25;
            return;
        }
        // A single blocking command marks the whole batch as blocking.
        if (command.IsBlocking()) {
            batch.SetBlocking(true);
        }
        batch.SetMode(mode);
        bool added = batch.TryAdd(command);
        if (added) {
            // A path-ending command seals the batch so it is sent at once rather than waiting to
            // fill.
            if (command.EndsPath()) {
                batch.Seal();
            }
            if (batch.IsFull() || batch.IsSealed()) {
                Flush();
                return;
            }
        } else {
            Flush();
            AppContext.Instance().Send(command);
            warmup = 25;
        }
    }
}
