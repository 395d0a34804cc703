/*
 * Passes the default text when uiText is null to ResourceGoneException. httpCode is passed on
 * unchanged, even when it is null.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class WebViewInvalidTableResourceException : ResourceGoneException
    {
        private const string DefaultMessage = "Failed to perform the operation. Report data is expired or was not found.";
        
        public WebViewInvalidTableResourceException(string uiText = null, int? httpCode = null, Exception innerException = default) : 
            base(uiText ?? DefaultMessage, httpCode, innerException)
        {
        }
    }
}
