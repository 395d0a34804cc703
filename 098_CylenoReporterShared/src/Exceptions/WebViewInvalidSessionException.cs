/*
 * Passes the default text when uiText is null to ResourceGoneException. httpCode is passed on
 * unchanged, even when it is null.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class WebViewInvalidSessionException : ResourceGoneException
    {
        private const string DefaultMessage = "Failed to perform the operation. Report session data has expired or was not found.";
        
        public WebViewInvalidSessionException(string uiText = null, int? httpCode = null, Exception innerException = default) 
            : base(uiText ?? DefaultMessage, httpCode, innerException)
        {
        }
    }
}
