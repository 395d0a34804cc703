using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Security.Certificates.Validation;

public class LocalServiceCertificateValidator : ICertificateValidationCallback
{
    // This class is used to validate the certificate of an incoming request when the communication is between processes in the same machine.

    private static readonly Lazy<ICertificateValidationCallback> LazyInstance
        = new(() => new LocalServiceCertificateValidator());

    public static ICertificateValidationCallback Instance => LazyInstance.Value;
        
    public bool CertificateValidationCallback(object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
    {
        return true;
    }
}
