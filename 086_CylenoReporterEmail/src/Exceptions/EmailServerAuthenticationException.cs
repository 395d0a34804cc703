using System;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Email.Exceptions;

/// <summary>
/// The mail server refused the credentials (or, for OAuth servers, there is no valid token yet).
/// </summary>
public class EmailServerAuthenticationException : BadRequestException
{
    private const string DefaultText = "Failed to authenticate on the mail server";

    public EmailServerAuthenticationException(string message = null, Exception inner = null)
        : base(message ?? DefaultText, inner)
    {
    }
}
