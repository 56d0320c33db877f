/// <summary>
/// Supplies the concrete objects behind IGraphicsFactory: ArcNode for entities, CurveNode for
/// surface contexts, and NullStream and NullProcessor for containment testing and solids. Both
/// resolve methods cast the geometry to CurveAdapter, so any other geometry type throws
/// InvalidCastException. The layout info is created once and kept in a static field shared by every
/// instance, and keyboard devices are not supported.
/// </summary>
internal sealed class PartFactory : IGraphicsFactory {
    private static FrameHandler.LayoutInfo currentLayout;

    public IWindowHost CreateEntity(int x, int y, int width, int height, string title, DrawContext context, EntityOptions options, ExtendedOptions extended) {
        // The draw context is not passed on to the entity.
        return new ArcNode(x, y, width, height, title, options, extended);
    }

    public IContainmentTester CreateContainmentTester() {
        return new NullStream();
    }

    public ISurfaceContext ResolveItem(DrawContext context, Geometry geometry, ISurfaceContext shared, bool direct, int major, int minor, FrameOptions options) {
        // The direct flag is not used.
        return new CurveNode(context, (CurveAdapter)geometry, shared, major, minor, options);
    }

    public ISurfaceContext ResolveHandle(Environment2 handle, Geometry geometry, ISurfaceContext shared, bool direct, int major, int minor, FrameOptions options) {
        return new CurveNode(handle, (CurveAdapter)geometry, shared, major, minor, options);
    }

    public FrameHandler.LayoutInfo GetCurrentLayout() {
        if (currentLayout == null) {
            // Passes the factory method rather than an environment, so an Environment2 is built
            // from Context.GetCurrent whenever LayoutInfo invokes it.
            currentLayout = new FrameHandler.LayoutInfo(CreateCurrentEnvironment);
        }
        return currentLayout;
    }

    public FrameHandler.LayoutInfo CreateLayoutInfo() { return GetCurrentLayout(); }

    public ISolidFactory CreateSolidFactory() {
        return new NullProcessor();
    }

    public IKeyboardDevice CreateKeyboardDevice() {
        throw new System.NotSupportedException();
    }

    private static Environment2 CreateCurrentEnvironment() {
        return new Environment2(Context.GetCurrent());
    }
}
