/// <summary>
/// Loads or opens a Segment2 by virtual path, optionally checking the extension, and gets and sets
/// an am document.
/// </summary>
public interface IFileLoader
{
    Segment2 Load(string virtualPath);
    Segment2 Load(string virtualPath, bool checkForFileExtension);
    am GetDocument();
    Segment2 Open(string virtualPath);
    Segment2 Open(string virtualPath, bool checkForFileExtension);
    void SetDocument(am value);
}
