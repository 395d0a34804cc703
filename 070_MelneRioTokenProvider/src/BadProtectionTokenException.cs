using System;

using Microsoft.IdentityModel.Tokens;

namespace MelneRio.TokenProvider;

/// <summary>
/// This exception means that the tokens are not valid but must not be replaced with a refreshed pair (401-Unauthorized).
/// It means that it is just caused by logic of the request. Client has sent a request with a wrongly signed token, or by different user.
/// </summary>
public class BadProtectionTokenException : BadTokenException
{
    private const int DefaultHttpCode = 401;

    private const string DefaultMessage = "Cannot perform the operation. The authentication token is not valid.";

    /// <summary>
    /// Same 401 default as BadAccessTokenException; the subclass only marks that the client should
    /// not refresh the pair.
    /// </summary>
    public BadProtectionTokenException(string? uiText = null, int? httpCode = null, int? hResult = null, Exception? innerException = null)
        : base(uiText ?? DefaultMessage, httpCode ?? DefaultHttpCode, hResult, innerException)
    { }
}
