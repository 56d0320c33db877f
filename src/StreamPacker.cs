using System.IO;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// The packed (password-protected zip) wrapper around an embedded resource: IsPackage tells whether a
/// stream is such a package, ExtractEntry unpacks one entry of it (the first file when no name is given).
/// </summary>
internal static class StreamPacker
{
    public static bool IsPackage(Stream input)
    {
        return input != null && ArchiveReader.IsArchive(input);
    }

    public static void ExtractEntry(Stream input, Stream output, string entryName, string password)
    {
        ZipFile zip = new ZipFile(input);
        zip.IsStreamOwner = false;
        zip.Password = password;
        try
        {
            foreach (ZipEntry entry in zip)
            {
                if (entry.IsFile && (string.IsNullOrEmpty(entryName) || entry.Name == entryName))
                {
                    using (Stream data = zip.GetInputStream(entry))
                    {
                        data.CopyTo(output);
                    }
                    return;
                }
            }
            throw new FileNotFoundException(entryName);
        }
        finally
        {
            zip.Close();
        }
    }
}
