/*
 * Parameter validation error with status 400. Its three constructors describe a value outside a
 * range, a value outside an allowed list, or text over a length limit.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ParameterValueOutOfRangeException : BaseParameterValidationException
    {
        private const string FormatTextRange = "Failed to verify parameter \"{0}\" value must be from {1} to {2}";
        private const string FormatTextList = "Parameter \"{0}\" must be the following values \"{1}\"";
        private const string FormatTextStringLength = "Parameter \"{0}\" must be less than {1} symbols";
        
        /// <summary>
        /// For example, ("top", 1, 100) gives: Failed to verify parameter "top" value must be from
        /// 1 to 100.
        /// </summary>
        public ParameterValueOutOfRangeException(string parameterName, object leftBound, object rightBound) : base(
            string.Format(FormatTextRange, parameterName, leftBound, rightBound),
            400
        )
        {
        }
        
        /// <summary>
        /// The values are joined with a comma and a space, so ["a", "b"] shows as "a, b". A null
        /// list makes string.Join throw ArgumentNullException.
        /// </summary>
        public ParameterValueOutOfRangeException(string parameterName, IEnumerable<string> values) : base(
            string.Format(FormatTextList, parameterName, string.Join(", ", values)),
            400
        )
        {
        }
        
        public ParameterValueOutOfRangeException(string parameterName, int maxLength) : base(
            string.Format(FormatTextStringLength, parameterName, maxLength),
            400
        )
        {
        }
    }
}
