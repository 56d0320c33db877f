/// <summary>
/// Root factory for the graphics layer. It creates window hosts, containment testers, layout info,
/// solid factories and keyboard devices. It resolves ISurfaceContexts from either a DrawContext or
/// an Environment2, each taking a Geometry, another context, a shared flag, major and minor numbers
/// and frame options.
/// </summary>
internal interface IGraphicsFactory
{
    ISurfaceContext ResolveItem(DrawContext texture, Geometry format, ISurfaceContext palette, bool shared, int major, int minor, FrameOptions color);
    IWindowHost CreateEntity(int x, int y, int width, int height, string text, DrawContext backgroundTexture, EntityOptions scale, ExtendedOptions id);
    ISurfaceContext ResolveHandle(Environment2 bitmap, Geometry format, ISurfaceContext palette, bool shared, int major, int minor, FrameOptions color);
    IContainmentTester CreateContainmentTester();
    FrameHandler.LayoutInfo CreateLayoutInfo();
    ISolidFactory CreateSolidFactory();
    IKeyboardDevice CreateKeyboardDevice();
}
