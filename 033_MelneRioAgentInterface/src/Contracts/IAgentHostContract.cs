/*
 * Declares the host-side remote contract, through which an agent registers its connection, reports
 * pier connection status, sends heartbeats, reads host package info or fetches a package for a
 * satellite type, and unregisters. The contract name is a public constant, so other code can refer
 * to the same string.
 */
using System.Threading.Tasks;
using MelneRio.Agent.Interface.Models;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Contracts
{
    [TypeContractDeclaration(Name = AgentHostContractName)]
    public interface IAgentHostContract : IRemoteContract
    {
        public const string AgentHostContractName = "vcf://cyleno.com/OneAgent/IAgentHostContract";

        [MethodDeclaration(Name = nameof(RegisterAgentConnectionAsync))]
        Task<AgentRegistrationResponse> RegisterAgentConnectionAsync(AgentConnectionRegistrationInfo registrationInfo, CancellationToken cancellationToken);

        /// <summary>
        /// This is the only method here declared OneWay, and it returns void.
        /// </summary>
        [MethodDeclaration(Name = nameof(SetPierConnectionStatus), OneWay = true)]
        void SetPierConnectionStatus(NetworkPierConnectionStatus status);

        [MethodDeclaration(Name = nameof(UpdateAgentHeartbeat))]
        AgentHeartbeatInfo.AgentHeartbeatResponse UpdateAgentHeartbeat(AgentHeartbeatInfo info);

        [MethodDeclaration(Name = nameof(GetHostPackagesInfo))]
        HostPackagesInfo GetHostPackagesInfo();

        /// <summary>
        /// The package for the given satellite type goes over the RpcUserStream argument, because
        /// the method itself returns only a Task.
        /// </summary>
        [MethodDeclaration(Name = nameof(GetHostPackageAsync))]
        Task GetHostPackageAsync(SatelliteType type, RpcUserStream stream, CancellationToken cancel);

        [MethodDeclaration(Name = nameof(UnregisterAgent))]
        Task UnregisterAgent(AgentId agentId, AgentInstanceId instanceId, CancellationToken cancellationToken);
    }
}
