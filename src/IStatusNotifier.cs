/*
 * Subscribes and unsubscribes StatusChanged handlers, and gets or sets an active state through two
 * IsActive overloads.
 */
using System;
using System.Runtime.CompilerServices;

internal interface IStatusNotifier
{
    [MethodImpl(MethodImplOptions.Synchronized)]
    void StatusChanged(EventHandler<StatusChangedEventArgs> value);
    [MethodImpl(MethodImplOptions.Synchronized)]
    void StatusChangedRemoved(EventHandler<StatusChangedEventArgs> value);
    bool IsActive();
    void IsActive(bool value);
}
