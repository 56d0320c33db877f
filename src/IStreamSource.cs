/*
 * Exposes a single method that hands back a Stream.
 */
using System.IO;

public interface IStreamSource
{
    Stream GetStream();
}
