using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Email.Exceptions;

/// <summary>
/// Reported as not found. The message quotes the requested server id.
/// </summary>
public class EmailServerNotFoundException : ObjectNotFoundException
{
    public EmailServerNotFoundException(string serverId)
        : base($"Mail server with ID \"{serverId}\" not found")
    {
    }
}
