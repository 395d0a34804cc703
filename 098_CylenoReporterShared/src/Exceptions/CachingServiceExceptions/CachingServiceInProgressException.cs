/*
 * Report error while caching is still running, with code 460, the same code
 * VbrDataCollectionInProgressException uses.
 */
namespace Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions
{
    public class CachingServiceInProgressException : BaseUiException
    {
        private const string DefaultText = "Cannot generate the report. Data caching is in progress.";

        public CachingServiceInProgressException(string uiText = null, Exception inner = null)
            : base(uiText ?? DefaultText, 460, inner)
        {
        }
    }
}
