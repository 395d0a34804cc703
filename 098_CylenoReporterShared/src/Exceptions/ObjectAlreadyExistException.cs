/*
 * UI exception that uses a default text when uiText is null and status 400 unless the caller
 * passes another.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ObjectAlreadyExistException : BaseUiException
    {
        private const string DefaultText = "Object already exists";

        public ObjectAlreadyExistException(string uiText = null, int httpCode = 400, Exception innerException = default)
            : base(uiText ?? DefaultText, httpCode, innerException)
        {
        }
    }
}
