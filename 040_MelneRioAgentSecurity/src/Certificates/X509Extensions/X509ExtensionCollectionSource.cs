/*
 * Fluent builder that accumulates certificate extension settings and turns them into an
 * X509ExtensionCollection. Each With method adds to or replaces state and returns the same
 * instance, so calls can be chained in any order. BuildExtensionCollection reads that state
 * without clearing it and emits the extensions in a fixed order: alternative names, enhanced key
 * usage, key usage, basic constraints, then the JWT extension. An extension is added only when its
 * setting was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Security.Certificates.X509Extensions.X509AlternativeName;

namespace MelneRio.Agent.Security.Certificates.X509Extensions;

internal class X509ExtensionCollectionSource
{
    /// <summary>
    /// Standard extended key usage identifiers for TLS client and server authentication.
    /// </summary>
    private const string ClientAuthenticationOid = "1.3.6.1.5.5.7.3.2";
    private const string ServerAuthenticationOid = "1.3.6.1.5.5.7.3.1";

    private readonly List<string> _dnsNames = new();
    private readonly List<string> _extendedKeyUsages = new();
    private X509KeyUsageFlags _keyUsages;
    private bool _authority;
    private byte[] _jwtToken;

    public X509ExtensionCollectionSource WithAlternativeNames(params string[] names)
    {
        _dnsNames.AddRange(names);
        return this;
    }

    /// <summary>
    /// EKU values add OIDs, and the other values OR bits into one key usage mask; a value missing
    /// from the switch is ignored. Example: ClientAuthenticationEku, DigitalSignatureKu and
    /// KeyEnciphermentKu give one client authentication OID and DigitalSignature | KeyEncipherment.
    /// </summary>
    public X509ExtensionCollectionSource WithKeyUsages(params EX509KeyUsage[] usages)
    {
        foreach (var usage in usages)
        {
            switch (usage)
            {
                case EX509KeyUsage.ClientAuthenticationEku:
                    _extendedKeyUsages.Add(ClientAuthenticationOid);
                    break;
                case EX509KeyUsage.ServerAuthenticationEku:
                    _extendedKeyUsages.Add(ServerAuthenticationOid);
                    break;
                case EX509KeyUsage.CrlSign:
                    _keyUsages |= X509KeyUsageFlags.CrlSign;
                    break;
                case EX509KeyUsage.DigitalSignatureKu:
                    _keyUsages |= X509KeyUsageFlags.DigitalSignature;
                    break;
                case EX509KeyUsage.KeyCertSign:
                    _keyUsages |= X509KeyUsageFlags.KeyCertSign;
                    break;
                case EX509KeyUsage.KeyEnciphermentKu:
                    _keyUsages |= X509KeyUsageFlags.KeyEncipherment;
                    break;
                case EX509KeyUsage.DataEnciphermentKu:
                    _keyUsages |= X509KeyUsageFlags.DataEncipherment;
                    break;
            }
        }

        return this;
    }

    public X509ExtensionCollectionSource WithAuthorityPurpose()
    {
        _authority = true;
        return this;
    }

    /// <summary>
    /// A later call replaces the earlier token; passing null leaves the JWT extension out.
    /// </summary>
    public X509ExtensionCollectionSource WithJwtToken(byte[] jwtToken)
    {
        _jwtToken = jwtToken;
        return this;
    }

    public X509ExtensionCollection BuildExtensionCollection()
    {
        var extensions = new X509ExtensionCollection();

        if (_dnsNames.Any())
        {
            // Names that differ only in case collapse to the first one seen, so "a.local" and
            // "A.LOCAL" produce one entry.
            var uniqueNames = _dnsNames.Distinct(StringComparer.OrdinalIgnoreCase);
            var nameCollection = CreateDnsNameCollection(uniqueNames);

            extensions.Add(nameCollection.ToX509Extension());
        }

        if (_extendedKeyUsages.Any())
        {
            var oids = new OidCollection();

            foreach (var oid in _extendedKeyUsages.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                oids.Add(new Oid(oid));
            }

            // Marked critical, as is the key usage extension below.
            extensions.Add(new X509EnhancedKeyUsageExtension(oids, true));
        }

        if (_keyUsages != X509KeyUsageFlags.None)
        {
            extensions.Add(new X509KeyUsageExtension(_keyUsages, true));
        }

        if (_authority)
        {
            // Certificate authority, with a path length constraint of 1, non-critical.
            extensions.Add(new X509BasicConstraintsExtension(true, true, 1, false));
        }

        if (_jwtToken != null)
        {
            extensions.Add(new JwtTokenExtension(_jwtToken));
        }

        return extensions;
    }

    private static X509AlternativeNameCollection CreateDnsNameCollection(IEnumerable<string> dnsNames)
    {
        var nameCollection = new X509AlternativeNameCollection();

        foreach (var name in dnsNames)
        {
            nameCollection.Add(new X509AlternativeDnsName(name));
        }

        return nameCollection;
    }
}
