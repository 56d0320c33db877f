/*
 * Adds, through Add and Remove pairs, handlers for update, render, load and unload, on top of all
 * the IWindowHost members. Run comes in a parameterless form and in one taking a double, and Exit
 * and Refresh complete the loop controls. As on IWindowHost, the Synchronized attribute on the Add
 * and Remove declarations is not inherited by implementations, so any locking around handler lists
 * belongs in the implementing class.
 */
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Adds the frame loop to IWindowHost; UpdateFrame and RenderFrame both take FrameEventArgs arguments.
/// </summary>
internal interface IFormDisplay : IDisposable, IWindowHost
{
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddUpdateFrame(EventHandler<FrameEventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddLoad(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveUpdateFrame(EventHandler<FrameEventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveLoad(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddRenderFrame(EventHandler<FrameEventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void AddUnload(EventHandler<EventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveRenderFrame(EventHandler<FrameEventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void RemoveUnload(EventHandler<EventArgs> value);
    void Run();
    void Run(double value);
    void Exit();
    void Refresh();
}
