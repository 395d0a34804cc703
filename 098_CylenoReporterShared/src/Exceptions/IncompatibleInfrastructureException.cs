/*
 * UI exception fixed at status 403 that falls back to a default text when uiText is null. An inner
 * exception cannot change the status.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class IncompatibleInfrastructureException : BaseUiException
    {
        private const string DefaultText = "Operation cannot be performed. Required infrastructure is missing.";

        public IncompatibleInfrastructureException(string uiText = null, Exception innerException = null) : base(
            uiText ?? DefaultText,
            httpCode: 403,
            innerException
        )
        {
        }
    }
}
