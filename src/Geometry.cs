using System;

/// <summary>
/// The native window a graphics context draws into.
/// </summary>
internal interface Geometry : IDisposable
{
}
