/*
 * Defines two InvalidOperationException subtypes, so callers can tell a package version downgrade
 * from an equal version. Both require a message and take an optional inner exception.
 */
using System;

namespace MelneRio.Agent.Interface.Exceptions;

public class PackageVersionDowngradeException : InvalidOperationException
{
    public PackageVersionDowngradeException(string message, Exception? innerException = null)
        : base(message, innerException)
    {
    }
}

public class PackageVersionEqualsException : InvalidOperationException
{
    public PackageVersionEqualsException(string message, Exception? innerException = null)
        : base(message, innerException)
    {
    }
}
