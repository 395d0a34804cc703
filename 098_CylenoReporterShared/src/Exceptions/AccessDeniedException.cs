/*
 * Access-denied error passed to BaseUiException with code 403, and with the default text whenever
 * the given text is null.
 */
namespace Cyleno.Reporter.Shared.Exceptions
{
    public class AccessDeniedException : BaseUiException
    {
        private const string DefaultText = "Access denied";

        public AccessDeniedException(string uiText = null, Exception innerException = null)
            : base(uiText ?? DefaultText, 403, innerException)
        {
        }
    }
}
