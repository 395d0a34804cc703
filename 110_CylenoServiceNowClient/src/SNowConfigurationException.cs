/*
 * Reports a ServiceNow configuration error, using DefMessage when no message is given and fixing
 * the error type to ConfigurationError.
 */
using System;

namespace Cyleno.ServiceNow.Client
{
    public class SNowConfigurationException : SNowException
    {
        private const string DefMessage = "[TBD]Service Now Configuration error. Please check the configuration.";

        public SNowConfigurationException(string message = null, Exception innerException = null, int? httpCode = null)
            : base(message ?? DefMessage, innerException, httpCode, SNowErrorTypes.ConfigurationError)
        {
           
        }
    }
}
