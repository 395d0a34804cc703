/*
 * Sent with code 404; a null text becomes the default message about an unknown caching service
 * error that asks users to contact support.
 */
namespace Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions
{
    public class CachingServiceResourceNotFoundException : BaseUiException
    {
        private const string DefaultText = "Failed to generate the report. Unknown Cyleno ONE Caching service error occured. If the issue persists, contact the technical support team.";

        public CachingServiceResourceNotFoundException(string uiText = null, Exception inner = null)
            : base(uiText ?? DefaultText, 404, inner)
        {
        }
    }
}
