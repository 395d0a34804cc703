using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Email.Exceptions;

/// <summary>
/// No sign-in result arrived before the sign-in request expired.
/// </summary>
public class EmailAuthenticationTimeout : BadRequestException
{
    public EmailAuthenticationTimeout()
        : base("Mail server sign-in timed out")
    {
    }
}
