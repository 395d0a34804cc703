/*
 * Creates a self-signed server-authentication certificate with an RSA key or an ECDSA key on a
 * NIST curve. The string constants in KeyAlgorithm and SignatureAlgorithm are the only accepted
 * choices; any other value throws ArgumentOutOfRangeException. The generating key objects live
 * only inside the method, and the returned certificate gets its private key through a PFX round
 * trip.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.SettingsTool
{
    public class X509Utils
    {
        public const string KeyUsageOid = "2.5.29.15";
        public const string EnhancedKeyUsageOid = "2.5.29.37";
        public const string ClientAuthenticationOid = "1.3.6.1.5.5.7.3.2";
        public const string ServerAuthenticationOid = "1.3.6.1.5.5.7.3.1";

        public class KeyAlgorithm
        {
            public const string RSA = "RSA";
            public const string ECDSA_P256 = "ECDSA_P256";
            public const string ECDSA_P384 = "ECDSA_P384";
            public const string ECDSA_P521 = "ECDSA_P521";
        }

        public class SignatureAlgorithm
        {
            public const string SHA256 = "SHA256";
            public const string SHA384 = "SHA384";
            public const string SHA512 = "SHA512";
        }

        public static X509Certificate2 CreateSelfSignedCertificate(
            string friendlyName,
            string subject,
            string[]? subjectAlternativeNames,
            string keyAlgorithm,
            int keySize,
            string signatureAlgorithm,
            DateTime notBeforeUtc,
            DateTime notAfterUtc)
        {
            RSA? rsaKey = null;
            ECDsa? ecdsaKey = null;

            try
            {
                var distinguishedName = new X500DistinguishedName($"CN={subject}");
                // The hash is chosen first, so an unknown signature algorithm throws before any
                // key is generated.
                var hashAlgorithm = signatureAlgorithm switch
                {
                    SignatureAlgorithm.SHA256 => HashAlgorithmName.SHA256,
                    SignatureAlgorithm.SHA384 => HashAlgorithmName.SHA384,
                    SignatureAlgorithm.SHA512 => HashAlgorithmName.SHA512,
                    _ => throw new ArgumentOutOfRangeException(nameof(signatureAlgorithm), signatureAlgorithm, "Invalid signature algorithm")
                };

                CertificateRequest request;
                switch (keyAlgorithm)
                {
                    // keySize is used only for RSA. ECDSA key size follows the named curve; for
                    // example, ECDSA_P384 gives a 384-bit key on nistP384.
                    case KeyAlgorithm.RSA:
                        rsaKey = RSA.Create(keySize);
                        // RSA signatures use PKCS#1 v1.5 padding.
                        request = new CertificateRequest(
                            distinguishedName,
                            rsaKey,
                            hashAlgorithm,
                            RSASignaturePadding.Pkcs1);
                        break;
                    case KeyAlgorithm.ECDSA_P256:
                    case KeyAlgorithm.ECDSA_P384:
                    case KeyAlgorithm.ECDSA_P521:
                        ecdsaKey = keyAlgorithm switch
                        {
                            KeyAlgorithm.ECDSA_P256 => ECDsa.Create(ECCurve.NamedCurves.nistP256),
                            KeyAlgorithm.ECDSA_P384 => ECDsa.Create(ECCurve.NamedCurves.nistP384),
                            KeyAlgorithm.ECDSA_P521 => ECDsa.Create(ECCurve.NamedCurves.nistP521),
                            _ => throw new ArgumentOutOfRangeException(nameof(keyAlgorithm), keyAlgorithm, null)
                        };
                        request = new CertificateRequest(
                            distinguishedName,
                            ecdsaKey,
                            hashAlgorithm);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(keyAlgorithm), keyAlgorithm, null);
                }

                // Both usage extensions are non-critical, and the enhanced key usage lists server
                // authentication only.
                request.CertificateExtensions.Add(
                    new X509KeyUsageExtension(
                        X509KeyUsageFlags.NonRepudiation | X509KeyUsageFlags.DigitalSignature,
                        critical: false));

                request.CertificateExtensions.Add(
                    new X509EnhancedKeyUsageExtension(
                        new OidCollection
                        {
                            new Oid(X509Utils.ServerAuthenticationOid)
                        },
                        critical: false)
                );

                // A null or empty array adds no SAN extension, because a null length compares as
                // false. Each name is added as a DNS name.
                if (subjectAlternativeNames?.Length > 0)
                {
                    var sanBuilder = new SubjectAlternativeNameBuilder();

                    foreach (var name in subjectAlternativeNames)
                    {
                        sanBuilder.AddDnsName(name);
                    }

                    request.CertificateExtensions.Add(sanBuilder.Build());
                }

                // The request is signed with its own key, so the issuer and subject names are the
                // same.
                var certificate = request.CreateSelfSigned(notBeforeUtc, notAfterUtc);
                certificate.FriendlyName = friendlyName;

                // Exporting to PFX and importing again with the same password gives a certificate
                // whose private key belongs to the new object, not to the key objects disposed
                // below. MachineKeySet, PersistKeySet and Exportable place that key in the machine
                // key store, keep it after the object is released, and allow it to be exported
                // again.
                return new X509Certificate2(
                    certificate.Export(X509ContentType.Pfx, ""),
                    "",
                    X509KeyStorageFlags.MachineKeySet |
                    X509KeyStorageFlags.Exportable |
                    X509KeyStorageFlags.PersistKeySet);
            }
            finally
            {
                // Runs in finally, so the generating keys are released even when an argument check
                // throws.
                rsaKey?.Dispose();
                ecdsaKey?.Dispose();
            }
        }
    }
}
