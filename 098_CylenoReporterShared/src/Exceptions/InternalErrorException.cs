/*
 * UI exception with status 500 and a fixed text by default. Either can be overridden, and a passed
 * status always wins over one in innerException.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class InternalErrorException : BaseUiException
    {
        private const string DefaultText = "Internal server error";

        public InternalErrorException(string uiText = null, int httpCode = 500, Exception innerException = null) : base(
            uiText ?? DefaultText,
            httpCode,
            innerException
        )
        {
        }
    }
}
