/*
 * UI exception fixed at status 403. A null or empty uiText falls back to the default text, because
 * the check uses string.IsNullOrEmpty instead of a null test.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class InvalidSignatureException : BaseUiException
    {
        private const string DefaultText = "One or more critical product files have been modified. Please roll back the changes, or reinstall the product.";

        public InvalidSignatureException(string uiText = null, Exception innerException = null) : base(
            string.IsNullOrEmpty(uiText) ? DefaultText : uiText,
            httpCode: 403,
            innerException
        )
        {
        }
    }
}
