using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
///     Registration of a Reporter instance: its public JWK (Base64Url), the caching service private JWK
///     (encrypted), address and certificate thumbprint.
/// </summary>
public record RegisteredReporterInfo(
    Guid ReporterUid,
    string CrAppId,
    string ReporterJwk,
    string CachingServiceJwkEncrypted,
    string Url,
    string CertificateThumbprint);

/// <summary>
///     A Reporter instance whose registration is still pending (delayed connection); the private key is encrypted.
/// </summary>
public record NotRegisteredReporterInfo(Guid ReporterUid, string Url, string DelayedConnectionPrivateKey);
