/*
 * Parameter validation error with status 400 by default that uses a default text when uiText is
 * null.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ParameterValueNotAvailableException : BaseParameterValidationException
    {
        private const string DefaultText = "Report or widget parameter is invalid";
        
        public ParameterValueNotAvailableException(string uiText, int httpCode = 400, Exception innerException = default) : base(
            uiText ?? DefaultText, 
            httpCode, 
            innerException
        ) 
        {
        }
    }
}
