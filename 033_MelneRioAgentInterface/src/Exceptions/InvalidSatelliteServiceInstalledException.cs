/*
 * Reports satellite service data that cannot be read. An explicit message wins; otherwise
 * serviceFolder is formatted into DefaultMessage, and a null folder leaves the quotes empty.
 */
using System;

namespace MelneRio.Agent.Interface.Exceptions;

public class InvalidSatelliteServiceInstalledException : Exception
{
    private const string DefaultMessage = "Unable to read the satellite service data from \"{0}\"";

    public InvalidSatelliteServiceInstalledException(string? message = null, string? serviceFolder = null,
        Exception? innerException = null)
        : base(message ?? string.Format(DefaultMessage, serviceFolder), innerException)
    {
    }
}
