using Cyleno.Reporter.CachingService.CertificateManagement.Validation;

namespace Cyleno.Reporter.CachingService.ReporterClient;

/// <summary>
/// Validates the HTTPS certificate of a Reporter server.
/// </summary>
public interface IReporterCertificateValidator : ICertificateValidator
{
}
