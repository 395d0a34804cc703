/*
 * Contract for creating clients either against a remote service with credentials and thumbprint,
 * or against the local service.
 */
namespace MelneRio.Agent.Security.IdentityService.Interfaces;
    
public interface IIdentityServiceClientFactory
{
    IIdentityServiceClient CreateRemoteIdentityServiceClient(string identityServiceAddress, string identityServiceCertThumbprint, string resourceServiceId, string userName, string password);
    
    
    IIdentityServiceClient CreateLocalIdentityServiceClient(string resourceServiceId);
}
