namespace Cyleno.Reporter.Shared.Exceptions
{
    /// <summary>
    /// DefaultText is the message used when no text is given.
    /// </summary>
    public class BadRequestException : BaseUiException
    {
        private const string DefaultText = "Bad request";
    }
}
