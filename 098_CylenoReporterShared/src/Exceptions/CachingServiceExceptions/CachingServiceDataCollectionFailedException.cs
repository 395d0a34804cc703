namespace Cyleno.Reporter.Shared.Exceptions.CachingServiceExceptions
{
    /// <summary>
    /// DefaultText is the message used when no text is given.
    /// </summary>
    public class CachingServiceDataCollectionFailedException : BaseUiException
    {
        private const string DefaultText = "Cannot generate the report. Data caching is failed.";
    }
}
