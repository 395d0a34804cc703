/*
 * Signals an invalid package; the optional message and inner exception pass unchanged to
 * InvalidOperationException.
 */
using System;

namespace MelneRio.Agent.Interface.Exceptions;

public sealed class InvalidPackageException : InvalidOperationException
{
    public InvalidPackageException(string? message = null, Exception? innerException = null) : base(message,
        innerException)
    {
    }
}
