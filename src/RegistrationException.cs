using System;

/// <summary>
/// Thrown when GL reports errors after a checked call.
/// </summary>
internal class RegistrationException : Exception
{
    public RegistrationException(string message) : base(message)
    {
    }
}
