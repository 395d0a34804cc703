using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Email.Exceptions;

/// <summary>
/// The sign-in request is unknown or has expired from the request cache.
/// </summary>
public class EmailSignInRequestNotFound : ObjectNotFoundException
{
    public EmailSignInRequestNotFound(string requestId)
        : base($"Sign-in request with ID \"{requestId}\" not found")
    {
    }
}
