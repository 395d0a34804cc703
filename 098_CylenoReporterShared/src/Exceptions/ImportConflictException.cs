/*
 * UI exception that uses a default text when uiText is null and status 400 unless the caller gives
 * another.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ImportConflictException : BaseUiException
    {
        private const string DefaultText = "Import conflict";

        public ImportConflictException(string uiText = null, int httpCode = 400, Exception innerException = null)
            : base(uiText ?? DefaultText, httpCode, innerException)
        {
        }
    }
}
