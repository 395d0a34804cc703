/*
 * Declares asynchronous persistence of agent certificate info. Lookup is by agent instance id,
 * either with a thumbprint for one entry or without one for an array, and removal is by one or
 * several thumbprints.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Interface.HostInterfaces
{
    public interface IAgentCertificatesRepository
    {
        Task AddAsync(AgentCertificateInfo agentCertificate, CancellationToken cancellationToken);

        Task<AgentCertificateInfo> FindAsync(AgentInstanceId agentInstanceId, string thumbprint, CancellationToken cancellationToken);

        Task<AgentCertificateInfo[]> FindAsync(AgentInstanceId agentInstanceId, CancellationToken cancellationToken);

        /// <summary>
        /// Remove lacks the Async suffix, but both overloads still return a Task that must be
        /// awaited.
        /// </summary>
        Task Remove(string thumbprint, CancellationToken cancellationToken);

        Task Remove(string[] thumbprints, CancellationToken cancellationToken);
    }
}
