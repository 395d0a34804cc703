/*
 * Internal error fixed at status 500 with a default text. The first constructor always uses that
 * text, and the second uses it only when uiText is null.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class InvalidServerSettingsException : InternalErrorException
    {
        private const string DefaultText = "Failed to retrieve Cyleno ONE reporting service state. Unknown error type. If the issue persists, contact the technical support team.";

        public InvalidServerSettingsException(Exception innerException = null) : base(DefaultText, 500, innerException)
        {
        }

        public InvalidServerSettingsException(string uiText, Exception innerException = null) : base(
            uiText ?? DefaultText,
            500,
            innerException
        )
        {
        }
    }
}
