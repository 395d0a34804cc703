/*
 * Base for parameter validation errors; its protected constructor passes the UI text, an HTTP code
 * that defaults to 400, and an inner exception to the base.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class BaseParameterValidationException : BaseUiException
    {
        protected BaseParameterValidationException(string uiText, int httpCode = 400, Exception innerException = null)
            : base(uiText: uiText, httpCode: httpCode, innerException: innerException) { }
    }
}
