/*
 * Wraps raw token bytes in a non-critical certificate extension under a fixed private OID, so they
 * are carried inside an issued certificate.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates.X509Extensions;

internal class JwtTokenExtension : X509Extension
{
    public static readonly Oid Oid = new("1.3.6.1.4.1.54392.5.2329", "Jwt Token");

    public JwtTokenExtension(byte[] tokenData)
        : base(new AsnEncodedData(Oid, tokenData), false)
    {
    }
}
