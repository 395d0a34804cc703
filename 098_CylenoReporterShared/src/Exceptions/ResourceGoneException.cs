/*
 * Error for data no longer available; a null text and a null code fall back to the constants,
 * giving 410 unless a code is passed.
 */
namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ResourceGoneException : BaseUiException
    {
        private const string DefaultMessage = "Failed to perform the operation. The data is no longer available.";
        private const int DefaultHttpCode = 410;

        public ResourceGoneException(string uiText = null, int? httpCode = null, Exception innerException = null)
            : base(uiText ?? DefaultMessage, httpCode ?? DefaultHttpCode, innerException)
        {
        }
    }
}
