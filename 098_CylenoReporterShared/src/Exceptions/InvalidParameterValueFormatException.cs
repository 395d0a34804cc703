/*
 * Parameter format error with status 400, built either from a template or from a ready message.
 */
namespace Cyleno.Reporter.Shared.Exceptions
{
    public class InvalidParameterValueFormatException : BaseParameterValidationException
    {
        /// <summary>
        /// For example, ("date", "31/12", "yyyy-MM-dd") gives: Report or widget parameter "date" is
        /// invalid. Value "31/12" must be in "yyyy-MM-dd" format.
        /// </summary>
        private const string FormatText = "Report or widget parameter \"{0}\" is invalid. Value \"{1}\" must be in \"{2}\" format.";
        
        public InvalidParameterValueFormatException(string parameterName, object value, string formatExample) : base(
            string.Format(FormatText, parameterName, value, formatExample),
            400
        )
        {
        }
        
        public InvalidParameterValueFormatException(string message) : base(
            message,
            400
        )
        {
        }
    }
}
