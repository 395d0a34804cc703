/*
 * Adds helpers to X509Certificate2: checking for a usable RSA, DSA or ECDSA private key, PEM
 * export with or without password encryption, reading the DNS name, and walking the issuer chain
 * without revocation checks. The Try methods catch failures and return false instead of throwing.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Cyleno.Backup.Certificates;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Security.Certificates.X509Extensions;

public static class X509Certificate2Extensions
{
    public static bool IsPrivateKeyAvailable(this X509Certificate2 cert)
    {
        if (!cert.HasPrivateKey)
        {
            return false;
        }

        if (cert.GetRSAPrivateKey() != null) return true;

#pragma warning disable CA1416
        // CA1416 flags DSA key access as not supported on every platform, and the warning is
        // suppressed for this call.
        if (cert.GetDSAPrivateKey() != null) return true;
#pragma warning restore CA1416

        if (cert.GetECDsaPrivateKey() != null) return true;

        return false;
    }

    public static X509CertificatePem ToX509CertificatePem(
        this X509Certificate2 cert, string password)
    {
        // A null or empty password exports the private key unencrypted.
        if (string.IsNullOrEmpty(password))
        {
            return X509CertificatePemWriter.ExportPrivate(cert);
        }

        return X509CertificatePemWriter.ExportPrivateEncrypted(
            cert, password.AsSpan());
    }

    public static bool TryGetDnsName(this X509Certificate2 cert, [NotNullWhen(true)] out string? dnsName)
    {
        try
        {
            dnsName = cert.GetNameInfo(X509NameType.DnsName, false);
        }
        catch
        {
            dnsName = default;
        }
        // An empty or whitespace name counts as not found, as does an exception from GetNameInfo.
        return !string.IsNullOrWhiteSpace(dnsName);
    }

    public static bool TryGetIssuerCertificate(this X509Certificate2 cert, out X509Certificate2? issuer)
    {
        try
        {
            // Matching subject and issuer strings are treated as self-signed, and the certificate
            // is returned as its own issuer.
            if (cert.Subject == cert.Issuer) // self signed
            {
                issuer = cert;
            }
            else
            {
                var chain = new X509Chain();
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                chain.Build(cert);
                // Element 0 is the certificate itself, so element 1 is its direct issuer; Build's
                // result is not checked, so an untrusted chain still yields an issuer if one was
                // located.
                issuer = chain.ChainElements.Count > 1 ? chain.ChainElements[1].Certificate : null;
            }
            return issuer is not null;
        }
        catch        
        {
            issuer = null;
            return false;
        }
    }

    public static X509Certificate2[] GetChainCertificates(this X509Certificate2 cert)
    {
        using var chain = new X509Chain(false);
        chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        chain.Build(cert);
        // Returns the leaf first, then whatever issuers Build located, even when validation
        // failed.
        return chain.ChainElements.Select(e => e.Certificate).ToArray();
    }
}
