/*
 * UI exception fixed at status 403. An empty uiText, not only a null one, falls back to the
 * default text, because the check uses string.IsNullOrEmpty.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class IncompatibleLicenseException : BaseUiException
    {
        private const string DefaultText = "This operation cannot be performed with the currently installed license";

        public IncompatibleLicenseException(string uiText = null, Exception innerException = null) : base(
            string.IsNullOrEmpty(uiText) ? DefaultText : uiText,
            httpCode: 403,
            innerException
        )
        {
        }
    }
}
