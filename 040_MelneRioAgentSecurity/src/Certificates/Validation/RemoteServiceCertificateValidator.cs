/*
 * Accepts a TLS peer only when its certificate hash string equals the configured thumbprint,
 * ignoring case; the decision rests on that comparison alone.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Security.Certificates.Validation;

public class RemoteServiceCertificateValidator : ICertificateValidationCallback
{
    private readonly string _trustedCertificateThumbprint;

    public RemoteServiceCertificateValidator(string trustedCertificateThumbprint)
    {
        _trustedCertificateThumbprint = trustedCertificateThumbprint;
    }

    public bool CertificateValidationCallback(object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
    {
        var incomingCertificateThumbPrint = certificate?.GetCertHashString();

        // A missing certificate is rejected; otherwise, for example, "ab12" matches a configured
        // "AB12".
        if (incomingCertificateThumbPrint == null)
        {
            return false;
        }

        return incomingCertificateThumbPrint.Equals(_trustedCertificateThumbprint, StringComparison.OrdinalIgnoreCase);
    }
}
