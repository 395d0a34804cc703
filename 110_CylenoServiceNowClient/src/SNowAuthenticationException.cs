/*
 * Raised when ServiceNow authentication fails. A null message falls back to DefaultText, and the
 * error type defaults to AuthenticationError but, unlike the sibling exceptions, can be overridden
 * by the caller.
 */
using System;

namespace Cyleno.ServiceNow.Client
{
    public class SNowAuthenticationException : SNowException
    {
        private const string DefaultText = "[TBD]Failed to connect to ServiceNow. Authentication error.";

        public SNowAuthenticationException(string message = null, Exception innerException = null, int? httpCode = null, SNowErrorTypes? errorType = null)
            : base(message ?? DefaultText, innerException, httpCode, errorType ?? SNowErrorTypes.AuthenticationError)
        {
        }
    }
}
