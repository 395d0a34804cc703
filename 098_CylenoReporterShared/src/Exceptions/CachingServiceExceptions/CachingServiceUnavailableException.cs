/*
 * Unavailable caching service, raised with code 503 and the default text whenever the given text
 * is null.
 */
namespace Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions
{
    public class CachingServiceUnavailableException : BaseUiException
    {
        private const string DefaultText = "Failed to peform the operation. Cyleno ONE Caching service is not available.";

        public CachingServiceUnavailableException(string uiText = null, Exception inner = null)
            : base(uiText ?? DefaultText, 503, inner)
        {
        }
    }
}
