/*
 * Declares a provider that returns a validation callback for a given server certificate
 * thumbprint.
 */
namespace MelneRio.Agent.Interface.HostInterfaces;

public interface ICertificateValidationCallbackProvider
{
    ICertificateValidationCallback Get(string serverCertificateThumbprint);
}
