using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Adds the frame loop to IWindowHost; UpdateFrame and RenderFrame both take bcb arguments.
/// </summary>
internal interface IFormDisplay : IDisposable, IWindowHost
{
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddUpdateFrame(EventHandler<bcb> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddLoad(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveUpdateFrame(EventHandler<bcb> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveLoad(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddRenderFrame(EventHandler<bcb> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddUnload(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveRenderFrame(EventHandler<bcb> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveUnload(EventHandler<EventArgs> value);
    /// <summary>
    /// Run blocks while the loop runs; the overload takes a double rate value.
    /// </summary>
    void Run();
    void Run(double value);
    /// <summary>
    /// Exit ends the loop that Run started.
    /// </summary>
    void Exit();
    void Refresh();
}
