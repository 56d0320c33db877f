internal sealed partial class NativeBindings
{
    /// <summary>
    /// Returns the next pending GL error, or 0 (NoError) when none is left.
    /// </summary>
    public static GlErrorCode GetError()
    {
        return (GlErrorCode)DelegateTable.funcToHandle041();
    }
}
