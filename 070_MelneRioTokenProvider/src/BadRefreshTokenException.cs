/*
 * Exception raised for a refresh token that is not valid, built on BadTokenException.
 */
using MelneRio.TokenProvider.Db;

namespace MelneRio.TokenProvider
{
    public class BadRefreshTokenException : BadTokenException
    {
        private const string DefaultMessage = "Refresh token is not valid";

        /// <summary>
        /// A null uiText falls back to DefaultMessage, and the base's third argument is always
        /// null.
        /// </summary>
        public BadRefreshTokenException(string? uiText = null, int? httpErrorCode = null, System.Exception? innerException = null)
            : base(uiText ?? DefaultMessage, httpErrorCode, null, innerException) { }
    }
}
