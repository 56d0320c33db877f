using System;

// Types that the first commit names only as the type of a field, parameter or result of a class nobody calls
// (HeaderRecord, DisplayOptions, DisplayState, ViewportSettings, SegmentRecord, StreamState, TableHeader,
// IStatusNotifier, IFileLoader, IArchiveOpener, StreamCursor, ResourceTable). No member of them is used anywhere,
// so each is declared with none; they exist so their users compile.

internal struct bjw
{
}

internal struct bdh
{
}

internal struct bwq
{
}

internal struct adi
{
}

internal struct bjv
{
}

internal struct bjo
{
}

internal struct bjr
{
}

internal struct adg
{
}

internal struct adk
{
}

internal struct aiw
{
}

internal struct ahs
{
}

/// <summary>Event data of IStatusNotifier.StatusChanged.</summary>
internal sealed class StatusChangedEventArgs : EventArgs
{
}

/// <summary>The name transform of an entry factory (IFileLoader.GetDocument/SetDocument).</summary>
public interface am
{
}

/// <summary>An archive entry, as IFileLoader makes it, IArchiveOpener opens it and StreamCursor tests it.</summary>
public class Segment2
{
}

/// <summary>The archive StreamCursor reports on.</summary>
public class Host
{
}

/// <summary>The step StreamCursor reports (GetPendingResult).</summary>
public enum PendingResult
{
}

/// <summary>Number of a ResourceTable message; only its value is used.</summary>
internal enum ResourceKey
{
}
