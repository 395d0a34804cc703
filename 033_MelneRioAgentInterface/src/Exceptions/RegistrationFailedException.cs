namespace MelneRio.Agent.Interface.Exceptions;

using System;

/// <summary>
/// The exception that is thrown when registration fails
/// </summary>
[Serializable]
public class RegistrationFailedException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RegistrationFailedException"/> class
    /// </summary>
    public RegistrationFailedException()
        : base("Failed to register the Cyleno Analytics service")
    {
    }
}
