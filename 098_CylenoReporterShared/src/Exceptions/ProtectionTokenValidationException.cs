/*
 * Failed protection cookie check, raised with code 403 and the default text when the text given is
 * null.
 */
using Cyleno.Reporter.Shared.Extensions;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ProtectionTokenValidationException : BaseUiException
    {
        private const string DefaultText = "Failed to validate the protection cookie";

        public ProtectionTokenValidationException(string uiText = null, Exception innerException = null)
            : base(uiText ?? DefaultText, 403, innerException)
        {
        }
    }
}
