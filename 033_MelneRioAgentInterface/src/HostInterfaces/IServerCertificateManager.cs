/*
 * Extends ICertificateManager with recording an agent certificate by instance id, thumbprint and
 * type, and with looking one up by instance id and thumbprint.
 */
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces;

public interface IServerCertificateManager : ICertificateManager
{
    Task RegisterAgentCertificateAsync(AgentInstanceId agentInstanceId, string certificateThumbprint,
        AgentCertificateType certificateType, CancellationToken cancellationToken);

    Task<AgentCertificateInfo> FindAgentCertificateAsync(AgentInstanceId agentInstanceId, string thumbprint,
        CancellationToken cancellationToken);
}
