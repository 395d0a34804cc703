/*
 * Defines two exception types. The first builds a message about a parameter value that failed to
 * convert to a value type and passes it to its base with status 400. The second reports failures
 * while filling a data set and passes its message and inner exception straight through.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Exceptions
{
    using System;

    public class ConvertParameterValueException : BaseParameterValidationException
    {
        private const string ValueConvertError = "Unable to convert parameter \"{1}\" value \"{0}\" to type \"{2}\"";
        /// <summary>
        /// The format arguments are value, parameterName, type and innerValue. This template uses
        /// {3} instead of {0}, so it shows innerValue, while the other template shows value.
        /// </summary>
        private const string InnerValueConvertError = "Unable to convert parameter \"{1}\" value \"{3}\" to type \"{2}\"";
        
        public ConvertParameterValueException(string parameterName, ExtensionParameterValueType valueType, object value)
            : base(string.Format(ValueConvertError, value, parameterName, valueType.ToString()), httpCode: 400)
        {
        }

        public ConvertParameterValueException(string parameterName, ExtensionParameterValueType valueType, object value, object innerValue)
            : base(string.Format(InnerValueConvertError, value, parameterName, valueType.ToString(), innerValue), httpCode: 400)
        {
        }
    }

    public class DataSetFillException : Exception
    {
        public DataSetFillException(string message = null, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
