/*
 * Reports a rejected operation with error type InvalidOperationError, storing statusCode as
 * HttpCode.
 */
using System;

namespace Cyleno.ServiceNow.Client
{
    public class SNowInvalidOperationException : SNowException
    {
        /// <summary>
        /// With neither a message nor an inner exception, a null message reaches Exception, which
        /// then supplies its own default text.
        /// </summary>
        public SNowInvalidOperationException(string message = null, Exception innerException = null, int? statusCode = null)
            : base(message ?? innerException?.Message, innerException, statusCode, SNowErrorTypes.InvalidOperationError)
        {
        }
    }
}
