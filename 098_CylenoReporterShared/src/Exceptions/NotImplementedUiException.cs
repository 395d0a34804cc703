/*
 * UI exception fixed at status 501 that uses a default text when uiText is null.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class NotImplementedUiException : BaseUiException
    {
        private const string DefaultText = "Method is not implemented";

        public NotImplementedUiException(string uiText = null, Exception innerException = null) : base(
            uiText ?? DefaultText,
            httpCode: 501,
            innerException
        )
        {
        }
    }
}
