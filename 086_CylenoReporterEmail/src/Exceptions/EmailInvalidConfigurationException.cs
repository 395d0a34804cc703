using System;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Email.Exceptions;

/// <summary>
/// The mail settings or the mail server's answer do not allow sending; shown to the user (400).
/// </summary>
public class EmailInvalidConfigurationException : BadRequestException
{
    private const string DefaultText = "Email settings are not configured";

    public EmailInvalidConfigurationException(string message = null, Exception inner = null)
        : base(message ?? DefaultText, inner)
    {
    }
}
