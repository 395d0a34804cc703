/*
 * Catch-all caching error with code 500, whose default text reports an unknown error type and
 * points to technical support.
 */
namespace Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions
{
    public class InternalCachingServiceException : BaseUiException
    {
        private const string DefaultText = "Failed to perform the operation. Unknown error type. If the issue persists, contact the technical support team.";

        public InternalCachingServiceException(string uiText = null, Exception inner = null)
            : base(uiText ?? DefaultText, 500, inner)
        {
        }
    }
}
