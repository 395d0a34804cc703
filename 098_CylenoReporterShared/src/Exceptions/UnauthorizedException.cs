/*
 * Authorization failure sent with code 401 and the default text when the text given is null.
 */
using System.Net;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class UnauthorizedException : BaseUiException
    {
        private const string DefaultText = "Authorization failed";

        public UnauthorizedException(string uiText = null, Exception innerException = null)
            : base(uiText ?? DefaultText, 401, innerException)
        {
        }
    }
}
