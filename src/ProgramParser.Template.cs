public sealed partial class ProgramParser
{
    /// <summary>
    /// The header that written programs start with, which the post-processing job fills in.
    /// </summary>
    public string GetTemplate() { return Header(); }
}
