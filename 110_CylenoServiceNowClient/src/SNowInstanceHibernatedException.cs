/*
 * Reports that the ServiceNow instance is hibernated, falling back to DefaultText and fixing the
 * error type to InstanceHibernated.
 */
using System;

namespace Cyleno.ServiceNow.Client
{
    public class SNowInstanceHibernatedException : SNowException
    {
        private const string DefaultText = "[TBD]Failed to connect to ServiceNow. Instance hibernated.";

        public SNowInstanceHibernatedException(string message = null, Exception innerException = null, int? httpCode = null)
            : base(message ?? DefaultText, innerException, httpCode, SNowErrorTypes.InstanceHibernated)
        {
        }
    }
}
