/*
 * Report error for failed data caching, passed on with code 500 and the default text when the text
 * given is null.
 */
namespace Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions
{
    public class CachingServiceDataCollectionFailedException : BaseUiException
    {
        private const string DefaultText = "Cannot generate the report. Data caching is failed.";

        public CachingServiceDataCollectionFailedException(string uiText = null, Exception inner = null)
            : base(uiText ?? DefaultText, 500, inner)
        {
        }
    }
}
