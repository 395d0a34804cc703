/*
 * A null text falls back to "Bad request" and a null code to 400; any other code passes through
 * unchanged.
 */
namespace Cyleno.Reporter.Shared.Exceptions
{
    public class BadRequestException : BaseUiException
    {
        private const string DefaultText = "Bad request";

        public BadRequestException(string uiText = null, int? httpCode = null, Exception innerException = null)
            : base(uiText ?? DefaultText, httpCode ?? 400, innerException)
        {
        }

        /// <summary>
        /// Passes a null code, so this overload always yields 400.
        /// </summary>
        public BadRequestException(string uiText, Exception innerException)
            : this(uiText, null, innerException)
        {
        }
    }
}
