/*
 * Creates a fresh 2048-bit RSA key pair. It returns the public and private halves as JSON Web
 * Keys, together with a self-signed certificate in PEM form built on the same key.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.IdentityModel.Tokens;

namespace Cyleno.Reporter.CachingService.Authentication;

public class JwkIssuer
{
    public static JwkResult IssueKey()
    {
        using RSA rsa = RSA.Create(2048);
        
        // The request has an empty subject name and uses SHA-256 with PKCS#1 padding for the
        // certificate signature.
        var certRequestData = new CertificateRequest(
            String.Empty,
            rsa,
            HashAlgorithmName.SHA256,
            RSASignaturePadding.Pkcs1);

        // The certificate is valid from now for twelve months. Only its PEM text leaves this
        // method, and the RSA instance is disposed on return.
        using var cert = certRequestData.CreateSelfSigned(
            DateTimeOffset.Now, 
            DateTimeOffset.Now.AddMonths(12));

        var publicKey = JsonWebKeyConverter.ConvertFromSecurityKey(
            new RsaSecurityKey(rsa.ExportParameters(false)));

        // Passing true includes the private CRT fields (D, P, Q, DP, DQ, QI) that ToRsaParameters
        // reads back when signing.
        var privateKey = JsonWebKeyConverter.ConvertFromSecurityKey(
            new RsaSecurityKey(rsa.ExportParameters(true)));
        
        return new JwkResult(publicKey, privateKey, cert.ExportCertificatePem());
    }
}
