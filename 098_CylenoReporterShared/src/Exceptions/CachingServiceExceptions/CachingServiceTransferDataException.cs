/*
 * Failure to send data to the caching service, with code 500 and the default text for a null text.
 */
namespace Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions
{
    public class CachingServiceTransferDataException : BaseUiException
    {
        private const string DefaultText = "Failed to transfer data to the Cyleno ONE Caching service";

        public CachingServiceTransferDataException(string uiText = null, Exception inner = null)
            : base(uiText ?? DefaultText, 500, inner)
        {
        }
    }
}
