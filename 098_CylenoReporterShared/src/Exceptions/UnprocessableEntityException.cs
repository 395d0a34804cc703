/*
 * UI exception with status 422 unless the caller passes another, and a default text when uiText is
 * null.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class UnprocessableEntityException : BaseUiException
    {
        private const string DefaultText = "Unprocessable entity";

        public UnprocessableEntityException(string uiText = null, int httpCode = 422, Exception innerException = null) 
            : base(uiText ?? DefaultText, httpCode, innerException)
        {
        }
    }
}
