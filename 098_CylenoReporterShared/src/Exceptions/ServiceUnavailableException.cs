/*
 * UI exception fixed at status 503 that uses a default text when uiText is null.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ServiceUnavailableException : BaseUiException
    {
        private const string DefaultText = "This method is not available";

        public ServiceUnavailableException(string uiText = null, Exception innerException = null) : base(
            uiText ?? DefaultText,
            httpCode: 503,
            innerException
        )
        {
        }
    }
}
