using System;

using Microsoft.IdentityModel.Tokens;

namespace MelneRio.TokenProvider;

/// <summary>
/// This exception means that the access token is bad and MUST be replaced with refreshed pair (401-Unauthorized).
/// </summary>
public class BadAccessTokenException : BadTokenException
{
    /// <summary>
    /// Access-token failures default to 401, overriding the base class's 400.
    /// </summary>
    private const int DefaultHttpCode = 401;

    private const string DefaultMessage = "Access token is not valid";

    public BadAccessTokenException(string? uiText = null, int? httpCode = null, int? hResult = null, Exception? innerException = null)
        : base(uiText ?? DefaultMessage, httpCode ?? DefaultHttpCode, hResult, innerException) { }
}
