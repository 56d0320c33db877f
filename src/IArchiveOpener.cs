/*
 * Opens a Stream for one Segment2 entry, given a save encoding name.
 */
using System.IO;

public interface IArchiveOpener
{
    Stream OpenEntry(Segment2 item, string saveEncoding);
}
