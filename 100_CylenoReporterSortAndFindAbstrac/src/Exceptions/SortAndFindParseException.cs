/*
 * Reports malformed query input with HTTP 400; a null message falls back to a generic
 * invalid-parameters text for both Message and TextForUi.
 */
using System;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Exceptions
{
    public class SortAndFindParseException : SortAndFindException
    {
        private const string DefaultText = "Invalid request parameters";
        private const int DefaultHttpCode = 400;

        public SortAndFindParseException(string message, Exception innerException = null)
            : base(message ?? DefaultText, DefaultHttpCode, innerException)
        {
        }
    }
}
