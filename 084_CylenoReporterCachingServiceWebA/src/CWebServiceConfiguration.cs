/*
 * Immutable settings set once in the constructor: the service name and the VcbInvokerPort number.
 */
namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class CWebServiceConfiguration
    {
        public readonly string ServiceName;
        public readonly int VcbInvokerPort;

        public CWebServiceConfiguration(string serviceName, int vcbInvokerPort)
        {
            ServiceName = serviceName;
            VcbInvokerPort = vcbInvokerPort;
        }
    }
}
