/*
 * Enumerates client certificate kinds; Unknown is the zero default.
 */
namespace Cyleno.Reporter.GrpcService
{
    enum GrpcClientCertificateType
    {
        Unknown = 0,
        ReporterCert = 1,
        /// <summary>
        /// Implicitly 2, so MonitorCert is 3.
        /// </summary>
        WebSiteCert,
        MonitorCert
    }
}
