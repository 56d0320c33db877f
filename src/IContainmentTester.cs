/// <summary>
/// Tests an ExtendedOptions value for containment, optionally against a ScreenResolution as well.
/// </summary>
internal interface IContainmentTester
{
    bool Contains(ExtendedOptions id);
    bool Contains(ExtendedOptions id, ScreenResolution other);
}
