/*
 * Creates a password-protected encryption certificate whose subject is built from the configured
 * company name and which carries the configured friendly name. The settings class only holds these
 * two strings. Its constructors are internal, so code outside the assembly relies on Default,
 * which takes both strings from the shared constants.
 */
namespace MelneRio.Agent.Security.Certificates.Generators;

using MelneRio.Agent.Security.Certificates.X509Extensions;
using System.Security.Cryptography.X509Certificates;

public class EncryptionCertificateGeneratorSettings
{
    internal EncryptionCertificateGeneratorSettings()
        : this(CertificateConstants.DefaultCompanyName,
               CertificateConstants.DefaultDatabaseEncryptionCertificateFriendlyName)
    { }

    internal EncryptionCertificateGeneratorSettings(
        string companyName, string certificateFriendlyName)
    {
        CompanyName = companyName;
        CertificateFriendlyName = certificateFriendlyName;
    }

    public string CertificateFriendlyName { get; }

    public string CompanyName { get; }

    public static EncryptionCertificateGeneratorSettings Default { get; } = new();
}

public class EncryptionCertificateGenerator : ICertificateGenerator
{
    private readonly EncryptionCertificateGeneratorSettings _settings;

    public EncryptionCertificateGenerator(EncryptionCertificateGeneratorSettings settings)
    {
        _settings = settings;
    }

    public X509Certificate2 GenerateCertificate(string password)
    {
        var withEncryptionUsage = CertificateSubjects.CreateEncryptionCertificateSubject(_settings.CompanyName);
        // The subject and friendly name are the only inputs besides the password. No root, host
        // name or token is involved.
        var clientCert = Certificates.CreateEncryptionCertificate(
            withEncryptionUsage, _settings.CertificateFriendlyName, password);

        return clientCert;
    }
}
