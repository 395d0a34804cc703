/*
 * Fallback for ServiceNow errors not otherwise classified, using DefMessage when no message is
 * given and error type Undefined.
 */
using System;

namespace Cyleno.ServiceNow.Client
{
    public class SNowUndefinedException : SNowException
    {
        private const string DefMessage = "[TBD]Internal Error occured. Please check the configuration and try restart services";

        public SNowUndefinedException(string message = null, Exception innerException = null, int? httpCode = null)
            : base(message ?? DefMessage, innerException, httpCode, SNowErrorTypes.Undefined)
        {

        }
    }
}
