/*
 * Builds a certificate validation callback from a server thumbprint and a remote host name.
 */
namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IServerCertificateValidationCallbackProvider
{
    ICertificateValidationCallback Get(string serverCertificateThumbprint, string remoteHostName);
}
