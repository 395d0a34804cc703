using System;

using Microsoft.IdentityModel.Tokens;

namespace MelneRio.TokenProvider;

/// <summary>
/// This security exception happens when a valid refresh token is issued from a wrong IP address.
/// </summary>
public class BadTokenIpAddressException : BadTokenException
{
    /// <summary>
    /// A mismatched IP address is reported as 401, not the base 400.
    /// </summary>
    private const int DefaultHttpCode = 401;

    private const string DefaultMessage = "Cannot perform the operation. The authentication token metadata does not match the current IP address.";

    public BadTokenIpAddressException(string? uiText = null, int? httpCode = null, int? hResult = null, Exception? innerException = null)
        : base(uiText ?? DefaultMessage, httpCode ?? DefaultHttpCode, hResult, innerException) { }
}
