/*
 * Reports a ServiceNow connection failure, falling back to DefaultText and fixing the error type
 * to ConnectionError.
 */
using System;

namespace Cyleno.ServiceNow.Client
{
    public class SNowConnectionException : SNowException
    {
        private const string DefaultText = "[TBD]Failed to connect to ServiceNow. Connection error.";

        public SNowConnectionException(string message = null, Exception innerException = null, int? httpCode = null)
            : base(message ?? DefaultText, innerException, httpCode, SNowErrorTypes.ConnectionError)
        {
        }
    }
}
