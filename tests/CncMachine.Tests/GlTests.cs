using System.Collections.Generic;
using System.Reflection;
using Xunit;

public class GlTests
{
    // A GL control's context, made current, loads every binding table from the GL stand-in; the bound calls go through.
    [Fact]
    public void CurrentContextBindsEveryEntryPointAndCallsGoThrough()
    {
        var context = new SkinBinderFactory().CreateSkinBinding(DrawContext.CreateDefault(), new System.Windows.Forms.Control()).Create(1, 0, FrameOptions.Default);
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

    // With error checking on, a GL error pending after a call is raised as RegistrationException.
    [Fact]
    public void PendingGlErrorIsRaisedByTheCheckedScope()
    {
        var context = new FrameHandler(DrawContext.CreateDefault(), new DefaultHandle(), 1, 0, FrameOptions.Default);
        context.SetBrush(new DefaultHandle());
        var saved = NativeBindings.DelegateTable.funcToHandle041;
        var pending = new Queue<ContextHandle>(new[] { (ContextHandle)GlErrorCode.InvalidEnum, (ContextHandle)GlErrorCode.NoError });
        NativeBindings.DelegateTable.funcToHandle041 = () => pending.Dequeue();
        try
        {
            Assert.Throws<RegistrationException>(() => new ObjectLifetimeScope(context).VerifyQueueResults());
        }
        finally
        {
            NativeBindings.DelegateTable.funcToHandle041 = saved;
            context.Dispose();
        }
    }
}
