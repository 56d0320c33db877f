/// <summary>
/// Creates an ISurfaceContext for a virtual resolution and frame options.
/// </summary>
internal interface IEditorFactory
{
    ISurfaceContext Create(int virtualXResolution, int virtualYResolution, FrameOptions color);
}
