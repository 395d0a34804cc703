/*
 * Dotted OID strings for the client-authentication and server-authentication extended key usage
 * purposes.
 */
namespace MelneRio.Agent.Security.Certificates.X509Extensions;

internal static class X509EnhancedKeyUsageOid
{
    internal const string XCN_OID_PKIX_KP_CLIENT_AUTH = "1.3.6.1.5.5.7.3.2";
    internal const string XCN_OID_PKIX_KP_SERVER_AUTH = "1.3.6.1.5.5.7.3.1";
}
