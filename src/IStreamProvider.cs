/*
 * Gets, sets or replaces an underlying Stream; each setter also returns a Stream.
 */
using System.IO;

public interface IStreamProvider
{
    Stream SetStream(Stream stream);
    Stream GetStream();
    Stream ReplaceStream(Stream stream);
}
