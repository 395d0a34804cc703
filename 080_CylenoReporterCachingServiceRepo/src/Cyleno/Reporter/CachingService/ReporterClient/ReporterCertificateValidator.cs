/*
 * Supplies the reporter certificate validator, an endpoint SSL handshake validator built around a
 * default chain checker.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.CertificateManagement.Validation;
using Cyleno.Reporter.CachingService.Resources;

namespace Cyleno.Reporter.CachingService.ReporterClient;

/// <summary>
/// The chain checker combines three flags (CA trust, chain state and chain errors) and shares the
/// injected logger with the base validator.
/// </summary>
public class ReporterCertificateValidator(ILogger<ReporterCertificateValidator> logger)
    : EndpointSslHandshakeValidator(
        logger: logger,
        chainChecker: new DefaultCertificateChainChecker(
            logger: logger,
            checkOptions: EChainCheckOptions.CheckCaTrust |
                          EChainCheckOptions.CheckChainState |
                          EChainCheckOptions.CheckChainErrors)),
    IReporterCertificateValidator;
