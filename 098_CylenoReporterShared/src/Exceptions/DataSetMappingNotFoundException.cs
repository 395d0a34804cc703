/*
 * Missing dataset mapping error, with code 404 and the default text when the given text is null.
 */
namespace Cyleno.Reporter.Shared.Exceptions
{
    public class DataSetMappingNotFoundException : BaseUiException
    {
        private const string DefaultText = "Failed to perform the operation. Dataset mapping was not found.";

        public DataSetMappingNotFoundException(string uiText = null, Exception innerException = null)
            : base(uiText ?? DefaultText, 404, innerException)
        {
        }
    }
}
