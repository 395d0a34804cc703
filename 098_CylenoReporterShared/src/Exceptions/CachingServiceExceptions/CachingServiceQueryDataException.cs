/*
 * Report error for caching data that cannot be read, with code 500 and the default text for a null
 * text.
 */
namespace Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions
{
    public class CachingServiceQueryDataException : BaseUiException
    {
        private const string DefaultText = "Failed to generate the report. Cannot get the caching data.";

        public CachingServiceQueryDataException(string uiText = null, Exception inner = null)
            : base(uiText ?? DefaultText, 500, inner)
        {
        }
    }
}
