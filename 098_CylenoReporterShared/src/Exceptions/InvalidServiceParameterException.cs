/*
 * Internal error fixed at status 500. Its text puts the given parameter name at the end of a fixed
 * parse-failure template.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class InvalidServiceParameterException : InternalErrorException
    {
        private const string Template = "Failed to parse Cyleno ONE service parameter {0}";

        public InvalidServiceParameterException(string parameterName, Exception innerException = default)
            : base($"{string.Format(Template, parameterName)}", 500, innerException)
        {
        }
    }
}
