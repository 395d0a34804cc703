using System;

namespace MelneRio.Agent.Interface.Exceptions;

/// <summary>
/// A file of a package failed validation; the agent answers a package upgrade that fails so as an invalid
/// package.
/// </summary>
public class FileValidationException : Exception
{
    public FileValidationException(string message) : base(message)
    {
    }
}
