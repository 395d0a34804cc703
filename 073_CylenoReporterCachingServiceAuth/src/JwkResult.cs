/*
 * Immutable holder for one issued key pair. PublicKeyPem receives JwkIssuer's self-signed
 * certificate PEM, not a bare public key.
 */
using Microsoft.IdentityModel.Tokens;

namespace Cyleno.Reporter.CachingService.Authentication;

public class JwkResult
{
    public JwkResult(JsonWebKey publicKey, JsonWebKey privateKey, string publicKeyPem)
    {
        PublicKey = publicKey;
        PrivateKey = privateKey;
        PublicKeyPem = publicKeyPem;
    }
    
    public JsonWebKey PublicKey { get; }
    
    public JsonWebKey PrivateKey { get; }

    public string PublicKeyPem { get; }
}
