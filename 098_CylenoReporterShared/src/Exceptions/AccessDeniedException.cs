namespace Cyleno.Reporter.Shared.Exceptions
{
    /// <summary>
    /// DefaultText is the message used when no text is passed in.
    /// </summary>
    public class AccessDeniedException : BaseUiException
    {
        private const string DefaultText = "Access denied";
    }
}
