using System.Reflection;
using Xunit;

public class GlTests
{
    // A context made current loads every binding table from the GL stand-in; the bound calls go through.
    [Fact]
    public void CurrentContextBindsEveryEntryPointAndCallsGoThrough()
    {
        var context = new FrameHandler(DrawContext.CreateDefault(), new DefaultHandle(), 1, 0, FrameOptions.Default);
        context.SetBrush(new DefaultHandle());
        try
        {
            ((IProcAddressResolver)context).Initialize();
            foreach (FieldInfo field in typeof(NativeBindings.DelegateTable).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            {
                Assert.True(field.GetValue(null) != null, field.Name);
            }
            NativeBindings.RelayObjectFourInt(0, 0, 0, 640, 480);
            NativeBindings.PinAndRelayArray((ContextHandle)0, 0, new int[4]);
            Assert.Equal(GlErrorCode.NoError, NativeBindings.GetError());
            new ObjectLifetimeScope(context).VerifyQueueResults();
        }
        finally
        {
            context.Dispose();
        }
    }
}
