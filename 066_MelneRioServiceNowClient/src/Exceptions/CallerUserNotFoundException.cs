/*
 * Configuration error for a caller that cannot be found; the caller name is formatted into the
 * quoted {0} slot and any inner exception is passed on.
 */
using Cyleno.ServiceNow.Client;

namespace MelneRio.ServiceNow.Client.Exceptions;

public class CallerUserNotFoundException : SNowConfigurationException
{
    private const string DefMessageTemplate =
        $"Failed to verify ServiceNow settings. " +
        $"Cannot find the specified caller: \"{{0}}\". " +
        $"Make sure that the caller was configured properly.";

    public CallerUserNotFoundException(string callerName, Exception? innerException = null)
        : base(string.Format(DefMessageTemplate, callerName), innerException)
    {
    }
}
