using System;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Email.Exceptions;

/// <summary>
/// Sending failed for a reason other than the settings; the cause is the inner exception.
/// </summary>
public class EmailFailedToSendException : BaseUiException
{
    private const string DefaultText = "Failed to send email";

    public EmailFailedToSendException(string message = null, Exception inner = null)
        : base(message ?? DefaultText, innerException: inner, defaultHttpCode: 500)
    {
    }
}
