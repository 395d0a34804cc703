using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Email.Exceptions;

/// <summary>
/// Reported as a bad request when a mail server type is not supported.
/// </summary>
public class EmailInvalidServerTypeException : BadRequestException
{
    public EmailInvalidServerTypeException()
        : base("Mail server type is not supported")
    {
    }
}
