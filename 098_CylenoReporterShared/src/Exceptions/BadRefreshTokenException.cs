/*
 * Signals a refresh token that is not valid; a null uiText is replaced by the default message
 * before the base constructor runs.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class BadRefreshTokenException : BadRequestException
    {
        const string DefaultMessage = "Refresh token is not valid";

        public BadRefreshTokenException(string uiText = null, int? httpCode = null, Exception innerException = null)
            : base(uiText ?? DefaultMessage, httpCode, innerException) { }
    }
}
