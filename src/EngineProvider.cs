/// <summary>
/// Selects the graphics factory for the current platform and forwards all requests to it.
/// </summary>
internal sealed class EngineProvider : IGraphicsFactory
{
    /// <summary>
    /// Shared by every instance: all seven interface methods below forward to whatever factory the
    /// static constructor stored here.
    /// </summary>
    static IGraphicsFactory _primary;

    /// <summary>
    /// Consulted only by the static constructor's replacement check; while it is null, that check
    /// leaves the first choice in place.
    /// </summary>
    static IGraphicsFactory _fallback;

    /// <summary>
    /// Runs once, before the first use of the type, so the factory is fixed for the life of the
    /// process. A native platform gets PartFactory; any other gets the placeholder FallbackEngine.
    /// </summary>
    static EngineProvider() // Static Construction
    {
        if (PlatformInfo.IsNative())
            SetPrimary(new PartFactory());
        else
            SetPrimary(new FallbackEngine());

        // Swaps out the placeholder only when a fallback exists and is not itself a
        // FallbackEngine. Otherwise the placeholder stays, and every forwarded call throws
        // PlatformNotSupportedException.
        if (GetPrimary() is FallbackEngine && GetFallback() != null && !(GetFallback() is FallbackEngine))
            SetPrimary(GetFallback());
    }

    #region Property Accessors
    /// <summary>
    /// Factory used for the current platform.
    /// </summary>
    public static IGraphicsFactory GetPrimary()
    {
        // Can return the private FallbackEngine, which callers see only as IGraphicsFactory.
        return _primary;
    }

    /// <summary>
    /// Private, so the static constructor is the only place the factory is chosen.
    /// </summary>
    static void SetPrimary(IGraphicsFactory value)
    {
        _primary = value;
    }

    public static IGraphicsFactory GetFallback()
    {
        return _fallback;
    }
    #endregion

    public IWindowHost CreateEntity(int left, int top, int width, int height, string name, DrawContext context, EntityOptions options, ExtendedOptions extended)
    {
        // Forwards its arguments unchanged; on a non-native platform without a usable fallback
        // this throws from FallbackEngine instead of returning.
        return _primary.CreateEntity(left, top, width, height, name, context, options, extended);
    }

    public IContainmentTester CreateContainmentTester()
    {
        return _primary.CreateContainmentTester();
    }

    public ISurfaceContext ResolveItem(DrawContext context, Geometry geometry, ISurfaceContext surface, bool visible, int width, int height, FrameOptions options)
    {
        return _primary.ResolveItem(context, geometry, surface, visible, width, height, options);
    }

    public ISurfaceContext ResolveHandle(Environment2 environment, Geometry geometry, ISurfaceContext surface, bool visible, int width, int height, FrameOptions options)
    {
        return _primary.ResolveHandle(environment, geometry, surface, visible, width, height, options);
    }

    public FrameHandler.LayoutInfo CreateLayoutInfo()
    {
        return _primary.CreateLayoutInfo();
    }

    public ISolidFactory CreateSolidFactory()
    {
        return _primary.CreateSolidFactory();
    }

    public IKeyboardDevice CreateKeyboardDevice()
    {
        return _primary.CreateKeyboardDevice();
    }

    /// <summary>
    /// Placeholder whose every member throws, so an unsupported platform fails at the first
    /// graphics request rather than when the type loads.
    /// </summary>
    private sealed class FallbackEngine : IGraphicsFactory
    {
        /// <summary>
        /// Looked up once when this nested type initializes and shared by all seven throwing
        /// members.
        /// </summary>
        private static readonly string UnavailableMessage = StringTable.GetString(1491418959);

        public IWindowHost CreateEntity(int left, int top, int width, int height, string name, DrawContext context, EntityOptions options, ExtendedOptions extended) { throw new System.PlatformNotSupportedException(UnavailableMessage); }
        public IContainmentTester CreateContainmentTester() { throw new System.PlatformNotSupportedException(UnavailableMessage); }
        public ISurfaceContext ResolveItem(DrawContext context, Geometry geometry, ISurfaceContext surface, bool visible, int width, int height, FrameOptions options) { throw new System.PlatformNotSupportedException(UnavailableMessage); }
        public ISurfaceContext ResolveHandle(Environment2 environment, Geometry geometry, ISurfaceContext surface, bool visible, int width, int height, FrameOptions options) { throw new System.PlatformNotSupportedException(UnavailableMessage); }
        public FrameHandler.LayoutInfo CreateLayoutInfo() { throw new System.PlatformNotSupportedException(UnavailableMessage); }
        public ISolidFactory CreateSolidFactory() { throw new System.PlatformNotSupportedException(UnavailableMessage); }
        public IKeyboardDevice CreateKeyboardDevice() { throw new System.PlatformNotSupportedException(UnavailableMessage); }
    }
}
