/*
 * Parameter validation error that hands the caller's message and status 400 to its base class.
 */
namespace Cyleno.Reporter.Shared.Exceptions
{
    public class InvalidParameterException : BaseParameterValidationException
    {
        private const string DefaultText = "Report or widget parameter \"{0}\" is invalid";

        public InvalidParameterException(string message) : base(message, 400)
        {
        }
    }
}
